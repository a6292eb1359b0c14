/*
 * Pairs a frame encoder and decoder; SetBccFunc switches BCC use on both together.
 */
namespace Protocol.Alrelia
{
	public class CntClass
	{
		public TxdClass Txd;
		public RxdClass Rxd;

		public CntClass()
		{
			Txd = new TxdClass();
			Rxd = new RxdClass();
		}

		public void SetBccFunc(int FUNC)
		{
			Txd.BccFunc = FUNC;
			Rxd.BccFunc = FUNC;
		}
	}
}
