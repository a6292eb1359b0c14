/*
 * Appends each received byte as text to Data until Reset, and reports true when the chunk contains
 * a CR, even if more bytes follow it.
 */
using System;
using System.Collections.Generic;

namespace Protocol.Type2
{
	public class RxdClass
	{
		public string Data;

		public RxdClass()
		{
		}

		public void Reset()
		{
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

				if (B == AppData.Encode.CR)
				{
					EndFlg = true;
				}
			}

			return ( EndFlg );
		}
	}
}
