/*
 * Small fixed dialog that shows the product name, running version and company, closed by its OK
 * button, which is also the Enter key.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ProjectInfoManger;

namespace VideoConVerterApp
{
    /// <summary>
    /// 关于窗口：产品、公司与版本
    /// </summary>
    public class About : Form
    {
        private Label InfoLab;
        private Button OkBtn;

        public About()
        {
            InitializeComponent();
            this.Icon = FormStyleFunc.Icon;
            this.Text = "About " + ReleaseInfo.ProductName;
            // The label shows three lines: product name, "Version" with the application's product
            // version, then the company name.
            this.InfoLab.Text = ReleaseInfo.ProductName + "\r\nVersion " + Application.ProductVersion + "\r\n" + ReleaseInfo.CompanyName;
        }

        private void InitializeComponent()
        {
            this.InfoLab = new System.Windows.Forms.Label();
            this.OkBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // InfoLab
            // 
            this.InfoLab.Location = new System.Drawing.Point(12, 12);
            this.InfoLab.Name = "InfoLab";
            this.InfoLab.Size = new System.Drawing.Size(276, 60);
            // 
            // OkBtn
            // 
            this.OkBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OkBtn.Location = new System.Drawing.Point(213, 80);
            this.OkBtn.Name = "OkBtn";
            this.OkBtn.Size = new System.Drawing.Size(75, 23);
            this.OkBtn.Text = "OK";
            // 
            // About
            // 
            this.AcceptButton = this.OkBtn;
            this.ClientSize = new System.Drawing.Size(300, 115);
            this.Controls.Add(this.OkBtn);
            this.Controls.Add(this.InfoLab);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "About";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
    }
}
