/*
 * Accumulates a received frame as text in Data while buffering every byte except ':', CR and LF. A
 * CR followed later by an LF ends the frame. The LRC is then computed over the buffer minus its
 * last two bytes and stored as hex text in Check. Reset clears the state between frames.
 */
using System;
using System.Collections.Generic;

namespace Protocol.Modbus2
{
	public class RxdClass
	{
		public string Data;
		public string Check;

		UInt32 Sts;
		const UInt32 WAIT = 0;
		const UInt32 END_WAIT = 1;

		List<byte> Buff;

		LRCClass LRC;

		public RxdClass()
		{
			Buff = new List<byte>();
			LRC = new LRCClass();
		}

		public void Reset()
		{
			Data = "";
			Check = "";

			Sts = WAIT;
			Buff.Clear();
		}
		public bool Converter(in List<byte> RBF)
		{
			bool EndFlg = false;
			byte B;

			for (int x = 0; x < RBF.Count; x++)
			{
				B = RBF[x];
				Data += AppData.Encode.ByteToSJis[B];

				//0x3A : ':'
				//0x0D : CR
				//0x0A : LF
				switch ( B )
				{
					case 0x3A:	
						break;
					case 0x0D:
						if ( ( Sts == WAIT ) )
						{
							Sts = END_WAIT;
						}
						break;
					case 0x0A:
						if ( (Sts == END_WAIT) )
						{
							byte LRC_DATA = LRC.Calc(Buff.ToArray());

							Check = AppData.Encode.ByteToHexText[LRC_DATA];

							EndFlg = true;
						}
						break;
					default:
						Buff.Add(B);
						break;
				}
			}

			return ( EndFlg );
		}
	}
}
