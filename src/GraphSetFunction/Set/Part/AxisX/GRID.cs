/*
 * X-axis part named "Grid"; its Min 0 and Max 1 match the OFF and ON constants, and its default is
 * ON.
 */
using Tools;

namespace GraphSetFunction.Set.Part.AxisX
{
    public class GRID : SetClass
    {
        public const int OFF = 0;
        public const int ON  = 1;

        public GRID()
        {
            Name = "Grid";
            Dflt = 1;
            Max = 1;
            Min = 0;
            Message = "グリット線設定が範囲外です。\r\n";
        }
    }
}
