/*
 * Declares the data-conversion switch as a 0..1 integer setting that starts ON, with its
 * out-of-range message.
 */
using Tools;

namespace InitSetFunction
{
    public class DATACONVERT : SetClass
    {
        public const int OFF = 0;
        public const int ON = 1;

        public DATACONVERT()
        {
            Name = "DataConvert";
            Dflt = ON;
            Max = 1;
            Min = 0;
            Message = "データ変換設定が範囲外です。\r\n";
        }
    }
}
