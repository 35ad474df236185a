namespace VideoConVerterApp
{
    partial class ShowMessage
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.MainImage = new System.Windows.Forms.PictureBox();
            this.HintImageA = new System.Windows.Forms.PictureBox();
            this.HintImageB = new System.Windows.Forms.PictureBox();
            this.textBoxMessage = new System.Windows.Forms.Label();
            this.textBoxTitle = new System.Windows.Forms.Label();
            this.StartTimer = new System.Windows.Forms.Timer(this.components);
            this.HintImageC = new System.Windows.Forms.PictureBox();
            this.flpMessage = new System.Windows.Forms.FlowLayoutPanel();
            this.NoBtn = new VideoConVerterApp.XuImageButton();
            this.CancelBtn = new VideoConVerterApp.XuImageButton();
            this.OkBtn = new VideoConVerterApp.XuImageButton();
            this.YesBtn = new VideoConVerterApp.XuImageButton();
            ((System.ComponentModel.ISupportInitialize)(this.MainImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HintImageA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HintImageB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HintImageC)).BeginInit();
            this.flpMessage.SuspendLayout();
            this.SuspendLayout();
            // 
            // MainImage
            // 
            this.MainImage.BackColor = System.Drawing.Color.Fuchsia;
            this.MainImage.Location = new System.Drawing.Point(12, 213);
            this.MainImage.Name = "MainImage";
            this.MainImage.Size = new System.Drawing.Size(145, 51);
            this.MainImage.TabIndex = 0;
            this.MainImage.TabStop = false;
            this.MainImage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MainImage_MouseDown);
            this.MainImage.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MainImage_MouseMove);
            this.MainImage.MouseUp += new System.Windows.Forms.MouseEventHandler(this.MainImage_MouseUp);
            // 
            // HintImageA
            // 
            this.HintImageA.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.HintImageA.Location = new System.Drawing.Point(26, 14);
            this.HintImageA.Name = "HintImageA";
            this.HintImageA.Size = new System.Drawing.Size(100, 50);
            this.HintImageA.TabIndex = 1;
            this.HintImageA.TabStop = false;
            this.HintImageA.Visible = false;
            // 
            // HintImageB
            // 
            this.HintImageB.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.HintImageB.Location = new System.Drawing.Point(26, 82);
            this.HintImageB.Name = "HintImageB";
            this.HintImageB.Size = new System.Drawing.Size(100, 50);
            this.HintImageB.TabIndex = 2;
            this.HintImageB.TabStop = false;
            this.HintImageB.Visible = false;
            // 
            // textBoxMessage
            // 
            this.textBoxMessage.AutoSize = true;
            this.textBoxMessage.BackColor = System.Drawing.Color.Transparent;
            this.textBoxMessage.Location = new System.Drawing.Point(3, 0);
            this.textBoxMessage.Name = "textBoxMessage";
            this.textBoxMessage.Size = new System.Drawing.Size(85, 13);
            this.textBoxMessage.TabIndex = 45;
            this.textBoxMessage.Text = "textBoxMessage";
            // 
            // textBoxTitle
            // 
            this.textBoxTitle.BackColor = System.Drawing.Color.Transparent;
            this.textBoxTitle.Location = new System.Drawing.Point(192, 55);
            this.textBoxTitle.Name = "textBoxTitle";
            this.textBoxTitle.Size = new System.Drawing.Size(100, 23);
            this.textBoxTitle.TabIndex = 44;
            this.textBoxTitle.Text = "textBoxTitle";
            // 
            // StartTimer
            // 
            this.StartTimer.Interval = 5;
            this.StartTimer.Tick += new System.EventHandler(this.StartTimer_Tick);
            // 
            // HintImageC
            // 
            this.HintImageC.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.HintImageC.Location = new System.Drawing.Point(26, 147);
            this.HintImageC.Name = "HintImageC";
            this.HintImageC.Size = new System.Drawing.Size(100, 50);
            this.HintImageC.TabIndex = 50;
            this.HintImageC.TabStop = false;
            this.HintImageC.Visible = false;
            // 
            // flpMessage
            // 
            this.flpMessage.BackColor = System.Drawing.Color.Transparent;
            this.flpMessage.Controls.Add(this.textBoxMessage);
            this.flpMessage.Location = new System.Drawing.Point(194, 82);
            this.flpMessage.Name = "flpMessage";
            this.flpMessage.Size = new System.Drawing.Size(275, 151);
            this.flpMessage.TabIndex = 51;
            // 
            // NoBtn
            // 
            this.NoBtn.ButtonIcon = null;
            this.NoBtn.Caption = "No";
            this.NoBtn.LabHint = true;
            this.NoBtn.Location = new System.Drawing.Point(256, 239);
            this.NoBtn.MouDisabled = null;
            this.NoBtn.MouDisabledB = null;
            this.NoBtn.MouMouseDown = null;
            this.NoBtn.MouMouseDownB = null;
            this.NoBtn.MouMouseOn = null;
            this.NoBtn.MouMouseOnB = null;
            this.NoBtn.MouNormal = null;
            this.NoBtn.MouNormalB = null;
            this.NoBtn.Name = "NoBtn";
            this.NoBtn.SetTip = "";
            this.NoBtn.ShowCaption = true;
            this.NoBtn.ShowIcon = false;
            this.NoBtn.Size = new System.Drawing.Size(66, 52);
            this.NoBtn.TabIndex = 49;
            this.NoBtn.Click += new System.EventHandler(this.NoBtn_Click);
            // 
            // CancelBtn
            // 
            this.CancelBtn.ButtonIcon = null;
            this.CancelBtn.Caption = "Cancel";
            this.CancelBtn.LabHint = true;
            this.CancelBtn.Location = new System.Drawing.Point(364, 239);
            this.CancelBtn.MouDisabled = null;
            this.CancelBtn.MouDisabledB = null;
            this.CancelBtn.MouMouseDown = null;
            this.CancelBtn.MouMouseDownB = null;
            this.CancelBtn.MouMouseOn = null;
            this.CancelBtn.MouMouseOnB = null;
            this.CancelBtn.MouNormal = null;
            this.CancelBtn.MouNormalB = null;
            this.CancelBtn.Name = "CancelBtn";
            this.CancelBtn.SetTip = "";
            this.CancelBtn.ShowCaption = true;
            this.CancelBtn.ShowIcon = false;
            this.CancelBtn.Size = new System.Drawing.Size(67, 40);
            this.CancelBtn.TabIndex = 48;
            this.CancelBtn.Click += new System.EventHandler(this.CancelBtn_Click);
            // 
            // OkBtn
            // 
            this.OkBtn.ButtonIcon = null;
            this.OkBtn.Caption = "OK";
            this.OkBtn.LabHint = true;
            this.OkBtn.Location = new System.Drawing.Point(174, 239);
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
            this.OkBtn.Size = new System.Drawing.Size(66, 52);
            this.OkBtn.TabIndex = 47;
            this.OkBtn.Click += new System.EventHandler(this.OkBtn_Click);
            // 
            // YesBtn
            // 
            this.YesBtn.BackColor = System.Drawing.Color.Transparent;
            this.YesBtn.ButtonIcon = null;
            this.YesBtn.Caption = "Yes";
            this.YesBtn.LabHint = true;
            this.YesBtn.Location = new System.Drawing.Point(364, 268);
            this.YesBtn.MouDisabled = null;
            this.YesBtn.MouDisabledB = null;
            this.YesBtn.MouMouseDown = null;
            this.YesBtn.MouMouseDownB = null;
            this.YesBtn.MouMouseOn = null;
            this.YesBtn.MouMouseOnB = null;
            this.YesBtn.MouNormal = null;
            this.YesBtn.MouNormalB = null;
            this.YesBtn.Name = "YesBtn";
            this.YesBtn.SetTip = "";
            this.YesBtn.ShowCaption = true;
            this.YesBtn.ShowIcon = false;
            this.YesBtn.Size = new System.Drawing.Size(47, 30);
            this.YesBtn.TabIndex = 52;
            this.YesBtn.Click += new System.EventHandler(this.YesBtn_Click);
            // 
            // ShowMessage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(481, 311);
            this.Controls.Add(this.YesBtn);
            this.Controls.Add(this.flpMessage);
            this.Controls.Add(this.HintImageC);
            this.Controls.Add(this.NoBtn);
            this.Controls.Add(this.CancelBtn);
            this.Controls.Add(this.OkBtn);
            this.Controls.Add(this.textBoxTitle);
            this.Controls.Add(this.HintImageB);
            this.Controls.Add(this.HintImageA);
            this.Controls.Add(this.MainImage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ShowMessage";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "brileDex Video Converter";
            this.Load += new System.EventHandler(this.MessageForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.MainImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HintImageA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HintImageB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HintImageC)).EndInit();
            this.flpMessage.ResumeLayout(false);
            this.flpMessage.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox MainImage;
        private System.Windows.Forms.PictureBox HintImageA;
        private System.Windows.Forms.PictureBox HintImageB;
        private System.Windows.Forms.Label textBoxMessage;
        private System.Windows.Forms.Label textBoxTitle;
        private VideoConVerterApp.XuImageButton OkBtn;
        private VideoConVerterApp.XuImageButton CancelBtn;
        private VideoConVerterApp.XuImageButton NoBtn;
        private System.Windows.Forms.Timer StartTimer;
        private System.Windows.Forms.PictureBox HintImageC;
        private System.Windows.Forms.FlowLayoutPanel flpMessage;
        private VideoConVerterApp.XuImageButton YesBtn;

    }
}
