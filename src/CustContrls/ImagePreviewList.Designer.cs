namespace VideoConVerterApp.CustContrls
{
    partial class ImagePreviewList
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.RollPic = new System.Windows.Forms.PictureBox();
            this.ShowPicPanel = new DoubleBufferedPanel();
            this.DeleteBtn = new XuImageButton();
            this.ImageMoveTimer = new System.Windows.Forms.Timer(this.components);
            this.RightBtn = new XuImageButton();
            this.LeftBtn = new XuImageButton();
            this.ImageBorderPan = new DoubleBufferedPanel();
            ((System.ComponentModel.ISupportInitialize)(this.RollPic)).BeginInit();
            this.ImageBorderPan.SuspendLayout();
            this.SuspendLayout();
            // 
            // RollPic
            // 
            this.RollPic.BackColor = System.Drawing.Color.Transparent;
            this.RollPic.Location = new System.Drawing.Point(58, 122);
            this.RollPic.Name = "RollPic";
            this.RollPic.Size = new System.Drawing.Size(101, 13);
            this.RollPic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.RollPic.TabIndex = 135;
            this.RollPic.TabStop = false;
            this.RollPic.Visible = false;
            this.RollPic.MouseDown += new System.Windows.Forms.MouseEventHandler(this.RollPic_MouseDown);
            this.RollPic.MouseMove += new System.Windows.Forms.MouseEventHandler(this.RollPic_MouseMove);
            this.RollPic.MouseUp += new System.Windows.Forms.MouseEventHandler(this.RollPic_MouseUp);
            // 
            // ShowPicPanel
            // 
            this.ShowPicPanel.BackColor = System.Drawing.Color.Transparent;
            this.ShowPicPanel.Location = new System.Drawing.Point(32, 12);
            this.ShowPicPanel.Name = "ShowPicPanel";
            this.ShowPicPanel.Size = new System.Drawing.Size(82, 62);
            this.ShowPicPanel.TabIndex = 136;
            // 
            // DeleteBtn
            // 
            this.DeleteBtn.BackColor = System.Drawing.Color.Transparent;
            this.DeleteBtn.Caption = "DeleteBtn";
            this.DeleteBtn.LabHint = true;
            this.DeleteBtn.Location = new System.Drawing.Point(248, 3);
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
            this.DeleteBtn.Size = new System.Drawing.Size(65, 24);
            this.DeleteBtn.TabIndex = 134;
            this.DeleteBtn.Visible = false;
            this.DeleteBtn.Click += new System.EventHandler(this.DeleteBtn_Click);
            // 
            // ImageMoveTimer
            // 
            this.ImageMoveTimer.Interval = 50;
            this.ImageMoveTimer.Tick += new System.EventHandler(this.ImageMoveTimer_Tick);
            // 
            // RightBtn
            // 
            this.RightBtn.BackColor = System.Drawing.Color.Transparent;
            this.RightBtn.Caption = "RightBtn";
            this.RightBtn.LabHint = true;
            this.RightBtn.Location = new System.Drawing.Point(522, 17);
            this.RightBtn.MouDisabled = null;
            this.RightBtn.MouDisabledB = null;
            this.RightBtn.MouMouseDown = null;
            this.RightBtn.MouMouseDownB = null;
            this.RightBtn.MouMouseOn = null;
            this.RightBtn.MouMouseOnB = null;
            this.RightBtn.MouNormal = null;
            this.RightBtn.MouNormalB = null;
            this.RightBtn.Name = "RightBtn";
            this.RightBtn.SetTip = "";
            this.RightBtn.ShowCaption = false;
            this.RightBtn.Size = new System.Drawing.Size(58, 97);
            this.RightBtn.TabIndex = 133;
            this.RightBtn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.RightBtn_MouseDown);
            // 
            // LeftBtn
            // 
            this.LeftBtn.BackColor = System.Drawing.Color.Transparent;
            this.LeftBtn.Caption = "LeftBtn";
            this.LeftBtn.LabHint = true;
            this.LeftBtn.Location = new System.Drawing.Point(3, 17);
            this.LeftBtn.MouDisabled = null;
            this.LeftBtn.MouDisabledB = null;
            this.LeftBtn.MouMouseDown = null;
            this.LeftBtn.MouMouseDownB = null;
            this.LeftBtn.MouMouseOn = null;
            this.LeftBtn.MouMouseOnB = null;
            this.LeftBtn.MouNormal = null;
            this.LeftBtn.MouNormalB = null;
            this.LeftBtn.Name = "LeftBtn";
            this.LeftBtn.SetTip = "";
            this.LeftBtn.ShowCaption = false;
            this.LeftBtn.Size = new System.Drawing.Size(49, 97);
            this.LeftBtn.TabIndex = 132;
            this.LeftBtn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LeftBtn_MouseDown);
            // 
            // ImageBorderPan
            // 
            this.ImageBorderPan.BackColor = System.Drawing.Color.Transparent;
            this.ImageBorderPan.Controls.Add(this.DeleteBtn);
            this.ImageBorderPan.Controls.Add(this.ShowPicPanel);
            this.ImageBorderPan.Location = new System.Drawing.Point(80, 17);
            this.ImageBorderPan.Name = "ImageBorderPan";
            this.ImageBorderPan.Size = new System.Drawing.Size(347, 86);
            this.ImageBorderPan.TabIndex = 137;
            // 
            // ImagePreviewList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ImageBorderPan);
            this.Controls.Add(this.RollPic);
            this.Controls.Add(this.RightBtn);
            this.Controls.Add(this.LeftBtn);
            this.Name = "ImagePreviewList";
            this.Size = new System.Drawing.Size(583, 138);
            this.Load += new System.EventHandler(this.ImagePreviewList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.RollPic)).EndInit();
            this.ImageBorderPan.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        public XuImageButton LeftBtn;
        public XuImageButton RightBtn;
        public XuImageButton DeleteBtn;
        public System.Windows.Forms.PictureBox RollPic;
        public DoubleBufferedPanel ShowPicPanel;
        private System.Windows.Forms.Timer ImageMoveTimer;
        public DoubleBufferedPanel ImageBorderPan;
    }
}
