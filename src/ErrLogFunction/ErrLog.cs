/*
 * Keeps one process-wide log string: Save appends a timestamp line, the message and a blank line,
 * each ending in CR LF, and Clear empties it.
 */
using System;

namespace ErrLogFunction
{
	public class ERRLOG
	{
		public static string Data;

		public ERRLOG()
		{
			Data = "";
		}

		public static void Save( string MSG )
		{
			DateTime TimeData = DateTime.Now;
			string CurrentTime = TimeData.ToString("yyyy/MM/dd HH:mm:ss");

			Data += "[" + CurrentTime + "]" + "\r\n";
			Data += MSG + "\r\n";
			Data += "\r\n";
		}
		public static void Clear()
		{
			Data = "";
		}
	}
}
