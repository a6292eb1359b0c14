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
            // -1 is no index, so a first request for any index, 0 included, differs and is applied.
            Data = -1;
            Pari = -1;
            Stop = -1;
            Bps = -1;
        }
    }
}
