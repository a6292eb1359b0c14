/*
 * Builds lookup tables once, in the static constructor: bytes to display text, and hex digit codes
 * to values. It also parses decimal and hex text into signed numbers. The tables are filled before
 * any member is used, so other classes can index them directly with a byte.
 */
using System;
using System.Globalization;

namespace AppData
{
    /// <summary>
    /// Byte and text conversion tables for the protocols and the displays.
    /// </summary>
    public class Encode
    {
        public const byte CR = 0x0D;
        public const byte LF = 0x0A;

        //制御コード名称(0x00～0x1F)
        private static readonly string[] CONTROL =
        {
            "NUL", "SOH", "STX", "ETX", "EOT", "ENQ", "ACK", "BEL",
            "BS",  "HT",  "LF",  "VT",  "FF",  "CR",  "SO",  "SI",
            "DLE", "DC1", "DC2", "DC3", "DC4", "NAK", "SYN", "ETB",
            "CAN", "EM",  "SUB", "ESC", "FS",  "GS",  "RS",  "US",
        };

        //バイト→16進テキスト("00"～"FF")
        public static readonly string[] ByteToHexText = new string[256];

        //バイト→表示文字
        public static readonly string[] ByteToSJis = new string[256];

        //ニブル(0～15)→16進数字のコード
        public static readonly byte[] ByteToSJisCode = new byte[16];

        //16進数字のコード→値(16進数字以外は0xFF)
        public static readonly byte[] SJisCodeToByte = new byte[256];
        public static readonly UInt32[] SJisCodeToUInt32 = new UInt32[256];

        static Encode()
        {
            for (int i = 0; i < 256; i++)
            {
                // X2 gives two upper-case digits, e.g. 10 becomes "0A" and 255 becomes "FF".
                ByteToHexText[i] = i.ToString("X2");

                // Control codes show their name in brackets, e.g. 0x0D becomes "[CR]". Bytes from
                // 0x80 that are not half-width kana show their hex in brackets, e.g. 0x80 becomes
                // "[80]".
                if (i < 0x20)
                {
                    ByteToSJis[i] = "[" + CONTROL[i] + "]";
                }
                else if (i < 0x7F)
                {
                    ByteToSJis[i] = ((char)i).ToString();
                }
                else if (i == 0x7F)
                {
                    ByteToSJis[i] = "[DEL]";
                }
                else if (i >= 0xA1 && i <= 0xDF)
                {
                    //半角カナ(cp932: U+FF61～U+FF9F)
                    ByteToSJis[i] = ((char)(0xFF61 + i - 0xA1)).ToString();
                }
                else
                {
                    ByteToSJis[i] = "[" + ByteToHexText[i] + "]";
                }

                // A character that is not a hex digit maps to 0xFF, which keeps it apart from the
                // values 0 to 15. For example 'b' (0x62) maps to 11 and 'G' maps to 0xFF.
                int hex = Uri.IsHexDigit((char)i) ? Uri.FromHex((char)i) : 0xFF;
                SJisCodeToByte[i] = (byte)hex;
                SJisCodeToUInt32[i] = (UInt32)hex;
            }

            for (int i = 0; i < 16; i++)
            {
                // The second character of the two-digit text is the nibble's digit. For example 10
                // gives "0A", so the entry holds the code of 'A'. This relies on ByteToHexText
                // having been filled by the loop above.
                ByteToSJisCode[i] = (byte)ByteToHexText[i][1];
            }
        }

        public Encode()
        {
        }

        //10進テキスト→数値(不正なテキストは例外)
        public int ToInt32(string TEXT)
        {
            // A leading sign and surrounding spaces are accepted, e.g. " -12 " gives -12. Text
            // with separators or other characters throws.
            return int.Parse(TEXT, NumberStyles.AllowLeadingSign | NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite, CultureInfo.InvariantCulture);
        }

        //16進テキスト→符号付き数値
        public short Hex4ToValue(in string TEXT)
        {
            // Base-16 conversion reads the bits as two's complement, so "FFFF" gives -1. Text that
            // does not fit the type throws.
            return Convert.ToInt16(TEXT, 16);
        }

        public int Hex8ToValue(in string TEXT)
        {
            return Convert.ToInt32(TEXT, 16);
        }

        public long Hex16ToValue(in string TEXT)
        {
            return Convert.ToInt64(TEXT, 16);
        }
    }
}
