/*
 * Decodes received bytes into text across successive chunks, keeping an XOR BCC up to the ETX byte
 * 0x03. When BccFunc is ON, one more byte is read, holding the received BCC. State, Data and Bcc
 * persist between Converter calls, so Reset must run before each new frame.
 */
using System;
using System.Collections.Generic;

namespace Protocol.Alrelia
{
	public class RxdClass
	{
		public string Data;
		public string Check;

		public const int OFF = 0;
		public const int ON = 1;

		private UInt32 Sts;
		private const UInt32 WAIT = 0;
		private const UInt32 BCC_WAIT = 1;
		private const UInt32 END = 2;
		private const UInt32 TRAIL_WAIT = 3;
		private byte Lead;
		private AppData.Encode Encode;

		public byte Bcc;
		public int BccFunc = ON;

		public RxdClass()
		{
			Encode = new AppData.Encode();

		}

		public void Reset()
		{
			Sts = WAIT;
			Bcc = 0x00;
			Data = "";
			Check = "";
		}

		public bool Converter(in List<byte> RBF)
		{
			bool EndFlg = false;
			byte[] B = new byte[2];

			for (int x = 0; x < RBF.Count; x++)
			{
				B[0] = RBF[x];

				switch (Sts)
				{
					case WAIT:
						// A Shift-JIS lead byte is decoded together with the next byte as one
						// character, and both bytes go into the BCC.
						if ((B[0] >= 0x81 && B[0] <= 0x9F) || (B[0] >= 0xE0 && B[0] <= 0xFC))
						{
							x++;

							// If the lead byte is the last one in the chunk, it waits for its
							// trail byte in the next chunk.
							if (x == RBF.Count)
							{
								Lead = B[0];
								Bcc ^= B[0];
								Sts = TRAIL_WAIT;
								break;
							}
							B[1] = RBF[x];

							Data += System.Text.Encoding.GetEncoding("shift-jis").GetString(B);

							Bcc ^= B[0];
							Bcc ^= B[1];
						}
						else
						{
							Data += AppData.Encode.ByteToSJis[B[0]];

							Bcc ^= B[0];

							// ETX is XORed into the BCC before the state changes; with BccFunc OFF
							// the frame ends here.
							if (B[0] == 0x03)
							{
								if (BccFunc == ON)
								{
									Sts = BCC_WAIT;
								}
								else
								{
									Sts = END;
								}
							}
						}
						break;
					case TRAIL_WAIT:
						Data += System.Text.Encoding.GetEncoding("shift-jis").GetString(new byte[] { Lead, B[0] });

						Bcc ^= B[0];
						Sts = WAIT;
						break;
					case BCC_WAIT:
						// The received BCC byte is appended as hex text and is not XORed in, so
						// Bcc keeps the computed value. For example, 02 41 03 gives 0x40.
						Data += AppData.Encode.ByteToHexText[B[0]];

						Sts = END;
						break;
					default:
						Data += AppData.Encode.ByteToSJis[B[0]];
						break;
				}

				if (Sts == END)
				{
					Check = AppData.Encode.ByteToHexText[Bcc];
					EndFlg = true;
				}
			}

			return ( EndFlg );
		}
	}
}
