/*
 * Others part named "Legends"; 0 and 1 match OFF and ON, and the default is ON.
 */
using Tools;

namespace GraphSetFunction.Set.Part.Others
{
    public class LEGENDS : SetClass
    {
        public const int OFF = 0;
        public const int ON = 1;
        public LEGENDS()
        {
            Name = "Legends";
            Dflt = 1;
            Max = 1;
            Min = 0;
            Message = "凡例 設定が範囲外です。\r\n";
        }

    }
}
