/*
 * Stores incoming samples. Timer holds elapsed seconds and Data holds one list per line index,
 * both appended together by Save.
 */
using System;
using System.Collections.Generic;

namespace GraphWindow.Historical
{
	/// <summary>
	/// シミュレータから受け取ったデータを記録しておくクラス。
	/// </summary>
	public class Record
	{
		public List<Double> Timer;                  //経過時間(秒)
		/// <summary>
		/// The array size is fixed at LINESIZE; the constructor fills every slot.
		/// </summary>
		public List<Double>[] Data = new List<Double>[MainCntFunction.MAINCNT.LINESIZE];
		public Double Start;
		public Double End;
		public DateTime StartTime;

		public Record()
		{
			Timer = new List<double>();
			for (int TIMES = 0; TIMES < MainCntFunction.MAINCNT.LINESIZE; TIMES++)
			{ Data[TIMES] = new List<double>(); }
		}

		/// <summary>
		/// データを保存する。
		/// </summary>
		public void Save(in double TIMER, in double[] VALUE)
		{
			Timer.Add(TIMER);
			// Only the first LineSize values are stored, so VALUE needs that many. Lists past
			// LineSize stay shorter than Timer.
			for (int TIMES = 0; TIMES < InitSetFunction.INITSET.Disp.LineSize.Data; TIMES++)
			{ Data[TIMES].Add(VALUE[TIMES]); }
		}

		/// <summary>
		/// データをクリアする。
		/// </summary>
		public void Clear()
		{
			Timer.Clear();
			for (int TIMES = 0; TIMES < MainCntFunction.MAINCNT.LINESIZE; TIMES++)
			{ Data[TIMES].Clear(); }

			// Save never sets Start or End; here they go back to zero.
			Start = 0;
			End = 0;
		}
	}
}
