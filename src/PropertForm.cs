/*
 * Shows a read-only text summary of the media item selected in the main window's play list.
 * mainForm must be set before the dialog loads, since the Load handler reads its selected item.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace VideoConVerterApp
{
    /// <summary>
    /// 选中列表项的媒体属性
    /// </summary>
    public class PropertForm : Form
    {
        public MainForm mainForm;

        private TextBox InfoText;
        private Button OkBtn;

        public PropertForm()
        {
            InitializeComponent();
            this.Icon = FormStyleFunc.Icon;
        }

        private void PropertForm_Load(object sender, EventArgs e)
        {
            StructDLL.MediaItem mediaItem = mainForm.playListView.SelectedItem.ItemConfigInfo.MediaItemInfo;
            StructDLL.MediaInfo info = mediaItem.Info;
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("File: " + mediaItem.FileName);
            // m_Duration is divided by 1,000,000 and truncated before formatting, e.g. 6,500,000
            // becomes 6.
            sb.AppendLine("Duration: " + VideoPlay.FormatTime((int)(info.m_Duration / 1000000)));
            if (info.m_bVideoStream != 0)
            {
                sb.AppendLine("Video size: " + info.m_Width + "x" + info.m_Height);
                // The rate is m_FrameRateDen over m_FrameRateNum rounded to two places, e.g. 30000
                // over 1001 gives 29.97.
                sb.AppendLine("Frame rate: " + Math.Round((double)info.m_FrameRateDen / info.m_FrameRateNum, 2) + " fps");
            }
            // One line per audio stream, numbered from 1.
            for (int i = 0; i < info.m_AudioStreamCnt; i++)
            {
                StructDLL.AudioStreamInfo audio = info.m_AudioStreamInfo[i];
                sb.AppendLine("Audio stream " + (i + 1) + ": " + audio.m_audioStreamName + ", " + audio.m_SampleRate + " Hz, " + audio.m_nChannel + " channels");
            }
            InfoText.Text = sb.ToString();
        }

        private void InitializeComponent()
        {
            this.InfoText = new System.Windows.Forms.TextBox();
            this.OkBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // InfoText
            // 
            this.InfoText.Location = new System.Drawing.Point(0, 0);
            this.InfoText.Multiline = true;
            this.InfoText.Name = "InfoText";
            this.InfoText.ReadOnly = true;
            this.InfoText.Size = new System.Drawing.Size(420, 128);
            this.InfoText.TabStop = false;
            // 
            // OkBtn
            // 
            this.OkBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OkBtn.Location = new System.Drawing.Point(333, 133);
            this.OkBtn.Name = "OkBtn";
            this.OkBtn.Size = new System.Drawing.Size(75, 23);
            this.OkBtn.Text = "OK";
            // 
            // PropertForm
            // 
            this.AcceptButton = this.OkBtn;
            this.ClientSize = new System.Drawing.Size(420, 160);
            this.Controls.Add(this.OkBtn);
            this.Controls.Add(this.InfoText);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PropertForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Properties";
            this.Load += new System.EventHandler(this.PropertForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
