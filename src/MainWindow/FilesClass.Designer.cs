using System;
using System.Windows.Forms;

using Microsoft.VisualBasic.FileIO;

using SetDataFunction;
using Tools;
using ComSetFunction;
using MainCntFunction;


namespace MainWindow
{
    //===============================================================================
    //　ファイルメニュー
    //        
    //  コントロールは下記にする
    //        FilesClass FileControl
    //　   　　　Open
    //          Save
    //          SaveAs
    //  
    // 
    //  タイマーは下記にする 
    //      無し
    // 
    //===============================================================================
    public class FilesClass : ToolStripMenuItem
    {
        //===============================================
        //データ作成
        //===============================================
        //メニュー
        public System.Windows.Forms.ToolStripMenuItem Open;
        public System.Windows.Forms.ToolStripMenuItem Save;
        public System.Windows.Forms.ToolStripMenuItem SaveAs;


        //===============================================
        //データ作成
        //===============================================
        //ダイアログ

        FileDialogClass FileDialog;
        public delegate void FileReadHandler();
        public event FileReadHandler FileRead;

        //================================
        //メインコントロール
        //================================
        public FilesClass()
        {


            this.Text = "ファイル";

            //================================
            //開く
            Open = new ToolStripMenuItem();
            Open.Text = "開く";

            Open.Click += new EventHandler(Open_Click);

            DropDownItems.Add(Open);

            //================================
            //上書き保存
            Save = new ToolStripMenuItem();
            Save.Text = "上書き保存";
            Save.Click += new EventHandler(Save_Click);

            DropDownItems.Add(Save);

            //================================
            //名前を付けて保存
            SaveAs = new ToolStripMenuItem();
            SaveAs.Text = "名前を付けて保存";
            SaveAs.Click += new EventHandler(SaveAs_Click);

            DropDownItems.Add(SaveAs);

            FileDialog = new FileDialogClass();
        }



        //================================
        //表示のみ
        public void Read()
        {

            //==================================
            //既定モード以外は封鎖
            if (MAINCNT.Mode == SENDMODE.WAIT)
            {
                this.Enabled = true;
            }
            else
            {
                this.Enabled = false;
            }

        }


        //================================
        //開く
        private void Open_Click(System.Object sender, System.EventArgs e)
        {


            if (FileDialog.Load.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {

                if (SETDATA.FileCnt.Load(FileDialog.Load.FileName) == true)
                {
                    FileRead?.Invoke();


                }
            }
        }

        //================================
        //上書き保存
        private void Save_Click(System.Object sender, System.EventArgs e)
        {
            if (SETDATA.FileName == null)
            {
                if (FileDialog.Save.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    SETDATA.Save(FileDialog.Save.FileName);
                }
            }
            else
            {
                SETDATA.Save(SETDATA.FileName);
            }
        }

        //================================
        //名前を付けて保存
        private void SaveAs_Click(System.Object sender, System.EventArgs e)
        {
            if (FileDialog.Save.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                SETDATA.Save(FileDialog.Save.FileName);
            }
        }
    }

}
