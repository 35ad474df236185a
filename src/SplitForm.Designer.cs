namespace VideoConVerterApp
{
    partial class SplitForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.MainImage = new System.Windows.Forms.PictureBox();
            this.TitleLab = new System.Windows.Forms.Label();
            this.splitByTimeLab1 = new System.Windows.Forms.Label();
            this.splitByTimeLab2 = new System.Windows.Forms.Label();
            this.splitByNumLab2 = new System.Windows.Forms.Label();
            this.splitByNumLab1 = new System.Windows.Forms.Label();
            this.splitByTimeRadio = new VideoConVerterApp.NewRadioButton();
            this.splitByNumRadio = new VideoConVerterApp.NewRadioButton();
            this.splitByTimeText = new System.Windows.Forms.TextBox();
            this.splitByNumText = new System.Windows.Forms.TextBox();
            this.ImgPreList = new VideoConVerterApp.CustContrls.ImagePreviewList();
            this.MinBtn = new VideoConVerterApp.XuImageButton();
            this.ExitBtn = new VideoConVerterApp.XuImageButton();
            this.OkBtn = new VideoConVerterApp.XuImageButton();
            this.FileLengthLab = new System.Windows.Forms.Label();
            this.FileLengthValueLab = new System.Windows.Forms.Label();
            this.StartTimer = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.MainImage)).BeginInit();
            this.SuspendLayout();
            // 
            // MainImage
            // 
            this.MainImage.Location = new System.Drawing.Point(99, 2);
            this.MainImage.Name = "MainImage";
            this.MainImage.Size = new System.Drawing.Size(207, 21);
            this.MainImage.TabIndex = 0;
            this.MainImage.TabStop = false;
            this.MainImage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MainImage_MouseDown);
            // 
            // TitleLab
            // 
            this.TitleLab.AutoSize = true;
            this.TitleLab.BackColor = System.Drawing.Color.Transparent;
            this.TitleLab.Location = new System.Drawing.Point(349, 10);
            this.TitleLab.Name = "TitleLab";
            this.TitleLab.Size = new System.Drawing.Size(45, 13);
            this.TitleLab.TabIndex = 1;
            this.TitleLab.Text = "TitleLab";
            this.TitleLab.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MainImage_MouseDown);
            // 
            // splitByTimeLab1
            // 
            this.splitByTimeLab1.AutoSize = true;
            this.splitByTimeLab1.BackColor = System.Drawing.Color.Transparent;
            this.splitByTimeLab1.Location = new System.Drawing.Point(169, 245);
            this.splitByTimeLab1.Name = "splitByTimeLab1";
            this.splitByTimeLab1.Size = new System.Drawing.Size(84, 13);
            this.splitByTimeLab1.TabIndex = 7;
            this.splitByTimeLab1.Text = "splitByTimeLab1";
            // 
            // splitByTimeLab2
            // 
            this.splitByTimeLab2.AutoSize = true;
            this.splitByTimeLab2.BackColor = System.Drawing.Color.Transparent;
            this.splitByTimeLab2.Location = new System.Drawing.Point(376, 245);
            this.splitByTimeLab2.Name = "splitByTimeLab2";
            this.splitByTimeLab2.Size = new System.Drawing.Size(84, 13);
            this.splitByTimeLab2.TabIndex = 7;
            this.splitByTimeLab2.Text = "splitByTimeLab2";
            // 
            // splitByNumLab2
            // 
            this.splitByNumLab2.AutoSize = true;
            this.splitByNumLab2.BackColor = System.Drawing.Color.Transparent;
            this.splitByNumLab2.Location = new System.Drawing.Point(370, 308);
            this.splitByNumLab2.Name = "splitByNumLab2";
            this.splitByNumLab2.Size = new System.Drawing.Size(83, 13);
            this.splitByNumLab2.TabIndex = 7;
            this.splitByNumLab2.Text = "splitByNumLab2";
            // 
            // splitByNumLab1
            // 
            this.splitByNumLab1.AutoSize = true;
            this.splitByNumLab1.BackColor = System.Drawing.Color.Transparent;
            this.splitByNumLab1.Location = new System.Drawing.Point(169, 308);
            this.splitByNumLab1.Name = "splitByNumLab1";
            this.splitByNumLab1.Size = new System.Drawing.Size(83, 13);
            this.splitByNumLab1.TabIndex = 7;
            this.splitByNumLab1.Text = "splitByNumLab1";
            // 
            // splitByTimeRadio
            // 
            this.splitByTimeRadio.AutoSize = true;
            this.splitByTimeRadio.BackColor = System.Drawing.Color.Transparent;
            this.splitByTimeRadio.Location = new System.Drawing.Point(51, 212);
            this.splitByTimeRadio.Name = "splitByTimeRadio";
            this.splitByTimeRadio.NoBtnDisabled = null;
            this.splitByTimeRadio.NoBtnMouseDown = null;
            this.splitByTimeRadio.NoBtnMouseOn = null;
            this.splitByTimeRadio.NoBtnNormal = null;
            this.splitByTimeRadio.Size = new System.Drawing.Size(106, 17);
            this.splitByTimeRadio.TabIndex = 8;
            this.splitByTimeRadio.Text = "splitByTimeRadio";
            this.splitByTimeRadio.UseVisualStyleBackColor = false;
            this.splitByTimeRadio.YesBtnDisabled = null;
            this.splitByTimeRadio.YesBtnMouseDown = null;
            this.splitByTimeRadio.YesBtnMouseOn = null;
            this.splitByTimeRadio.YesBtnNormal = null;
            this.splitByTimeRadio.CheckedChanged += new System.EventHandler(this.splitByTimeRadio_CheckedChanged);
            // 
            // splitByNumRadio
            // 
            this.splitByNumRadio.AutoSize = true;
            this.splitByNumRadio.BackColor = System.Drawing.Color.Transparent;
            this.splitByNumRadio.Checked = true;
            this.splitByNumRadio.Location = new System.Drawing.Point(51, 289);
            this.splitByNumRadio.Name = "splitByNumRadio";
            this.splitByNumRadio.NoBtnDisabled = null;
            this.splitByNumRadio.NoBtnMouseDown = null;
            this.splitByNumRadio.NoBtnMouseOn = null;
            this.splitByNumRadio.NoBtnNormal = null;
            this.splitByNumRadio.Size = new System.Drawing.Size(105, 17);
            this.splitByNumRadio.TabIndex = 8;
            this.splitByNumRadio.TabStop = true;
            this.splitByNumRadio.Text = "splitByNumRadio";
            this.splitByNumRadio.UseVisualStyleBackColor = false;
            this.splitByNumRadio.YesBtnDisabled = null;
            this.splitByNumRadio.YesBtnMouseDown = null;
            this.splitByNumRadio.YesBtnMouseOn = null;
            this.splitByNumRadio.YesBtnNormal = null;
            // 
            // splitByTimeText
            // 
            this.splitByTimeText.BackColor = System.Drawing.SystemColors.Window;
            this.splitByTimeText.Enabled = false;
            this.splitByTimeText.ForeColor = System.Drawing.SystemColors.Control;
            this.splitByTimeText.Location = new System.Drawing.Point(270, 242);
            this.splitByTimeText.MaxLength = 3;
            this.splitByTimeText.Name = "splitByTimeText";
            this.splitByTimeText.Size = new System.Drawing.Size(100, 20);
            this.splitByTimeText.TabIndex = 138;
            this.splitByTimeText.TextChanged += new System.EventHandler(this.splitByTimeText_TextChanged);
            // 
            // splitByNumText
            // 
            this.splitByNumText.ForeColor = System.Drawing.SystemColors.Control;
            this.splitByNumText.Location = new System.Drawing.Point(264, 304);
            this.splitByNumText.MaxLength = 3;
            this.splitByNumText.Name = "splitByNumText";
            this.splitByNumText.Size = new System.Drawing.Size(100, 20);
            this.splitByNumText.TabIndex = 139;
            this.splitByNumText.TextChanged += new System.EventHandler(this.splitByNumText_TextChanged);
            // 
            // ImgPreList
            // 
            this.ImgPreList.BackColor = System.Drawing.Color.Maroon;
            this.ImgPreList.CanDelete = false;
            this.ImgPreList.ElementImgSize = new System.Drawing.Size(0, 0);
            this.ImgPreList.ElementSpacing = 5;
            this.ImgPreList.Location = new System.Drawing.Point(65, 42);
            this.ImgPreList.Name = "ImgPreList";
            this.ImgPreList.PictureBoxBorderColorStr = null;
            this.ImgPreList.Size = new System.Drawing.Size(583, 150);
            this.ImgPreList.TabIndex = 136;
            this.ImgPreList.SelectedChanged += new System.EventHandler(this.ImgPreList_SelectedChanged);
            // 
            // MinBtn
            // 
            this.MinBtn.BackColor = System.Drawing.Color.Transparent;
            this.MinBtn.ButtonIcon = null;
            this.MinBtn.Caption = "MinBtn";
            this.MinBtn.LabHint = true;
            this.MinBtn.Location = new System.Drawing.Point(654, 42);
            this.MinBtn.MouDisabled = null;
            this.MinBtn.MouDisabledB = null;
            this.MinBtn.MouMouseDown = null;
            this.MinBtn.MouMouseDownB = null;
            this.MinBtn.MouMouseOn = null;
            this.MinBtn.MouMouseOnB = null;
            this.MinBtn.MouNormal = null;
            this.MinBtn.MouNormalB = null;
            this.MinBtn.Name = "MinBtn";
            this.MinBtn.SetTip = "";
            this.MinBtn.ShowCaption = true;
            this.MinBtn.ShowIcon = false;
            this.MinBtn.Size = new System.Drawing.Size(74, 40);
            this.MinBtn.TabIndex = 135;
            this.MinBtn.Click += new System.EventHandler(this.MinBtn_Click);
            // 
            // ExitBtn
            // 
            this.ExitBtn.BackColor = System.Drawing.Color.Transparent;
            this.ExitBtn.ButtonIcon = null;
            this.ExitBtn.Caption = "ExitBtn";
            this.ExitBtn.LabHint = true;
            this.ExitBtn.Location = new System.Drawing.Point(654, 10);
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
            this.ExitBtn.Size = new System.Drawing.Size(74, 40);
            this.ExitBtn.TabIndex = 134;
            this.ExitBtn.Click += new System.EventHandler(this.ExitBtn_Click);
            // 
            // OkBtn
            // 
            this.OkBtn.BackColor = System.Drawing.Color.Transparent;
            this.OkBtn.ButtonIcon = null;
            this.OkBtn.Caption = "OkBtn";
            this.OkBtn.LabHint = true;
            this.OkBtn.Location = new System.Drawing.Point(570, 411);
            this.OkBtn.MouDisabled = null;
            this.OkBtn.MouDisabledB = null;
            this.OkBtn.MouMouseDown = null;
            this.OkBtn.MouMouseDownB = null;
            this.OkBtn.MouMouseOn = null;
            this.OkBtn.MouMouseOnB = null;
            this.OkBtn.MouNormal = null;
            this.OkBtn.MouNormalB = null;
            this.OkBtn.Name = "OkBtn";
            this.OkBtn.SetTip = "";
            this.OkBtn.ShowCaption = true;
            this.OkBtn.ShowIcon = false;
            this.OkBtn.Size = new System.Drawing.Size(55, 40);
            this.OkBtn.TabIndex = 132;
            this.OkBtn.Click += new System.EventHandler(this.OkBtn_Click);
            // 
            // FileLengthLab
            // 
            this.FileLengthLab.AutoSize = true;
            this.FileLengthLab.BackColor = System.Drawing.Color.Transparent;
            this.FileLengthLab.Location = new System.Drawing.Point(223, 212);
            this.FileLengthLab.Name = "FileLengthLab";
            this.FileLengthLab.Size = new System.Drawing.Size(35, 13);
            this.FileLengthLab.TabIndex = 140;
            this.FileLengthLab.Text = "label1";
            // 
            // FileLengthValueLab
            // 
            this.FileLengthValueLab.AutoSize = true;
            this.FileLengthValueLab.BackColor = System.Drawing.Color.Transparent;
            this.FileLengthValueLab.Location = new System.Drawing.Point(288, 215);
            this.FileLengthValueLab.Name = "FileLengthValueLab";
            this.FileLengthValueLab.Size = new System.Drawing.Size(35, 13);
            this.FileLengthValueLab.TabIndex = 140;
            this.FileLengthValueLab.Text = "label1";
            // 
            // StartTimer
            // 
            this.StartTimer.Enabled = true;
            this.StartTimer.Tick += new System.EventHandler(this.StartTimer_Tick);
            // 
            // SplitForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(730, 479);
            this.Controls.Add(this.FileLengthValueLab);
            this.Controls.Add(this.FileLengthLab);
            this.Controls.Add(this.splitByNumText);
            this.Controls.Add(this.splitByTimeText);
            this.Controls.Add(this.ImgPreList);
            this.Controls.Add(this.MinBtn);
            this.Controls.Add(this.ExitBtn);
            this.Controls.Add(this.OkBtn);
            this.Controls.Add(this.splitByNumRadio);
            this.Controls.Add(this.splitByTimeRadio);
            this.Controls.Add(this.splitByNumLab1);
            this.Controls.Add(this.splitByNumLab2);
            this.Controls.Add(this.splitByTimeLab2);
            this.Controls.Add(this.splitByTimeLab1);
            this.Controls.Add(this.TitleLab);
            this.Controls.Add(this.MainImage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "SplitForm";
            this.Opacity = 0D;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "brileDex Video Converter";
            this.Load += new System.EventHandler(this.SplitForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.MainImage)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.PictureBox MainImage;
        private System.Windows.Forms.Label TitleLab;
        private System.Windows.Forms.Label splitByTimeLab1;
        private System.Windows.Forms.Label splitByTimeLab2;
        private System.Windows.Forms.Label splitByNumLab2;
        private System.Windows.Forms.Label splitByNumLab1;
        private NewRadioButton splitByTimeRadio;
        private NewRadioButton splitByNumRadio;
        private XuImageButton OkBtn;
        private XuImageButton ExitBtn;
        private XuImageButton MinBtn;
        private VideoConVerterApp.CustContrls.ImagePreviewList ImgPreList;
        private System.Windows.Forms.TextBox splitByTimeText;
        private System.Windows.Forms.TextBox splitByNumText;
        private System.Windows.Forms.Label FileLengthLab;
        private System.Windows.Forms.Label FileLengthValueLab;
        private System.Windows.Forms.Timer StartTimer;
    }
}
