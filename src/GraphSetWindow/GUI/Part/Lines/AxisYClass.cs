/*
 * A compact picker choosing Y1 or Y2 for a graph line, translating between an int code and an item
 * list stored in reverse order. Set and Get each treat one case specially and send everything else
 * to the other item.
 */
using System.Drawing;
using System.Windows.Forms;

namespace GraphSetWindow.GUI.Part.Lines
{
    /// <summary>
    /// [NULLコントロールの使用]使用軸
    /// </summary>
    public class AxisYClass : DomainUpDown
    {
       /// <summary>
       /// 初期化
       /// </summary>
        public AxisYClass()
        {
            //フォーカス禁止
            this.TabStop = false;

            //表示設定
            this.AutoSize = false;
            this.BorderStyle = BorderStyle.Fixed3D;
            this.Font = AppData.App.USERFONT;
            this.TextAlign = HorizontalAlignment.Center;
            this.Size = new Size(60, 19);

            // Y2 is index 0 and Y1 is index 1, so Set and Get invert the code rather than using it
            // as the index.
            Items.Add("Y2");
            Items.Add("Y1");
        }

        /// <summary>
        /// 指定値表示メソッド
        /// </summary>
        /// <param name="DATA">0=Y1,1=Y2, as the graph takes 0 for its primary axis</param>
        public void Set(int DATA)
        {
            if (DATA == 0)
            {
                this.SelectedIndex = 1;
            }
            else
            {
                this.SelectedIndex=0;
            }
        }

        /// <summary>
        /// 指定値取得メソッド
        /// </summary>
        /// <returns>0=Y1,1=Y2</returns>
        public int Get()
        {
            int DATA;
            // Index 0 and an unselected -1 both return 1.
            if(this.SelectedIndex==1)
            {
                DATA=0;
            }
            else
            {
                DATA=1;
            }
            return DATA;
        }
    }
}
