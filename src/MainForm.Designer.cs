namespace VideoConVerterApp
{
    partial class MainForm
    {
        /// <summary>
        /// 必需的設計工具變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置受控資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// 設計工具支援所需的方法 - 請勿使用程式碼編輯器
        /// 修改這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.StartTimer = new System.Windows.Forms.Timer(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.supportToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.homepageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.updateProductToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addFilesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.trimToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.splitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripMenuItem();
            this.registToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TitleLab = new System.Windows.Forms.Label();
            this.OutPathLab = new System.Windows.Forms.Label();
            this.SelectPathDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.OpenVideoDialog = new System.Windows.Forms.OpenFileDialog();
            this.MainPlayPanel = new System.Windows.Forms.Panel();
            this.OutPahtTextLab = new System.Windows.Forms.Label();
            this.EditConMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.ClipMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.EditMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SplitMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.propertiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ConverterToLab = new System.Windows.Forms.Label();
            this.PlayerTimeLab = new System.Windows.Forms.Label();
            this.TutorialImg = new System.Windows.Forms.PictureBox();
            this.MainImage = new System.Windows.Forms.PictureBox();
            this.PlayingFileNameLab = new System.Windows.Forms.Label();
            this.mergeFilesCheckPanel = new System.Windows.Forms.Panel();
            this.mergeFilesCheck = new VideoConVerterApp.NewCheckButton(this.components);
            this.StopConvertAllBtn = new VideoConVerterApp.XuImageButton();
            this.SplitBtn = new VideoConVerterApp.XuImageButton();
            this.applyToAllCheck = new VideoConVerterApp.NewCheckButton(this.components);
            this.play_Bar = new VideoConVerterApp.PlayProgressBar();
            this.AddFileBtn = new VideoConVerterApp.XuImageButton();
            this.TrimBtn = new VideoConVerterApp.XuImageButton();
            this.MinBtn = new VideoConVerterApp.XuImageButton();
            this.EditBtn = new VideoConVerterApp.XuImageButton();
            this.ExitBtn = new VideoConVerterApp.XuImageButton();
            this.StopBtn = new VideoConVerterApp.XuImageButton();
            this.OpenOutPathBtn = new VideoConVerterApp.XuImageButton();
            this.StartConverterBtn = new VideoConVerterApp.XuImageButton();
            this.OptionBtn = new VideoConVerterApp.XuImageButton();
            this.Regist_Btn = new VideoConVerterApp.XuImageButton();
            this.PlayBtn = new VideoConVerterApp.XuImageButton();
            this.OpenPicBtn = new VideoConVerterApp.XuImageButton();
            this.Purchase_Btn = new VideoConVerterApp.XuImageButton();
            this.CaptureBtn = new VideoConVerterApp.XuImageButton();
            this.SelPahtBtn = new VideoConVerterApp.XuImageButton();
            this.HelpBtn = new VideoConVerterApp.XuImageButton();
            this.ConverterTypeBtn = new VideoConVerterApp.XuImageButton();
            this.playListView = new VideoConVerterApp.CustContrls.PlayListView();
            this.contextMenuStrip1.SuspendLayout();
            this.EditConMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TutorialImg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MainImage)).BeginInit();
            this.mergeFilesCheckPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // StartTimer
            // 
            this.StartTimer.Enabled = true;
            this.StartTimer.Tick += new System.EventHandler(this.StartTimer_Tick);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpToolStripMenuItem,
            this.editToolStripMenuItem,
            this.optionsToolStripMenuItem,
            this.toolStripSeparator1,
            this.toolStripMenuItem8,
            this.registToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.ShowImageMargin = false;
            this.contextMenuStrip1.Size = new System.Drawing.Size(104, 98);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpToolStripMenuItem1,
            this.supportToolStripMenuItem1,
            this.toolStripSeparator3,
            this.homepageToolStripMenuItem,
            this.updateProductToolStripMenuItem1,
            this.aboutToolStripMenuItem1});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(103, 22);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // helpToolStripMenuItem1
            // 
            this.helpToolStripMenuItem1.Name = "helpToolStripMenuItem1";
            this.helpToolStripMenuItem1.Size = new System.Drawing.Size(168, 22);
            this.helpToolStripMenuItem1.Text = "Help";
            this.helpToolStripMenuItem1.Click += new System.EventHandler(this.helpToolStripMenuItem1_Click);
            // 
            // supportToolStripMenuItem1
            // 
            this.supportToolStripMenuItem1.Name = "supportToolStripMenuItem1";
            this.supportToolStripMenuItem1.Size = new System.Drawing.Size(168, 22);
            this.supportToolStripMenuItem1.Text = "Support";
            this.supportToolStripMenuItem1.Click += new System.EventHandler(this.supportToolStripMenuItem1_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(165, 6);
            // 
            // homepageToolStripMenuItem
            // 
            this.homepageToolStripMenuItem.Name = "homepageToolStripMenuItem";
            this.homepageToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.homepageToolStripMenuItem.Text = "Homepage";
            this.homepageToolStripMenuItem.Click += new System.EventHandler(this.homepageToolStripMenuItem_Click);
            // 
            // updateProductToolStripMenuItem1
            // 
            this.updateProductToolStripMenuItem1.Name = "updateProductToolStripMenuItem1";
            this.updateProductToolStripMenuItem1.Size = new System.Drawing.Size(168, 22);
            this.updateProductToolStripMenuItem1.Text = "Update Product";
            this.updateProductToolStripMenuItem1.Click += new System.EventHandler(this.updateProductToolStripMenuItem1_Click);
            // 
            // aboutToolStripMenuItem1
            // 
            this.aboutToolStripMenuItem1.Name = "aboutToolStripMenuItem1";
            this.aboutToolStripMenuItem1.Size = new System.Drawing.Size(168, 22);
            this.aboutToolStripMenuItem1.Text = "About";
            this.aboutToolStripMenuItem1.Click += new System.EventHandler(this.aboutToolStripMenuItem1_Click);
            // 
            // editToolStripMenuItem
            // 
            this.editToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addFilesToolStripMenuItem,
            this.trimToolStripMenuItem,
            this.splitToolStripMenuItem,
            this.editToolStripMenuItem1});
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            this.editToolStripMenuItem.Size = new System.Drawing.Size(103, 22);
            this.editToolStripMenuItem.Text = "Edit";
            // 
            // optionsToolStripMenuItem
            // 
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            this.optionsToolStripMenuItem.Size = new System.Drawing.Size(103, 22);
            this.optionsToolStripMenuItem.Text = "Options";
            this.optionsToolStripMenuItem.Click += new System.EventHandler(this.optionsToolStripMenuItem_Click);
            // 
            // addFilesToolStripMenuItem
            // 
            this.addFilesToolStripMenuItem.Name = "addFilesToolStripMenuItem";
            this.addFilesToolStripMenuItem.Size = new System.Drawing.Size(133, 22);
            this.addFilesToolStripMenuItem.Text = "Add Files ";
            this.addFilesToolStripMenuItem.Click += new System.EventHandler(this.AddFileBtn_Click);
            // 
            // trimToolStripMenuItem
            // 
            this.trimToolStripMenuItem.Enabled = false;
            this.trimToolStripMenuItem.Name = "trimToolStripMenuItem";
            this.trimToolStripMenuItem.Size = new System.Drawing.Size(133, 22);
            this.trimToolStripMenuItem.Text = "Trim";
            this.trimToolStripMenuItem.Click += new System.EventHandler(this.TrimBtn_Click);
            // 
            // splitToolStripMenuItem
            // 
            this.splitToolStripMenuItem.Enabled = false;
            this.splitToolStripMenuItem.Name = "splitToolStripMenuItem";
            this.splitToolStripMenuItem.Size = new System.Drawing.Size(133, 22);
            this.splitToolStripMenuItem.Text = "Split";
            this.splitToolStripMenuItem.Click += new System.EventHandler(this.SplitBtn_Click);
            // 
            // editToolStripMenuItem1
            // 
            this.editToolStripMenuItem1.Enabled = false;
            this.editToolStripMenuItem1.Name = "editToolStripMenuItem1";
            this.editToolStripMenuItem1.Size = new System.Drawing.Size(133, 22);
            this.editToolStripMenuItem1.Text = "Edit";
            this.editToolStripMenuItem1.Click += new System.EventHandler(this.EditBtn_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(100, 6);
            // 
            // toolStripMenuItem8
            // 
            this.toolStripMenuItem8.Name = "toolStripMenuItem8";
            this.toolStripMenuItem8.Size = new System.Drawing.Size(103, 22);
            this.toolStripMenuItem8.Text = "Purchase";
            this.toolStripMenuItem8.Click += new System.EventHandler(this.toolStripMenuItem8_Click);
            // 
            // registToolStripMenuItem
            // 
            this.registToolStripMenuItem.Name = "registToolStripMenuItem";
            this.registToolStripMenuItem.Size = new System.Drawing.Size(103, 22);
            this.registToolStripMenuItem.Text = "Register";
            this.registToolStripMenuItem.Click += new System.EventHandler(this.registToolStripMenuItem_Click);
            // 
            // TitleLab
            // 
            this.TitleLab.AutoSize = true;
            this.TitleLab.BackColor = System.Drawing.Color.Transparent;
            this.TitleLab.Location = new System.Drawing.Point(12, 8);
            this.TitleLab.Name = "TitleLab";
            this.TitleLab.Size = new System.Drawing.Size(53, 12);
            this.TitleLab.TabIndex = 133;
            this.TitleLab.Text = "TitleLab";
            this.TitleLab.Visible = false;
            this.TitleLab.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MainImage_MouseDown);
            // 
            // OutPathLab
            // 
            this.OutPathLab.BackColor = System.Drawing.Color.Transparent;
            this.OutPathLab.Location = new System.Drawing.Point(12, 455);
            this.OutPathLab.Name = "OutPathLab";
            this.OutPathLab.Size = new System.Drawing.Size(58, 12);
            this.OutPathLab.TabIndex = 134;
            this.OutPathLab.Text = "OutPathLab";
            this.OutPathLab.Visible = false;
            // 
            // OpenVideoDialog
            // 
            this.OpenVideoDialog.FileName = "openFileDialog1";
            this.OpenVideoDialog.Filter = "dfsd|*.acd|ddfg|*.ert";
            this.OpenVideoDialog.Multiselect = true;
            // 
            // MainPlayPanel
            // 
            this.MainPlayPanel.Location = new System.Drawing.Point(603, 143);
            this.MainPlayPanel.Name = "MainPlayPanel";
            this.MainPlayPanel.Size = new System.Drawing.Size(100, 73);
            this.MainPlayPanel.TabIndex = 154;
            // 
            // OutPahtTextLab
            // 
            this.OutPahtTextLab.BackColor = System.Drawing.Color.Transparent;
            this.OutPahtTextLab.Location = new System.Drawing.Point(67, 455);
            this.OutPahtTextLab.Name = "OutPahtTextLab";
            this.OutPahtTextLab.Size = new System.Drawing.Size(89, 12);
            this.OutPahtTextLab.TabIndex = 156;
            this.OutPahtTextLab.Text = "OutPahtTextLab";
            this.OutPahtTextLab.TextChanged += new System.EventHandler(this.OutPahtTextLab_TextChanged);
            // 
            // EditConMenu
            // 
            this.EditConMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deleteToolStripMenuItem,
            this.deleteAllToolStripMenuItem,
            this.toolStripMenuItem2,
            this.ClipMenuItem,
            this.EditMenuItem,
            this.SplitMenuItem,
            this.toolStripSeparator2,
            this.propertiesToolStripMenuItem});
            this.EditConMenu.Name = "EditConMenu";
            this.EditConMenu.Size = new System.Drawing.Size(136, 148);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(135, 22);
            this.deleteToolStripMenuItem.Text = "Delete";
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // deleteAllToolStripMenuItem
            // 
            this.deleteAllToolStripMenuItem.Name = "deleteAllToolStripMenuItem";
            this.deleteAllToolStripMenuItem.Size = new System.Drawing.Size(135, 22);
            this.deleteAllToolStripMenuItem.Text = "Delete all";
            this.deleteAllToolStripMenuItem.Click += new System.EventHandler(this.deleteAllToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(132, 6);
            // 
            // ClipMenuItem
            // 
            this.ClipMenuItem.Enabled = false;
            this.ClipMenuItem.Name = "ClipMenuItem";
            this.ClipMenuItem.Size = new System.Drawing.Size(135, 22);
            this.ClipMenuItem.Text = "Trim";
            this.ClipMenuItem.Click += new System.EventHandler(this.TrimBtn_Click);
            // 
            // EditMenuItem
            // 
            this.EditMenuItem.Enabled = false;
            this.EditMenuItem.Name = "EditMenuItem";
            this.EditMenuItem.Size = new System.Drawing.Size(135, 22);
            this.EditMenuItem.Text = "Edit";
            this.EditMenuItem.Click += new System.EventHandler(this.EditBtn_Click);
            // 
            // SplitMenuItem
            // 
            this.SplitMenuItem.Enabled = false;
            this.SplitMenuItem.Name = "SplitMenuItem";
            this.SplitMenuItem.Size = new System.Drawing.Size(135, 22);
            this.SplitMenuItem.Text = "Split";
            this.SplitMenuItem.Click += new System.EventHandler(this.SplitBtn_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(132, 6);
            // 
            // propertiesToolStripMenuItem
            // 
            this.propertiesToolStripMenuItem.Name = "propertiesToolStripMenuItem";
            this.propertiesToolStripMenuItem.Size = new System.Drawing.Size(135, 22);
            this.propertiesToolStripMenuItem.Text = "Preperties";
            this.propertiesToolStripMenuItem.Click += new System.EventHandler(this.propertiesToolStripMenuItem_Click);
            // 
            // ConverterToLab
            // 
            this.ConverterToLab.AutoSize = true;
            this.ConverterToLab.BackColor = System.Drawing.Color.Transparent;
            this.ConverterToLab.Location = new System.Drawing.Point(12, 415);
            this.ConverterToLab.Name = "ConverterToLab";
            this.ConverterToLab.Size = new System.Drawing.Size(89, 12);
            this.ConverterToLab.TabIndex = 159;
            this.ConverterToLab.Text = "ConverterToLab";
            // 
            // PlayerTimeLab
            // 
            this.PlayerTimeLab.AutoSize = true;
            this.PlayerTimeLab.Location = new System.Drawing.Point(601, 282);
            this.PlayerTimeLab.Name = "PlayerTimeLab";
            this.PlayerTimeLab.Size = new System.Drawing.Size(83, 12);
            this.PlayerTimeLab.TabIndex = 159;
            this.PlayerTimeLab.Text = "PlayerTimeLab";
            // 
            // TutorialImg
            // 
            this.TutorialImg.BackColor = System.Drawing.Color.Transparent;
            this.TutorialImg.Location = new System.Drawing.Point(119, 3);
            this.TutorialImg.Name = "TutorialImg";
            this.TutorialImg.Size = new System.Drawing.Size(108, 28);
            this.TutorialImg.TabIndex = 157;
            this.TutorialImg.TabStop = false;
            this.TutorialImg.DragDrop += new System.Windows.Forms.DragEventHandler(this.playListView_DragDrop);
            this.TutorialImg.DragEnter += new System.Windows.Forms.DragEventHandler(this.playListView_DragEnter);
            this.TutorialImg.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MainImage_MouseDown);
            // 
            // MainImage
            // 
            this.MainImage.BackColor = System.Drawing.Color.Transparent;
            this.MainImage.Location = new System.Drawing.Point(233, 4);
            this.MainImage.Name = "MainImage";
            this.MainImage.Size = new System.Drawing.Size(121, 30);
            this.MainImage.TabIndex = 0;
            this.MainImage.TabStop = false;
            this.MainImage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MainImage_MouseDown);
            // 
            // PlayingFileNameLab
            // 
            this.PlayingFileNameLab.AutoSize = true;
            this.PlayingFileNameLab.BackColor = System.Drawing.Color.Transparent;
            this.PlayingFileNameLab.Location = new System.Drawing.Point(503, 116);
            this.PlayingFileNameLab.Name = "PlayingFileNameLab";
            this.PlayingFileNameLab.Size = new System.Drawing.Size(113, 12);
            this.PlayingFileNameLab.TabIndex = 163;
            this.PlayingFileNameLab.Text = "PlayingFileNameLab";
            // 
            // mergeFilesCheckPanel
            // 
            this.mergeFilesCheckPanel.Controls.Add(this.mergeFilesCheck);
            this.mergeFilesCheckPanel.Controls.Add(this.StopConvertAllBtn);
            this.mergeFilesCheckPanel.Location = new System.Drawing.Point(12, 347);
            this.mergeFilesCheckPanel.Name = "mergeFilesCheckPanel";
            this.mergeFilesCheckPanel.Size = new System.Drawing.Size(307, 47);
            this.mergeFilesCheckPanel.TabIndex = 164;
            // 
            // mergeFilesCheck
            // 
            this.mergeFilesCheck.AutoSize = true;
            this.mergeFilesCheck.BackColor = System.Drawing.Color.Transparent;
            this.mergeFilesCheck.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.mergeFilesCheck.Location = new System.Drawing.Point(15, 17);
            this.mergeFilesCheck.Name = "mergeFilesCheck";
            this.mergeFilesCheck.NoBtnDisabled = null;
            this.mergeFilesCheck.NoBtnMouseDown = null;
            this.mergeFilesCheck.NoBtnMouseOn = null;
            this.mergeFilesCheck.NoBtnNormal = null;
            this.mergeFilesCheck.Size = new System.Drawing.Size(111, 16);
            this.mergeFilesCheck.TabIndex = 160;
            this.mergeFilesCheck.Text = "mergeFilesCheck";
            this.mergeFilesCheck.UseVisualStyleBackColor = false;
            this.mergeFilesCheck.YesBtnDisabled = null;
            this.mergeFilesCheck.YesBtnMouseDown = null;
            this.mergeFilesCheck.YesBtnMouseOn = null;
            this.mergeFilesCheck.YesBtnNormal = null;
            this.mergeFilesCheck.CheckedChanged += new System.EventHandler(this.mergeFilesCheck_CheckedChanged);
            // 
            // StopConvertAllBtn
            // 
            this.StopConvertAllBtn.BackColor = System.Drawing.Color.Transparent;
            this.StopConvertAllBtn.ButtonIcon = null;
            this.StopConvertAllBtn.Caption = "StopConvert";
            this.StopConvertAllBtn.LabHint = true;
            this.StopConvertAllBtn.Location = new System.Drawing.Point(193, 17);
            this.StopConvertAllBtn.MouDisabled = null;
            this.StopConvertAllBtn.MouDisabledB = null;
            this.StopConvertAllBtn.MouMouseDown = null;
            this.StopConvertAllBtn.MouMouseDownB = null;
            this.StopConvertAllBtn.MouMouseOn = null;
            this.StopConvertAllBtn.MouMouseOnB = null;
            this.StopConvertAllBtn.MouNormal = null;
            this.StopConvertAllBtn.MouNormalB = null;
            this.StopConvertAllBtn.Name = "StopConvertAllBtn";
            this.StopConvertAllBtn.SetTip = "";
            this.StopConvertAllBtn.ShowCaption = true;
            this.StopConvertAllBtn.ShowIcon = false;
            this.StopConvertAllBtn.Size = new System.Drawing.Size(77, 23);
            this.StopConvertAllBtn.TabIndex = 129;
            this.StopConvertAllBtn.Visible = false;
            this.StopConvertAllBtn.Click += new System.EventHandler(this.StopConvertAllBtn_Click);
            // 
            // SplitBtn
            // 
            this.SplitBtn.BackColor = System.Drawing.Color.Transparent;
            this.SplitBtn.ButtonIcon = null;
            this.SplitBtn.Caption = "SplitBtn";
            this.SplitBtn.LabHint = true;
            this.SplitBtn.Location = new System.Drawing.Point(158, 40);
            this.SplitBtn.MouDisabled = null;
            this.SplitBtn.MouDisabledB = null;
            this.SplitBtn.MouMouseDown = null;
            this.SplitBtn.MouMouseDownB = null;
            this.SplitBtn.MouMouseOn = null;
            this.SplitBtn.MouMouseOnB = null;
            this.SplitBtn.MouNormal = null;
            this.SplitBtn.MouNormalB = null;
            this.SplitBtn.Name = "SplitBtn";
            this.SplitBtn.SetTip = "";
            this.SplitBtn.ShowCaption = true;
            this.SplitBtn.ShowIcon = false;
            this.SplitBtn.Size = new System.Drawing.Size(69, 38);
            this.SplitBtn.TabIndex = 162;
            this.SplitBtn.Click += new System.EventHandler(this.SplitBtn_Click);
            // 
            // applyToAllCheck
            // 
            this.applyToAllCheck.AutoSize = true;
            this.applyToAllCheck.BackColor = System.Drawing.Color.Transparent;
            this.applyToAllCheck.Checked = true;
            this.applyToAllCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            this.applyToAllCheck.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.applyToAllCheck.Location = new System.Drawing.Point(352, 413);
            this.applyToAllCheck.Name = "applyToAllCheck";
            this.applyToAllCheck.NoBtnDisabled = null;
            this.applyToAllCheck.NoBtnMouseDown = null;
            this.applyToAllCheck.NoBtnMouseOn = null;
            this.applyToAllCheck.NoBtnNormal = null;
            this.applyToAllCheck.Size = new System.Drawing.Size(111, 16);
            this.applyToAllCheck.TabIndex = 161;
            this.applyToAllCheck.Text = "applyToAllCheck";
            this.applyToAllCheck.UseVisualStyleBackColor = false;
            this.applyToAllCheck.YesBtnDisabled = null;
            this.applyToAllCheck.YesBtnMouseDown = null;
            this.applyToAllCheck.YesBtnMouseOn = null;
            this.applyToAllCheck.YesBtnNormal = null;
            this.applyToAllCheck.CheckedChanged += new System.EventHandler(this.applyToAllCheck_CheckedChanged);
            // 
            // play_Bar
            // 
            this.play_Bar.AlwaysChangeValue = false;
            this.play_Bar.AlwaysShowProgressBtn = false;
            this.play_Bar.BackColor = System.Drawing.Color.Transparent;
            this.play_Bar.CanChangeProgressByMouse = true;
            this.play_Bar.ElementOffset_X = 7;
            this.play_Bar.ForeColor = System.Drawing.Color.Yellow;
            this.play_Bar.ForeImage = null;
            this.play_Bar.Location = new System.Drawing.Point(603, 232);
            this.play_Bar.Name = "play_Bar";
            this.play_Bar.ProgressBackImage = null;
            this.play_Bar.ProgressHeight = 4;
            this.play_Bar.ProgressWidth = 86;
            this.play_Bar.Size = new System.Drawing.Size(100, 13);
            this.play_Bar.TabIndex = 155;
            this.play_Bar.ValueBtnColor = System.Drawing.Color.Red;
            this.play_Bar.ValueBtnImage = null;
            this.play_Bar.ValueImageBtnDefault = null;
            this.play_Bar.ValueImageBtnDisabled = null;
            this.play_Bar.ValueImageBtnDown = null;
            this.play_Bar.ValueImageBtnOn = null;
            // 
            // AddFileBtn
            // 
            this.AddFileBtn.BackColor = System.Drawing.Color.Transparent;
            this.AddFileBtn.ButtonIcon = null;
            this.AddFileBtn.Caption = "AddFileBtn";
            this.AddFileBtn.LabHint = true;
            this.AddFileBtn.Location = new System.Drawing.Point(12, 40);
            this.AddFileBtn.MouDisabled = null;
            this.AddFileBtn.MouDisabledB = null;
            this.AddFileBtn.MouMouseDown = null;
            this.AddFileBtn.MouMouseDownB = null;
            this.AddFileBtn.MouMouseOn = null;
            this.AddFileBtn.MouMouseOnB = null;
            this.AddFileBtn.MouNormal = null;
            this.AddFileBtn.MouNormalB = null;
            this.AddFileBtn.Name = "AddFileBtn";
            this.AddFileBtn.SetTip = "";
            this.AddFileBtn.ShowCaption = true;
            this.AddFileBtn.ShowIcon = false;
            this.AddFileBtn.Size = new System.Drawing.Size(86, 38);
            this.AddFileBtn.TabIndex = 130;
            this.AddFileBtn.Click += new System.EventHandler(this.AddFileBtn_Click);
            // 
            // TrimBtn
            // 
            this.TrimBtn.BackColor = System.Drawing.Color.Transparent;
            this.TrimBtn.ButtonIcon = null;
            this.TrimBtn.Caption = "TrimBtn";
            this.TrimBtn.LabHint = true;
            this.TrimBtn.Location = new System.Drawing.Point(104, 40);
            this.TrimBtn.MouDisabled = null;
            this.TrimBtn.MouDisabledB = null;
            this.TrimBtn.MouMouseDown = null;
            this.TrimBtn.MouMouseDownB = null;
            this.TrimBtn.MouMouseOn = null;
            this.TrimBtn.MouMouseOnB = null;
            this.TrimBtn.MouNormal = null;
            this.TrimBtn.MouNormalB = null;
            this.TrimBtn.Name = "TrimBtn";
            this.TrimBtn.SetTip = "";
            this.TrimBtn.ShowCaption = true;
            this.TrimBtn.ShowIcon = false;
            this.TrimBtn.Size = new System.Drawing.Size(52, 38);
            this.TrimBtn.TabIndex = 131;
            this.TrimBtn.Click += new System.EventHandler(this.TrimBtn_Click);
            // 
            // MinBtn
            // 
            this.MinBtn.BackColor = System.Drawing.Color.Transparent;
            this.MinBtn.ButtonIcon = null;
            this.MinBtn.Caption = "MinBtn";
            this.MinBtn.LabHint = true;
            this.MinBtn.Location = new System.Drawing.Point(670, 12);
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
            this.MinBtn.Size = new System.Drawing.Size(50, 23);
            this.MinBtn.TabIndex = 128;
            this.MinBtn.Click += new System.EventHandler(this.MinBtn_Click);
            // 
            // EditBtn
            // 
            this.EditBtn.BackColor = System.Drawing.Color.Transparent;
            this.EditBtn.ButtonIcon = null;
            this.EditBtn.Caption = "EditBtn";
            this.EditBtn.LabHint = true;
            this.EditBtn.Location = new System.Drawing.Point(233, 40);
            this.EditBtn.MouDisabled = null;
            this.EditBtn.MouDisabledB = null;
            this.EditBtn.MouMouseDown = null;
            this.EditBtn.MouMouseDownB = null;
            this.EditBtn.MouMouseOn = null;
            this.EditBtn.MouMouseOnB = null;
            this.EditBtn.MouNormal = null;
            this.EditBtn.MouNormalB = null;
            this.EditBtn.Name = "EditBtn";
            this.EditBtn.SetTip = "";
            this.EditBtn.ShowCaption = true;
            this.EditBtn.ShowIcon = false;
            this.EditBtn.Size = new System.Drawing.Size(86, 38);
            this.EditBtn.TabIndex = 132;
            this.EditBtn.Click += new System.EventHandler(this.EditBtn_Click);
            // 
            // ExitBtn
            // 
            this.ExitBtn.BackColor = System.Drawing.Color.Transparent;
            this.ExitBtn.ButtonIcon = null;
            this.ExitBtn.Caption = "ExitBtn";
            this.ExitBtn.LabHint = true;
            this.ExitBtn.Location = new System.Drawing.Point(726, 12);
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
            this.ExitBtn.TabIndex = 127;
            this.ExitBtn.Click += new System.EventHandler(this.ExitBtn_Click);
            // 
            // StopBtn
            // 
            this.StopBtn.ButtonIcon = null;
            this.StopBtn.Caption = "StopBtn";
            this.StopBtn.LabHint = true;
            this.StopBtn.Location = new System.Drawing.Point(592, 251);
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
            this.StopBtn.Size = new System.Drawing.Size(59, 28);
            this.StopBtn.TabIndex = 140;
            this.StopBtn.Click += new System.EventHandler(this.StopBtn_Click);
            // 
            // OpenOutPathBtn
            // 
            this.OpenOutPathBtn.BackColor = System.Drawing.Color.Transparent;
            this.OpenOutPathBtn.ButtonIcon = null;
            this.OpenOutPathBtn.Caption = "OpenPathBtn";
            this.OpenOutPathBtn.LabHint = true;
            this.OpenOutPathBtn.Location = new System.Drawing.Point(250, 443);
            this.OpenOutPathBtn.MouDisabled = null;
            this.OpenOutPathBtn.MouDisabledB = null;
            this.OpenOutPathBtn.MouMouseDown = null;
            this.OpenOutPathBtn.MouMouseDownB = null;
            this.OpenOutPathBtn.MouMouseOn = null;
            this.OpenOutPathBtn.MouMouseOnB = null;
            this.OpenOutPathBtn.MouNormal = null;
            this.OpenOutPathBtn.MouNormalB = null;
            this.OpenOutPathBtn.Name = "OpenOutPathBtn";
            this.OpenOutPathBtn.SetTip = "";
            this.OpenOutPathBtn.ShowCaption = true;
            this.OpenOutPathBtn.ShowIcon = false;
            this.OpenOutPathBtn.Size = new System.Drawing.Size(86, 29);
            this.OpenOutPathBtn.TabIndex = 137;
            this.OpenOutPathBtn.Click += new System.EventHandler(this.OpenPathBtn_Click);
            // 
            // StartConverterBtn
            // 
            this.StartConverterBtn.BackColor = System.Drawing.Color.Transparent;
            this.StartConverterBtn.ButtonIcon = null;
            this.StartConverterBtn.Caption = "StartConverterBtn";
            this.StartConverterBtn.LabHint = true;
            this.StartConverterBtn.Location = new System.Drawing.Point(595, 325);
            this.StartConverterBtn.MouDisabled = null;
            this.StartConverterBtn.MouDisabledB = null;
            this.StartConverterBtn.MouMouseDown = null;
            this.StartConverterBtn.MouMouseDownB = null;
            this.StartConverterBtn.MouMouseOn = null;
            this.StartConverterBtn.MouMouseOnB = null;
            this.StartConverterBtn.MouNormal = null;
            this.StartConverterBtn.MouNormalB = null;
            this.StartConverterBtn.Name = "StartConverterBtn";
            this.StartConverterBtn.SetTip = "";
            this.StartConverterBtn.ShowCaption = true;
            this.StartConverterBtn.ShowIcon = false;
            this.StartConverterBtn.Size = new System.Drawing.Size(150, 79);
            this.StartConverterBtn.TabIndex = 138;
            this.StartConverterBtn.Click += new System.EventHandler(this.StartConverterBtn_Click);
            // 
            // OptionBtn
            // 
            this.OptionBtn.BackColor = System.Drawing.Color.Transparent;
            this.OptionBtn.ButtonIcon = null;
            this.OptionBtn.Caption = "OptionBtn";
            this.OptionBtn.LabHint = true;
            this.OptionBtn.Location = new System.Drawing.Point(262, 406);
            this.OptionBtn.MouDisabled = null;
            this.OptionBtn.MouDisabledB = null;
            this.OptionBtn.MouMouseDown = null;
            this.OptionBtn.MouMouseDownB = null;
            this.OptionBtn.MouMouseOn = null;
            this.OptionBtn.MouMouseOnB = null;
            this.OptionBtn.MouNormal = null;
            this.OptionBtn.MouNormalB = null;
            this.OptionBtn.Name = "OptionBtn";
            this.OptionBtn.SetTip = "";
            this.OptionBtn.ShowCaption = true;
            this.OptionBtn.ShowIcon = false;
            this.OptionBtn.Size = new System.Drawing.Size(74, 31);
            this.OptionBtn.TabIndex = 144;
            this.OptionBtn.Click += new System.EventHandler(this.OptionBtn_Click);
            // 
            // Regist_Btn
            // 
            this.Regist_Btn.ButtonIcon = null;
            this.Regist_Btn.Caption = "Regist_Btn";
            this.Regist_Btn.LabHint = true;
            this.Regist_Btn.Location = new System.Drawing.Point(519, 40);
            this.Regist_Btn.MouDisabled = null;
            this.Regist_Btn.MouDisabledB = null;
            this.Regist_Btn.MouMouseDown = null;
            this.Regist_Btn.MouMouseDownB = null;
            this.Regist_Btn.MouMouseOn = null;
            this.Regist_Btn.MouMouseOnB = null;
            this.Regist_Btn.MouNormal = null;
            this.Regist_Btn.MouNormalB = null;
            this.Regist_Btn.Name = "Regist_Btn";
            this.Regist_Btn.SetTip = "";
            this.Regist_Btn.ShowCaption = true;
            this.Regist_Btn.ShowIcon = false;
            this.Regist_Btn.Size = new System.Drawing.Size(86, 38);
            this.Regist_Btn.TabIndex = 146;
            this.Regist_Btn.Click += new System.EventHandler(this.registToolStripMenuItem_Click);
            // 
            // PlayBtn
            // 
            this.PlayBtn.BtnType = true;
            this.PlayBtn.ButtonIcon = null;
            this.PlayBtn.Caption = "PlayBtn";
            this.PlayBtn.LabHint = true;
            this.PlayBtn.Location = new System.Drawing.Point(537, 250);
            this.PlayBtn.MouDisabled = null;
            this.PlayBtn.MouDisabledB = null;
            this.PlayBtn.MouMouseDown = null;
            this.PlayBtn.MouMouseDownB = null;
            this.PlayBtn.MouMouseOn = null;
            this.PlayBtn.MouMouseOnB = null;
            this.PlayBtn.MouNormal = null;
            this.PlayBtn.MouNormalB = null;
            this.PlayBtn.Name = "PlayBtn";
            this.PlayBtn.SetTip = "";
            this.PlayBtn.ShowCaption = true;
            this.PlayBtn.ShowIcon = false;
            this.PlayBtn.Size = new System.Drawing.Size(53, 29);
            this.PlayBtn.TabIndex = 139;
            this.PlayBtn.Click += new System.EventHandler(this.PlayBtn_Click);
            // 
            // OpenPicBtn
            // 
            this.OpenPicBtn.ButtonIcon = null;
            this.OpenPicBtn.Caption = "OpenPicBtn";
            this.OpenPicBtn.LabHint = true;
            this.OpenPicBtn.Location = new System.Drawing.Point(726, 250);
            this.OpenPicBtn.MouDisabled = null;
            this.OpenPicBtn.MouDisabledB = null;
            this.OpenPicBtn.MouMouseDown = null;
            this.OpenPicBtn.MouMouseDownB = null;
            this.OpenPicBtn.MouMouseOn = null;
            this.OpenPicBtn.MouMouseOnB = null;
            this.OpenPicBtn.MouNormal = null;
            this.OpenPicBtn.MouNormalB = null;
            this.OpenPicBtn.Name = "OpenPicBtn";
            this.OpenPicBtn.SetTip = "";
            this.OpenPicBtn.ShowCaption = true;
            this.OpenPicBtn.ShowIcon = false;
            this.OpenPicBtn.Size = new System.Drawing.Size(67, 29);
            this.OpenPicBtn.TabIndex = 142;
            this.OpenPicBtn.Click += new System.EventHandler(this.OpenPicBtn_Click);
            // 
            // Purchase_Btn
            // 
            this.Purchase_Btn.ButtonIcon = null;
            this.Purchase_Btn.Caption = "Purchase_Btn";
            this.Purchase_Btn.LabHint = true;
            this.Purchase_Btn.Location = new System.Drawing.Point(619, 40);
            this.Purchase_Btn.MouDisabled = null;
            this.Purchase_Btn.MouDisabledB = null;
            this.Purchase_Btn.MouMouseDown = null;
            this.Purchase_Btn.MouMouseDownB = null;
            this.Purchase_Btn.MouMouseOn = null;
            this.Purchase_Btn.MouMouseOnB = null;
            this.Purchase_Btn.MouNormal = null;
            this.Purchase_Btn.MouNormalB = null;
            this.Purchase_Btn.Name = "Purchase_Btn";
            this.Purchase_Btn.SetTip = "";
            this.Purchase_Btn.ShowCaption = true;
            this.Purchase_Btn.ShowIcon = false;
            this.Purchase_Btn.Size = new System.Drawing.Size(86, 38);
            this.Purchase_Btn.TabIndex = 145;
            this.Purchase_Btn.Click += new System.EventHandler(this.toolStripMenuItem8_Click);
            // 
            // CaptureBtn
            // 
            this.CaptureBtn.ButtonIcon = null;
            this.CaptureBtn.Caption = "CaptureBtn";
            this.CaptureBtn.LabHint = true;
            this.CaptureBtn.Location = new System.Drawing.Point(650, 250);
            this.CaptureBtn.MouDisabled = null;
            this.CaptureBtn.MouDisabledB = null;
            this.CaptureBtn.MouMouseDown = null;
            this.CaptureBtn.MouMouseDownB = null;
            this.CaptureBtn.MouMouseOn = null;
            this.CaptureBtn.MouMouseOnB = null;
            this.CaptureBtn.MouNormal = null;
            this.CaptureBtn.MouNormalB = null;
            this.CaptureBtn.Name = "CaptureBtn";
            this.CaptureBtn.SetTip = "";
            this.CaptureBtn.ShowCaption = true;
            this.CaptureBtn.ShowIcon = false;
            this.CaptureBtn.Size = new System.Drawing.Size(70, 29);
            this.CaptureBtn.TabIndex = 141;
            this.CaptureBtn.Click += new System.EventHandler(this.CaptureBtn_Click);
            // 
            // SelPahtBtn
            // 
            this.SelPahtBtn.ButtonIcon = null;
            this.SelPahtBtn.Caption = "SelPahtBtn";
            this.SelPahtBtn.LabHint = true;
            this.SelPahtBtn.Location = new System.Drawing.Point(162, 443);
            this.SelPahtBtn.MouDisabled = null;
            this.SelPahtBtn.MouDisabledB = null;
            this.SelPahtBtn.MouMouseDown = null;
            this.SelPahtBtn.MouMouseDownB = null;
            this.SelPahtBtn.MouMouseOn = null;
            this.SelPahtBtn.MouMouseOnB = null;
            this.SelPahtBtn.MouNormal = null;
            this.SelPahtBtn.MouNormalB = null;
            this.SelPahtBtn.Name = "SelPahtBtn";
            this.SelPahtBtn.SetTip = "";
            this.SelPahtBtn.ShowCaption = true;
            this.SelPahtBtn.ShowIcon = false;
            this.SelPahtBtn.Size = new System.Drawing.Size(82, 29);
            this.SelPahtBtn.TabIndex = 136;
            this.SelPahtBtn.Click += new System.EventHandler(this.SelPahtBtn_Click);
            // 
            // HelpBtn
            // 
            this.HelpBtn.BackColor = System.Drawing.Color.Transparent;
            this.HelpBtn.ButtonIcon = null;
            this.HelpBtn.Caption = "Help";
            this.HelpBtn.LabHint = true;
            this.HelpBtn.Location = new System.Drawing.Point(603, 12);
            this.HelpBtn.MouDisabled = null;
            this.HelpBtn.MouDisabledB = null;
            this.HelpBtn.MouMouseDown = null;
            this.HelpBtn.MouMouseDownB = null;
            this.HelpBtn.MouMouseOn = null;
            this.HelpBtn.MouMouseOnB = null;
            this.HelpBtn.MouNormal = null;
            this.HelpBtn.MouNormalB = null;
            this.HelpBtn.Name = "HelpBtn";
            this.HelpBtn.SetTip = "";
            this.HelpBtn.ShowCaption = true;
            this.HelpBtn.ShowIcon = false;
            this.HelpBtn.Size = new System.Drawing.Size(63, 23);
            this.HelpBtn.TabIndex = 129;
            this.HelpBtn.Click += new System.EventHandler(this.MenuBtn_Click);
            // 
            // ConverterTypeBtn
            // 
            this.ConverterTypeBtn.BackColor = System.Drawing.Color.Transparent;
            this.ConverterTypeBtn.ButtonIcon = null;
            this.ConverterTypeBtn.Caption = "ConverterTypeBtn";
            this.ConverterTypeBtn.LabHint = true;
            this.ConverterTypeBtn.Location = new System.Drawing.Point(137, 413);
            this.ConverterTypeBtn.MouDisabled = null;
            this.ConverterTypeBtn.MouDisabledB = null;
            this.ConverterTypeBtn.MouMouseDown = null;
            this.ConverterTypeBtn.MouMouseDownB = null;
            this.ConverterTypeBtn.MouMouseOn = null;
            this.ConverterTypeBtn.MouMouseOnB = null;
            this.ConverterTypeBtn.MouNormal = null;
            this.ConverterTypeBtn.MouNormalB = null;
            this.ConverterTypeBtn.Name = "ConverterTypeBtn";
            this.ConverterTypeBtn.SetTip = "";
            this.ConverterTypeBtn.ShowCaption = true;
            this.ConverterTypeBtn.ShowIcon = true;
            this.ConverterTypeBtn.Size = new System.Drawing.Size(107, 21);
            this.ConverterTypeBtn.TabIndex = 144;
            this.ConverterTypeBtn.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ConverterTypeBtn_MouseClick);
            // 
            // playListView
            // 
            playListView.AllowDrop = true;
            playListView.AutoScroll = true;
            playListView.BackColor = System.Drawing.SystemColors.ActiveBorder;
            playListView.ContextMenuStrip = this.EditConMenu;
            playListView.ElementColumnSpacing = 7;
            playListView.ElementLineSpacing = 1;
            playListView.ListItemsAudioInfoImage = null;
            playListView.ListItemsAudioStreamBtnImage = null;
            playListView.ListItemsAudioStreamImage = null;
            playListView.ListItemsBackImage = null;
            playListView.ListItemsConvertStateFailedImage = null;
            playListView.ListItemsConvertStateSuccessImage = null;
            playListView.ListItemsConvertTypeMouseDownImage = null;
            playListView.ListItemsConvertTypeMouseOnImage = null;
            playListView.ListItemsDeleteBtnImage = null;
            playListView.ListItemsFileTimeImage = null;
            playListView.ListItemsMoveDownBtnImage = null;
            playListView.ListItemsMoveUpBtnImage = null;
            playListView.ListItemsOperationPanelBackImage = null;
            playListView.ListItemsOutNameImage = null;
            playListView.ListItemsProgressBackImage = null;
            playListView.ListItemsProgressForeImage = null;
            playListView.ListItemsStopBtnImage = null;
            playListView.ListItemsStopBtnImageB = null;
            playListView.ListItemsSubTitleImage = null;
            playListView.ListItemsThumbnailAudio = null;
            playListView.ListItemsThumbnailVideo = null;
            playListView.ListItemsViewSizeImage = null;
            playListView.Location = new System.Drawing.Point(9, 81);
            playListView.Margin = new System.Windows.Forms.Padding(0);
            playListView.Name = "playListView";
            playListView.SelectedItem = null;
            playListView.Size = new System.Drawing.Size(297, 231);
            playListView.TabIndex = 153;
            playListView.DragDrop += new System.Windows.Forms.DragEventHandler(this.playListView_DragDrop);
            playListView.DragEnter += new System.Windows.Forms.DragEventHandler(this.playListView_DragEnter);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(803, 470);
            this.Controls.Add(this.MainPlayPanel);
            this.Controls.Add(this.SplitBtn);
            this.Controls.Add(this.applyToAllCheck);
            this.Controls.Add(this.ConverterToLab);
            this.Controls.Add(this.mergeFilesCheckPanel);
            this.Controls.Add(this.PlayerTimeLab);
            this.Controls.Add(this.MainImage); 
            this.Controls.Add(this.PlayingFileNameLab);
            this.Controls.Add(this.play_Bar);
            this.Controls.Add(this.AddFileBtn);
            this.Controls.Add(this.TrimBtn);
            this.Controls.Add(this.MinBtn);
            this.Controls.Add(this.OutPahtTextLab);
            this.Controls.Add(this.EditBtn);
            this.Controls.Add(this.TitleLab);
            this.Controls.Add(this.ExitBtn);
            this.Controls.Add(this.StopBtn);
            this.Controls.Add(this.OpenOutPathBtn);
            this.Controls.Add(this.StartConverterBtn);
            this.Controls.Add(this.TutorialImg);
            this.Controls.Add(this.OptionBtn);
            this.Controls.Add(this.OutPathLab);
            this.Controls.Add(this.Regist_Btn);
            this.Controls.Add(this.PlayBtn);
            this.Controls.Add(this.OpenPicBtn);
            this.Controls.Add(this.Purchase_Btn);
            this.Controls.Add(this.CaptureBtn);
            this.Controls.Add(this.SelPahtBtn);
            this.Controls.Add(this.HelpBtn);
            this.Controls.Add(this.ConverterTypeBtn);
            this.Controls.Add(playListView);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximumSize = new System.Drawing.Size(2000, 1000);
            this.Name = "MainForm";
            this.Opacity = 0;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            this.contextMenuStrip1.ResumeLayout(false);
            this.EditConMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TutorialImg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MainImage)).EndInit();
            this.mergeFilesCheckPanel.ResumeLayout(false);
            this.mergeFilesCheckPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.PictureBox MainImage;
        private System.Windows.Forms.Timer StartTimer;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem supportToolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem homepageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem updateProductToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem optionsToolStripMenuItem;
        public System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        public System.Windows.Forms.ToolStripMenuItem toolStripMenuItem8;
        public System.Windows.Forms.ToolStripMenuItem registToolStripMenuItem;

        private XuImageButton ExitBtn;
        private XuImageButton MinBtn;
        private XuImageButton HelpBtn;
        private XuImageButton AddFileBtn;
        private XuImageButton TrimBtn;
        private XuImageButton EditBtn;
     
        
        private System.Windows.Forms.Label TitleLab;
        private System.Windows.Forms.Label OutPathLab;
        private XuImageButton SelPahtBtn;
        private XuImageButton OpenOutPathBtn;
        private XuImageButton StartConverterBtn;
        private System.Windows.Forms.FolderBrowserDialog SelectPathDialog;
        private XuImageButton PlayBtn;
        private XuImageButton StopBtn;
        private XuImageButton CaptureBtn;
        private XuImageButton OpenPicBtn;
        private XuImageButton OptionBtn;
        public XuImageButton Purchase_Btn;
        public XuImageButton Regist_Btn;
        private System.Windows.Forms.OpenFileDialog OpenVideoDialog;
        private System.Windows.Forms.Panel MainPlayPanel;
        private PlayProgressBar play_Bar;
        private System.Windows.Forms.Label OutPahtTextLab;
        private System.Windows.Forms.ContextMenuStrip EditConMenu;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem propertiesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ClipMenuItem;
        private System.Windows.Forms.ToolStripMenuItem EditMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.PictureBox TutorialImg;
        private System.Windows.Forms.Label ConverterToLab;
        private System.Windows.Forms.Label PlayerTimeLab;//播放时间
        private NewCheckButton mergeFilesCheck;
        private NewCheckButton applyToAllCheck;
        private XuImageButton SplitBtn;
        private System.Windows.Forms.Label PlayingFileNameLab;
        private XuImageButton ConverterTypeBtn;
        private System.Windows.Forms.Panel mergeFilesCheckPanel;
        private System.Windows.Forms.ToolStripMenuItem SplitMenuItem;
        public  VideoConVerterApp.CustContrls.PlayListView playListView;
        private System.Collections.Generic.List<string> errorFiles = new System.Collections.Generic.List<string>();
        private XuImageButton StopConvertAllBtn;
        private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addFilesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem trimToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem splitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem1;
    }
}
