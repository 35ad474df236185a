/*
 * A borderless registration dialog. The constructor starts it fully transparent and applies the
 * skin, and Load moves the labels and image buttons onto MainImage, making the email and code
 * inputs and the trial and buy buttons visible when ReleaseInfo.VersionType is "Std". A
 * restore-size message hides the form again and arms StartTimer, whose tick makes it opaque and
 * stops the timer. Register_Btn_Click checks both fields and calls RegistInfo.Regist, then reads
 * SysSetInfo.SysUserSetInfo.IsRegist to decide whether to set DialogResult.OK.
 */
using System;
using System.Windows.Forms;
using ProjectInfoManger;
using ProFile.Controls;
using VideoConVerterApp;
using System.Diagnostics;
using System.Drawing.Imaging;
using System.Threading;
using static VideoConVerterApp.ShowMessage;
namespace VideoConVerterApp
{
	/// <summary>
	/// 注册窗口
	/// </summary>
	public class Regist : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label MessageLab1;
		private System.Windows.Forms.PictureBox MainImage;
		private Label TitleLab;
		private TextBox txtRegistrationCode;
		private System.Windows.Forms.TextBox txtLicensedMail;
		private System.Windows.Forms.Label RegistrationCode_Label;
		private System.Windows.Forms.Label LicensedEMail_Label;
        private XuImageButton ExitBtn;
		private XuImageButton FreeTrail_Btn;//免费试用按钮
        private XuImageButton BuyNow_Btn;//立即购买按钮
		private System.Windows.Forms.Timer StartTimer;
		private XuImageButton RegistNowBtn;//立即注册按钮		
		private System.Windows.Forms.Label MessageLab2;
		private Label MessageLab3;
		private System.Windows.Forms.Label MessageLab4;

