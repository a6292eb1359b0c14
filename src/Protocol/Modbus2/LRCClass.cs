/*
 * Looks up each byte in a table, packs pairs into bytes as high and low nibbles, and returns the
 * two's complement of their sum, skipping the last two bytes. Pairs summing to 0x35 give 0xCB, and
 * fewer than four bytes give 0.
 */
using System;

namespace Protocol.Modbus2
{
	public class LRCClass
	{
		public LRCClass()
		{
		}

		public byte Calc(byte[] BUFF)
		{
			int X;

			UInt32 HEX;
			UInt32 BDT = 0x00;
			UInt32 SUM = 0x00;

			for (X = 0; X < (BUFF.Length - 2); X++)
			{
				HEX = AppData.Encode.SJisCodeToUInt32[BUFF[X]];

				if ((X % 2) == 0)
                {
					BDT = ( HEX << 4 );
				}
				else
				{
					BDT |= HEX;

					SUM += BDT;
				}

			}

			SUM = ( ~SUM + 0x01 );
			return ( Convert.ToByte( SUM & 0xFF ) );
		}

	}

}
