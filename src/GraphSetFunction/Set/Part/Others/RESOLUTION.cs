/*
 * Others part named "Resolution"; Min 0 and Max 1 match LOW and HIGH, and the default is HIGH.
 */
using Tools;

namespace GraphSetFunction.Set.Part.Others
{
    public class RESOLUTION : SetClass
    {
        public const int LOW = 0;
        public const int HIGH = 1;
        public RESOLUTION()
        {
            Name = "Resolution";
            Dflt = 1;
            Max = 1;
            Min = 0;
            Message = "グラフ解像度 設定が範囲外です。\r\n";
        }
    }
}