		public Regist()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			//初始化造型
			this.Opacity=0;
			//初始注册窗体造型配置
		    FormStyleFunc.LoadSkinInfo(this);
			this.MainImage.ImeMode = ImeMode.Inherit;
		}

		/// <summary>
		/// 注册窗体装载
		/// </summary>
		private void Regist_Load(object sender, System.EventArgs e)
		{
			//初始化父控件
			this.ExitBtn.Parent = this.MainImage;
			this.ExitBtn.ShowCaption = false;
			this.TitleLab.Parent = this.MainImage;//注册页面标题
			this.MessageLab1.Parent = this.MainImage;
			this.MessageLab3.Parent = this.MainImage;
			this.MessageLab2.Parent = this.MainImage;
			this.LicensedEMail_Label.Parent = this.MainImage;
			this.RegistrationCode_Label.Parent = this.MainImage;
			this.FreeTrail_Btn.Parent = this.MainImage;
			this.BuyNow_Btn.Parent = this.MainImage;
			this.RegistNowBtn.Parent = this.MainImage;
			this.MainImage.SendToBack();//设置主图像为底层
			//如果是标准版，显示注册入口
			if (ReleaseInfo.VersionType.Equals("Std"))//标准版注册
			{
				this.LicensedEMail_Label.Visible = true;
				this.RegistrationCode_Label.Visible=true;
				this.txtLicensedMail.Visible=true;
				this.txtRegistrationCode.Visible=true;
				FreeTrail_Btn.Visible=true;
				BuyNow_Btn.Visible=true;
			}
		}
		/// <summary>
		/// 消息机制函数
		/// </summary>
		/// <param name="m"></param>
		protected override void DefWndProc(ref System.Windows.Forms.Message m)
		{
			switch(m.Msg)
			{
				case WinApi.WM_SIZE:           //WM_SIZE消息；wParam为0表示SIZE_RESTORED

					// Every WM_SIZE stops here without reaching base.DefWndProc; only wParam 0
					// (restored) hides the form and starts the timer.
					if(m.WParam.ToInt32()== 0)//如果是还原状态，则先隐藏，定时后再显示
					{
						this.Opacity=0;
						this.StartTimer.Enabled= true;
					}
					break;
				default:
					base.DefWndProc (ref m);
					break;
			}
		}
		/// <summary>
		/// 启动定时器，指定时间后窗口显示出来
		/// </summary>
		private void StartTimer_Tick(object sender, System.EventArgs e)
		{
			// The timer interval is 1 ms, so the form reappears on the first tick after a restore,
			// and Stop makes each reveal happen once.
			this.Opacity = 1;
			this.StartTimer.Stop();
		}
		private void ExitBtn_Click(object sender, System.EventArgs e)
		{
			//退出程序
			this.Close();
		}
		/// <summary>
		/// 免费试用按钮点击，关闭窗口
		/// </summary>
		private void FreeTrail_Btn_Click(object sender, System.EventArgs e)
		{
            this.Close();
		}
		/// <summary>
		/// 点击立即购买按钮，启动IE浏览器并跳转至购买页面
		/// </summary>
		private void BuyNow_Btn_Click(object sender, System.EventArgs e)
		{
			// Opens the purchase URL from BuyInfo.getBuyNowUrl, chosen by ReleaseInfo.IsRegnow, in
			// Internet Explorer.
			Process.Start("iexplore.exe",ProjectInfoManger.BuyInfo.getBuyNowUrl(ReleaseInfo.IsRegnow));
		}
		private void Register_Btn_Click(object sender, EventArgs e)
		{
			string msg = string.Empty;
			// The email is checked before the code, so only the first missing field is reported;
			// whitespace-only text passes both checks but is trimmed before Regist.
			if (string.IsNullOrEmpty(txtLicensedMail.Text))
			{
				msg = "Enter your License Email.";
			}
			else if (string.IsNullOrEmpty(txtRegistrationCode.Text))
			{
				msg = "Enter your License Code.";
			}
			else
			{
				//注册用户
				RegistInfo.Regist(this.txtLicensedMail.Text.Trim(), this.txtRegistrationCode.Text.Trim());
				// Success is taken from IsRegist after the call rather than from a return value; 0
				// means registered.
				if (SysSetInfo.SysUserSetInfo.IsRegist == 0)//注册成功
				{
					msg = "Register successfully.";
					this.DialogResult = DialogResult.OK;
				}
				else
					msg = "Register failure.";
			}
			// Every outcome, including success, is shown through this one call with PicType.error.
			ShowMessage.MsgBox.Show("Information", msg, PicType.error, MessageBoxButtons.OK);
		}
		private void MainImage_MouseDown(object sender, MouseEventArgs e)
		{
			// ReleaseCapture plus WM_SYSCOMMAND with SC_MOVE | HTCAPTION lets the borderless form
			// be dragged from MainImage or TitleLab as if by a title bar.
			if (e.Button == MouseButtons.Left)
			{
				WinApi.ReleaseCapture();
				WinApi.SendMessage(this.Handle, WinApi.WM_SYSCOMMAND, WinApi.SC_MOVE | WinApi.HTCAPTION, 0);//让窗口跟随鼠标移动
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				// StartTimer was created on components, so this also disposes the timer.
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.MessageLab1 = new System.Windows.Forms.Label();
			this.MainImage = new System.Windows.Forms.PictureBox();
			this.TitleLab = new System.Windows.Forms.Label();
			this.txtRegistrationCode = new System.Windows.Forms.TextBox();
			this.txtLicensedMail = new System.Windows.Forms.TextBox();
			this.RegistrationCode_Label = new System.Windows.Forms.Label();
			this.LicensedEMail_Label = new System.Windows.Forms.Label();
			this.StartTimer = new System.Windows.Forms.Timer(this.components);
			this.MessageLab2 = new System.Windows.Forms.Label();
			this.MessageLab3 = new System.Windows.Forms.Label();
			this.MessageLab4 = new System.Windows.Forms.Label();
			this.BuyNow_Btn = new XuImageButton();
			this.RegistNowBtn = new XuImageButton();
			this.FreeTrail_Btn = new XuImageButton();
			this.ExitBtn = new XuImageButton();
			((System.ComponentModel.ISupportInitialize)(this.MainImage)).BeginInit();
			this.SuspendLayout();
			// 
			// MessageLab1
			// 
			this.MessageLab1.AutoSize = true;
			this.MessageLab1.BackColor = System.Drawing.Color.FromArgb(235, 235, 235);
			this.MessageLab1.Location = new System.Drawing.Point(103, 68);
			this.MessageLab1.Name = "MessageLab1";
			this.MessageLab1.Size = new System.Drawing.Size(71, 12);
			this.MessageLab1.TabIndex = 59;
			this.MessageLab1.Text = "MessageLab1";
			// 
			// MainImage
			// 
			this.MainImage.BackColor = System.Drawing.Color.White;
			this.MainImage.Location = new System.Drawing.Point(35, 179);
			this.MainImage.Name = "MainImage";
			this.MainImage.Size = new System.Drawing.Size(124, 72);
			this.MainImage.TabIndex = 55;
			this.MainImage.TabStop = false;
			this.MainImage.Visible = false;
			this.MainImage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MainImage_MouseDown);
			// 
			// TitleLab
			// 
			this.TitleLab.BackColor = System.Drawing.Color.Transparent;
			this.TitleLab.Location = new System.Drawing.Point(19, 8);
			this.TitleLab.Name = "TitleLab";
			this.TitleLab.Size = new System.Drawing.Size(58, 12);
			this.TitleLab.TabIndex = 53;
			this.TitleLab.Text = "TitleLab";
			this.TitleLab.Visible = false;
			this.TitleLab.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MainImage_MouseDown);
			// 
			// txtRegistrationCode
			// 
			this.txtRegistrationCode.BackColor = System.Drawing.SystemColors.Window;
			this.txtRegistrationCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtRegistrationCode.Location = new System.Drawing.Point(297, 186);
			this.txtRegistrationCode.Name = "txtRegistrationCode";
			this.txtRegistrationCode.Size = new System.Drawing.Size(217, 21);
			this.txtRegistrationCode.TabIndex = 2;
			// 
			// txtLicensedMail
			// 
			this.txtLicensedMail.BackColor = System.Drawing.SystemColors.Window;
			this.txtLicensedMail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtLicensedMail.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtLicensedMail.Location = new System.Drawing.Point(299, 158);
			this.txtLicensedMail.Name = "txtLicensedMail";
			this.txtLicensedMail.Size = new System.Drawing.Size(217, 21);
			this.txtLicensedMail.TabIndex = 1;
			// 
			// RegistrationCode_Label
			// 
			this.RegistrationCode_Label.AutoSize = true;
			this.RegistrationCode_Label.BackColor = System.Drawing.Color.FromArgb(235, 235, 235);
			this.RegistrationCode_Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.RegistrationCode_Label.Location = new System.Drawing.Point(204, 189);
			this.RegistrationCode_Label.Name = "RegistrationCode_Label";
			this.RegistrationCode_Label.Size = new System.Drawing.Size(87, 13);
			this.RegistrationCode_Label.TabIndex = 49;
			this.RegistrationCode_Label.Text = "License code:";
			// 
			// LicensedEMail_Label
			// 
			this.LicensedEMail_Label.AutoSize = true;
			this.LicensedEMail_Label.BackColor = System.Drawing.Color.FromArgb(235, 235, 235);
			this.LicensedEMail_Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.LicensedEMail_Label.Location = new System.Drawing.Point(204, 161);
			this.LicensedEMail_Label.Name = "LicensedEMail_Label";
			this.LicensedEMail_Label.Size = new System.Drawing.Size(89, 13);
			this.LicensedEMail_Label.TabIndex = 50;
			this.LicensedEMail_Label.Text = "License name:";
			// 
			// StartTimer
			// 
			this.StartTimer.Interval = 1;
			this.StartTimer.Tick += new System.EventHandler(this.StartTimer_Tick);
			// 
			// MessageLab2
			// 
			this.MessageLab2.AutoSize = true;
			this.MessageLab2.BackColor = System.Drawing.Color.FromArgb(235, 235, 235);
			this.MessageLab2.Location = new System.Drawing.Point(103, 91);
			this.MessageLab2.Name = "MessageLab2";
			this.MessageLab2.Size = new System.Drawing.Size(71, 12);
			this.MessageLab2.TabIndex = 59;
			this.MessageLab2.Text = "MessageLab2";
			// 
			// MessageLab3
			// 
			this.MessageLab3.AutoSize = true;
			this.MessageLab3.BackColor = System.Drawing.Color.FromArgb(235, 235, 235);
			this.MessageLab3.Location = new System.Drawing.Point(103, 103);
			this.MessageLab3.Name = "MessageLab3";
			this.MessageLab3.Size = new System.Drawing.Size(71, 12);
			this.MessageLab3.TabIndex = 59;
			this.MessageLab3.Text = "MessageLab3";
			// 
			// MessageLab4
			// 
			this.MessageLab4.AutoSize = true;
			this.MessageLab4.BackColor = System.Drawing.Color.FromArgb(235, 235, 235);
			this.MessageLab4.Location = new System.Drawing.Point(103, 115);
			this.MessageLab4.Name = "MessageLab4";
			this.MessageLab4.Size = new System.Drawing.Size(71, 12);
			this.MessageLab4.TabIndex = 59;
			this.MessageLab4.Text = "MessageLab3";
			// 
			// BuyNow_Btn
			// 
			this.BuyNow_Btn.BackColor = System.Drawing.Color.Transparent;
			this.BuyNow_Btn.ButtonIcon = null;
			this.BuyNow_Btn.Caption = "BuyNow_Btn";
			this.BuyNow_Btn.LabHint = true;
			this.BuyNow_Btn.Location = new System.Drawing.Point(361, 286);
			this.BuyNow_Btn.MouDisabled = null;
			this.BuyNow_Btn.MouDisabledB = null;
			this.BuyNow_Btn.MouMouseDown = null;
			this.BuyNow_Btn.MouMouseDownB = null;
			this.BuyNow_Btn.MouMouseOn = null;
			this.BuyNow_Btn.MouMouseOnB = null;
			this.BuyNow_Btn.MouNormal = null;
			this.BuyNow_Btn.MouNormalB = null;
			this.BuyNow_Btn.Name = "BuyNow_Btn";
			this.BuyNow_Btn.SetTip = "";
			this.BuyNow_Btn.ShowCaption = true;
			this.BuyNow_Btn.ShowIcon = false;
			this.BuyNow_Btn.Size = new System.Drawing.Size(114, 44);
			this.BuyNow_Btn.TabIndex = 128;
			this.BuyNow_Btn.Click += new System.EventHandler(this.BuyNow_Btn_Click);
			// 
			// RegistNowBtn
			// 
			this.RegistNowBtn.BackColor = System.Drawing.Color.Transparent;
			this.RegistNowBtn.ButtonIcon = null;
			this.RegistNowBtn.Caption = "RegistNowBtn";
			this.RegistNowBtn.LabHint = true;
			this.RegistNowBtn.Location = new System.Drawing.Point(25, 293);
			this.RegistNowBtn.MouDisabled = null;
			this.RegistNowBtn.MouDisabledB = null;
			this.RegistNowBtn.MouMouseDown = null;
			this.RegistNowBtn.MouMouseDownB = null;
			this.RegistNowBtn.MouMouseOn = null;
			this.RegistNowBtn.MouMouseOnB = null;
			this.RegistNowBtn.MouNormal = null;
			this.RegistNowBtn.MouNormalB = null;
			this.RegistNowBtn.Name = "RegistNowBtn";
			this.RegistNowBtn.SetTip = "";
			this.RegistNowBtn.ShowCaption = true;
			this.RegistNowBtn.ShowIcon = false;
			this.RegistNowBtn.Size = new System.Drawing.Size(110, 37);
			this.RegistNowBtn.TabIndex = 127;
			this.RegistNowBtn.Click += new System.EventHandler(this.Register_Btn_Click);
			// 
			// FreeTrail_Btn
			// 
			this.FreeTrail_Btn.BackColor = System.Drawing.Color.Transparent;
			this.FreeTrail_Btn.ButtonIcon = null;
			this.FreeTrail_Btn.Caption = "FreeTrail_Btn";
			this.FreeTrail_Btn.LabHint = true;
			this.FreeTrail_Btn.Location = new System.Drawing.Point(207, 290);
			this.FreeTrail_Btn.MouDisabled = null;
			this.FreeTrail_Btn.MouDisabledB = null;
			this.FreeTrail_Btn.MouMouseDown = null;
			this.FreeTrail_Btn.MouMouseDownB = null;
			this.FreeTrail_Btn.MouMouseOn = null;
			this.FreeTrail_Btn.MouMouseOnB = null;
			this.FreeTrail_Btn.MouNormal = null;
			this.FreeTrail_Btn.MouNormalB = null;
			this.FreeTrail_Btn.Name = "FreeTrail_Btn";
			this.FreeTrail_Btn.SetTip = "";
			this.FreeTrail_Btn.ShowCaption = true;
			this.FreeTrail_Btn.ShowIcon = false;
			this.FreeTrail_Btn.Size = new System.Drawing.Size(110, 37);
			this.FreeTrail_Btn.TabIndex = 127;
			this.FreeTrail_Btn.Click += new System.EventHandler(this.FreeTrail_Btn_Click);
			// 
			// ExitBtn
			// 
			this.ExitBtn.BackColor = System.Drawing.Color.FromArgb(226, 225, 226);
			this.ExitBtn.ButtonIcon = null;
			this.ExitBtn.Caption = "ExitBtn";
			this.ExitBtn.LabHint = true;
			this.ExitBtn.Location = new System.Drawing.Point(496, 8);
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
			this.ExitBtn.Size = new System.Drawing.Size(50, 38);
			this.ExitBtn.TabIndex = 126;
			this.ExitBtn.Visible = false;
			this.ExitBtn.Click += new System.EventHandler(this.ExitBtn_Click);
			// 
			// Regist
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(558, 378);
			this.Controls.Add(this.MessageLab4);
			this.Controls.Add(this.MessageLab3);
			this.Controls.Add(this.MessageLab2);
			this.Controls.Add(this.MessageLab1);
			this.Controls.Add(this.BuyNow_Btn);
			this.Controls.Add(this.RegistNowBtn);
			this.Controls.Add(this.FreeTrail_Btn);
			this.Controls.Add(this.ExitBtn);
			this.Controls.Add(this.MainImage);
			this.Controls.Add(this.TitleLab);
			this.Controls.Add(this.txtRegistrationCode);
			this.Controls.Add(this.txtLicensedMail);
			this.Controls.Add(this.RegistrationCode_Label);
			this.Controls.Add(this.LicensedEMail_Label);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "Regist";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Register";
			this.Load += new System.EventHandler(this.Regist_Load);
			((System.ComponentModel.ISupportInitialize)(this.MainImage)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
