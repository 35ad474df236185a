/*
 * A borderless options dialog lets the user choose a skin, a language, a snapshot folder and a
 * picture format, all kept in SysSetInfo.SysUserSetInfo.Options. The constructor builds the
 * controls, loads the skin and moves the title and both panels onto the MainImgae picture box.
 * OptionForm_Load then fills the combo boxes from the shared setting arrays and selects the stored
 * values. GeneralBtn and FormatBtn act as tabs that trade images and show one panel at a time.
 * OkBtn re-skins this form and the owning MainForm when skin or language changed, then writes
 * every value back and saves.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ProjectInfoManger;
using System.IO;
using System.Diagnostics;

namespace VideoConVerterApp
{
    public class OptionForm : Form
    {
        private IContainer components;
        private Label TitleLab;
        private XuImageButton ExitBtn;
        private XuImageButton GeneralBtn;
        private XuImageButton FormatBtn;
        private Panel GeneralPan;
        private Panel FormatPan;
        private ComboBox Lang_Com;
        private ComboBox Skin_Com;
        private Label LanguageLab;
        private Label SkinLab;
        private ComboBox Format_Com;
        private Label FormatLab;
        private Label PicPathLab;
        private XuImageButton OpenPicPathBtn;
        private TextBox PicPathTextBox;
        private XuImageButton OkBtn;
        private XuImageButton CancelBtn;
        private PictureBox MainImgae;
        private XuImageButton ChangPathBtn;
        private FolderBrowserDialog SelectPathDialog; 

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. GeneralPan starts visible and FormatPan hidden, and Format_Com has
        /// the fixed items jpg, bmp and png, which the stored PicFormat must match once lowercased.
        /// </summary>
        private void InitializeComponent()
        {
            this.TitleLab = new System.Windows.Forms.Label();
            this.GeneralPan = new System.Windows.Forms.Panel();
            this.Lang_Com = new System.Windows.Forms.ComboBox();
            this.Skin_Com = new System.Windows.Forms.ComboBox();
            this.LanguageLab = new System.Windows.Forms.Label();
            this.SkinLab = new System.Windows.Forms.Label();
            this.FormatPan = new System.Windows.Forms.Panel();
            this.ChangPathBtn = new VideoConVerterApp.XuImageButton();
            this.OpenPicPathBtn = new VideoConVerterApp.XuImageButton();
            this.PicPathTextBox = new System.Windows.Forms.TextBox();
            this.Format_Com = new System.Windows.Forms.ComboBox();
            this.FormatLab = new System.Windows.Forms.Label();
            this.PicPathLab = new System.Windows.Forms.Label();
            this.MainImgae = new System.Windows.Forms.PictureBox();
            this.SelectPathDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.CancelBtn = new VideoConVerterApp.XuImageButton();
            this.OkBtn = new VideoConVerterApp.XuImageButton();
            this.FormatBtn = new VideoConVerterApp.XuImageButton();
            this.GeneralBtn = new VideoConVerterApp.XuImageButton();
            this.ExitBtn = new VideoConVerterApp.XuImageButton();
            this.GeneralPan.SuspendLayout();
            this.FormatPan.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MainImgae)).BeginInit();
            this.SuspendLayout();
            // 
            // TitleLab
            // 
            this.TitleLab.BackColor = System.Drawing.Color.Transparent;
            this.TitleLab.Location = new System.Drawing.Point(29, 8);
            this.TitleLab.Name = "TitleLab";
            this.TitleLab.Size = new System.Drawing.Size(58, 12);
            this.TitleLab.TabIndex = 135;
            this.TitleLab.Text = "Option";
            this.TitleLab.Visible = false;
            this.TitleLab.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MainImgae_MouseDown);
            // 
            // GeneralPan
            // 
            this.GeneralPan.BackColor = System.Drawing.Color.Transparent;
            this.GeneralPan.Controls.Add(this.Lang_Com);
            this.GeneralPan.Controls.Add(this.Skin_Com);
            this.GeneralPan.Controls.Add(this.LanguageLab);
            this.GeneralPan.Controls.Add(this.SkinLab);
            this.GeneralPan.Location = new System.Drawing.Point(146, 155);
            this.GeneralPan.Name = "GeneralPan";
            this.GeneralPan.Size = new System.Drawing.Size(377, 123);
            this.GeneralPan.TabIndex = 138;
            // 
            // Lang_Com
            // 
            this.Lang_Com.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Lang_Com.FormattingEnabled = true;
            this.Lang_Com.Location = new System.Drawing.Point(235, 57);
            this.Lang_Com.Name = "Lang_Com";
            this.Lang_Com.Size = new System.Drawing.Size(121, 20);
            this.Lang_Com.TabIndex = 139;
            // 
            // Skin_Com
            // 
            this.Skin_Com.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Skin_Com.FormattingEnabled = true;
            this.Skin_Com.Location = new System.Drawing.Point(235, 19);
            this.Skin_Com.Name = "Skin_Com";
            this.Skin_Com.Size = new System.Drawing.Size(121, 20);
            this.Skin_Com.TabIndex = 138;
            // 
            // LanguageLab
            // 
            this.LanguageLab.BackColor = System.Drawing.Color.Transparent;
            this.LanguageLab.Location = new System.Drawing.Point(20, 57);
            this.LanguageLab.Name = "LanguageLab";
            this.LanguageLab.Size = new System.Drawing.Size(58, 12);
            this.LanguageLab.TabIndex = 137;
            this.LanguageLab.Text = "Language";
            this.LanguageLab.Visible = false;
            // 
            // SkinLab
            // 
            this.SkinLab.BackColor = System.Drawing.Color.Transparent;
            this.SkinLab.Location = new System.Drawing.Point(20, 27);
            this.SkinLab.Name = "SkinLab";
            this.SkinLab.Size = new System.Drawing.Size(58, 12);
            this.SkinLab.TabIndex = 136;
            this.SkinLab.Text = "Skin";
            this.SkinLab.Visible = false;
            // 
            // FormatPan
            // 
            this.FormatPan.BackColor = System.Drawing.Color.Transparent;
            this.FormatPan.Controls.Add(this.ChangPathBtn);
            this.FormatPan.Controls.Add(this.OpenPicPathBtn);
            this.FormatPan.Controls.Add(this.PicPathTextBox);
            this.FormatPan.Controls.Add(this.Format_Com);
            this.FormatPan.Controls.Add(this.FormatLab);
            this.FormatPan.Controls.Add(this.PicPathLab);
            this.FormatPan.Location = new System.Drawing.Point(146, 301);
            this.FormatPan.Name = "FormatPan";
            this.FormatPan.Size = new System.Drawing.Size(475, 123);
            this.FormatPan.TabIndex = 139;
            this.FormatPan.Visible = false;
            // 
            // ChangPathBtn
            // 
            this.ChangPathBtn.ButtonIcon = null;
            this.ChangPathBtn.Caption = "ChangPathBtn";
            this.ChangPathBtn.LabHint = true;
            this.ChangPathBtn.Location = new System.Drawing.Point(301, 39);
            this.ChangPathBtn.MouDisabled = null;
            this.ChangPathBtn.MouDisabledB = null;
            this.ChangPathBtn.MouMouseDown = null;
            this.ChangPathBtn.MouMouseDownB = null;
            this.ChangPathBtn.MouMouseOn = null;
            this.ChangPathBtn.MouMouseOnB = null;
            this.ChangPathBtn.MouNormal = null;
            this.ChangPathBtn.MouNormalB = null;
            this.ChangPathBtn.Name = "ChangPathBtn";
            this.ChangPathBtn.SetTip = "";
            this.ChangPathBtn.ShowCaption = true;
            this.ChangPathBtn.ShowIcon = false;
            this.ChangPathBtn.Size = new System.Drawing.Size(94, 29);
            this.ChangPathBtn.TabIndex = 145;
            this.ChangPathBtn.Click += new System.EventHandler(this.ChangPathBtn_Click);
            // 
            // OpenPicPathBtn
            // 
            this.OpenPicPathBtn.ButtonIcon = null;
            this.OpenPicPathBtn.Caption = "Open";
            this.OpenPicPathBtn.LabHint = true;
            this.OpenPicPathBtn.Location = new System.Drawing.Point(378, 12);
            this.OpenPicPathBtn.MouDisabled = null;
            this.OpenPicPathBtn.MouDisabledB = null;
            this.OpenPicPathBtn.MouMouseDown = null;
            this.OpenPicPathBtn.MouMouseDownB = null;
            this.OpenPicPathBtn.MouMouseOn = null;
            this.OpenPicPathBtn.MouMouseOnB = null;
            this.OpenPicPathBtn.MouNormal = null;
            this.OpenPicPathBtn.MouNormalB = null;
            this.OpenPicPathBtn.Name = "OpenPicPathBtn";
            this.OpenPicPathBtn.SetTip = "";
            this.OpenPicPathBtn.ShowCaption = true;
            this.OpenPicPathBtn.ShowIcon = false;
            this.OpenPicPathBtn.Size = new System.Drawing.Size(94, 29);
            this.OpenPicPathBtn.TabIndex = 144;
            this.OpenPicPathBtn.Click += new System.EventHandler(this.OpenPicPathBtn_Click);
            // 
            // PicPathTextBox
            // 
            this.PicPathTextBox.BackColor = System.Drawing.Color.White;
            this.PicPathTextBox.ForeColor = System.Drawing.SystemColors.GrayText;
            this.PicPathTextBox.Location = new System.Drawing.Point(124, 22);
            this.PicPathTextBox.Name = "PicPathTextBox";
            this.PicPathTextBox.ReadOnly = true;
            this.PicPathTextBox.Size = new System.Drawing.Size(171, 21);
            this.PicPathTextBox.TabIndex = 143;
            // 
            // Format_Com
            // 
            this.Format_Com.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Format_Com.FormattingEnabled = true;
            this.Format_Com.Items.AddRange(new object[] {
            "jpg",
            "bmp",
            "png"});
            this.Format_Com.Location = new System.Drawing.Point(156, 55);
            this.Format_Com.Name = "Format_Com";
            this.Format_Com.Size = new System.Drawing.Size(121, 20);
            this.Format_Com.TabIndex = 142;
            // 
            // FormatLab
            // 
            this.FormatLab.BackColor = System.Drawing.Color.Transparent;
            this.FormatLab.Location = new System.Drawing.Point(20, 55);
            this.FormatLab.Name = "FormatLab";
            this.FormatLab.Size = new System.Drawing.Size(107, 12);
            this.FormatLab.TabIndex = 141;
            this.FormatLab.Text = "Save picture format";
            this.FormatLab.Visible = false;
            // 
            // PicPathLab
            // 
            this.PicPathLab.BackColor = System.Drawing.Color.Transparent;
            this.PicPathLab.Location = new System.Drawing.Point(20, 25);
            this.PicPathLab.Name = "PicPathLab";
            this.PicPathLab.Size = new System.Drawing.Size(107, 12);
            this.PicPathLab.TabIndex = 140;
            this.PicPathLab.Text = "Save picture path";
            this.PicPathLab.Visible = false;
            // 
            // MainImgae
            // 
            this.MainImgae.BackColor = System.Drawing.Color.Transparent;
            this.MainImgae.Location = new System.Drawing.Point(32, 48);
            this.MainImgae.Name = "MainImgae";
            this.MainImgae.Size = new System.Drawing.Size(100, 46);
            this.MainImgae.TabIndex = 147;
            this.MainImgae.TabStop = false;
            this.MainImgae.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MainImgae_MouseDown);
            // 
            // CancelBtn
            // 
            this.CancelBtn.ButtonIcon = null;
            this.CancelBtn.Caption = "Cancel";
            this.CancelBtn.LabHint = true;
            this.CancelBtn.Location = new System.Drawing.Point(629, 212);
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
            this.CancelBtn.Size = new System.Drawing.Size(94, 29);
            this.CancelBtn.TabIndex = 146;
            this.CancelBtn.Click += new System.EventHandler(this.CancelBtn_Click);
            // 
            // OkBtn
            // 
            this.OkBtn.ButtonIcon = null;
            this.OkBtn.Caption = "Ok";
            this.OkBtn.LabHint = true;
            this.OkBtn.Location = new System.Drawing.Point(629, 165);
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
            this.OkBtn.Size = new System.Drawing.Size(94, 29);
            this.OkBtn.TabIndex = 145;
            this.OkBtn.Click += new System.EventHandler(this.OkBtn_Click);
            // 
            // FormatBtn
            // 
            this.FormatBtn.BackColor = System.Drawing.Color.Transparent;
            this.FormatBtn.ButtonIcon = null;
            this.FormatBtn.Caption = "FormatBtn";
            this.FormatBtn.LabHint = true;
            this.FormatBtn.Location = new System.Drawing.Point(270, 109);
            this.FormatBtn.MouDisabled = null;
            this.FormatBtn.MouDisabledB = null;
            this.FormatBtn.MouMouseDown = null;
            this.FormatBtn.MouMouseDownB = null;
            this.FormatBtn.MouMouseOn = null;
            this.FormatBtn.MouMouseOnB = null;
            this.FormatBtn.MouNormal = null;
            this.FormatBtn.MouNormalB = null;
            this.FormatBtn.Name = "FormatBtn";
            this.FormatBtn.SetTip = "";
            this.FormatBtn.ShowCaption = true;
            this.FormatBtn.ShowIcon = false;
            this.FormatBtn.Size = new System.Drawing.Size(113, 23);
            this.FormatBtn.TabIndex = 137;
            this.FormatBtn.Click += new System.EventHandler(this.FormatBtn_Click);
            // 
            // GeneralBtn
            // 
            this.GeneralBtn.BackColor = System.Drawing.Color.Transparent;
            this.GeneralBtn.ButtonIcon = null;
            this.GeneralBtn.Caption = "GeneralBtn";
            this.GeneralBtn.LabHint = true;
            this.GeneralBtn.Location = new System.Drawing.Point(133, 109);
            this.GeneralBtn.MouDisabled = null;
            this.GeneralBtn.MouDisabledB = null;
            this.GeneralBtn.MouMouseDown = null;
            this.GeneralBtn.MouMouseDownB = null;
            this.GeneralBtn.MouMouseOn = null;
            this.GeneralBtn.MouMouseOnB = null;
            this.GeneralBtn.MouNormal = null;
            this.GeneralBtn.MouNormalB = null;
            this.GeneralBtn.Name = "GeneralBtn";
            this.GeneralBtn.SetTip = "";
            this.GeneralBtn.ShowCaption = true;
            this.GeneralBtn.ShowIcon = false;
            this.GeneralBtn.Size = new System.Drawing.Size(91, 23);
            this.GeneralBtn.TabIndex = 136;
            this.GeneralBtn.Click += new System.EventHandler(this.GeneralBtn_Click);
            // 
            // ExitBtn
            // 
            this.ExitBtn.BackColor = System.Drawing.Color.Transparent;
            this.ExitBtn.ButtonIcon = null;
            this.ExitBtn.Caption = "ExitBtn";
            this.ExitBtn.LabHint = true;
            this.ExitBtn.Location = new System.Drawing.Point(750, 11);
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
            this.ExitBtn.TabIndex = 134;
            this.ExitBtn.Click += new System.EventHandler(this.ExitBtn_Click);
            // 
            // OptionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(812, 444);
            this.Controls.Add(this.CancelBtn);
            this.Controls.Add(this.OkBtn);
            this.Controls.Add(this.FormatPan);
            this.Controls.Add(this.GeneralPan);
            this.Controls.Add(this.FormatBtn);
            this.Controls.Add(this.GeneralBtn);
            this.Controls.Add(this.TitleLab);
            this.Controls.Add(this.ExitBtn);
            this.Controls.Add(this.MainImgae);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "OptionForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "OptionForm";
            this.Load += new System.EventHandler(this.OptionForm_Load);
            this.GeneralPan.ResumeLayout(false);
            this.FormatPan.ResumeLayout(false);
            this.FormatPan.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MainImgae)).EndInit();
            this.ResumeLayout(false);

        }
        /// <summary>
        /// The owning main form, re-skinned together with this dialog when OK changes skin or
        /// language.
        /// </summary>
        MainForm main;
        public OptionForm(MainForm sender)
        {
            InitializeComponent();
            main = sender;
            FormStyleFunc.LoadSkinInfo(this);
            // With the picture box as parent, the transparent backgrounds of these controls show
            // its image rather than the form behind it.
            this.TitleLab.Parent = this.MainImgae;
            this.GeneralPan.Parent = this.MainImgae;
            this.FormatPan.Parent = this.MainImgae;
            // Hover, pressed and disabled images all copy the normal one, so a tab button keeps
            // one look in every state and the click handlers only need to swap MouNormal.
            this.FormatBtn.MouMouseOn = this.FormatBtn.MouNormal; ;
            this.FormatBtn.MouMouseDown = this.FormatBtn.MouNormal; ;
            this.FormatBtn.MouDisabled = this.FormatBtn.MouNormal; ;
            this.GeneralBtn.MouMouseOn = this.GeneralBtn.MouNormal; ;
            this.GeneralBtn.MouMouseDown = this.GeneralBtn.MouNormal; ;
            this.GeneralBtn.MouDisabled = this.GeneralBtn.MouNormal; ;
        }

        private void ExitBtn_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void OpenPicPathBtn_Click(object sender, EventArgs e)
        {
            // An empty path does nothing, and a path that no longer exists is skipped without a
            // message.
            if (this.PicPathTextBox.Text == "")
            {
                return;
            }
            if (Directory.Exists(this.PicPathTextBox.Text))
            {
                Process.Start("explorer.exe", this.PicPathTextBox.Text);
            }
        }

        private void CancelBtn_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void OkBtn_Click(object sender, EventArgs e)
        {
            // Combo indexes are used straight into SkinArr and LangArr, so the items must keep the
            // order of SkinArrCaption and LangArrCaption added in OptionForm_Load.
            if (SysSetInfo.SysUserSetInfo.SkinArr[this.Skin_Com.SelectedIndex] != SysSetInfo.SysUserSetInfo.Options.SkinStr ||
                SysSetInfo.SysUserSetInfo.LangArr[this.Lang_Com.SelectedIndex] != SysSetInfo.SysUserSetInfo.Options.LangStr)
            {
                string skin = SysSetInfo.SysUserSetInfo.SkinArr[this.Skin_Com.SelectedIndex];
                string lang = SysSetInfo.SysUserSetInfo.LangArr[this.Lang_Com.SelectedIndex];
                ElementObject.StartSetSkin(this,skin,lang);
                ElementObject.StartSetSkin(main, skin, lang);
            }
            // The skin is stored as the combo caption but the language as the LangArr entry,
            // matching how OptionForm_Load finds each one again.
            SysSetInfo.SysUserSetInfo.Options.SkinStr = this.Skin_Com.Text;
            SysSetInfo.SysUserSetInfo.Options.LangStr = SysSetInfo.SysUserSetInfo.LangArr[this.Lang_Com.SelectedIndex];
            SysSetInfo.SysUserSetInfo.Options.SnapShotDir = this.PicPathTextBox.Text;
            SysSetInfo.SysUserSetInfo.Options.PicFormat = Format_Com.Text;
            SysSetInfo.SaveSetup();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void GeneralBtn_Click(object sender, EventArgs e)
        {
            // The two buttons trade normal images. The pressed one takes the other's image and is
            // disabled, so the disabled button always marks the panel on show.
            Bitmap mouNormalB = this.FormatBtn.MouNormal;
            this.FormatBtn.MouNormal = this.GeneralBtn.MouNormal;
            this.FormatBtn.MouMouseOn = this.GeneralBtn.MouNormal;
            this.FormatBtn.MouMouseDown = this.GeneralBtn.MouNormal;
            this.FormatBtn.MouDisabled = this.GeneralBtn.MouNormal;
            this.FormatBtn.Enabled = true;
            this.GeneralBtn.MouNormal = mouNormalB;
            this.GeneralBtn.MouMouseOn = mouNormalB;
            this.GeneralBtn.MouMouseDown = mouNormalB;
            this.GeneralBtn.MouDisabled = mouNormalB;
            this.GeneralBtn.Enabled = false;
            this.FormatPan.Visible = false;
            this.GeneralPan.Visible = true;
        }

        private void FormatBtn_Click(object sender, EventArgs e)
        {
            Bitmap mouNormalB = this.GeneralBtn.MouNormal;
            this.GeneralBtn.MouNormal = this.FormatBtn.MouNormal;
            this.GeneralBtn.MouMouseOn = this.FormatBtn.MouNormal;
            this.GeneralBtn.MouMouseDown = this.FormatBtn.MouNormal;
            this.GeneralBtn.MouDisabled = this.FormatBtn.MouNormal;
            this.GeneralBtn.Enabled = true;
            this.FormatBtn.MouNormal = mouNormalB;
            this.FormatBtn.MouMouseOn = mouNormalB;
            this.FormatBtn.MouMouseDown = mouNormalB;
            this.FormatBtn.MouDisabled = mouNormalB;
            this.FormatBtn.Enabled = false;
            this.GeneralPan.Visible = false;
            this.FormatPan.Visible = true;
        }

        private void OptionForm_Load(object sender, EventArgs e)
        {
            // Items are added in caption-array order, which keeps each combo index aligned with
            // SkinArr and LangArr.
            foreach (string str in SysSetInfo.SysUserSetInfo.SkinArrCaption)
            {
                this.Skin_Com.Items.Add(str);
            }
            foreach (string str in SysSetInfo.SysUserSetInfo.LangArrCaption)
            {
                this.Lang_Com.Items.Add(str);
            }

            // Skin is looked up by caption among the items and language by position in LangArr. A
            // value that isn't found gives -1 and leaves the box empty.
            this.Skin_Com.SelectedIndex = this.Skin_Com.Items.IndexOf(SysSetInfo.SysUserSetInfo.Options.SkinStr);
            this.Lang_Com.SelectedIndex = Array.IndexOf(SysSetInfo.SysUserSetInfo.LangArr, SysSetInfo.SysUserSetInfo.Options.LangStr);
            this.PicPathTextBox.Text = SysSetInfo.SysUserSetInfo.Options.SnapShotDir;
            this.Format_Com.SelectedIndex = this.Format_Com.Items.IndexOf(SysSetInfo.SysUserSetInfo.Options.PicFormat.ToLower());

            TitleLab.TextChanged += new EventHandler(TitleLab_TextChanged);
            TitleLab.ParentChanged += new EventHandler(TitleLab_ParentChanged);
            // At this point Parent is MainImgae, so resizing the picture box centres the title
            // again. TitleLab_ParentChanged adds the same handler to any later parent.
            TitleLab.Parent.SizeChanged += new EventHandler(TitleLab_TextChanged);
            TitleLab.FontChanged +=new EventHandler(TitleLab_TextChanged);
            TitleLab.SizeChanged += new EventHandler(TitleLab_TextChanged); 
        }

        private void TitleLab_ParentChanged(object sender, EventArgs e)
        {
            TitleLab.Parent.SizeChanged += new EventHandler(TitleLab_TextChanged);
            FormStyleFunc.SetLabelCenterInControl(TitleLab, this.MainImgae);
        }

        private void TitleLab_TextChanged(object sender, EventArgs e)
        {
            // Every text, font, size or parent-size change goes through here, keeping the label
            // centred over MainImgae.
            FormStyleFunc.SetLabelCenterInControl(this.TitleLab, this.MainImgae);
        }

        private void ChangPathBtn_Click(object sender, EventArgs e)
        {
            // Opens the folder dialog at the current folder when there is one; the text box
            // changes only when the user confirms with OK.
            if (this.PicPathTextBox.Text != "")
            {
                SelectPathDialog.SelectedPath = this.PicPathTextBox.Text;
            }
            DialogResult result = SelectPathDialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                this.PicPathTextBox.Text = SelectPathDialog.SelectedPath;
            }
        }

        private void MainImgae_MouseDown(object sender, MouseEventArgs e)
        {
            // A left-button press on the image or title drags the borderless window. Releasing
            // capture and sending WM_SYSCOMMAND with SC_MOVE | HTCAPTION hands the drag to the
            // system's move loop.
            if (e.Button == MouseButtons.Left)
            {
                WinApi.ReleaseCapture();
                WinApi.SendMessage(this.Handle, WinApi.WM_SYSCOMMAND, WinApi.SC_MOVE | WinApi.HTCAPTION, 0);
            }
        }
    }
}
