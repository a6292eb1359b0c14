/*
 * Encodes text as Shift-JIS bytes followed by a single CR, reusing Buff and returning a copy of
 * it.
 */
using System;
using System.Text;
using System.Collections.Generic;

namespace Protocol.Type2
{
	public class TxdClass
	{
		public List<byte> Buff;

		public TxdClass()
		{
			Buff = new List<byte>();
		}

		public byte[] Converter(in string TEXT)
		{
			byte[] Bff = Encoding.GetEncoding("shift-jis").GetBytes(TEXT);

			Buff.Clear();
			Buff.AddRange(Bff);
			Buff.Add(AppData.Encode.CR);

			return ( Buff.ToArray() );
		}
	}
}
