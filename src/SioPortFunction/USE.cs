namespace SioPortFunction
{
    /// <summary>
    /// A port name plus indexes into the TBL arrays.
    /// </summary>
    public class USE
    {
        //----- public変数定義 -----//
        public string Port;
        public int Data;
        public int Pari;
        public int Stop;
        public int Bps;

        //----- private変数定義 -----//

        //----- public定数定義 -----//

        //----- private定数定義 -----//
        public USE()
        {
        }
    }
}
