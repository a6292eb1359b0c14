/*
 * A small group box holding the real-time graph's resolution and legend pickers, one per row. Read
 * fills both from the Others section of the real-time settings, and Save writes both back through
 * their Save methods, so the two flags round-trip between the settings and the pickers.
 */
using System.Drawing;
using System.Windows.Forms;
using GraphSetFunction.RealTime;
using GraphSetWindow.GUI.Part.Others;

namespace GraphSetWindow.RealTime
{
    /// <summary>
    /// リアルタイムグラフの他設定
    /// </summary>
    public class OthersGroupClass :GroupBox
    {
        /// <summary>
        /// グラフ解像度設定
        /// </summary>
        ResolutionClass Resolution;
        /// <summary>
        /// 凡例最大数
        /// </summary>
        LegendsClass Legends;

        
        /// <summary>
        /// 初期化
        /// </summary>
        public OthersGroupClass()
        {
            this.TabStop = false;
            this.BackColor = System.Drawing.Color.Transparent;
            this.ForeColor = Color.Blue;
            this.Text = "他";
            // 174 by 65 fits the two 160-wide rows at y=15 and y=35, with a margin on each side.
            this.Size = new System.Drawing.Size(174, 65);

            Resolution = new ResolutionClass();
            Resolution.Location = new System.Drawing.Point(5, 15);
            // Each child is reset to the normal control text colour; otherwise it would inherit
            // the group's blue ForeColor.
            Resolution.ForeColor = SystemColors.ControlText;
            Resolution.TabStop = false;
            this.Controls.Add(Resolution);

            Legends = new LegendsClass();
            Legends.Location = new System.Drawing.Point(5, 35);
            Legends.ForeColor = SystemColors.ControlText;
            Legends.TabStop = false;
            this.Controls.Add(Legends);
        }

        /// <summary>
        /// 読み込み
        /// </summary>
        public void Read()
        {
            Resolution.Set(REALTIMESET.Others.Resolution.Data);
            Legends.Set(REALTIMESET.Others.Legends.Data);
        }

        /// <summary>
        /// 保存
        /// </summary>
        public void Save()
        {
            REALTIMESET.Others.Resolution.Save(Resolution.Get());
            REALTIMESET.Others.Legends.Save(Legends.Get());
        }
    }
}
