/*
 * X-axis part named "Full" with default 3600, Max 86400 and Min 600 on SetClass fields.
 */
using Tools;

namespace GraphSetFunction.Set.Part.AxisX
{
    public class FULL : SetClass
    {
        public FULL()
        {
            Name = "Full";
            Dflt = 3600;
            Max = 86400;
            Min = 600;
            Message = "フルスケール 設定が範囲外です。\r\n";
        }
    }
}
