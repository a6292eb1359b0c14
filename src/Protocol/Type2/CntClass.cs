/*
 * Pairs the CR-terminated frame encoder and decoder for this protocol.
 */
namespace Protocol.Type2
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
	}
}
