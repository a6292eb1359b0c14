using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace VersionWindow
{
  public class WindowClass : System.Windows.Forms.Form
  {
    /// <summary>
    /// 必要なデザイナ変数です。
    /// </summary>
    private System.ComponentModel.IContainer components;
    /// <summary>
    /// Reads the icon and picture embedded for this form type, not the project-wide Resources class
    /// that the splash uses.
    /// </summary>
    private System.ComponentModel.ComponentResourceManager resources;
    private System.Windows.Forms.Label Version;
    private System.Windows.Forms.Label Copyright;
    private System.Windows.Forms.LinkLabel URL;
    private System.Windows.Forms.Button Ok_Button;
    private System.Windows.Forms.PictureBox AlreliaIcon;

    public WindowClass()
    {

      //
      // Windows フォーム デザイナ サポートに必要です。
      //
      resources = new ComponentResourceManager(typeof(WindowClass));
      this.SuspendLayout();

      // 
      // WindowClass
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      // With AutoSize on, the form can grow beyond the 455 by 169 client area if its contents need
      // more room.
      this.AutoSize = true;
      this.ClientSize = new System.Drawing.Size(455, 169);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "WindowClass";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "ComSamp4";

      // 
      // Version
      // 
      this.Version = new System.Windows.Forms.Label();
      this.Version.AutoSize = true;
      this.Version.Location = new System.Drawing.Point(85, 24);
      this.Version.Name = "Version";
      // Because AutoSize is on, this size is only a starting value, and the label resizes to fit
      // its text.
      this.Version.Size = new System.Drawing.Size(44, 12);
      this.Version.Text = "Ver.01.01";
      this.Version.TabStop = false;
      this.Controls.Add(this.Version);

      // 
      // Copyright
      // 
      this.Copyright = new System.Windows.Forms.Label();
      this.Copyright.AutoSize = true;
      this.Copyright.Location = new System.Drawing.Point(12, 94);
      this.Copyright.Name = "Copyright";
      this.Copyright.Size = new System.Drawing.Size(54, 12);
      this.Copyright.Text = "Copyright";
      this.Copyright.TabStop = false;
      this.Copyright.Text = "Copyright(C) 2006-2025 ALRELIA ELECTRONICS INC. All Rights Reserved.";
      this.Controls.Add(this.Copyright);

      // 
      // URL
      // 
      this.URL = new System.Windows.Forms.LinkLabel();
      this.URL.AutoSize = true;
      this.URL.Location = new System.Drawing.Point(12, 117);
      this.URL.Name = "URL";
      this.URL.Size = new System.Drawing.Size(27, 12);
      this.URL.TabStop = false;
      this.URL.Text = "http://www.vendor.example/";
      // LinkClicked fires for a click on the link text or for keyboard activation of the link.
      this.URL.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.URL_Click);
      this.Controls.Add(this.URL);

      // 
      // Ok_Button
      // 
      this.Ok_Button = new System.Windows.Forms.Button();
      this.Ok_Button.Location = new System.Drawing.Point(348, 133);
      this.Ok_Button.Name = "Ok_Button";
      this.Ok_Button.Size = new System.Drawing.Size(85, 23);
      this.Ok_Button.TabStop = false;
      this.Ok_Button.Text = "OK";
      this.Ok_Button.UseVisualStyleBackColor = true;
      this.Ok_Button.Click += new System.EventHandler(this.Ok_Button_Click);
      this.Controls.Add(this.Ok_Button);

      // 
      // AlreliaIcon
      // 
      this.AlreliaIcon = new System.Windows.Forms.PictureBox();
      ((System.ComponentModel.ISupportInitialize)(this.AlreliaIcon)).BeginInit();
      this.AlreliaIcon.Image = ((System.Drawing.Image)(resources.GetObject("AlreliaIcon.Image")));
      this.AlreliaIcon.Location = new System.Drawing.Point(12, 15);
      this.AlreliaIcon.Name = "AlreliaIcon";
      this.AlreliaIcon.Size = new System.Drawing.Size(67, 67);
      this.AlreliaIcon.TabStop = false;
      this.Controls.Add(this.AlreliaIcon);
      ((System.ComponentModel.ISupportInitialize)(this.AlreliaIcon)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    /// <summary>
    /// 使用されているリソースに後処理を実行します。
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // components is disposed only when it has been set; the controls themselves are released by
      // the base Form.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    public void URL_Click(object sender, LinkLabelLinkClickedEventArgs e)
    {
      // The target opened is whatever text the label currently shows.
      System.Diagnostics.Process.Start(this.URL.Text);
    }

    public void Ok_Button_Click(object sender, EventArgs e)
    {
      this.Close();
    }
  }
}
