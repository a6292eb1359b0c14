/*
 * Hosts a scrollable column of LineClass rows, one per index up to
 * MainCntFunction.MAINCNT.LINESIZE, and shows only the first INITSET.Disp.LineSize.Data of them.
 * Read and Save touch only the rows that are shown. Reconstruction reapplies visibility after that
 * count changes.
 */
using System.Windows.Forms;
using System.Drawing;

using InitSetFunction;

namespace GraphSetWindow.Historical
{
	public class PanelClass : Panel
	{
		public LineClass[] Line;

		public PanelClass()
		{
			this.AutoScroll = true;

			TabStop = false;

			this.Size = new Size(480, 440);

			this.BackColor = SystemColors.Control;
			this.ForeColor = SystemColors.ControlText;

			Line = new LineClass[MainCntFunction.MAINCNT.LINESIZE];

			for (int x = 0; x < MainCntFunction.MAINCNT.LINESIZE; x++)
			{
				// Rows are 20 px apart, with an extra 10 px after every five. For example, row 4
				// sits at 80, row 5 at 110 and row 7 at 150.
				int y = x / 5 * 10 + x * 20;

				Line[x] = new LineClass(x);
				Line[x].Location = new Point(0, y);

				if (x < INITSET.Disp.LineSize.Data)
				{
					Line[x].Visible = true;
				}
				else
				{
					Line[x].Visible = false;
				}
			}

			this.Controls.AddRange(Line);
		}

		public void Reconstruction()
		{
			for (int x = 0; x < MainCntFunction.MAINCNT.LINESIZE; x++)
			{
				if (x < INITSET.Disp.LineSize.Data)
				{
					Line[x].Visible = true;
				}
				else
				{
					Line[x].Visible = false;
				}
			}
		}

		public void Read()
		{
			for (int x = 0; x < INITSET.Disp.LineSize.Data; x++)
			{
                Line[x].Read();
			}
		}
		public void Save()
		{
			for (int x = 0; x < INITSET.Disp.LineSize.Data; x++)
			{
                Line[x].Save();
            }
        }
    }
}
