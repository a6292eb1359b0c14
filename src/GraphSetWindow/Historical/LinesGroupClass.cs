/*
 * A group box for the historical graph's line settings that holds a TitleClass at the top and a
 * PanelClass below it, and forwards Reconstruction, Read and Save to that panel. The group does no
 * work of its own, so the panel's behaviour decides what each of the three calls does.
 */
using GraphSetWindow.Historical;
using GraphSetWindow.GUI.Part.Lines;
using System.Drawing;
using System.Windows.Forms;

namespace GraphSetWindow.Historical
{
    /// <summary>
    /// 過去ロググラフのライン設定
    /// </summary>
    public class LinesGroupClass : GroupBox
    {
        /// <summary>
        /// 項目名
        /// </summary>
        public TitleClass Title;
        /// <summary>
        /// ライン設定
        /// </summary>
        public PanelClass Set;

        /// <summary>
        /// 初期化
        /// </summary>
        public LinesGroupClass()
        {
            this.Name = "LINES";
            this.Text = "Lines Setting";
            this.TabStop = false;
            this.Location = new System.Drawing.Point(5, 15);
            this.Size = new System.Drawing.Size(490, 475);
            this.BackColor = SystemColors.Control;
            this.ForeColor = Color.Blue;

            Title = new TitleClass();
            Title.Location = new System.Drawing.Point(5, 13);
            this.Controls.Add(Title);

            // The panel sits at y=30, just below the title at y=13 within the 475-high group.
            Set = new PanelClass();
            Set.Location = new System.Drawing.Point(5, 30);
            this.Controls.Add(Set);
        }

        /// <summary>
        /// 再構成
        /// </summary>
        public void Reconstruction()
        {
            Set.Reconstruction();
        }

        /// <summary>
        /// 読み込み
        /// </summary>
        public void Read()
        {
            Set.Read();
        }

        /// <summary>
        /// 保存
        /// </summary>
        public void Save()
        {
            Set.Save();
        }
    }
}
