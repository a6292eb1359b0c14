/*
 * Appends each received byte as text to Data across calls and reports completion once an LF
 * arrives at any point after a CR. Bytes in between do not cancel the wait. Reset starts a new
 * frame.
 */
using System;
using System.Collections.Generic;

namespace Protocol.Type1
{
	public class RxdClass
	{
		public string Data;

		private UInt32 Sts;
		private const UInt32 WAIT = 0;
		private const UInt32 END_WAIT = 1;

		public RxdClass()
		{
		}

		public void Reset()
		{
			Sts = WAIT;
			Data = "";
		}

		public bool Converter(in List<byte> RBF)
		{
			bool EndFlg = false;
			byte B;

			for (int x = 0; x < RBF.Count; x++)
			{
				B = RBF[x];
				Data += AppData.Encode.ByteToSJis[B];

				switch (Sts)
				{
					case WAIT:
						if (B == AppData.Encode.CR)
						{
							Sts = END_WAIT;
						}
						break;
					case END_WAIT:
						if (B == AppData.Encode.LF)
						{
							EndFlg = true;
						}
						break;
				}
			}

			return ( EndFlg );
		}
	}
}
