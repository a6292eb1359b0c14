/*
 * Frames text as STX 0x02, its Shift-JIS bytes and ETX 0x03, plus an XOR BCC byte when BccFunc is
 * ON. The BCC covers STX, data and ETX, so "A" yields 02 41 03 40. Check holds the BCC as hex text
 * either way.
 */
using System;
using System.Collections.Generic;

namespace Protocol.Alrelia
{
	public class TxdClass
	{
		public List<byte> Buff;
		public string Check;

		public const int OFF = 0;
		public const int ON = 1;

		public int BccFunc = ON;

		public TxdClass()
		{
			Buff = new List<byte>();
		}

		public byte[] Converter(in string TEXT)
		{
			byte[] Bff = System.Text.Encoding.GetEncoding("shift-jis").GetBytes(TEXT);
			Buff.Clear();

			Buff.Add(0x02);

			byte Bcc = 0x02;

			for ( int x = 0 ; x < Bff.Length ; x++ )
			{
				byte B = Bff[x];

				Buff.Add(B);
				Bcc ^= B;
			}

			Buff.Add(0x03);

			Bcc ^= 0x03;

			if (BccFunc == ON)
			{
				Buff.Add(Bcc);
			}

			Check = AppData.Encode.ByteToHexText[Bcc];

			return ( Buff.ToArray() );
		}
	}
}
