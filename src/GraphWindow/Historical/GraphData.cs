/*
 * Exposes one shared Record instance through a static field, created once.
 */
using System.Windows.Forms;

namespace GraphWindow.Historical
{
	public static class GraphData
	{
		public static Record Record = new Record();
	}
}
