/*
 * Static holder for a shared mode flag. As a static enum field that is never assigned here, Set
 * starts at REALTIME (0).
 */
namespace GraphWindow
{
	public static class Selecter
	{
		public static Selecter.SET Set;

		public enum SET
		{
			REALTIME = 0,
			HISTORICAL = 1,
		}
	}
}
