/*
 * Wait dialog with a marquee bar and a fixed message, showing no progress value; it has no control
 * box to close it from.
 */
using System.Drawing;
using System.Windows.Forms;

namespace VideoConVerterApp
{
    /// <summary>
    /// 添加文件时的等待窗口
    /// </summary>
    public class FrmProcess : Form
    {
        private Label MessageLab;
        private ProgressBar WaitBar;

        public FrmProcess()
        {
            InitializeComponent();
            this.Icon = FormStyleFunc.Icon;
        }

        private void InitializeComponent()
        {
            this.MessageLab = new System.Windows.Forms.Label();
            this.WaitBar = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // MessageLab
            // 
            this.MessageLab.AutoSize = true;
            this.MessageLab.Location = new System.Drawing.Point(12, 12);
            this.MessageLab.Name = "MessageLab";
            this.MessageLab.Text = "Adding files, please wait...";
            // 
            // WaitBar
            // 
            this.WaitBar.Location = new System.Drawing.Point(12, 36);
            this.WaitBar.Name = "WaitBar";
            this.WaitBar.Size = new System.Drawing.Size(276, 16);
            this.WaitBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            // 
            // FrmProcess
            // 
            this.ClientSize = new System.Drawing.Size(300, 64);
            this.ControlBox = false;
            this.Controls.Add(this.WaitBar);
            this.Controls.Add(this.MessageLab);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FrmProcess";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
