namespace VideoConVerterApp
{
    partial class SettingForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.MainImage = new System.Windows.Forms.PictureBox();
            this.TitleLab = new System.Windows.Forms.Label();
            this.VideoBitrate_SuiCom = new System.Windows.Forms.ComboBox();
            this.FrameRate_SuiCom = new System.Windows.Forms.ComboBox();
            this.VideoEncoder_SuiCom = new System.Windows.Forms.ComboBox();
            this.Resolution_SuiCom = new System.Windows.Forms.ComboBox();
            this.VideoBitrateLab = new System.Windows.Forms.Label();
            this.FrameRateLab = new System.Windows.Forms.Label();
            this.VideoEncoderLab = new System.Windows.Forms.Label();
            this.ResolutionLab = new System.Windows.Forms.Label();
            this.AudioChannel_SuiCom = new System.Windows.Forms.ComboBox();
            this.AudioBitrate_SuiCom = new System.Windows.Forms.ComboBox();
            this.SampleRate_SuiCom = new System.Windows.Forms.ComboBox();
            this.AudioEncoder_SuiCom = new System.Windows.Forms.ComboBox();
            this.AudioChannelLab = new System.Windows.Forms.Label();
            this.AudioBitrateLab = new System.Windows.Forms.Label();
            this.SampleRateLab = new System.Windows.Forms.Label();
            this.AudioEncoderLab = new System.Windows.Forms.Label();
            this.VideoPan = new System.Windows.Forms.Panel();
            this.lab_Resolution_ = new System.Windows.Forms.Label();
            this.pic_Resolution_lock = new System.Windows.Forms.PictureBox();
            this.txt_Resolution_y = new System.Windows.Forms.TextBox();
            this.txt_Resolution_x = new System.Windows.Forms.TextBox();
            this.AudioPan = new System.Windows.Forms.Panel();
            this.tip_pic_lock = new System.Windows.Forms.ToolTip(this.components);
            this.drmImageList1 = new VideoConVerterApp.CustContrls.DRMImageList();
            this.SetCancel_Btn = new XuImageButton();
            this.SetOk_Btn = new XuImageButton();
            this.Default_Btn = new XuImageButton();
            this.ExitBtn = new XuImageButton();
            ((System.ComponentModel.ISupportInitialize)(this.MainImage)).BeginInit();
            this.VideoPan.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Resolution_lock)).BeginInit();
            this.AudioPan.SuspendLayout();
            this.SuspendLayout();
            // 
            // MainImage
            // 
            this.MainImage.Location = new System.Drawing.Point(89, 9);
            this.MainImage.Name = "MainImage";
            this.MainImage.Size = new System.Drawing.Size(141, 14);
            this.MainImage.TabIndex = 0;
            this.MainImage.TabStop = false;
            this.MainImage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MainImage_MouseDown);
            // 
            // TitleLab
            // 
            this.TitleLab.AutoSize = true;
            this.TitleLab.BackColor = System.Drawing.Color.Transparent;
            this.TitleLab.Location = new System.Drawing.Point(12, 11);
            this.TitleLab.Name = "TitleLab";
            this.TitleLab.Size = new System.Drawing.Size(53, 12);
            this.TitleLab.TabIndex = 137;
            this.TitleLab.Text = "TitleLab";
            this.TitleLab.Visible = false;
            this.TitleLab.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MainImage_MouseDown);
            // 
            // VideoBitrate_SuiCom
            // 
            this.VideoBitrate_SuiCom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.VideoBitrate_SuiCom.FormattingEnabled = true;
            this.VideoBitrate_SuiCom.Location = new System.Drawing.Point(258, 82);
            this.VideoBitrate_SuiCom.Name = "VideoBitrate_SuiCom";
            this.VideoBitrate_SuiCom.Size = new System.Drawing.Size(121, 20);
            this.VideoBitrate_SuiCom.TabIndex = 164;
            // 
            // FrameRate_SuiCom
            // 
            this.FrameRate_SuiCom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.FrameRate_SuiCom.FormattingEnabled = true;
            this.FrameRate_SuiCom.Location = new System.Drawing.Point(258, 54);
            this.FrameRate_SuiCom.Name = "FrameRate_SuiCom";
            this.FrameRate_SuiCom.Size = new System.Drawing.Size(121, 20);
            this.FrameRate_SuiCom.TabIndex = 163;
            // 
            // VideoEncoder_SuiCom
            // 
            this.VideoEncoder_SuiCom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.VideoEncoder_SuiCom.FormattingEnabled = true;
            this.VideoEncoder_SuiCom.Location = new System.Drawing.Point(83, 82);
            this.VideoEncoder_SuiCom.Name = "VideoEncoder_SuiCom";
            this.VideoEncoder_SuiCom.Size = new System.Drawing.Size(121, 20);
            this.VideoEncoder_SuiCom.TabIndex = 162;
            // 
            // Resolution_SuiCom
            // 
            this.Resolution_SuiCom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Resolution_SuiCom.FormattingEnabled = true;
            this.Resolution_SuiCom.Location = new System.Drawing.Point(83, 54);
            this.Resolution_SuiCom.Name = "Resolution_SuiCom";
            this.Resolution_SuiCom.Size = new System.Drawing.Size(121, 20);
            this.Resolution_SuiCom.TabIndex = 161;
            this.Resolution_SuiCom.SelectedValueChanged += new System.EventHandler(this.Resolution_SuiCom_SelectedValueChanged);
            // 
            // VideoBitrateLab
            // 
            this.VideoBitrateLab.AutoSize = true;
            this.VideoBitrateLab.BackColor = System.Drawing.Color.Transparent;
            this.VideoBitrateLab.Location = new System.Drawing.Point(210, 82);
            this.VideoBitrateLab.Name = "VideoBitrateLab";
            this.VideoBitrateLab.Size = new System.Drawing.Size(47, 12);
            this.VideoBitrateLab.TabIndex = 160;
            this.VideoBitrateLab.Text = "Setting";
            this.VideoBitrateLab.Visible = false;
            // 
            // FrameRateLab
            // 
            this.FrameRateLab.AutoSize = true;
            this.FrameRateLab.BackColor = System.Drawing.Color.Transparent;
            this.FrameRateLab.Location = new System.Drawing.Point(210, 62);
            this.FrameRateLab.Name = "FrameRateLab";
            this.FrameRateLab.Size = new System.Drawing.Size(47, 12);
            this.FrameRateLab.TabIndex = 159;
            this.FrameRateLab.Text = "Setting";
            this.FrameRateLab.Visible = false;
            // 
            // VideoEncoderLab
            // 
            this.VideoEncoderLab.AutoSize = true;
            this.VideoEncoderLab.BackColor = System.Drawing.Color.Transparent;
            this.VideoEncoderLab.Location = new System.Drawing.Point(30, 82);
            this.VideoEncoderLab.Name = "VideoEncoderLab";
            this.VideoEncoderLab.Size = new System.Drawing.Size(47, 12);
            this.VideoEncoderLab.TabIndex = 158;
            this.VideoEncoderLab.Text = "Setting";
            this.VideoEncoderLab.Visible = false;
            // 
            // ResolutionLab
            // 
            this.ResolutionLab.AutoSize = true;
            this.ResolutionLab.BackColor = System.Drawing.Color.Transparent;
            this.ResolutionLab.Location = new System.Drawing.Point(30, 62);
            this.ResolutionLab.Name = "ResolutionLab";
            this.ResolutionLab.Size = new System.Drawing.Size(47, 12);
            this.ResolutionLab.TabIndex = 157;
            this.ResolutionLab.Text = "Setting";
            this.ResolutionLab.Visible = false;
            // 
            // AudioChannel_SuiCom
            // 
            this.AudioChannel_SuiCom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.AudioChannel_SuiCom.FormattingEnabled = true;
            this.AudioChannel_SuiCom.Location = new System.Drawing.Point(267, 64);
            this.AudioChannel_SuiCom.Name = "AudioChannel_SuiCom";
            this.AudioChannel_SuiCom.Size = new System.Drawing.Size(121, 20);
            this.AudioChannel_SuiCom.TabIndex = 168;
            // 
            // AudioBitrate_SuiCom
            // 
            this.AudioBitrate_SuiCom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.AudioBitrate_SuiCom.FormattingEnabled = true;
            this.AudioBitrate_SuiCom.Location = new System.Drawing.Point(267, 36);
            this.AudioBitrate_SuiCom.Name = "AudioBitrate_SuiCom";
            this.AudioBitrate_SuiCom.Size = new System.Drawing.Size(121, 20);
            this.AudioBitrate_SuiCom.TabIndex = 167;
            // 
            // SampleRate_SuiCom
            // 
            this.SampleRate_SuiCom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SampleRate_SuiCom.FormattingEnabled = true;
            this.SampleRate_SuiCom.Location = new System.Drawing.Point(92, 64);
            this.SampleRate_SuiCom.Name = "SampleRate_SuiCom";
            this.SampleRate_SuiCom.Size = new System.Drawing.Size(121, 20);
            this.SampleRate_SuiCom.TabIndex = 166;
            // 
            // AudioEncoder_SuiCom
            // 
            this.AudioEncoder_SuiCom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.AudioEncoder_SuiCom.FormattingEnabled = true;
            this.AudioEncoder_SuiCom.Location = new System.Drawing.Point(92, 36);
            this.AudioEncoder_SuiCom.Name = "AudioEncoder_SuiCom";
            this.AudioEncoder_SuiCom.Size = new System.Drawing.Size(121, 20);
            this.AudioEncoder_SuiCom.TabIndex = 165;
            // 
            // AudioChannelLab
            // 
            this.AudioChannelLab.AutoSize = true;
            this.AudioChannelLab.BackColor = System.Drawing.Color.Transparent;
            this.AudioChannelLab.Location = new System.Drawing.Point(219, 69);
            this.AudioChannelLab.Name = "AudioChannelLab";
            this.AudioChannelLab.Size = new System.Drawing.Size(47, 12);
            this.AudioChannelLab.TabIndex = 164;
            this.AudioChannelLab.Text = "Setting";
            this.AudioChannelLab.Visible = false;
            // 
            // AudioBitrateLab
            // 
            this.AudioBitrateLab.AutoSize = true;
            this.AudioBitrateLab.BackColor = System.Drawing.Color.Transparent;
            this.AudioBitrateLab.Location = new System.Drawing.Point(219, 39);
            this.AudioBitrateLab.Name = "AudioBitrateLab";
            this.AudioBitrateLab.Size = new System.Drawing.Size(47, 12);
            this.AudioBitrateLab.TabIndex = 163;
            this.AudioBitrateLab.Text = "Setting";
            this.AudioBitrateLab.Visible = false;
            // 
            // SampleRateLab
            // 
            this.SampleRateLab.AutoSize = true;
            this.SampleRateLab.BackColor = System.Drawing.Color.Transparent;
            this.SampleRateLab.Location = new System.Drawing.Point(39, 64);
            this.SampleRateLab.Name = "SampleRateLab";
            this.SampleRateLab.Size = new System.Drawing.Size(47, 12);
            this.SampleRateLab.TabIndex = 162;
            this.SampleRateLab.Text = "Setting";
            this.SampleRateLab.Visible = false;
            // 
            // AudioEncoderLab
            // 
            this.AudioEncoderLab.AutoSize = true;
            this.AudioEncoderLab.BackColor = System.Drawing.Color.Transparent;
            this.AudioEncoderLab.Location = new System.Drawing.Point(39, 44);
            this.AudioEncoderLab.Name = "AudioEncoderLab";
            this.AudioEncoderLab.Size = new System.Drawing.Size(47, 12);
            this.AudioEncoderLab.TabIndex = 161;
            this.AudioEncoderLab.Text = "Setting";
            this.AudioEncoderLab.Visible = false;
            // 
            // VideoPan
            // 
            this.VideoPan.BackColor = System.Drawing.Color.Transparent;
            this.VideoPan.Controls.Add(this.lab_Resolution_);
            this.VideoPan.Controls.Add(this.pic_Resolution_lock);
            this.VideoPan.Controls.Add(this.txt_Resolution_y);
            this.VideoPan.Controls.Add(this.txt_Resolution_x);
            this.VideoPan.Controls.Add(this.Resolution_SuiCom);
            this.VideoPan.Controls.Add(this.ResolutionLab);
            this.VideoPan.Controls.Add(this.VideoBitrate_SuiCom);
            this.VideoPan.Controls.Add(this.VideoEncoderLab);
            this.VideoPan.Controls.Add(this.FrameRateLab);
            this.VideoPan.Controls.Add(this.VideoBitrateLab);
            this.VideoPan.Controls.Add(this.FrameRate_SuiCom);
            this.VideoPan.Controls.Add(this.VideoEncoder_SuiCom);
            this.VideoPan.Location = new System.Drawing.Point(38, 81);
            this.VideoPan.Name = "VideoPan";
            this.VideoPan.Size = new System.Drawing.Size(390, 141);
            this.VideoPan.TabIndex = 169;
            // 
            // lab_Resolution_
            // 
            this.lab_Resolution_.AutoSize = true;
            this.lab_Resolution_.Location = new System.Drawing.Point(189, 27);
            this.lab_Resolution_.Name = "lab_Resolution_";
            this.lab_Resolution_.Size = new System.Drawing.Size(41, 12);
            this.lab_Resolution_.TabIndex = 167;
            this.lab_Resolution_.Text = "label1";
            // 
            // pic_Resolution_lock
            // 
            this.pic_Resolution_lock.BackColor = System.Drawing.Color.Transparent;
            this.pic_Resolution_lock.Location = new System.Drawing.Point(318, 12);
            this.pic_Resolution_lock.Name = "pic_Resolution_lock";
            this.pic_Resolution_lock.Size = new System.Drawing.Size(16, 36);
            this.pic_Resolution_lock.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pic_Resolution_lock.TabIndex = 166;
            this.pic_Resolution_lock.TabStop = false;
            this.pic_Resolution_lock.Click += new System.EventHandler(this.pic_Resolution_lock_Click);
            // 
            // txt_Resolution_y
            // 
            this.txt_Resolution_y.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txt_Resolution_y.Location = new System.Drawing.Point(212, 18);
            this.txt_Resolution_y.MaxLength = 4;
            this.txt_Resolution_y.Multiline = true;
            this.txt_Resolution_y.Name = "txt_Resolution_y";
            this.txt_Resolution_y.Size = new System.Drawing.Size(100, 21);
            this.txt_Resolution_y.TabIndex = 165;
            this.txt_Resolution_y.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txt_Resolution_y.TextChanged += new System.EventHandler(this.txt_Resolution_y_TextChanged);
            // 
            // txt_Resolution_x
            // 
            this.txt_Resolution_x.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txt_Resolution_x.Location = new System.Drawing.Point(83, 18);
            this.txt_Resolution_x.MaxLength = 4;
            this.txt_Resolution_x.Multiline = true;
            this.txt_Resolution_x.Name = "txt_Resolution_x";
            this.txt_Resolution_x.Size = new System.Drawing.Size(100, 21);
            this.txt_Resolution_x.TabIndex = 165;
            this.txt_Resolution_x.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txt_Resolution_x.TextChanged += new System.EventHandler(this.txt_Resolution_x_TextChanged);
            // 
            // AudioPan
            // 
            this.AudioPan.BackColor = System.Drawing.Color.Transparent;
            this.AudioPan.Controls.Add(this.AudioEncoder_SuiCom);
            this.AudioPan.Controls.Add(this.AudioEncoderLab);
            this.AudioPan.Controls.Add(this.AudioChannel_SuiCom);
            this.AudioPan.Controls.Add(this.SampleRateLab);
            this.AudioPan.Controls.Add(this.AudioBitrate_SuiCom);
            this.AudioPan.Controls.Add(this.AudioBitrateLab);
            this.AudioPan.Controls.Add(this.SampleRate_SuiCom);
            this.AudioPan.Controls.Add(this.AudioChannelLab);
            this.AudioPan.Location = new System.Drawing.Point(35, 244);
            this.AudioPan.Name = "AudioPan";
            this.AudioPan.Size = new System.Drawing.Size(445, 115);
            this.AudioPan.TabIndex = 170;
            // 
            // tip_pic_lock
            // 
            this.tip_pic_lock.AutomaticDelay = 200;
            this.tip_pic_lock.AutoPopDelay = 5000;
            this.tip_pic_lock.InitialDelay = 200;
            this.tip_pic_lock.ReshowDelay = 40;
            // 
            // drmImageList1
            // 
            this.drmImageList1.BackColor = System.Drawing.Color.DarkRed;
            this.drmImageList1.Location = new System.Drawing.Point(275, 12);
            this.drmImageList1.Name = "drmImageList1";
            this.drmImageList1.Size = new System.Drawing.Size(75, 23);
            this.drmImageList1.TabIndex = 171;
            this.drmImageList1.Text = "drmImageList1";
            this.drmImageList1.Visible = false;
            // 
            // SetCancel_Btn
            // 
            this.SetCancel_Btn.BackColor = System.Drawing.Color.Transparent;
            this.SetCancel_Btn.ButtonIcon = null;
            this.SetCancel_Btn.Caption = "SetCancel_Btn";
            this.SetCancel_Btn.LabHint = true;
            this.SetCancel_Btn.Location = new System.Drawing.Point(372, 417);
            this.SetCancel_Btn.MouDisabled = null;
            this.SetCancel_Btn.MouDisabledB = null;
            this.SetCancel_Btn.MouMouseDown = null;
            this.SetCancel_Btn.MouMouseDownB = null;
            this.SetCancel_Btn.MouMouseOn = null;
            this.SetCancel_Btn.MouMouseOnB = null;
            this.SetCancel_Btn.MouNormal = null;
            this.SetCancel_Btn.MouNormalB = null;
            this.SetCancel_Btn.Name = "SetCancel_Btn";
            this.SetCancel_Btn.SetTip = "";
            this.SetCancel_Btn.ShowCaption = true;
            this.SetCancel_Btn.ShowIcon = false;
            this.SetCancel_Btn.Size = new System.Drawing.Size(90, 23);
            this.SetCancel_Btn.TabIndex = 150;
            this.SetCancel_Btn.Click += new System.EventHandler(this.SetCancel_Btn_Click);
            // 
            // SetOk_Btn
            // 
            this.SetOk_Btn.BackColor = System.Drawing.Color.Transparent;
            this.SetOk_Btn.ButtonIcon = null;
            this.SetOk_Btn.Caption = "SetOk_Btn";
            this.SetOk_Btn.LabHint = true;
            this.SetOk_Btn.Location = new System.Drawing.Point(288, 420);
            this.SetOk_Btn.MouDisabled = null;
            this.SetOk_Btn.MouDisabledB = null;
            this.SetOk_Btn.MouMouseDown = null;
            this.SetOk_Btn.MouMouseDownB = null;
            this.SetOk_Btn.MouMouseOn = null;
            this.SetOk_Btn.MouMouseOnB = null;
            this.SetOk_Btn.MouNormal = null;
            this.SetOk_Btn.MouNormalB = null;
            this.SetOk_Btn.Name = "SetOk_Btn";
            this.SetOk_Btn.SetTip = "";
            this.SetOk_Btn.ShowCaption = true;
            this.SetOk_Btn.ShowIcon = false;
            this.SetOk_Btn.Size = new System.Drawing.Size(76, 23);
            this.SetOk_Btn.TabIndex = 149;
            this.SetOk_Btn.Click += new System.EventHandler(this.SetOk_Btn_Click);
            // 
            // Default_Btn
            // 
            this.Default_Btn.BackColor = System.Drawing.Color.Transparent;
            this.Default_Btn.ButtonIcon = null;
            this.Default_Btn.Caption = "Default";
            this.Default_Btn.LabHint = true;
            this.Default_Btn.Location = new System.Drawing.Point(204, 417);
            this.Default_Btn.MouDisabled = null;
            this.Default_Btn.MouDisabledB = null;
            this.Default_Btn.MouMouseDown = null;
            this.Default_Btn.MouMouseDownB = null;
            this.Default_Btn.MouMouseOn = null;
            this.Default_Btn.MouMouseOnB = null;
            this.Default_Btn.MouNormal = null;
            this.Default_Btn.MouNormalB = null;
            this.Default_Btn.Name = "Default_Btn";
            this.Default_Btn.SetTip = "";
            this.Default_Btn.ShowCaption = true;
            this.Default_Btn.ShowIcon = false;
            this.Default_Btn.Size = new System.Drawing.Size(50, 23);
            this.Default_Btn.TabIndex = 148;
            this.Default_Btn.Click += new System.EventHandler(this.Default_Btn_Click);
            // 
            // ExitBtn
            // 
            this.ExitBtn.BackColor = System.Drawing.Color.Transparent;
            this.ExitBtn.ButtonIcon = null;
            this.ExitBtn.Caption = "ExitBtn";
            this.ExitBtn.LabHint = true;
            this.ExitBtn.Location = new System.Drawing.Point(430, 12);
            this.ExitBtn.MouDisabled = null;
            this.ExitBtn.MouDisabledB = null;
            this.ExitBtn.MouMouseDown = null;
            this.ExitBtn.MouMouseDownB = null;
            this.ExitBtn.MouMouseOn = null;
            this.ExitBtn.MouMouseOnB = null;
            this.ExitBtn.MouNormal = null;
            this.ExitBtn.MouNormalB = null;
            this.ExitBtn.Name = "ExitBtn";
            this.ExitBtn.SetTip = "";
            this.ExitBtn.ShowCaption = true;
            this.ExitBtn.ShowIcon = false;
            this.ExitBtn.Size = new System.Drawing.Size(50, 23);
            this.ExitBtn.TabIndex = 136;
            this.ExitBtn.Click += new System.EventHandler(this.ExitBtn_Click);
            // 
            // SettingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(492, 453);
            this.Controls.Add(this.drmImageList1);
            this.Controls.Add(this.AudioPan);
            this.Controls.Add(this.VideoPan);
            this.Controls.Add(this.SetCancel_Btn);
            this.Controls.Add(this.SetOk_Btn);
            this.Controls.Add(this.Default_Btn);
            this.Controls.Add(this.TitleLab);
            this.Controls.Add(this.ExitBtn);
            this.Controls.Add(this.MainImage);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "SettingForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SettingForm";
            this.Load += new System.EventHandler(this.SettingForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.MainImage)).EndInit();
            this.VideoPan.ResumeLayout(false);
            this.VideoPan.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Resolution_lock)).EndInit();
            this.AudioPan.ResumeLayout(false);
            this.AudioPan.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.PictureBox MainImage;
        private System.Windows.Forms.Label TitleLab;
        private XuImageButton ExitBtn;
        private XuImageButton Default_Btn;
        private XuImageButton SetOk_Btn;
        private XuImageButton SetCancel_Btn;
        private System.Windows.Forms.ComboBox VideoBitrate_SuiCom;
        private System.Windows.Forms.ComboBox FrameRate_SuiCom;
        private System.Windows.Forms.ComboBox VideoEncoder_SuiCom;
        private System.Windows.Forms.ComboBox Resolution_SuiCom;
        private System.Windows.Forms.Label VideoBitrateLab;
        private System.Windows.Forms.Label FrameRateLab;
        private System.Windows.Forms.Label VideoEncoderLab;
        private System.Windows.Forms.Label ResolutionLab;
        private System.Windows.Forms.ComboBox AudioChannel_SuiCom;
        private System.Windows.Forms.ComboBox AudioBitrate_SuiCom;
        private System.Windows.Forms.ComboBox SampleRate_SuiCom;
        private System.Windows.Forms.ComboBox AudioEncoder_SuiCom;
        private System.Windows.Forms.Label AudioChannelLab;
        private System.Windows.Forms.Label AudioBitrateLab;
        private System.Windows.Forms.Label SampleRateLab;
        private System.Windows.Forms.Label AudioEncoderLab;
        private System.Windows.Forms.Panel VideoPan;
        private System.Windows.Forms.Panel AudioPan;
        private System.Windows.Forms.TextBox txt_Resolution_y;
        private System.Windows.Forms.TextBox txt_Resolution_x;
        private System.Windows.Forms.PictureBox pic_Resolution_lock;
        private VideoConVerterApp.CustContrls.DRMImageList drmImageList1;
        private System.Windows.Forms.Label lab_Resolution_;
        private System.Windows.Forms.ToolTip tip_pic_lock;
    }
}
