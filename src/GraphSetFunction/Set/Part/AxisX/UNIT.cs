/*
 * X-axis part named "Unit"; values 0 to 3 are named by the four constants. List holds one label
 * per value in the same order, so a value indexes its label, and the default is 0.
 */
using System;
using System.Collections.Generic;

using Tools;

namespace GraphSetFunction.Set.Part.AxisX
{
    public class UNIT : SetClass
    {
        public const int SECOND = 0;
        public const int HHMMSS = 1;
        public const int TIME   = 2;
        public const int DAYTIME = 3;

        public UNIT()
        {
            Name = "Unit";
            Dflt = 0;
            Max = 3;
            Min = 0;
            Message = "Ｘ軸 時間単位設定が範囲外です。\r\n";
            List = new String[]{ "［秒］", "［時：分：秒］", "［時刻］" ,"［日時］"};
        }
    }
}
