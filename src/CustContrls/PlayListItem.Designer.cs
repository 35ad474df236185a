namespace VideoConVerterApp.CustContrls
{
    partial class PlayListItem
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.OutNameText = new System.Windows.Forms.TextBox();
            this.ThumbnailPic = new System.Windows.Forms.PictureBox();
            this.OutNamePic = new System.Windows.Forms.PictureBox();
            this.FileTimePic = new System.Windows.Forms.PictureBox();
            this.ViewSizePic = new System.Windows.Forms.PictureBox();
            this.OutNameLab = new System.Windows.Forms.Label();
            this.FileTimeLab = new System.Windows.Forms.Label();
            this.ViewSizeLab = new System.Windows.Forms.Label();
            this.MainImage = new System.Windows.Forms.PictureBox();
            this.AudioInfoPic = new System.Windows.Forms.PictureBox();
            this.AudioInfoLab = new System.Windows.Forms.Label();
            this.SubTitlePic = new System.Windows.Forms.PictureBox();
            this.SubTitleLab = new System.Windows.Forms.Label();
            this.cmsAudioStreamSelect = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.AudioStreamPic = new System.Windows.Forms.PictureBox();
            this.pan_operation = new DoubleBufferedPanel();
            this.ConvertTypeBtn = new XuImageButton();
            this.ConvertStatePic = new System.Windows.Forms.PictureBox();
            this.MoveDownBtn = new XuImageButton();
            this.DeleteBtn = new XuImageButton();
            this.MoveUpBtn = new XuImageButton();
            this.StopBtn = new XuImageButton();
            this.AudioStreamBtn = new XuImageButton();
            this.ConvertProgressBar = new PlayProgressBar();
            this.labProgress = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.ThumbnailPic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OutNamePic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FileTimePic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewSizePic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MainImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AudioInfoPic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SubTitlePic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AudioStreamPic)).BeginInit();
            this.pan_operation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ConvertStatePic)).BeginInit();
            this.SuspendLayout();
            // 
            // OutNameText
            // 
            this.OutNameText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.OutNameText.Location = new System.Drawing.Point(168, 10);
            this.OutNameText.Name = "OutNameText";
            this.OutNameText.Size = new System.Drawing.Size(100, 14);
            this.OutNameText.TabIndex = 0;
            this.OutNameText.Visible = false;
            this.OutNameText.TextChanged += new System.EventHandler(this.NameText_TextChanged);
            this.OutNameText.VisibleChanged += new System.EventHandler(this.NameText_VisibleChanged);
            // 
            // ThumbnailPic
            // 
            this.ThumbnailPic.Location = new System.Drawing.Point(3, 23);
            this.ThumbnailPic.Name = "ThumbnailPic";
            this.ThumbnailPic.Size = new System.Drawing.Size(103, 81);
            this.ThumbnailPic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.ThumbnailPic.TabIndex = 2;
            this.ThumbnailPic.TabStop = false;
            // 
            // OutNamePic
            // 
            this.OutNamePic.BackColor = System.Drawing.Color.Transparent;
            this.OutNamePic.Location = new System.Drawing.Point(139, 23);
            this.OutNamePic.Name = "OutNamePic";
            this.OutNamePic.Size = new System.Drawing.Size(23, 16);
            this.OutNamePic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.OutNamePic.TabIndex = 3;
            this.OutNamePic.TabStop = false;
            // 
            // FileTimePic
            // 
            this.FileTimePic.BackColor = System.Drawing.Color.Transparent;
            this.FileTimePic.Location = new System.Drawing.Point(170, 103);
            this.FileTimePic.Name = "FileTimePic";
            this.FileTimePic.Size = new System.Drawing.Size(23, 16);
            this.FileTimePic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.FileTimePic.TabIndex = 3;
            this.FileTimePic.TabStop = false;
            // 
            // ViewSizePic
            // 
            this.ViewSizePic.BackColor = System.Drawing.Color.Transparent;
            this.ViewSizePic.Location = new System.Drawing.Point(218, 103);
            this.ViewSizePic.Name = "ViewSizePic";
            this.ViewSizePic.Size = new System.Drawing.Size(23, 16);
            this.ViewSizePic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.ViewSizePic.TabIndex = 3;
            this.ViewSizePic.TabStop = false;
            // 
            // OutNameLab
            // 
            this.OutNameLab.AutoSize = true;
            this.OutNameLab.BackColor = System.Drawing.Color.Transparent;
            this.OutNameLab.Location = new System.Drawing.Point(168, 27);
            this.OutNameLab.Name = "OutNameLab";
            this.OutNameLab.Size = new System.Drawing.Size(41, 12);
            this.OutNameLab.TabIndex = 4;
            this.OutNameLab.Text = "label1";
            this.OutNameLab.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OutNameLab_MouseDown);
            // 
            // FileTimeLab
            // 
            this.FileTimeLab.AutoSize = true;
            this.FileTimeLab.BackColor = System.Drawing.Color.Transparent;
            this.FileTimeLab.Location = new System.Drawing.Point(195, 103);
            this.FileTimeLab.Name = "FileTimeLab";
            this.FileTimeLab.Size = new System.Drawing.Size(0, 12);
            this.FileTimeLab.TabIndex = 4;
            // 
            // ViewSizeLab
            // 
            this.ViewSizeLab.AutoSize = true;
            this.ViewSizeLab.BackColor = System.Drawing.Color.Transparent;
            this.ViewSizeLab.Location = new System.Drawing.Point(247, 103);
            this.ViewSizeLab.Name = "ViewSizeLab";
            this.ViewSizeLab.Size = new System.Drawing.Size(71, 12);
            this.ViewSizeLab.TabIndex = 4;
            this.ViewSizeLab.Text = "ViewSizeLab";
            // 
            // MainImage
            // 
            this.MainImage.Location = new System.Drawing.Point(21, 5);
            this.MainImage.Name = "MainImage";
            this.MainImage.Size = new System.Drawing.Size(105, 12);
            this.MainImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.MainImage.TabIndex = 148;
            this.MainImage.TabStop = false;
            // 
            // AudioInfoPic
            // 
            this.AudioInfoPic.BackColor = System.Drawing.Color.Transparent;
            this.AudioInfoPic.Location = new System.Drawing.Point(308, 23);
            this.AudioInfoPic.Name = "AudioInfoPic";
            this.AudioInfoPic.Size = new System.Drawing.Size(28, 21);
            this.AudioInfoPic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.AudioInfoPic.TabIndex = 149;
            this.AudioInfoPic.TabStop = false;
            this.AudioInfoPic.Visible = false;
            // 
            // AudioInfoLab
            // 
            this.AudioInfoLab.AutoSize = true;
            this.AudioInfoLab.Location = new System.Drawing.Point(348, 27);
            this.AudioInfoLab.Name = "AudioInfoLab";
            this.AudioInfoLab.Size = new System.Drawing.Size(77, 12);
            this.AudioInfoLab.TabIndex = 150;
            this.AudioInfoLab.Text = "AudioInfoLab";
            this.AudioInfoLab.Visible = false;
            // 
            // SubTitlePic
            // 
            this.SubTitlePic.BackColor = System.Drawing.Color.Transparent;
            this.SubTitlePic.Location = new System.Drawing.Point(324, 98);
            this.SubTitlePic.Name = "SubTitlePic";
            this.SubTitlePic.Size = new System.Drawing.Size(28, 21);
            this.SubTitlePic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.SubTitlePic.TabIndex = 149;
            this.SubTitlePic.TabStop = false;
            this.SubTitlePic.Visible = false;
            // 
            // SubTitleLab
            // 
            this.SubTitleLab.AutoSize = true;
            this.SubTitleLab.Location = new System.Drawing.Point(373, 103);
            this.SubTitleLab.Name = "SubTitleLab";
            this.SubTitleLab.Size = new System.Drawing.Size(71, 12);
            this.SubTitleLab.TabIndex = 150;
            this.SubTitleLab.Text = "SubTitleLab";
            this.SubTitleLab.Visible = false;
            // 
            // cmsAudioStreamSelect
            // 
            this.cmsAudioStreamSelect.BackColor = System.Drawing.Color.FromArgb(0, 247, 235, 188);
            this.cmsAudioStreamSelect.Name = "cmsAudioStreamSelect";
            this.cmsAudioStreamSelect.Size = new System.Drawing.Size(61, 4);
            // 
            // AudioStreamPic
            // 
            this.AudioStreamPic.BackColor = System.Drawing.Color.Transparent;
            this.AudioStreamPic.Location = new System.Drawing.Point(139, 98);
            this.AudioStreamPic.Name = "AudioStreamPic";
            this.AudioStreamPic.Size = new System.Drawing.Size(23, 16);
            this.AudioStreamPic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.AudioStreamPic.TabIndex = 3;
            this.AudioStreamPic.TabStop = false;
            // 
            // pan_operation
            // 
            this.pan_operation.BackColor = System.Drawing.Color.Transparent;
            this.pan_operation.Controls.Add(this.ConvertTypeBtn);
            this.pan_operation.Controls.Add(this.ConvertStatePic);
            this.pan_operation.Controls.Add(this.MoveDownBtn);
            this.pan_operation.Controls.Add(this.DeleteBtn);
            this.pan_operation.Controls.Add(this.MoveUpBtn);
            this.pan_operation.Controls.Add(this.StopBtn);
            this.pan_operation.Location = new System.Drawing.Point(464, 27);
            this.pan_operation.Name = "pan_operation";
            this.pan_operation.Size = new System.Drawing.Size(230, 92);
            this.pan_operation.TabIndex = 152;
            // 
            // ConvertTypeBtn
            // 
            this.ConvertTypeBtn.BackColor = System.Drawing.Color.DarkRed;
            this.ConvertTypeBtn.ButtonIcon = null;
            this.ConvertTypeBtn.Caption = "ConvertTypeBtn";
            this.ConvertTypeBtn.LabHint = true;
            this.ConvertTypeBtn.Location = new System.Drawing.Point(22, 18);
            this.ConvertTypeBtn.MouDisabled = null;
            this.ConvertTypeBtn.MouDisabledB = null;
            this.ConvertTypeBtn.MouMouseDown = null;
            this.ConvertTypeBtn.MouMouseDownB = null;
            this.ConvertTypeBtn.MouMouseOn = null;
            this.ConvertTypeBtn.MouMouseOnB = null;
            this.ConvertTypeBtn.MouNormal = null;
            this.ConvertTypeBtn.MouNormalB = null;
            this.ConvertTypeBtn.Name = "ConvertTypeBtn";
            this.ConvertTypeBtn.SetTip = "";
            this.ConvertTypeBtn.ShowCaption = false;
            this.ConvertTypeBtn.ShowIcon = false;
            this.ConvertTypeBtn.Size = new System.Drawing.Size(79, 52);
            this.ConvertTypeBtn.TabIndex = 147;
            // 
            // ConvertStatePic
            // 
            this.ConvertStatePic.BackColor = System.Drawing.Color.Transparent;
            this.ConvertStatePic.Location = new System.Drawing.Point(138, 18);
            this.ConvertStatePic.Name = "ConvertStatePic";
            this.ConvertStatePic.Size = new System.Drawing.Size(28, 20);
            this.ConvertStatePic.TabIndex = 151;
            this.ConvertStatePic.TabStop = false;
            this.ConvertStatePic.Visible = false;
            // 
            // MoveDownBtn
            // 
            this.MoveDownBtn.BackColor = System.Drawing.Color.Transparent;
            this.MoveDownBtn.ButtonIcon = null;
            this.MoveDownBtn.Caption = "Down";
            this.MoveDownBtn.LabHint = true;
            this.MoveDownBtn.Location = new System.Drawing.Point(171, 36);
            this.MoveDownBtn.MouDisabled = null;
            this.MoveDownBtn.MouDisabledB = null;
            this.MoveDownBtn.MouMouseDown = null;
            this.MoveDownBtn.MouMouseDownB = null;
            this.MoveDownBtn.MouMouseOn = null;
            this.MoveDownBtn.MouMouseOnB = null;
            this.MoveDownBtn.MouNormal = null;
            this.MoveDownBtn.MouNormalB = null;
            this.MoveDownBtn.Name = "MoveDownBtn";
            this.MoveDownBtn.SetTip = "";
            this.MoveDownBtn.ShowCaption = true;
            this.MoveDownBtn.ShowIcon = false;
            this.MoveDownBtn.Size = new System.Drawing.Size(36, 29);
            this.MoveDownBtn.TabIndex = 147;
            this.MoveDownBtn.Visible = false;
            this.MoveDownBtn.Click += new System.EventHandler(this.MoveDownBtn_Click);
            // 
            // DeleteBtn
            // 
            this.DeleteBtn.BackColor = System.Drawing.Color.Transparent;
            this.DeleteBtn.ButtonIcon = null;
            this.DeleteBtn.Caption = "Del";
            this.DeleteBtn.LabHint = true;
            this.DeleteBtn.Location = new System.Drawing.Point(181, 19);
            this.DeleteBtn.MouDisabled = null;
            this.DeleteBtn.MouDisabledB = null;
            this.DeleteBtn.MouMouseDown = null;
            this.DeleteBtn.MouMouseDownB = null;
            this.DeleteBtn.MouMouseOn = null;
            this.DeleteBtn.MouMouseOnB = null;
            this.DeleteBtn.MouNormal = null;
            this.DeleteBtn.MouNormalB = null;
            this.DeleteBtn.Name = "DeleteBtn";
            this.DeleteBtn.SetTip = "";
            this.DeleteBtn.ShowCaption = true;
            this.DeleteBtn.ShowIcon = false;
            this.DeleteBtn.Size = new System.Drawing.Size(26, 19);
            this.DeleteBtn.TabIndex = 147;
            this.DeleteBtn.Visible = false;
            this.DeleteBtn.Click += new System.EventHandler(this.DeleteBtn_Click);
            // 
            // MoveUpBtn
            // 
            this.MoveUpBtn.BackColor = System.Drawing.Color.Transparent;
            this.MoveUpBtn.ButtonIcon = null;
            this.MoveUpBtn.Caption = "Up";
            this.MoveUpBtn.LabHint = true;
            this.MoveUpBtn.Location = new System.Drawing.Point(123, 44);
            this.MoveUpBtn.MouDisabled = null;
            this.MoveUpBtn.MouDisabledB = null;
            this.MoveUpBtn.MouMouseDown = null;
            this.MoveUpBtn.MouMouseDownB = null;
            this.MoveUpBtn.MouMouseOn = null;
            this.MoveUpBtn.MouMouseOnB = null;
            this.MoveUpBtn.MouNormal = null;
            this.MoveUpBtn.MouNormalB = null;
            this.MoveUpBtn.Name = "MoveUpBtn";
            this.MoveUpBtn.SetTip = "";
            this.MoveUpBtn.ShowCaption = true;
            this.MoveUpBtn.ShowIcon = false;
            this.MoveUpBtn.Size = new System.Drawing.Size(22, 19);
            this.MoveUpBtn.TabIndex = 147;
            this.MoveUpBtn.Visible = false;
            this.MoveUpBtn.Click += new System.EventHandler(this.MoveUpBtn_Click);
            // 
            // StopBtn
            // 
            this.StopBtn.BackColor = System.Drawing.Color.Transparent;
            this.StopBtn.BtnType = true;
            this.StopBtn.ButtonIcon = null;
            this.StopBtn.Caption = "Stop";
            this.StopBtn.LabHint = true;
            this.StopBtn.Location = new System.Drawing.Point(151, 62);
            this.StopBtn.MouDisabled = null;
            this.StopBtn.MouDisabledB = null;
            this.StopBtn.MouMouseDown = null;
            this.StopBtn.MouMouseDownB = null;
            this.StopBtn.MouMouseOn = null;
            this.StopBtn.MouMouseOnB = null;
            this.StopBtn.MouNormal = null;
            this.StopBtn.MouNormalB = null;
            this.StopBtn.Name = "StopBtn";
            this.StopBtn.SetTip = "";
            this.StopBtn.ShowCaption = true;
            this.StopBtn.ShowIcon = false;
            this.StopBtn.Size = new System.Drawing.Size(31, 27);
            this.StopBtn.TabIndex = 147;
            this.StopBtn.Visible = false;
            this.StopBtn.Click += new System.EventHandler(this.StopBtn_Click);
            // 
            // AudioStreamBtn
            // 
            this.AudioStreamBtn.BackColor = System.Drawing.Color.DarkRed;
            this.AudioStreamBtn.ButtonIcon = null;
            this.AudioStreamBtn.Caption = "";
            this.AudioStreamBtn.LabHint = true;
            this.AudioStreamBtn.Location = new System.Drawing.Point(206, 63);
            this.AudioStreamBtn.MouDisabled = null;
            this.AudioStreamBtn.MouDisabledB = null;
            this.AudioStreamBtn.MouMouseDown = null;
            this.AudioStreamBtn.MouMouseDownB = null;
            this.AudioStreamBtn.MouMouseOn = null;
            this.AudioStreamBtn.MouMouseOnB = null;
            this.AudioStreamBtn.MouNormal = null;
            this.AudioStreamBtn.MouNormalB = null;
            this.AudioStreamBtn.Name = "AudioStreamBtn";
            this.AudioStreamBtn.SetTip = "";
            this.AudioStreamBtn.ShowCaption = false;
            this.AudioStreamBtn.ShowIcon = false;
            this.AudioStreamBtn.Size = new System.Drawing.Size(71, 24);
            this.AudioStreamBtn.TabIndex = 147;
            this.AudioStreamBtn.Click += new System.EventHandler(this.AudioStreamBtn_Click);
            this.AudioStreamBtn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.AudioStreamBtn_MouseDown);
            // 
            // ConvertProgressBar
            // 
            this.ConvertProgressBar.AlwaysChangeValue = false;
            this.ConvertProgressBar.AlwaysShowProgressBtn = false;
            this.ConvertProgressBar.BackColor = System.Drawing.Color.Transparent;
            this.ConvertProgressBar.CanChangeProgressByMouse = false;
            this.ConvertProgressBar.ElementOffset_X = 7;
            this.ConvertProgressBar.ForeColor = System.Drawing.Color.Transparent;
            this.ConvertProgressBar.ForeImage = null;
            this.ConvertProgressBar.Location = new System.Drawing.Point(296, 63);
            this.ConvertProgressBar.Name = "ConvertProgressBar";
            this.ConvertProgressBar.ProgressBackImage = null;
            this.ConvertProgressBar.ProgressHeight = 0;
            this.ConvertProgressBar.ProgressWidth = 86;
            this.ConvertProgressBar.Size = new System.Drawing.Size(100, 14);
            this.ConvertProgressBar.TabIndex = 6;
            this.ConvertProgressBar.ValueBtnColor = System.Drawing.Color.Transparent;
            this.ConvertProgressBar.ValueBtnImage = null;
            this.ConvertProgressBar.ValueImageBtnDefault = null;
            this.ConvertProgressBar.ValueImageBtnDisabled = null;
            this.ConvertProgressBar.ValueImageBtnDown = null;
            this.ConvertProgressBar.ValueImageBtnOn = null;
            this.ConvertProgressBar.Visible = false;
            // 
            // labProgress
            // 
            this.labProgress.AutoSize = true;
            this.labProgress.BackColor = System.Drawing.Color.Transparent;
            this.labProgress.Location = new System.Drawing.Point(402, 63);
            this.labProgress.Name = "labProgress";
            this.labProgress.Size = new System.Drawing.Size(23, 12);
            this.labProgress.TabIndex = 153;
            this.labProgress.Text = "lab";
            this.labProgress.Visible = false;
            // 
            // PlayListItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labProgress);
            this.Controls.Add(this.pan_operation);
            this.Controls.Add(this.SubTitleLab);
            this.Controls.Add(this.AudioInfoLab);
            this.Controls.Add(this.SubTitlePic);
            this.Controls.Add(this.AudioInfoPic);
            this.Controls.Add(this.MainImage);
            this.Controls.Add(this.AudioStreamBtn);
            this.Controls.Add(this.ConvertProgressBar);
            this.Controls.Add(this.ViewSizeLab);
            this.Controls.Add(this.FileTimeLab);
            this.Controls.Add(this.OutNameLab);
            this.Controls.Add(this.ViewSizePic);
            this.Controls.Add(this.AudioStreamPic);
            this.Controls.Add(this.FileTimePic);
            this.Controls.Add(this.OutNamePic);
            this.Controls.Add(this.ThumbnailPic);
            this.Controls.Add(this.OutNameText);
            this.DoubleBuffered = true;
            this.Name = "PlayListItem";
            this.Size = new System.Drawing.Size(707, 180);
            this.Load += new System.EventHandler(this.PlayListItem_Load);
            this.SizeChanged += new System.EventHandler(this.PlayListItem_SizeChanged);
            this.ParentChanged += new System.EventHandler(this.PlayListItem_ParentChanged);
            ((System.ComponentModel.ISupportInitialize)(this.ThumbnailPic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OutNamePic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FileTimePic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewSizePic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MainImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AudioInfoPic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SubTitlePic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AudioStreamPic)).EndInit();
            this.pan_operation.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ConvertStatePic)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TextBox OutNameText;
        private System.Windows.Forms.PictureBox ThumbnailPic;
        private System.Windows.Forms.PictureBox OutNamePic;
        private System.Windows.Forms.PictureBox FileTimePic;
        private System.Windows.Forms.PictureBox ViewSizePic;
        private System.Windows.Forms.Label OutNameLab;
        private System.Windows.Forms.Label FileTimeLab;
        private System.Windows.Forms.Label ViewSizeLab;
        private PlayProgressBar ConvertProgressBar;
        private XuImageButton MoveUpBtn;
        private XuImageButton MoveDownBtn;
        private XuImageButton DeleteBtn;
        public XuImageButton StopBtn;
        private System.Windows.Forms.PictureBox MainImage;
        private System.Windows.Forms.PictureBox AudioInfoPic;
        private System.Windows.Forms.Label AudioInfoLab;
        private System.Windows.Forms.PictureBox SubTitlePic;
        private System.Windows.Forms.Label SubTitleLab;
        private XuImageButton ConvertTypeBtn;
        private System.Windows.Forms.PictureBox ConvertStatePic;
        private XuImageButton AudioStreamBtn;
        private System.Windows.Forms.ContextMenuStrip cmsAudioStreamSelect;
        private System.Windows.Forms.PictureBox AudioStreamPic;
        private DoubleBufferedPanel pan_operation;
        private System.Windows.Forms.Label labProgress;
    }
}
