/*
 * Downloads the update file named by AutoUpdate.UpInfo into the user's download folder once the
 * form is shown, and drives the bar from the download progress. When the download ends, the file's
 * MD5 is compared with the expected one. A match opens the file; anything else deletes it and
 * shows an error. The form closes in both cases.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Net;
using System.Windows.Forms;
using ProjectInfoManger;
using VideoConVerterApp.Public;

namespace VideoConVerterApp
{
    /// <summary>
    /// 下载新版本，检查MD5后打开
    /// </summary>
    public class FrmUpdate : Form
    {
        private Label MessageLab;
        private ProgressBar DownloadBar;
        private WebClient _client = new WebClient();
        private string _fileName;

        public FrmUpdate()
        {
            InitializeComponent();
            this.Icon = FormStyleFunc.Icon;
            // Plain concatenation, so FileDownloadsDir must end with a path separator.
            _fileName = SysSetInfo.SysUserSetInfo.FileDownloadsDir + AutoUpdate.UpInfo.FilesName;
            _client.DownloadProgressChanged += (sender, e) => DownloadBar.Value = e.ProgressPercentage;
            _client.DownloadFileCompleted += Client_DownloadFileCompleted;
        }

        private void FrmUpdate_Shown(object sender, EventArgs e)
        {
            // Starting here means the download begins only once the form is on screen.
            _client.DownloadFileAsync(AutoUpdate.UpInfo.FileUri, _fileName);
        }

        private void Client_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            // A failed download skips the hash check, because && stops at the error.
            if (e.Error == null && AutoUpdate.GetMD5(_fileName) == AutoUpdate.UpInfo.MD5)
            {
                AutoUpdate.ShellExecute(IntPtr.Zero, "Open", _fileName, "nil", "nil", 1);
            }
            else
            {
                // Runs for both a download error and a hash mismatch.
                File.Delete(_fileName);
                ShowMessage.MsgBox.Show("Information", "Download failed, please try again later.", ShowMessage.PicType.error, MessageBoxButtons.OK);
            }
            this.Close();
        }

        private void InitializeComponent()
        {
            this.MessageLab = new System.Windows.Forms.Label();
            this.DownloadBar = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // MessageLab
            // 
            this.MessageLab.AutoSize = true;
            this.MessageLab.Location = new System.Drawing.Point(12, 12);
            this.MessageLab.Name = "MessageLab";
            this.MessageLab.Text = "A new version is available. Downloading...";
            // 
            // DownloadBar
            // 
            this.DownloadBar.Location = new System.Drawing.Point(12, 36);
            this.DownloadBar.Name = "DownloadBar";
            this.DownloadBar.Size = new System.Drawing.Size(276, 16);
            // 
            // FrmUpdate
            // 
            this.ClientSize = new System.Drawing.Size(300, 64);
            this.Controls.Add(this.DownloadBar);
            this.Controls.Add(this.MessageLab);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmUpdate";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Update";
            this.Shown += new System.EventHandler(this.FrmUpdate_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
