/*
 * A borderless dialog for editing per-file video settings before conversion: crop margins, zoom
 * type, colour effect, brightness, contrast, saturation, flips and rotation. ShowDialog(items)
 * keeps the visible items whose VideoDisable is 0 and holds a working MediaItem for each in
 * _itemOptions, kept at the same index as _items. The selected preview thumbnail chooses which
 * entry the controls edit. Every edit goes through SaveConfigTemp, which stores the entry and,
 * while the shared VideoPlay.VideoPlayer is playing or paused, sends it to the player for a live
 * preview. Only OkBtn copies the working entries back onto the items; Exit leaves them unchanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using ProjectInfoManger;
using static VideoConVerterApp.StructDLL;
using VideoConVerterApp.CustContrls;

namespace VideoConVerterApp
{
    /// <summary>
    /// Opens with Opacity 0 and fades in through StartTimer; the handlers below depend on
    /// ImgPreList.SelectedIndex being a valid index into both _items and _itemOptions.
    /// </summary>
    public class AdjustmentForm : Form
    {
        #region 窗体设计器生成的代码
        /// <summary>
        /// Owns StartTimer, so disposing the form also disposes the timer.
        /// </summary>
        private IContainer components;
        private PictureBox MainImage;
        private Label TitleLab;
        private XuImageButton ExitBtn;
        private XuImageButton OkBtn;
        private XuImageButton MinBtn;
        private XuImageButton PlayBtn;
        private XuImageButton StopBtn;
        private XuImageButton ClockwiseVideoBtn;
        private XuImageButton HorizontalVideoBtn;
        private XuImageButton VerticalVideoBtn;
        private XuImageButton TabCropBtn;
        private XuImageButton TabEffectBtn;
        private Panel TabCropPanel;
        private Panel TabEffectPanel;
        private XuImageButton CropResetBtn;
        private XuImageButton EffectResetBtn;
        private Label ZoomLab;
        private Label BottomLab;
        private Label TopLab;
        private Label RightLab;
        private Label LeftLab;
        private NumericUpDown BottomNum;
        private NumericUpDown TopNum;
        private NumericUpDown RightNum;
        private NumericUpDown LeftNum;
        private ComboBox ViewTypesBox;
        private ComboBox EffectBox;
        private Label EffectLab;
        private Label SaturationLab;
        private Label ContrastLab;
        private Label BrightLab;
        private PlayProgressBar VideoTrack_TBar;
        private PlayProgressBar EffectSaturation_Track;
        private PlayProgressBar EffectContrast_Track;
        private PlayProgressBar EffectBright_Track;
        private ImagePreviewList ImgPreList;
        private Panel OutputPanel;
        private DoubleBufferedPanel OriginalPanel;
        private XuImageButton AntiClockwiseVideoBtn;
        private Label PlayerTimeLab;
        /// <summary>
        /// Runs while enabled and raises Opacity by 0.5 on each tick, so the form is fully shown
        /// after two ticks.
        /// </summary>
        private System.Windows.Forms.Timer StartTimer;

        /// <summary>
        /// The items being edited, kept in the same order as the preview thumbnails.
        /// </summary>
        private List<PlayListItem> _items;
        /// <summary>
        /// Working copies of each item's MediaItemInfo at the same indexes as _items; OkBtn_Click
        /// writes them back.
        /// </summary>
        private List<MediaItem> _itemOptions;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls. TabEffectPanel starts hidden, so the crop tab is the one shown
        /// first. The numeric crop fields step by 2, which matches the even-difference rule in the
        /// crop handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.TitleLab = new Label();
            this.TabCropPanel = new Panel();
            this.ViewTypesBox = new ComboBox();
            this.BottomNum = new NumericUpDown();
            this.TopNum = new NumericUpDown();
            this.RightNum = new NumericUpDown();
            this.LeftNum = new NumericUpDown();
            this.ZoomLab = new Label();
            this.BottomLab = new Label();
            this.TopLab = new Label();
            this.RightLab = new Label();
            this.LeftLab = new Label();
            this.CropResetBtn = new XuImageButton();
            this.TabEffectPanel = new Panel();
            this.EffectSaturation_Track = new PlayProgressBar();
            this.EffectContrast_Track = new PlayProgressBar();
            this.EffectBright_Track = new PlayProgressBar();
            this.EffectBox = new ComboBox();
            this.EffectLab = new Label();
            this.SaturationLab = new Label();
            this.ContrastLab = new Label();
            this.BrightLab = new Label();
            this.EffectResetBtn = new XuImageButton();
            this.OutputPanel = new Panel();
            this.MainImage = new PictureBox();
            this.PlayerTimeLab = new Label();
            this.StartTimer = new System.Windows.Forms.Timer(this.components);
            this.OriginalPanel = new DoubleBufferedPanel();
            this.ImgPreList = new ImagePreviewList();
            this.VideoTrack_TBar = new PlayProgressBar();
            this.TabEffectBtn = new XuImageButton();
            this.TabCropBtn = new XuImageButton();
            this.VerticalVideoBtn = new XuImageButton();
            this.HorizontalVideoBtn = new XuImageButton();
            this.AntiClockwiseVideoBtn = new XuImageButton();
            this.ClockwiseVideoBtn = new XuImageButton();
            this.StopBtn = new XuImageButton();
            this.PlayBtn = new XuImageButton();
            this.MinBtn = new XuImageButton();
            this.OkBtn = new XuImageButton();
            this.ExitBtn = new XuImageButton();
            this.TabCropPanel.SuspendLayout();
            ((ISupportInitialize)(this.BottomNum)).BeginInit();
            ((ISupportInitialize)(this.TopNum)).BeginInit();
            ((ISupportInitialize)(this.RightNum)).BeginInit();
            ((ISupportInitialize)(this.LeftNum)).BeginInit();
            this.TabEffectPanel.SuspendLayout();
            ((ISupportInitialize)(this.MainImage)).BeginInit();
            this.SuspendLayout();
            // 
            // TitleLab
            // 
            this.TitleLab.AutoSize = true;
            this.TitleLab.BackColor = Color.Transparent;
            this.TitleLab.Location = new Point(4, -1);
            this.TitleLab.Name = "TitleLab";
            this.TitleLab.Size = new Size(53, 12);
            this.TitleLab.TabIndex = 140;
            this.TitleLab.Text = "TitleLab";
            this.TitleLab.MouseDown += new MouseEventHandler(this.MainImage_MouseDown);
            // 
            // TabCropPanel
            // 
            this.TabCropPanel.BackColor = Color.Transparent;
            this.TabCropPanel.Controls.Add(this.ViewTypesBox);
            this.TabCropPanel.Controls.Add(this.BottomNum);
            this.TabCropPanel.Controls.Add(this.TopNum);
            this.TabCropPanel.Controls.Add(this.RightNum);
            this.TabCropPanel.Controls.Add(this.LeftNum);
            this.TabCropPanel.Controls.Add(this.ZoomLab);
            this.TabCropPanel.Controls.Add(this.BottomLab);
            this.TabCropPanel.Controls.Add(this.TopLab);
            this.TabCropPanel.Controls.Add(this.RightLab);
            this.TabCropPanel.Controls.Add(this.LeftLab);
            this.TabCropPanel.Controls.Add(this.CropResetBtn);
            this.TabCropPanel.Location = new Point(19, 407);
            this.TabCropPanel.Name = "TabCropPanel";
            this.TabCropPanel.Size = new Size(643, 117);
            this.TabCropPanel.TabIndex = 163;
            // 
            // ViewTypesBox
            // 
            this.ViewTypesBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ViewTypesBox.FormattingEnabled = true;
            this.ViewTypesBox.Items.AddRange(new object[] {
            "Original",
            "Full",
            "16:9",
            "4:3"});
            this.ViewTypesBox.Location = new Point(48, 81);
            this.ViewTypesBox.Name = "ViewTypesBox";
            this.ViewTypesBox.Size = new Size(121, 20);
            this.ViewTypesBox.TabIndex = 172;
            this.ViewTypesBox.SelectedIndexChanged += new EventHandler(this.ComboBoxConfig_SelectedIndexChanged);
            // 
            // BottomNum
            // 
            this.BottomNum.Increment = new decimal(new int[] { 2, 0, 0, 0 });
            this.BottomNum.Location = new Point(533, 51);
            this.BottomNum.Maximum = new decimal(new int[] { 2000, 0, 0, 0 });
            this.BottomNum.Name = "BottomNum";
            this.BottomNum.Size = new Size(84, 21);
            this.BottomNum.TabIndex = 171;
            this.BottomNum.ValueChanged += new EventHandler(this.BottomNum_ValueChanged);
            // 
            // TopNum
            // 
            this.TopNum.Increment = new decimal(new int[] { 2, 0, 0, 0 });
            this.TopNum.Location = new Point(351, 51);
            this.TopNum.Maximum = new decimal(new int[] { 2000, 0, 0, 0 });
            this.TopNum.Name = "TopNum";
            this.TopNum.Size = new Size(69, 21);
            this.TopNum.TabIndex = 170;
            this.TopNum.ValueChanged += new EventHandler(this.TopNum_ValueChanged);
            // 
            // RightNum
            // 
            this.RightNum.Increment = new decimal(new int[] { 2, 0, 0, 0 });
            this.RightNum.Location = new Point(202, 51);
            this.RightNum.Maximum = new decimal(new int[] { 2000, 0, 0, 0 });
            this.RightNum.Name = "RightNum";
            this.RightNum.Size = new Size(70, 21);
            this.RightNum.TabIndex = 169;
            this.RightNum.ValueChanged += new EventHandler(this.RightNum_ValueChanged);
            // 
            // LeftNum
            // 
            this.LeftNum.Increment = new decimal(new int[] { 2, 0, 0, 0 });
            this.LeftNum.Location = new Point(48, 51);
            this.LeftNum.Maximum = new decimal(new int[] { 2000, 0, 0, 0 });
            this.LeftNum.Name = "LeftNum";
            this.LeftNum.Size = new Size(76, 21);
            this.LeftNum.TabIndex = 168;
            this.LeftNum.ValueChanged += new EventHandler(this.LeftNum_ValueChanged);
            // 
            // ZoomLab
            // 
            this.ZoomLab.BackColor = Color.Transparent;
            this.ZoomLab.Location = new Point(12, 81);
            this.ZoomLab.Name = "ZoomLab";
            this.ZoomLab.Size = new Size(58, 12);
            this.ZoomLab.TabIndex = 167;
            this.ZoomLab.Text = "Zoom";
            // 
            // BottomLab
            // 
            this.BottomLab.BackColor = Color.Transparent;
            this.BottomLab.Location = new Point(479, 53);
            this.BottomLab.Name = "BottomLab";
            this.BottomLab.Size = new Size(58, 12);
            this.BottomLab.TabIndex = 166;
            this.BottomLab.Text = "Bottom";
            // 
            // TopLab
            // 
            this.TopLab.BackColor = Color.Transparent;
            this.TopLab.Location = new Point(309, 53);
            this.TopLab.Name = "TopLab";
            this.TopLab.Size = new Size(58, 12);
            this.TopLab.TabIndex = 165;
            this.TopLab.Text = "Top";
            // 
            // RightLab
            // 
            this.RightLab.BackColor = Color.Transparent;
            this.RightLab.Location = new Point(152, 53);
            this.RightLab.Name = "RightLab";
            this.RightLab.Size = new Size(58, 12);
            this.RightLab.TabIndex = 164;
            this.RightLab.Text = "Right";
            // 
            // LeftLab
            // 
            this.LeftLab.BackColor = Color.Transparent;
            this.LeftLab.Location = new Point(12, 53);
            this.LeftLab.Name = "LeftLab";
            this.LeftLab.Size = new Size(36, 12);
            this.LeftLab.TabIndex = 163;
            this.LeftLab.Text = "Left";
            // 
            // CropResetBtn
            // 
            this.CropResetBtn.BackColor = Color.Transparent;
            this.CropResetBtn.ButtonIcon = null;
            this.CropResetBtn.Caption = "Reset";
            this.CropResetBtn.LabHint = true;
            this.CropResetBtn.Location = new Point(508, 81);
            this.CropResetBtn.MouDisabled = null;
            this.CropResetBtn.MouDisabledB = null;
            this.CropResetBtn.MouMouseDown = null;
            this.CropResetBtn.MouMouseDownB = null;
            this.CropResetBtn.MouMouseOn = null;
            this.CropResetBtn.MouMouseOnB = null;
            this.CropResetBtn.MouNormal = null;
            this.CropResetBtn.MouNormalB = null;
            this.CropResetBtn.Name = "CropResetBtn";
            this.CropResetBtn.SetTip = "";
            this.CropResetBtn.ShowCaption = true;
            this.CropResetBtn.ShowIcon = false;
            this.CropResetBtn.Size = new Size(100, 23);
            this.CropResetBtn.TabIndex = 162;
            this.CropResetBtn.Click += new EventHandler(this.CropResetBtn_Click);
            // 
            // TabEffectPanel
            // 
            this.TabEffectPanel.BackColor = Color.Transparent;
            this.TabEffectPanel.Controls.Add(this.EffectSaturation_Track);
            this.TabEffectPanel.Controls.Add(this.EffectContrast_Track);
            this.TabEffectPanel.Controls.Add(this.EffectBright_Track);
            this.TabEffectPanel.Controls.Add(this.EffectBox);
            this.TabEffectPanel.Controls.Add(this.EffectLab);
            this.TabEffectPanel.Controls.Add(this.SaturationLab);
            this.TabEffectPanel.Controls.Add(this.ContrastLab);
            this.TabEffectPanel.Controls.Add(this.BrightLab);
            this.TabEffectPanel.Controls.Add(this.EffectResetBtn);
            this.TabEffectPanel.Location = new Point(19, 530);
            this.TabEffectPanel.Name = "TabEffectPanel";
            this.TabEffectPanel.Size = new Size(643, 109);
            this.TabEffectPanel.TabIndex = 164;
            this.TabEffectPanel.Visible = false;
            // 
            // EffectSaturation_Track
            // 
            this.EffectSaturation_Track.AlwaysChangeValue = true;
            this.EffectSaturation_Track.AlwaysShowProgressBtn = true;
            this.EffectSaturation_Track.BackColor = SystemColors.ActiveCaption;
            this.EffectSaturation_Track.CanChangeProgressByMouse = true;
            this.EffectSaturation_Track.ElementOffset_X = 6;
            this.EffectSaturation_Track.ForeColor = Color.Transparent;
            this.EffectSaturation_Track.ForeImage = null;
            this.EffectSaturation_Track.Location = new Point(406, 30);
            this.EffectSaturation_Track.Name = "EffectSaturation_Track";
            this.EffectSaturation_Track.ProgressBackImage = null;
            this.EffectSaturation_Track.ProgressHeight = 1;
            this.EffectSaturation_Track.ProgressWidth = 88;
            this.EffectSaturation_Track.Size = new Size(100, 13);
            this.EffectSaturation_Track.TabIndex = 180;
            this.EffectSaturation_Track.Tag = "Satruation";
            this.EffectSaturation_Track.ValueBtnColor = Color.Red;
            this.EffectSaturation_Track.ValueBtnImage = null;
            this.EffectSaturation_Track.ValueImageBtnDefault = null;
            this.EffectSaturation_Track.ValueImageBtnDisabled = null;
            this.EffectSaturation_Track.ValueImageBtnDown = null;
            this.EffectSaturation_Track.ValueImageBtnOn = null;
            this.EffectSaturation_Track.ValueChanged += new EventHandler(this.EffectValue_Track_ValueChanged);
            // 
            // EffectContrast_Track
            // 
            this.EffectContrast_Track.AlwaysChangeValue = true;
            this.EffectContrast_Track.AlwaysShowProgressBtn = true;
            this.EffectContrast_Track.BackColor = SystemColors.ActiveCaption;
            this.EffectContrast_Track.CanChangeProgressByMouse = true;
            this.EffectContrast_Track.ElementOffset_X = 6;
            this.EffectContrast_Track.ForeColor = Color.Transparent;
            this.EffectContrast_Track.ForeImage = null;
            this.EffectContrast_Track.Location = new Point(230, 30);
            this.EffectContrast_Track.Name = "EffectContrast_Track";
            this.EffectContrast_Track.ProgressBackImage = null;
            this.EffectContrast_Track.ProgressHeight = 1;
            this.EffectContrast_Track.ProgressWidth = 88;
            this.EffectContrast_Track.Size = new Size(100, 13);
            this.EffectContrast_Track.TabIndex = 179;
            this.EffectContrast_Track.Tag = "Contrast";
            this.EffectContrast_Track.ValueBtnColor = Color.Red;
            this.EffectContrast_Track.ValueBtnImage = null;
            this.EffectContrast_Track.ValueImageBtnDefault = null;
            this.EffectContrast_Track.ValueImageBtnDisabled = null;
            this.EffectContrast_Track.ValueImageBtnDown = null;
            this.EffectContrast_Track.ValueImageBtnOn = null;
            this.EffectContrast_Track.ValueChanged += new EventHandler(this.EffectValue_Track_ValueChanged);
            // 
            // EffectBright_Track
            // 
            this.EffectBright_Track.AlwaysChangeValue = true;
            this.EffectBright_Track.AlwaysShowProgressBtn = true;
            this.EffectBright_Track.BackColor = SystemColors.ActiveCaption;
            this.EffectBright_Track.CanChangeProgressByMouse = true;
            this.EffectBright_Track.ElementOffset_X = 6;
            this.EffectBright_Track.ForeColor = Color.Transparent;
            this.EffectBright_Track.ForeImage = null;
            this.EffectBright_Track.Location = new Point(80, 30);
            this.EffectBright_Track.Name = "EffectBright_Track";
            this.EffectBright_Track.ProgressBackImage = null;
            this.EffectBright_Track.ProgressHeight = 1;
            this.EffectBright_Track.ProgressWidth = 78;
            this.EffectBright_Track.Size = new Size(90, 13);
            this.EffectBright_Track.TabIndex = 178;
            this.EffectBright_Track.Tag = "Brightness";
            this.EffectBright_Track.ValueBtnColor = Color.Red;
            this.EffectBright_Track.ValueBtnImage = null;
            this.EffectBright_Track.ValueImageBtnDefault = null;
            this.EffectBright_Track.ValueImageBtnDisabled = null;
            this.EffectBright_Track.ValueImageBtnDown = null;
            this.EffectBright_Track.ValueImageBtnOn = null;
            this.EffectBright_Track.ValueChanged += new EventHandler(this.EffectValue_Track_ValueChanged);
            // 
            // EffectBox
            // 
            this.EffectBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.EffectBox.FormattingEnabled = true;
            this.EffectBox.Items.AddRange(new object[] {
            "No Effect",
            "Gray",
            "Emboss",
            "Old film"});
            this.EffectBox.Location = new Point(91, 66);
            this.EffectBox.Name = "EffectBox";
            this.EffectBox.Size = new Size(121, 20);
            this.EffectBox.TabIndex = 177;
            this.EffectBox.SelectedIndexChanged += new EventHandler(this.ComboBoxConfig_SelectedIndexChanged);
            // 
            // EffectLab
            // 
            this.EffectLab.BackColor = Color.Transparent;
            this.EffectLab.Location = new Point(27, 66);
            this.EffectLab.Name = "EffectLab";
            this.EffectLab.Size = new Size(58, 12);
            this.EffectLab.TabIndex = 176;
            this.EffectLab.Text = "Effect";
            // 
            // SaturationLab
            // 
            this.SaturationLab.BackColor = Color.Transparent;
            this.SaturationLab.Location = new Point(336, 30);
            this.SaturationLab.Name = "SaturationLab";
            this.SaturationLab.Size = new Size(58, 12);
            this.SaturationLab.TabIndex = 175;
            this.SaturationLab.Text = "Saturation";
            // 
            // ContrastLab
            // 
            this.ContrastLab.BackColor = Color.Transparent;
            this.ContrastLab.Location = new Point(177, 30);
            this.ContrastLab.Name = "ContrastLab";
            this.ContrastLab.Size = new Size(58, 12);
            this.ContrastLab.TabIndex = 174;
            this.ContrastLab.Text = "Contrast";
            // 
            // BrightLab
            // 
            this.BrightLab.BackColor = Color.Transparent;
            this.BrightLab.Location = new Point(27, 30);
            this.BrightLab.Name = "BrightLab";
            this.BrightLab.Size = new Size(58, 12);
            this.BrightLab.TabIndex = 173;
            this.BrightLab.Text = "Bright";
            // 
            // EffectResetBtn
            // 
            this.EffectResetBtn.BackColor = Color.Transparent;
            this.EffectResetBtn.ButtonIcon = null;
            this.EffectResetBtn.Caption = "Reset";
            this.EffectResetBtn.LabHint = true;
            this.EffectResetBtn.Location = new Point(505, 69);
            this.EffectResetBtn.MouDisabled = null;
            this.EffectResetBtn.MouDisabledB = null;
            this.EffectResetBtn.MouMouseDown = null;
            this.EffectResetBtn.MouMouseDownB = null;
            this.EffectResetBtn.MouMouseOn = null;
            this.EffectResetBtn.MouMouseOnB = null;
            this.EffectResetBtn.MouNormal = null;
            this.EffectResetBtn.MouNormalB = null;
            this.EffectResetBtn.Name = "EffectResetBtn";
            this.EffectResetBtn.SetTip = "";
            this.EffectResetBtn.ShowCaption = true;
            this.EffectResetBtn.ShowIcon = false;
            this.EffectResetBtn.Size = new Size(100, 23);
            this.EffectResetBtn.TabIndex = 163;
            this.EffectResetBtn.Click += new EventHandler(this.EffectResetBtn_Click);
            // 
            // OutputPanel
            // 
            this.OutputPanel.BackColor = Color.Transparent;
            this.OutputPanel.Location = new Point(357, 122);
            this.OutputPanel.Name = "OutputPanel";
            this.OutputPanel.Size = new Size(323, 102);
            this.OutputPanel.TabIndex = 171;
            // 
            // MainImage
            // 
            this.MainImage.Location = new Point(124, 11);
            this.MainImage.Name = "MainImage";
            this.MainImage.Size = new Size(139, 13);
            this.MainImage.TabIndex = 141;
            this.MainImage.TabStop = false;
            this.MainImage.MouseDown += new MouseEventHandler(this.MainImage_MouseDown);
            // 
            // PlayerTimeLab
            // 
            this.PlayerTimeLab.AutoSize = true;
            this.PlayerTimeLab.Location = new Point(642, 388);
            this.PlayerTimeLab.Name = "PlayerTimeLab";
            this.PlayerTimeLab.Size = new Size(83, 12);
            this.PlayerTimeLab.TabIndex = 172;
            this.PlayerTimeLab.Text = "PlayerTimeLab";
            // 
            // StartTimer
            // 
            this.StartTimer.Enabled = true;
            this.StartTimer.Tick += new EventHandler(this.StartTimer_Tick);
            // 
            // OriginalPanel
            // 
            this.OriginalPanel.BackColor = Color.Transparent;
            this.OriginalPanel.Location = new Point(67, 122);
            this.OriginalPanel.Name = "OriginalPanel";
            this.OriginalPanel.Size = new Size(270, 102);
            this.OriginalPanel.TabIndex = 170;
            // 
            // ImgPreList
            // 
            this.ImgPreList.BackColor = Color.DarkRed;
            this.ImgPreList.CanDelete = false;
            this.ImgPreList.ElementImgSize = new Size(0, 0);
            this.ImgPreList.ElementSpacing = 4;
            this.ImgPreList.Location = new Point(67, 30);
            this.ImgPreList.Name = "ImgPreList";
            this.ImgPreList.PictureBoxBorderColorStr = null;
            this.ImgPreList.Size = new Size(639, 86);
            this.ImgPreList.TabIndex = 169;
            // 
            // VideoTrack_TBar
            // 
            this.VideoTrack_TBar.AlwaysChangeValue = false;
            this.VideoTrack_TBar.AlwaysShowProgressBtn = false;
            this.VideoTrack_TBar.BackColor = SystemColors.ActiveCaption;
            this.VideoTrack_TBar.CanChangeProgressByMouse = true;
            this.VideoTrack_TBar.ElementOffset_X = 6;
            this.VideoTrack_TBar.ForeColor = Color.Yellow;
            this.VideoTrack_TBar.ForeImage = null;
            this.VideoTrack_TBar.Location = new Point(376, 387);
            this.VideoTrack_TBar.Name = "VideoTrack_TBar";
            this.VideoTrack_TBar.ProgressBackImage = null;
            this.VideoTrack_TBar.ProgressHeight = 1;
            this.VideoTrack_TBar.ProgressWidth = 88;
            this.VideoTrack_TBar.Size = new Size(100, 13);
            this.VideoTrack_TBar.TabIndex = 166;
            this.VideoTrack_TBar.ValueBtnColor = Color.Red;
            this.VideoTrack_TBar.ValueBtnImage = null;
            this.VideoTrack_TBar.ValueImageBtnDefault = null;
            this.VideoTrack_TBar.ValueImageBtnDisabled = null;
            this.VideoTrack_TBar.ValueImageBtnDown = null;
            this.VideoTrack_TBar.ValueImageBtnOn = null;
            // 
            // TabEffectBtn
            // 
            this.TabEffectBtn.BackColor = Color.Transparent;
            this.TabEffectBtn.ButtonIcon = null;
            this.TabEffectBtn.Caption = "TabEffectBtn";
            this.TabEffectBtn.LabHint = true;
            this.TabEffectBtn.Location = new Point(110, 388);
            this.TabEffectBtn.MouDisabled = null;
            this.TabEffectBtn.MouDisabledB = null;
            this.TabEffectBtn.MouMouseDown = null;
            this.TabEffectBtn.MouMouseDownB = null;
            this.TabEffectBtn.MouMouseOn = null;
            this.TabEffectBtn.MouMouseOnB = null;
            this.TabEffectBtn.MouNormal = null;
            this.TabEffectBtn.MouNormalB = null;
            this.TabEffectBtn.Name = "TabEffectBtn";
            this.TabEffectBtn.SetTip = "";
            this.TabEffectBtn.ShowCaption = true;
            this.TabEffectBtn.ShowIcon = false;
            this.TabEffectBtn.Size = new Size(100, 23);
            this.TabEffectBtn.TabIndex = 162;
            this.TabEffectBtn.Click += new EventHandler(this.TabEffectBtn_Click);
            // 
            // TabCropBtn
            // 
            this.TabCropBtn.BackColor = Color.Transparent;
            this.TabCropBtn.ButtonIcon = null;
            this.TabCropBtn.Caption = "TabCropBtn";
            this.TabCropBtn.LabHint = true;
            this.TabCropBtn.Location = new Point(12, 388);
            this.TabCropBtn.MouDisabled = null;
            this.TabCropBtn.MouDisabledB = null;
            this.TabCropBtn.MouMouseDown = null;
            this.TabCropBtn.MouMouseDownB = null;
            this.TabCropBtn.MouMouseOn = null;
            this.TabCropBtn.MouMouseOnB = null;
            this.TabCropBtn.MouNormal = null;
            this.TabCropBtn.MouNormalB = null;
            this.TabCropBtn.Name = "TabCropBtn";
            this.TabCropBtn.SetTip = "";
            this.TabCropBtn.ShowCaption = true;
            this.TabCropBtn.ShowIcon = false;
            this.TabCropBtn.Size = new Size(100, 23);
            this.TabCropBtn.TabIndex = 161;
            this.TabCropBtn.Click += new EventHandler(this.TabCropBtn_Click);
            // 
            // VerticalVideoBtn
            // 
            this.VerticalVideoBtn.BackColor = Color.Transparent;
            this.VerticalVideoBtn.ButtonIcon = null;
            this.VerticalVideoBtn.Caption = "VerticalVideoBtn";
            this.VerticalVideoBtn.LabHint = true;
            this.VerticalVideoBtn.Location = new Point(269, 358);
            this.VerticalVideoBtn.MouDisabled = null;
            this.VerticalVideoBtn.MouDisabledB = null;
            this.VerticalVideoBtn.MouMouseDown = null;
            this.VerticalVideoBtn.MouMouseDownB = null;
            this.VerticalVideoBtn.MouMouseOn = null;
            this.VerticalVideoBtn.MouMouseOnB = null;
            this.VerticalVideoBtn.MouNormal = null;
            this.VerticalVideoBtn.MouNormalB = null;
            this.VerticalVideoBtn.Name = "VerticalVideoBtn";
            this.VerticalVideoBtn.SetTip = "";
            this.VerticalVideoBtn.ShowCaption = true;
            this.VerticalVideoBtn.ShowIcon = false;
            this.VerticalVideoBtn.Size = new Size(117, 23);
            this.VerticalVideoBtn.TabIndex = 159;
            this.VerticalVideoBtn.Tag = "0";
            this.VerticalVideoBtn.Click += new EventHandler(this.VerticalVideoBtn_Click);
            // 
            // HorizontalVideoBtn
            // 
            this.HorizontalVideoBtn.BackColor = Color.Transparent;
            this.HorizontalVideoBtn.ButtonIcon = null;
            this.HorizontalVideoBtn.Caption = "HorizontalVideoBtn";
            this.HorizontalVideoBtn.LabHint = true;
            this.HorizontalVideoBtn.Location = new Point(141, 358);
            this.HorizontalVideoBtn.MouDisabled = null;
            this.HorizontalVideoBtn.MouDisabledB = null;
            this.HorizontalVideoBtn.MouMouseDown = null;
            this.HorizontalVideoBtn.MouMouseDownB = null;
            this.HorizontalVideoBtn.MouMouseOn = null;
            this.HorizontalVideoBtn.MouMouseOnB = null;
            this.HorizontalVideoBtn.MouNormal = null;
            this.HorizontalVideoBtn.MouNormalB = null;
            this.HorizontalVideoBtn.Name = "HorizontalVideoBtn";
            this.HorizontalVideoBtn.SetTip = "";
            this.HorizontalVideoBtn.ShowCaption = true;
            this.HorizontalVideoBtn.ShowIcon = false;
            this.HorizontalVideoBtn.Size = new Size(122, 23);
            this.HorizontalVideoBtn.TabIndex = 158;
            this.HorizontalVideoBtn.Tag = "1";
            this.HorizontalVideoBtn.Click += new EventHandler(this.HorizontalVideoBtn_Click);
            // 
            // AntiClockwiseVideoBtn
            // 
            this.AntiClockwiseVideoBtn.BackColor = Color.Transparent;
            this.AntiClockwiseVideoBtn.ButtonIcon = null;
            this.AntiClockwiseVideoBtn.Caption = "AntiClockwiseVideoBtn";
            this.AntiClockwiseVideoBtn.LabHint = true;
            this.AntiClockwiseVideoBtn.Location = new Point(500, 358);
            this.AntiClockwiseVideoBtn.MouDisabled = null;
            this.AntiClockwiseVideoBtn.MouDisabledB = null;
            this.AntiClockwiseVideoBtn.MouMouseDown = null;
            this.AntiClockwiseVideoBtn.MouMouseDownB = null;
            this.AntiClockwiseVideoBtn.MouMouseOn = null;
            this.AntiClockwiseVideoBtn.MouMouseOnB = null;
            this.AntiClockwiseVideoBtn.MouNormal = null;
            this.AntiClockwiseVideoBtn.MouNormalB = null;
            this.AntiClockwiseVideoBtn.Name = "AntiClockwiseVideoBtn";
            this.AntiClockwiseVideoBtn.SetTip = "";
            this.AntiClockwiseVideoBtn.ShowCaption = true;
            this.AntiClockwiseVideoBtn.ShowIcon = false;
            this.AntiClockwiseVideoBtn.Size = new Size(111, 23);
            this.AntiClockwiseVideoBtn.TabIndex = 157;
            this.AntiClockwiseVideoBtn.Click += new EventHandler(this.AntiClockwiseVideoBtn_Click);
            // 
            // ClockwiseVideoBtn
            // 
            this.ClockwiseVideoBtn.BackColor = Color.Transparent;
            this.ClockwiseVideoBtn.ButtonIcon = null;
            this.ClockwiseVideoBtn.Caption = "ClockwiseVideoBtn";
            this.ClockwiseVideoBtn.LabHint = true;
            this.ClockwiseVideoBtn.Location = new Point(392, 359);
            this.ClockwiseVideoBtn.MouDisabled = null;
            this.ClockwiseVideoBtn.MouDisabledB = null;
            this.ClockwiseVideoBtn.MouMouseDown = null;
            this.ClockwiseVideoBtn.MouMouseDownB = null;
            this.ClockwiseVideoBtn.MouMouseOn = null;
            this.ClockwiseVideoBtn.MouMouseOnB = null;
            this.ClockwiseVideoBtn.MouNormal = null;
            this.ClockwiseVideoBtn.MouNormalB = null;
            this.ClockwiseVideoBtn.Name = "ClockwiseVideoBtn";
            this.ClockwiseVideoBtn.SetTip = "";
            this.ClockwiseVideoBtn.ShowCaption = true;
            this.ClockwiseVideoBtn.ShowIcon = false;
            this.ClockwiseVideoBtn.Size = new Size(102, 23);
            this.ClockwiseVideoBtn.TabIndex = 157;
            this.ClockwiseVideoBtn.Click += new EventHandler(this.ClockwiseVideoBtn_Click);
            // 
            // StopBtn
            // 
            this.StopBtn.BackColor = Color.Transparent;
            this.StopBtn.ButtonIcon = null;
            this.StopBtn.Caption = "StopBtn";
            this.StopBtn.LabHint = true;
            this.StopBtn.Location = new Point(73, 359);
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
            this.StopBtn.Size = new Size(50, 23);
            this.StopBtn.TabIndex = 153;
            this.StopBtn.Click += new EventHandler(this.StopBtn_Click);
            // 
            // PlayBtn
            // 
            this.PlayBtn.BackColor = Color.Transparent;
            this.PlayBtn.BtnState = true;
            this.PlayBtn.BtnType = true;
            this.PlayBtn.ButtonIcon = null;
            this.PlayBtn.Caption = "PlayBtn";
            this.PlayBtn.LabHint = true;
            this.PlayBtn.Location = new Point(17, 359);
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
            this.PlayBtn.Size = new Size(50, 23);
            this.PlayBtn.TabIndex = 152;
            this.PlayBtn.Click += new EventHandler(this.PlayBtn_Click);
            // 
            // MinBtn
            // 
            this.MinBtn.BackColor = Color.Transparent;
            this.MinBtn.ButtonIcon = null;
            this.MinBtn.Caption = "MinBtn";
            this.MinBtn.LabHint = true;
            this.MinBtn.Location = new Point(692, 1);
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
            this.MinBtn.Size = new Size(50, 23);
            this.MinBtn.TabIndex = 151;
            this.MinBtn.Click += new EventHandler(this.MinBtn_Click);
            // 
            // OkBtn
            // 
            this.OkBtn.BackColor = Color.Transparent;
            this.OkBtn.ButtonIcon = null;
            this.OkBtn.Caption = "OkBtn";
            this.OkBtn.LabHint = true;
            this.OkBtn.Location = new Point(668, 484);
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
            this.OkBtn.Size = new Size(50, 23);
            this.OkBtn.TabIndex = 149;
            this.OkBtn.Click += new EventHandler(this.OkBtn_Click);
            // 
            // ExitBtn
            // 
            this.ExitBtn.BackColor = Color.Transparent;
            this.ExitBtn.ButtonIcon = null;
            this.ExitBtn.Caption = "ExitBtn";
            this.ExitBtn.LabHint = true;
            this.ExitBtn.Location = new Point(768, 1);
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
            this.ExitBtn.Size = new Size(50, 23);
            this.ExitBtn.TabIndex = 139;
            this.ExitBtn.Click += new EventHandler(this.ExitBtn_Click);
            // 
            // AdjustmentForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(829, 642);
            this.Controls.Add(this.PlayerTimeLab);
            this.Controls.Add(this.OriginalPanel);
            this.Controls.Add(this.MainImage);
            this.Controls.Add(this.OutputPanel);
            this.Controls.Add(this.ImgPreList);
            this.Controls.Add(this.TabEffectPanel);
            this.Controls.Add(this.VideoTrack_TBar);
            this.Controls.Add(this.TabCropPanel);
            this.Controls.Add(this.TabEffectBtn);
            this.Controls.Add(this.TabCropBtn);
            this.Controls.Add(this.VerticalVideoBtn);
            this.Controls.Add(this.HorizontalVideoBtn);
            this.Controls.Add(this.AntiClockwiseVideoBtn);
            this.Controls.Add(this.ClockwiseVideoBtn);
            this.Controls.Add(this.StopBtn);
            this.Controls.Add(this.PlayBtn);
            this.Controls.Add(this.MinBtn);
            this.Controls.Add(this.OkBtn);
            this.Controls.Add(this.TitleLab);
            this.Controls.Add(this.ExitBtn);
            this.DoubleBuffered = true;
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "AdjustmentForm";
            this.Opacity = 0D;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "brileDex Video Converter";
            this.FormClosed += new FormClosedEventHandler(this.AdjustmentForm_FormClosed);
            this.Load += new EventHandler(this.EditForm_Load);
            this.TabCropPanel.ResumeLayout(false);
            ((ISupportInitialize)(this.BottomNum)).EndInit();
            ((ISupportInitialize)(this.TopNum)).EndInit();
            ((ISupportInitialize)(this.RightNum)).EndInit();
            ((ISupportInitialize)(this.LeftNum)).EndInit();
            this.TabEffectPanel.ResumeLayout(false);
            ((ISupportInitialize)(this.MainImage)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region 编辑窗体构造函数
        /// <summary>
        /// The controls are re-parented after the skin is loaded. A child with a transparent
        /// BackColor shows its parent's background, so they need MainImage as parent to draw over
        /// its image.
        /// </summary>
        public AdjustmentForm()
        {
            this.InitializeComponent();

            FormStyleFunc.LoadSkinInfo(this);

            this.TitleLab.Parent = this.MainImage;
            this.ExitBtn.Parent = this.MainImage;
            this.MinBtn.Parent = this.MainImage;
            this.ImgPreList.Parent = this.MainImage;
            this.PlayBtn.Parent = this.MainImage;
            this.StopBtn.Parent = this.MainImage;
            this.HorizontalVideoBtn.Parent = this.MainImage;
            this.VerticalVideoBtn.Parent = this.MainImage;
            this.VideoTrack_TBar.Parent = this.MainImage;
            this.TabCropBtn.Parent = this.MainImage;
            this.TabEffectBtn.Parent = this.MainImage;
            this.TabEffectPanel.Parent = this.MainImage;
            this.TabCropPanel.Parent = this.MainImage;
            this.OkBtn.Parent = this.MainImage;
            this.PlayerTimeLab.Parent = this.MainImage;
            this.ClockwiseVideoBtn.Parent = this.MainImage;
            this.AntiClockwiseVideoBtn.Parent = this.MainImage;
            this.OutputPanel.Parent = this.MainImage;
            this.OriginalPanel.Parent = this.MainImage;

            // Sets these colours again here, overriding the designer colours once the controls sit
            // on MainImage.
            this.PlayerTimeLab.BackColor = Color.Transparent;
            this.ImgPreList.BackColor = Color.Transparent;
            this.VideoTrack_TBar.BackColor = Color.Transparent;
            this.EffectSaturation_Track.BackColor = Color.Transparent;
            this.EffectContrast_Track.BackColor = Color.Transparent;
            this.EffectBright_Track.BackColor = Color.Transparent;
            this.EffectSaturation_Track.ForeColor = Color.Transparent;
            this.EffectContrast_Track.ForeColor = Color.Transparent;
            this.EffectBright_Track.ForeColor = Color.Transparent;

            this.ImgPreList.SelectedChanged += ImgPreList_SelectedChanged;
            this.TitleLab.TextChanged += new EventHandler(this.TitleLab_TextChanged);
            this.TitleLab.ParentChanged += new EventHandler(this.TitleLab_ParentChanged);
            // Recentres the title when MainImage is resized; TitleLab_ParentChanged adds the same
            // hook if the label gets a new parent.
            this.TitleLab.Parent.SizeChanged += new EventHandler(this.TitleLab_TextChanged);
            this.TitleLab.FontChanged += new EventHandler(this.TitleLab_TextChanged);
            this.TitleLab.SizeChanged += new EventHandler(this.TitleLab_TextChanged);
        }

        /// <summary>
        /// A display name and integer value pair, used as the data source for the zoom and effect
        /// combo boxes.
        /// </summary>
        private class ComboBoxItem
        {
            public int Value { get; set; }
            public string Name { get; set; }
        }
        #endregion

        #region 按钮事件
        /// <summary>
        /// 退出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ExitBtn_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a modal form closes it; no working edits are copied back.
            this.DialogResult = DialogResult.Cancel;
        }
        /// <summary>
        /// 窗体关闭处理事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AdjustmentForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Releases the shared player when the dialog closes; EditForm_Load also disposes it
            // before binding this form's controls.
            VideoPlay.DisposePlayer();
        }

        /// <summary>
        /// Opacity Timer
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void StartTimer_Tick(object sender, EventArgs e)
        {
            // Two ticks take Opacity from 0 to 1.0, and the timer then disables itself. DefWndProc
            // turns it back on after a restore.
            Opacity += 0.5;
            if (Opacity >= 1.0)
            {
                (sender as System.Windows.Forms.Timer).Enabled = false;
            }
        }

        /// <summary>
        /// 显示本窗体
        /// </summary>
        /// <param name="items">write in </param>
        /// <returns></returns>
        public DialogResult ShowDialog(List<PlayListItem> items)
        {
            // Builds a new list on every call, so entries from an earlier showing are not kept.
            _items = new List<PlayListItem>();
            foreach (PlayListItem item in items)
            {
                if (!item.Visible)
                {
                    continue;
                }

                // Only items whose VideoDisable is 0 can be edited; hidden items are skipped as
                // well.
                if (item.ItemConfigInfo.MediaItemInfo.VideoDisable == 0)
                {
                    _items.Add(item);
                }
            }
            // Returns without showing the form when nothing qualifies, so EditForm_Load never runs
            // with an empty _items.
            if (_items.Count == 0)
            {
                return DialogResult.Cancel;
            }

            // The working entries start as the items' current MediaItemInfo values, at the same
            // indexes.
            _itemOptions = new List<MediaItem>();
            for (int i = 0; i < _items.Count; i++)
            {
                _itemOptions.Add(_items[i].ItemConfigInfo.MediaItemInfo);
            }

            var showDialog = base.ShowDialog();
            // Clears the thumbnails on a new thread once the modal loop has ended, so returning
            // the result does not wait for it.
            new Thread(ImgPreList.Clear).Start();
            return showDialog;
        }

        /// <summary>
        /// Relies on ShowDialog(items) having filled _items, because it reads _items[0] to preset
        /// both combo boxes.
        /// </summary>
        private void EditForm_Load(object sender, EventArgs e)
        {
            this.Text = ReleaseInfo.CompanyName + " " + ReleaseInfo.ProductName;

            // Rebinds the shared player to this form's progress bar and adds this form's state and
            // progress handlers.
            VideoPlay.DisposePlayer();
            VideoPlay.VideoPlayer.PlayProgress = VideoTrack_TBar;
            VideoPlay.VideoPlayer.PlayStateChanged += new EventHandler(VideoPlayer_PlayStateChanged);
            VideoPlay.VideoPlayer.PlayProgress.ValueChanged += new EventHandler(this.PlayProgress_ValueChanged);

            // Each Tag holds the name of the MediaItem property that
            // EffectValue_Track_ValueChanged writes through reflection.
            EffectBright_Track.Tag = "Brightness";
            EffectContrast_Track.Tag = "Contrast";
            EffectSaturation_Track.Tag = "Satruation";
            // The track runs from 0 to 400 and stands for a stored value 200 lower. A stored
            // brightness of 0 shows as 200, the middle of the track.
            EffectBright_Track.MaxValue = 400;
            EffectContrast_Track.MaxValue = 400;
            EffectSaturation_Track.MaxValue = 400;

            // The combo Tag names the property that ComboBoxConfig_SelectedIndexChanged sets. The
            // entries are built from the public static fields of ViewTypes.
            ViewTypesBox.Tag = "ViewType";
            FieldInfo[] fields = typeof(ViewTypes).GetFields(BindingFlags.Static | BindingFlags.Public);
            ComboBoxItem[] cboItems = new ComboBoxItem[fields.Length];
            for (int i = 0; i < fields.Length; i++)
            {
                ComboBoxItem cboItem = new ComboBoxItem();
                cboItem.Value = Convert.ToInt32(fields[i].GetValue(null));
                // A double underscore becomes a colon and single underscores are removed, so a
                // field named _16__9 would show as 16:9.
                cboItem.Name = fields[i].Name.Replace("__", ":").Replace("_", "");
                cboItems[i] = cboItem;
            }
            ViewTypesBox.DisplayMember = "Name";
            ViewTypesBox.ValueMember = "Value";
            ViewTypesBox.DataSource = cboItems;
            // Presets the zoom choice from the first item; SetEditData later sets it for whichever
            // item is selected.
            ViewTypesBox.SelectedValue = (int)_items[0].ItemConfigInfo.MediaItemInfo.ViewType;

            EffectBox.Tag = "EffectID";
            FieldInfo[] fieldsEffect = typeof(Effects).GetFields(BindingFlags.Static | BindingFlags.Public);
            ComboBoxItem[] cboItemsEffect = new ComboBoxItem[fieldsEffect.Length];
            for (int i = 0; i < fieldsEffect.Length; i++)
            {
                ComboBoxItem cboItem = new ComboBoxItem();
                cboItem.Value = Convert.ToInt32(fieldsEffect[i].GetValue(null));
                // Underscores become spaces, so No_Effect shows as No Effect.
                cboItem.Name = fieldsEffect[i].Name.Replace("_", " ");
                cboItemsEffect[i] = cboItem;
            }
            this.EffectBox.DisplayMember = "Name";
            this.EffectBox.ValueMember = "Value";
            this.EffectBox.DataSource = cboItemsEffect;
            this.EffectBox.SelectedValue = (int)_items[0].ItemConfigInfo.MediaItemInfo.EffectID;

            // Adds one thumbnail per item. When the thumbnail file is missing, it uses the parent
            // list view's default video or audio image.
            for (int i = 0; i < _items.Count; i++)
            {
                Bitmap image = null;
                var path = _items[i].ThumbnailImagePath;
                if (File.Exists(path))
                {
                    image = new Bitmap(path);
                }
                else
                {
                    //默认的音频和视频的缩略图
                    var listView = _items[i].Parent as PlayListView;
                    if (listView != null)
                    {
                        // VideoPlay.IsVideo, called with the item's file name, chooses between the
                        // video and the audio placeholder.
                        image = VideoPlay.IsVideo(_items[i].ItemConfigInfo.MediaItemInfo.FileName) ? listView.ListItemsThumbnailVideo : listView.ListItemsThumbnailAudio;
                    }
                }
                if (image != null)
                {
                    ImgPreList.AddImage(image);
                }
                // If several items are selected, the last one wins.
                if (_items[i].Selected)
                {
                    ImgPreList.SelectedIndex = i;
                }
            }

            // Falls back to the first thumbnail when no item was selected, so the editor always
            // starts with an item loaded.
            if (ImgPreList.SelectedIndex == -1 && _items.Count > 0)
            {
                ImgPreList.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Runs on each thumbnail selection. It restarts playback for the chosen item, loads its
        /// settings into the controls and updates the title.
        /// </summary>
        void ImgPreList_SelectedChanged(object sender, EventArgs e)
        {
            // Ignores selections outside _itemOptions, such as -1 while the list is being cleared.
            if (ImgPreList.SelectedIndex >= _itemOptions.Count || ImgPreList.SelectedIndex < 0)
                return;
            // Hides both preview panels until the player reports IsPlaying, which shows them
            // again.
            this.OriginalPanel.Visible = false;
            this.OutputPanel.Visible = false;

            // Stops first so that PlayBtn_Click starts the new item instead of resuming a paused
            // one. BtnState is forced true so the click means play rather than pause.
            this.StopBtn_Click(this.StopBtn, new EventArgs());
            this.PlayBtn.BtnState = true;
            this.PlayBtn_Click(this.PlayBtn, new EventArgs());//自动播放

            SetEditData(_itemOptions[ImgPreList.SelectedIndex]);

            // Keeps the text before the first ": " and replaces the rest with the item's output
            // name. For "Edit: a.mp4" and output b.avi this gives "Edit: b.avi"; with no ": " the
            // whole text is kept as the prefix.
            string oldTitleInfo = this.TitleLab.Text;
            int posInfo = oldTitleInfo.IndexOf(": ");
            if (posInfo == -1) posInfo = oldTitleInfo.Length;
            this.TitleLab.Text = oldTitleInfo.Substring(0, posInfo) + ": " + _items[ImgPreList.SelectedIndex].VideoOutName;

            //如果标题超过限制长度就放入...
            Graphics g = this.CreateGraphics();
            // removeLength counts how many characters to drop from the end until the title
            // measures 130 pixels or less at the label's font.
            int removeLength = 0;
            while (g.MeasureString(this.TitleLab.Text.Substring(0, this.TitleLab.Text.Length - removeLength), this.TitleLab.Font).Width > 130)
            {
                removeLength++;
            }
            g.Dispose();
            // Two dots are added only when something was cut.
            this.TitleLab.Text = this.TitleLab.Text.Substring(0, this.TitleLab.Text.Length - removeLength) + (removeLength > 0 ? ".." : "");
        }

        /// <summary>
        /// Loads one MediaItem into the crop, zoom, effect and colour controls. The flag blocks the
        /// crop handlers while the four crop values are written.
        /// </summary>
        private void SetEditData(MediaItem mediaItemTemp)
        {
            _notNumValueChanged = true;
            // The maxima are set before the values, because NumericUpDown rejects a value above
            // its Maximum. Each maximum keeps the crop at least _minWidthHeight wide or tall.
            LeftNum.Maximum = mediaItemTemp.CropX + mediaItemTemp.CropW - _minWidthHeight;
            RightNum.Maximum = mediaItemTemp.Info.m_Width - mediaItemTemp.CropX - _minWidthHeight;
            BottomNum.Maximum = mediaItemTemp.Info.m_Height - mediaItemTemp.CropY - _minWidthHeight;
            TopNum.Maximum = mediaItemTemp.CropY + mediaItemTemp.CropH - _minWidthHeight;


            // Left and top are the crop offsets; right and bottom are the margins left over. With
            // width 640, CropX 10 and CropW 600, Right becomes 640 - 10 - 600 = 30.
            LeftNum.Value = mediaItemTemp.CropX;
            TopNum.Value = mediaItemTemp.CropY;
            RightNum.Value = mediaItemTemp.Info.m_Width - mediaItemTemp.CropX - mediaItemTemp.CropW;
            BottomNum.Value = mediaItemTemp.Info.m_Height - mediaItemTemp.CropY - mediaItemTemp.CropH;
            // Cleared before the combo and track values are set, so their change handlers still
            // run and store the values through SaveConfigTemp.
            _notNumValueChanged = false;
            this.ViewTypesBox.SelectedValue = (int)mediaItemTemp.ViewType;
            this.EffectBox.SelectedValue = (int)mediaItemTemp.EffectID;
            // Adds the 200 offset that EffectValue_Track_ValueChanged takes away again.
            this.EffectBright_Track.Value = mediaItemTemp.Brightness + 200;
            this.EffectContrast_Track.Value = mediaItemTemp.Contrast + 200;
            this.EffectSaturation_Track.Value = mediaItemTemp.Satruation + 200;
        }

        /// <summary>
        /// 播放,只能影响选中的
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PlayBtn_Click(object sender, EventArgs e)
        {
            // BtnState true means a click should play; false means pause.
            if (this.PlayBtn.BtnState)//需要播放文件
            {
                // A paused player resumes where it was instead of restarting.
                if (VideoPlay.VideoPlayer.PlayState == VideoPlay.PlayerState.IsPausing)
                {
                    VideoPlay.VideoPlayer.ResumePlay();
                    return;
                }

                if (ImgPreList.SelectedIndex < _items.Count && ImgPreList.SelectedIndex >= 0)
                {
                    // The progress range is the item's end position minus its start position,
                    // divided by 1,000,000.
                    VideoPlay.VideoPlayer.PlayProgress.MaxValue = (int)((_items[ImgPreList.SelectedIndex].ItemConfigInfo.MediaItemInfo.MediaEndPos - _items[ImgPreList.SelectedIndex].ItemConfigInfo.MediaItemInfo.MediaStartPos) / 1000000);

                    // Each segment the player returns is replaced by the current working settings,
                    // keeping only that segment's own start and end positions, so the preview
                    // shows unsaved edits.
                    MediaItem[] mediaItemInfos = VideoPlay.GetMediaItemInfoByListItem(_items[ImgPreList.SelectedIndex]);
                    for (int i = 0; i < mediaItemInfos.Length; i++)
                    {
                        var temp = this._itemOptions[ImgPreList.SelectedIndex];
                        temp.MediaStartPos = mediaItemInfos[i].MediaStartPos;
                        temp.MediaEndPos = mediaItemInfos[i].MediaEndPos;
                        mediaItemInfos[i] = temp;
                    }
                    // Plays into both panels: the original picture on the left and the edited
                    // output on the right.
                    VideoPlay.VideoPlayer.StartPlay(mediaItemInfos, this.OriginalPanel, this.OutputPanel);
                    return;
                }
            }
            else
            {
                // The pause branch, taken when BtnState is false.
                VideoPlay.VideoPlayer.PausePlay();
            }
        }

        private void StopBtn_Click(object sender, EventArgs e)
        {
            VideoPlay.VideoPlayer.StopPlay();
        }

        /// <summary>
        /// Updates the buttons and panels to match the shared player's state.
        /// </summary>
        private void VideoPlayer_PlayStateChanged(object sender, EventArgs e)
        {
            switch (VideoPlay.VideoPlayer.PlayState)
            {
                // The preview panels become visible only here, once playback has actually started.
                case VideoPlay.PlayerState.IsPlaying:
                    this.StopBtn.Enabled = true;
                    this.OriginalPanel.Visible = true;
                    this.OutputPanel.Visible = true;

                    break;
                // When playback finishes, the player is moved back to the start.
                case VideoPlay.PlayerState.Finished:
                    VideoPlay.VideoPlayer.SetPlayTime(0);
                    break;
                // The Default state resets the Play button, disables Stop and zeroes the time
                // label.
                case VideoPlay.PlayerState.Default:
                    this.PlayBtn.BtnState = false;
                    this.PlayBtn.Enabled = true;
                    this.StopBtn.Enabled = false;
                    this.PlayerTimeLab.Text = "00:00:00/00:00:00";
                    break;
            }
        }

        /// <summary>
        /// 当VideoPlay.PlayingProgress_TTrackBar的值改变时修改当前的PlayingTime_Label的值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PlayProgress_ValueChanged(object sender, EventArgs e)
        {
            // Shows the elapsed value and the total span as two times, using VideoPlay.FormatTime.
            PlayerTimeLab.Text = VideoPlay.FormatTime(VideoTrack_TBar.Value) + "/" + VideoPlay.FormatTime(VideoTrack_TBar.MaxValue);
        }
        #endregion

        #region 编辑处理
        /// <summary>
        ///        ^
        ///左 上|右 上
        ///———————————
        ///左 下|右 下
        ///———|———————
        ///    v
        /// </summary>
        private bool _notNumValueChanged;
        /// <summary>
        /// Keeps Left minus Right even. An odd difference moves Left one step toward zero and
        /// returns; setting Value runs this handler again with the corrected value.
        /// </summary>
        private void LeftNum_ValueChanged(object sender, EventArgs e)
        {
            if (_notNumValueChanged)
            {
                return;
            }
            //根据  左边+右边=偶数*2 是防止我们裁剪后图片的大小为奇数,若不为偶数,水平筛选我们会有问题,保证都是整数
            if ((LeftNum.Value - RightNum.Value) % 2 != 0)
            {
                // For Left 5 and Right 2 the difference is 3, so Left becomes 4. The handler then
                // runs again with a difference of 2 and goes on.
                LeftNum.Value = LeftNum.Value > 0 ? LeftNum.Value - 1 : LeftNum.Value + 1;
                return;
            }
            MediaItem temp = _itemOptions[ImgPreList.SelectedIndex];
            // Narrows Left's maximum so the crop cannot get narrower than _minWidthHeight.
            LeftNum.Maximum = temp.Info.m_Width - RightNum.Value - _minWidthHeight;
            temp.CropX = Convert.ToInt32(LeftNum.Value);
            // The crop width is what the two margins leave: with width 640, Left 4 and Right 2,
            // CropW = 634.
            temp.CropW = temp.Info.m_Width - (Convert.ToInt32(RightNum.Value + LeftNum.Value));
            SaveConfigTemp(temp);

            VideoPlay.VideoPlayer.SetCrop(temp.CropX, temp.CropY, temp.CropW, temp.CropH);
        }
        /// <summary>
        /// Mirrors LeftNum_ValueChanged. Only CropW changes here, because CropX equals the left
        /// margin and does not move.
        /// </summary>
        private void RightNum_ValueChanged(object sender, EventArgs e)
        {
            if (_notNumValueChanged)
            {
                return;
            }
            if ((RightNum.Value - LeftNum.Value) % 2 != 0)//为了防止图片大小为奇数
            {
                // Odd differences are corrected the same way as in LeftNum_ValueChanged, and the
                // handler then runs again.
                RightNum.Value = RightNum.Value > 0 ? RightNum.Value - 1 : RightNum.Value + 1;
                return;
            }

            MediaItem temp = _itemOptions[ImgPreList.SelectedIndex];

            RightNum.Maximum = temp.Info.m_Width - LeftNum.Value - _minWidthHeight;
            // The right margin is applied by shrinking the width from the right-hand side.
            temp.CropW = temp.Info.m_Width - (Convert.ToInt32(RightNum.Value + LeftNum.Value));
            SaveConfigTemp(temp);
            VideoPlay.VideoPlayer.SetCrop(temp.CropX, temp.CropY, temp.CropW, temp.CropH);
        }

        /// <summary>
        /// Sets the vertical offset and height from the top and bottom margins, keeping Top minus
        /// Bottom even in the same way as LeftNum_ValueChanged.
        /// </summary>
        private void TopNum_ValueChanged(object sender, EventArgs e)
        {
            if (_notNumValueChanged)
            {
                return;
            }
            //根据  上边+下边=偶数*2 是防止我们裁剪后图片的大小为奇数,若不为偶数,垂直筛选我们会有问题,保证都是整数
            if ((TopNum.Value - BottomNum.Value) % 2 != 0)
            {
                // The re-entrant call that follows does the real update once the difference is
                // even.
                TopNum.Value = TopNum.Value > 0 ? TopNum.Value - 1 : TopNum.Value + 1;
                return;
            }
            MediaItem temp = _itemOptions[ImgPreList.SelectedIndex];

            TopNum.Maximum = temp.Info.m_Height - BottomNum.Value - _minWidthHeight;
            temp.CropY = Convert.ToInt32(TopNum.Value);
            // For height 480, Top 10 and Bottom 20, CropH = 450.
            temp.CropH = temp.Info.m_Height - (Convert.ToInt32(TopNum.Value + BottomNum.Value));
            SaveConfigTemp(temp);
            VideoPlay.VideoPlayer.SetCrop(temp.CropX, temp.CropY, temp.CropW, temp.CropH);
        }

        /// <summary>
        /// Changes only CropH, because CropY equals the top margin and stays where it is.
        /// </summary>
        private void BottomNum_ValueChanged(object sender, EventArgs e)
        {
            if (_notNumValueChanged)
            {
                return;
            }
            if ((TopNum.Value - BottomNum.Value) % 2 != 0)//为了防止图片大小为奇数
            {
                // Checks the same Top minus Bottom difference as TopNum_ValueChanged, but adjusts
                // Bottom instead.
                BottomNum.Value = BottomNum.Value > 0 ? BottomNum.Value - 1 : BottomNum.Value + 1;
                return;
            }
            MediaItem temp = _itemOptions[ImgPreList.SelectedIndex];

            BottomNum.Maximum = temp.Info.m_Height - TopNum.Value - _minWidthHeight;
            // The bottom margin is applied by shrinking the height from the bottom.
            temp.CropH = temp.Info.m_Height - (Convert.ToInt32(TopNum.Value + BottomNum.Value));
            SaveConfigTemp(temp);
            VideoPlay.VideoPlayer.SetCrop(temp.CropX, temp.CropY, temp.CropW, temp.CropH);
        }

        /// <summary>
        /// Called when the player posts MSG_CROP_CHANGE. It pulls the player's current crop into
        /// the selected entry and the four numeric fields.
        /// </summary>
        private void GetCropInfo()
        {
            MediaItem temp = _itemOptions[ImgPreList.SelectedIndex];

            MediaItem itemTemp = VideoPlay.VideoPlayer.GetPlayStyle();
            // The flag stops the crop handlers and stops SaveConfigTemp from calling SetPlayStyle,
            // so a value that came from the player is not sent back to it.
            _notNumValueChanged = true;
            temp.CropX = itemTemp.CropX;
            temp.CropY = itemTemp.CropY;
            // Width and height are raised to at least _minWidthHeight. A reported width of 8 is
            // stored as 20.
            temp.CropW = itemTemp.CropW < _minWidthHeight ? _minWidthHeight : itemTemp.CropW;
            temp.CropH = itemTemp.CropH < _minWidthHeight ? _minWidthHeight : itemTemp.CropH;

            SaveConfigTemp(temp);

            // Uses the same maximum-then-value order and the same margin arithmetic as
            // SetEditData.
            LeftNum.Maximum = temp.CropX + temp.CropW - _minWidthHeight;
            RightNum.Maximum = temp.Info.m_Width - temp.CropX - _minWidthHeight;
            BottomNum.Maximum = temp.Info.m_Height - temp.CropY - _minWidthHeight;
            TopNum.Maximum = temp.CropY + temp.CropH - _minWidthHeight;


            LeftNum.Value = temp.CropX;
            TopNum.Value = temp.CropY;
            RightNum.Value = temp.Info.m_Width - temp.CropX - temp.CropW;
            BottomNum.Value = temp.Info.m_Height - temp.CropY - temp.CropH;
            // Cleared only after all four values are set; otherwise the parity checks could run on
            // a half-updated set of margins.
            _notNumValueChanged = false;
        }

        /// <summary>
        /// Shared by both combo boxes. The combo's Tag names the MediaItem property and
        /// SelectedValue is its integer value.
        /// </summary>
        private void ComboBoxConfig_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox comboBox = sender as ComboBox;
            // SaveConfigTemp ignores the call when no thumbnail is selected, which covers
            // selection changes during loading.
            SaveConfigTemp(comboBox.Tag.ToString(), Convert.ToInt32(comboBox.SelectedValue.ToString()));
        }

        private void EffectValue_Track_ValueChanged(object sender, EventArgs e)
        {
            // Takes the 200 offset back out: a track value of 250 stores 50 in the property named
            // by the track's Tag.
            SaveConfigTemp((sender as Control).Tag.ToString(), (sender as PlayProgressBar).Value - 200);
        }
        #endregion

        #region 编辑状态

        /// <summary>
        /// XOR with 1 switches the flag between 0 and 1 on each click.
        /// </summary>
        private void HorizontalVideoBtn_Click(object sender, EventArgs e)
        {
            this.SaveConfigTemp("RotateFlip_X", _itemOptions[ImgPreList.SelectedIndex].RotateFlip_X ^ 1);
        }

        private void VerticalVideoBtn_Click(object sender, EventArgs e)
        {
            this.SaveConfigTemp("RotateFlip_Y", _itemOptions[ImgPreList.SelectedIndex].RotateFlip_Y ^ 1);
        }

        /// <summary>
        /// Treats RotateAngle as a count of degrees. From 90, a clockwise click gives (90 + 270) %
        /// 360 = 180.
        /// </summary>
        private void ClockwiseVideoBtn_Click(object sender, EventArgs e)
        {
            // Adding 270 is the same as subtracting 90 under modulo 360, and it keeps the value
            // from going negative.
            this.SaveConfigTemp("RotateAngle", (RotateAngles)(((int)_itemOptions[ImgPreList.SelectedIndex].RotateAngle + 270) % 360));
        }

        /// <summary>
        /// Adds 90 modulo 360, so from 270 the next value is 0.
        /// </summary>
        private void AntiClockwiseVideoBtn_Click(object sender, EventArgs e)
        {
            this.SaveConfigTemp("RotateAngle", (RotateAngles)(((int)_itemOptions[ImgPreList.SelectedIndex].RotateAngle + 90) % 360));
        }

        #endregion

        /// <summary>
        /// Sets one property by name through reflection, then stores the entry through the
        /// MediaItem overload.
        /// </summary>
        private void SaveConfigTemp(string attributeName, object attributeValue)
        {
            // Returns without changes when no valid thumbnail is selected.
            if (ImgPreList.SelectedIndex < 0 || ImgPreList.SelectedIndex >= _itemOptions.Count)
            {
                return;
            }
            // The item is taken as object so that PropertyInfo.SetValue changes the same instance
            // that is cast back and stored. A misspelt name makes GetProperty return null.
            var temp = _itemOptions[ImgPreList.SelectedIndex] as object;
            temp.GetType().GetProperty(attributeName).SetValue(temp, attributeValue, null);

            SaveConfigTemp((MediaItem)temp);
        }

        /// <summary>
        /// Stores the edited entry at the selected index.
        /// </summary>
        private void SaveConfigTemp(MediaItem mediaItemTemp)
        {
            _itemOptions[ImgPreList.SelectedIndex] = mediaItemTemp;
            // While the flag is set, values come from SetEditData or GetCropInfo and are not sent
            // to the player.
            if (!_notNumValueChanged)
            {
                // Style changes reach the player only while it is playing or paused; a stopped
                // player gets the current settings from PlayBtn_Click when it next starts.
                if (VideoPlay.VideoPlayer.PlayState == VideoPlay.PlayerState.IsPlaying || VideoPlay.VideoPlayer.PlayState == VideoPlay.PlayerState.IsPausing)
                {
                    VideoPlay.VideoPlayer.SetPlayStyle(_itemOptions[ImgPreList.SelectedIndex]);//设置播放效果
                }
            }
            // Invalidate repaints the form after each stored change.
            Invalidate();
        }

        /// <summary>
        /// Clears flips, rotation, colour values and the effect, but leaves crop and zoom as they
        /// are.
        /// </summary>
        private void EffectResetBtn_Click(object sender, EventArgs e)
        {
            MediaItem itemTemp = _itemOptions[ImgPreList.SelectedIndex];
            itemTemp.RotateFlip_X = 0;
            itemTemp.RotateFlip_Y = 0;
            itemTemp.RotateAngle = RotateAngles.ROTATE_ANGLE_0;
            itemTemp.Brightness = 0;
            itemTemp.Satruation = 0;
            itemTemp.Contrast = 0;
            itemTemp.EffectID = Effects.No_Effect;

            // SetEditData moves the controls to the reset values; their handlers save along the
            // way, and the final SaveConfigTemp stores the complete reset entry.
            SetEditData(itemTemp);
            SaveConfigTemp(itemTemp);
        }

        /// <summary>
        /// Sets the crop back to the full source frame and the zoom to Original.
        /// </summary>
        private void CropResetBtn_Click(object sender, EventArgs e)
        {
            MediaItem mediaItemTemp = _itemOptions[ImgPreList.SelectedIndex];
            mediaItemTemp.CropX = 0;
            mediaItemTemp.CropY = 0;
            // The full size comes from the item's stored MediaItemInfo, not from the working copy.
            var src = _items[ImgPreList.SelectedIndex].ItemConfigInfo.MediaItemInfo;
            mediaItemTemp.CropW = src.Info.m_Width;
            mediaItemTemp.CropH = _items[ImgPreList.SelectedIndex].ItemConfigInfo.MediaItemInfo.Info.m_Height;
            mediaItemTemp.ViewType = ViewTypes.Original;
            SetEditData(mediaItemTemp);
            SaveConfigTemp(mediaItemTemp);
            // The new crop is also pushed to the player directly, alongside the SetPlayStyle call
            // that SaveConfigTemp may make.
            VideoPlay.VideoPlayer.SetCrop(mediaItemTemp.CropX, mediaItemTemp.CropY, mediaItemTemp.CropW, mediaItemTemp.CropH);
        }

        //窗口大小改变
        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            // Before the window handle exists, only the cached bounds are updated.
            base.SetBoundsCore(x, y, width, height, specified);
            if (!IsHandleCreated)
            {
                UpdateBounds(x, y, width, height);//强制更新窗体
                return;
            }

            // The move and size flags are added only when that part is unchanged, so Windows skips
            // the work that is not needed.
            int flags = 0x0004 | 0x0010;//SWP_NOZORDER | SWP_NOACTIVATE
            var location = this.Location;
            if (location.X == x && location.Y == y)
                flags |= 0x0002;//SWP_NOMOVE
            if (this.Width == width && this.Height == height)
                flags |= 0x0001;//SWP_NOSIZE
            // Calls SetWindowPos directly with the handle and the flags computed above.
            FuncDLL.SetWindowPos(new HandleRef(this, Handle), new HandleRef(null, IntPtr.Zero), x, y, width, height, flags);
        }

        /// <summary>
        /// Custom window messages that the player posts to this form.
        /// </summary>
        private const int MSG_RENDER_END = 0x7EA;//渲染结束代码
        private const int MSG_CROP_CHANGE = 0x7EB;//播放区域改变代码
        private const int WM_SIZE = 0x5;
        /// <summary>
        /// The smallest crop width or height, in pixels, that the numeric limits and GetCropInfo
        /// allow.
        /// </summary>
        private const int _minWidthHeight = 20;
        /// <summary>
        /// Handles the player's notifications and window restores, then always passes the message
        /// on to the base handler.
        /// </summary>
        protected override void DefWndProc(ref Message m)
        {
            switch (m.Msg)
            {
                case WM_SIZE:
                    // A WM_SIZE wParam of 0 means the window was restored, so the form fades in
                    // again from transparent.
                    if (m.WParam.ToInt32() == 0)//没有被放大或缩小的时候
                    {
                        Opacity = 0.0;
                        this.StartTimer.Enabled = true;
                    }
                    break;
                // The player changed the crop region, so the numeric fields and the working entry
                // are re-synced.
                case MSG_CROP_CHANGE:
                    this.GetCropInfo();                    
                    break;
                // Rendering ended, so the player's state is set to Finished.
                case MSG_RENDER_END:
                    VideoPlay.VideoPlayer.PlayState = VideoPlay.PlayerState.Finished;
                    break;
            }
            base.DefWndProc(ref m);
        }

        //窗体标题处理
        private void TitleLab_ParentChanged(object sender, EventArgs e)
        {
            // Hooks the new parent's SizeChanged so the title stays centred after a re-parent.
            this.TitleLab.Parent.SizeChanged += new EventHandler(this.TitleLab_TextChanged);
            FormStyleFunc.SetLabelCenterInControl(this.TitleLab, this.MainImage);
        }

        /// <summary>
        /// Handles text, font, size and parent-size changes alike by recentring the title on
        /// MainImage.
        /// </summary>
        private void TitleLab_TextChanged(object sender, EventArgs e)
        {
            FormStyleFunc.SetLabelCenterInControl(this.TitleLab, this.MainImage);
        }

        /// <summary>
        /// Stops playback, then commits every working entry to its item by index.
        /// </summary>
        private void OkBtn_Click(object sender, EventArgs e)
        {
            //保存操作
            this.StopBtn_Click(this.StopBtn, EventArgs.Empty);
            for (int i = 0; i < _itemOptions.Count; i++)
            {
                _items[i].ItemConfigInfo.MediaItemInfo = _itemOptions[i];
            }

            // Marks the item that was being edited as selected, so it can be restored as the
            // selection later.
            _items[ImgPreList.SelectedIndex].Selected = true;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        #region 窗体拖动处理
        /// <summary>
        /// Lets a left-button press on the title or background drag the borderless window.
        /// </summary>
        private void MainImage_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            // Releasing the mouse capture and sending SC_MOVE | HTCAPTION hands the drag over to
            // the system's window-move loop.
            WinApi.ReleaseCapture();
            WinApi.SendMessage(this.Handle, WinApi.WM_SYSCOMMAND, WinApi.SC_MOVE | WinApi.HTCAPTION, 0);
        }
        #endregion

        #region new 窗口的切换
        /// <summary>
        /// Shows the crop panel and disables its own tab button; TabEffectBtn_Click does the
        /// reverse.
        /// </summary>
        private void TabCropBtn_Click(object sender, EventArgs e)
        {
            TabCropPanel.Visible = true;
            TabEffectPanel.Visible = false;
            TabEffectBtn.Enabled = true;
            TabCropBtn.Enabled = false;
        }

        private void TabEffectBtn_Click(object sender, EventArgs e)
        {
            TabCropPanel.Visible = false;
            TabEffectPanel.Visible = true;
            TabEffectBtn.Enabled = false;
            TabCropBtn.Enabled = true;
        }

        /// <summary>
        /// Minimizing sends WM_SIZE with a non-zero wParam, so DefWndProc leaves the opacity
        /// unchanged.
        /// </summary>
        private void MinBtn_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }
        #endregion
    }
}
