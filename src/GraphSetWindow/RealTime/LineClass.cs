/*
 * One row of the real-time graph line settings, for the line number given to the constructor: a
 * show toggle, send text, legend text, colour, thickness and Y-axis choice, side by side. Read
 * copies that line's stored values into the controls, and Save writes five of them back. The send
 * text comes from a separate settings store and is only displayed, so Save leaves it out. Line is
 * used as an index into every store and into the line-number caption list, so it must be valid for
 * each.
 */
using System.Drawing;
using System.Windows.Forms;
using GraphSetWindow.GUI.Part.Lines;

namespace GraphSetWindow.RealTime
{
    /// <summary>
    /// [NULLコントロールの使用]リアルタイムグラフの要素設定
    /// </summary>
    public class LineClass : Control
    {
        /// <summary>
        /// ライン番号
        /// </summary>
        public int Line;

        /// <summary>
        /// 表示有無
        /// </summary>
        public SwitchClass Switch;
        /// <summary>
        /// 送信管理文字列
        /// </summary>
        public SendClass Send;
        /// <summary>
        /// 凡例文字列
        /// </summary>
        public LegendsClass Legends;
        /// <summary>
        /// 色
        /// </summary>
        public ColorClass Colors;
        /// <summary>
        /// 太さ
        /// </summary>
        public ThickClass Thick;
        /// <summary>
        /// [NULLコントロールの使用]使用軸
        /// </summary>
        public AxisYClass AxisY;
        /// <summary>
        /// 初期設定
        /// </summary>
        public LineClass(int LINE)
        {
            //ライン設定
            this.Line=LINE;

            //全体設定
            this.TabStop = false;
            // The row is 460 wide to fit the children: toggle 0-40, send 45-165, legend 170-290,
            // colour 295-330, thickness 335-395 and axis 400-460.
            this.Size = new Size(460, 20);
            this.BackColor = SystemColors.Control;
            this.ForeColor = SystemColors.ControlText;

            //表示有無
            {
            Switch = new SwitchClass();
            Switch.Location = new Point(0, 0);
            // The toggle's caption is this line's entry in the application's number list.
            Switch.Text = AppData.App.Number[Line];
            Controls.Add(Switch);
            }
            //送信ライン決定
            {
            Send = new SendClass();
            Send.Location = new Point(45, 0);
            Controls.Add(Send);
            }
            //凡例文字列
            {
            Legends = new LegendsClass();
            Legends.Location = new Point(170, 0);
            Controls.Add(Legends);
            }
            //色決定
            Colors = new ColorClass();
            Colors.Location = new Point(295, 0);
            Controls.Add(Colors);
            //太さ決定
            Thick = new ThickClass();
            Thick.Location = new Point(335, 0);
            Controls.Add(Thick);
            //グラフ使用軸決定
            AxisY = new AxisYClass();
            AxisY.Location = new Point(400, 0);
            Controls.Add(AxisY);
        }

        /// <summary>
        /// [ID]リアルタイムグラフライン設定読み込み
        /// </summary>
        public void Read()
        {
            Switch.Set(GraphSetFunction.RealTime.REALTIMESET.Lines[Line].Switch.Data);
            Legends.Set(GraphSetFunction.RealTime.REALTIMESET.Lines[Line].Legends.Text);
            // The send text is read from SetDataFunction rather than from the graph settings,
            // which matches its display-only role.
            Send.Set(SetDataFunction.SETDATA.Lines[Line].TxData.Text);
            Colors.Set(GraphSetFunction.RealTime.REALTIMESET.Lines[Line].Color.Data);
            Thick.Set(GraphSetFunction.RealTime.REALTIMESET.Lines[Line].Thick.Data);
            // AxisYClass inverts codes internally, so the stored 0/1 value is passed unchanged.
            AxisY.Set(GraphSetFunction.RealTime.REALTIMESET.Lines[Line].AxisY.Data);
        }

        /// <summary>
        /// [ID]リアルタイムグラフライン設定保存
        /// </summary>
        public void Save()
        {
            // Calling Save before Read stores the controls' initial state, such as unchecked,
            // white and thickness 1.
            GraphSetFunction.RealTime.REALTIMESET.Lines[Line].Switch.Save(Switch.Get());
            GraphSetFunction.RealTime.REALTIMESET.Lines[Line].Legends.Save(Legends.Get());
            GraphSetFunction.RealTime.REALTIMESET.Lines[Line].Color.Save(Colors.Get());
            GraphSetFunction.RealTime.REALTIMESET.Lines[Line].Thick.Save(Thick.Get());
            GraphSetFunction.RealTime.REALTIMESET.Lines[Line].AxisY.Save(AxisY.Get());
        }
    }
}
