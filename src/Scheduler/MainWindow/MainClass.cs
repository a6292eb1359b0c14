/*
 * Edits the schedule of each displayed send line in a grid whose columns are fixed by index. The
 * columns are number, send text, schedule kind, five date and time fields starting at YEAR, and
 * weekday checkboxes starting at WEEK. PopUp fills the grid from SCHEDULER and the send data and
 * shows the form modally. Only an OK result from the confirmation in Ok_Button_Click makes it
 * write the cells back through Save and save SCHEDULER.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Scheduler.Set;
using Tools;

namespace Scheduler.MainWindow
{
  /// <summary>
  /// Scheduler window: one row per displayed send line with its schedule kind, date, time and
  /// weekdays. OK asks, writes the rows into SCHEDULER and saves the file.
  /// </summary>
  public class MainClass : Form
  {
    public DataGridView Grid;
    private Button Ok_Button;
    private MsgBoxClass MsgBox;
    private string Message = "設定を変更してもよろしいですか？";
    /// <summary>
    /// These are column indices. The CELLS array in Read has WEEK + 7 = 15 entries, one per column.
    /// </summary>
    private const int SEQUENCE = 2;
    private const int YEAR = 3;
    private const int WEEK = 8;

    public MainClass()
    {
      SuspendLayout();
      ClientSize = new Size(900, 520);
      MaximizeBox = false;
      MinimizeBox = false;
      Name = "SchedulerWindow";
      Text = "ComSamp4";
      StartPosition = FormStartPosition.CenterScreen;

      Grid = new DataGridView();
      Grid.Location = new Point(8, 8);
      Grid.Size = new Size(884, 470);
      Grid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      Grid.Font = AppData.App.USERFONT;
      Grid.AllowUserToAddRows = false;
      Grid.AllowUserToDeleteRows = false;
      Grid.RowHeadersVisible = false;
      Grid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "No.", ReadOnly = true, Width = 60 });
      Grid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "送信データ", ReadOnly = true, Width = 200 });
      DataGridViewComboBoxColumn COMBO = new DataGridViewComboBoxColumn { HeaderText = "ｽｹｼﾞｭｰﾙ", Width = 80 };
      // The combo items are SequenceClass.List, the same list that Save searches to turn the
      // chosen text back into an index.
      COMBO.Items.AddRange(new SequenceClass().List);
      Grid.Columns.Add(COMBO);
      foreach (string TITLE in new string[] { "年", "月", "日", "時", "分" })
      {
        Grid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = TITLE, Width = 50 });
      }
      foreach (string TITLE in new Scheduler.Set.DaysClass(0).List)
      {
        Grid.Columns.Add(new DataGridViewCheckBoxColumn { HeaderText = TITLE, Width = 30 });
      }
      Controls.Add(Grid);

      Ok_Button = new Button();
      Ok_Button.Location = new Point(800, 488);
      Ok_Button.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      Ok_Button.Size = new Size(85, 23);
      Ok_Button.Text = "OK";
      Ok_Button.UseVisualStyleBackColor = true;
      Ok_Button.Click += Ok_Button_Click;
      Controls.Add(Ok_Button);

      MsgBox = new MsgBoxClass();
      ResumeLayout(false);
    }

    /// <summary>
    /// Rows are refreshed from SCHEDULER on every open; editing only while idle.
    /// </summary>
    public DialogResult PopUp()
    {
      Read();
      // Outside WAIT the grid is read-only and OK is disabled, so the form can only be closed,
      // which gives a result other than OK.
      bool EDIT = (MainCntFunction.MAINCNT.Mode == SENDMODE.WAIT);
      Grid.ReadOnly = !EDIT;
      Ok_Button.Enabled = EDIT;
      DialogResult DLG = ShowDialog();
      if (DLG == DialogResult.OK)
      {
        Save();
        SCHEDULER.Save();
      }
      return DLG;
    }

    public void Read()
    {
      // Rows are rebuilt on every read, so the row count follows the current number of displayed
      // lines.
      Grid.Rows.Clear();
      for (int LINE = 0; LINE < InitSetFunction.INITSET.Disp.LineSize.Data; LINE++)
      {
        DateClass DATE = SCHEDULER.Date[LINE];
        object[] CELLS = new object[WEEK + 7];
        CELLS[0] = AppData.App.Number[LINE];
        CELLS[1] = SetDataFunction.SETDATA.Lines[LINE].TxData.Text;
        CELLS[SEQUENCE] = SCHEDULER.Function[LINE].Sequence.Disp;
        CELLS[YEAR] = DATE.Year.Text;
        CELLS[YEAR + 1] = DATE.Month.Text;
        CELLS[YEAR + 2] = DATE.Day.Text;
        CELLS[YEAR + 3] = DATE.Hour.Text;
        CELLS[YEAR + 4] = DATE.Minute.Text;
        for (int DAY = 0; DAY < 7; DAY++)
        {
          // A weekday box is ticked only when that day's value equals SCHEDULER.USED.
          CELLS[WEEK + DAY] = (SCHEDULER.Week[LINE].Days[DAY].Data == SCHEDULER.USED);
        }
        Grid.Rows.Add(CELLS);
      }
    }

    /// <summary>
    /// Writes the rows back; a field that is not a number keeps its value.
    /// </summary>
    public void Save()
    {
      // EndEdit commits the cell still being edited; otherwise its typed text would be missing
      // from Value.
      Grid.EndEdit();
      for (int LINE = 0; LINE < Grid.Rows.Count; LINE++)
      {
        DataGridViewCellCollection CELLS = Grid.Rows[LINE].Cells;
        // Row index equals send line, because Read added the rows in line order.
        DateClass DATE = SCHEDULER.Date[LINE];
        SequenceClass SEQ = SCHEDULER.Function[LINE].Sequence;
        // Text not in the list, including an empty cell, gives IndexOf -1, which Math.Max turns
        // into 0, the first kind.
        SEQ.Save(Math.Max(0, Array.IndexOf(SEQ.List, Convert.ToString(CELLS[SEQUENCE].Value))));
        SetClass[] PARTS = { DATE.Year, DATE.Month, DATE.Day, DATE.Hour, DATE.Minute };
        for (int i = 0; i < PARTS.Length; i++)
        {
          // Each part is tried on its own, so one bad field does not stop the rest of the row from
          // saving.
          try
          {
            PARTS[i].Save(Convert.ToString(CELLS[YEAR + i].Value));
          }
          catch (Exception)
          {
          }
        }
        for (int DAY = 0; DAY < 7; DAY++)
        {
          // A null cell converts to false, which gives OFF.
          SCHEDULER.Week[LINE].Days[DAY].Save(Convert.ToBoolean(CELLS[WEEK + DAY].Value) ? Scheduler.Set.DaysClass.ON : Scheduler.Set.DaysClass.OFF);
        }
      }
    }

    private void Ok_Button_Click(object sender, EventArgs e)
    {
      // The answer to the question becomes the form's result, so any answer other than OK closes
      // the form without saving.
      Activate();
      DialogResult = MsgBox.Question(Message);
      Close();
    }
  }
}
