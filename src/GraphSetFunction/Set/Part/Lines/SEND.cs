/*
 * String Data that Default resets to an empty string; the class has no read or write methods.
 */
using System;

namespace GraphSetFunction.Set.Part.Lines
{
    public class SEND
    {
        public String Data;

        public String Dflt = "";
        public String Message = "Ｓｅｎｄ設定が範囲外です。\r\n";
        public SEND() { }
        public void Default()
        {
            Data = Dflt;
        }
    }
}
