/*
 * Shows a borderless, skinned replacement for MessageBox. MsgBox.Show builds a fresh form, fills
 * in the title and body, picks the button set and the hint icon, runs it modally, reads
 * DialogResult and then disposes it. Button visibility comes from data bindings between each
 * button's Visible and the ShowX properties, which the private messageboxbuttons setter writes. On
 * load, the controls are reparented onto MainImage, and MainImage's mouse handlers let the user
 * drag the window. A restore-type WM_SIZE resets opacity to zero and starts StartTimer, which
 * fades the form in.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ProjectInfoManger;

namespace VideoConVerterApp
{
    public partial class ShowMessage : Form
    {
        /// <summary>
        /// Backing flags for the button bindings; all start false on a new form. The setters raise
        /// no change notification, so Show sets them before ShowDialog.
        /// </summary>
        private bool _showYes;
        private bool _showCancel;
        private bool _showOK;
        private bool _showNO;
        public bool ShowYes
        {
            get { return _showYes; }
            set
            {
                _showYes = value;
            }
        }
        public bool ShowCancel 
        {
            get { return _showCancel; }
            set
            {
                _showCancel = value;
            }
        }

        public bool ShowOK 
        {
            get { return _showOK; }
            set
            {
                _showOK = value;
            }
        }
        public bool ShowNO 
        {
            get { return _showNO; }
            set
            {
                _showNO = value; 
            }
        }

        /// <summary>
        /// Only OK, OKCancel and YesNo are handled. Any other value matches no case and leaves the
        /// flags as they were, which is all false on a fresh form.
        /// </summary>
        private MessageBoxButtons messageboxbuttons
        {
            set
            {
                switch (value)
                {
                    case MessageBoxButtons.OK:
                        ShowOK = true;
                        ShowCancel = false;
                        ShowNO = false;
                        ShowYes = false;
                        break;
                    case MessageBoxButtons.OKCancel:
                        ShowOK = true;
                        ShowCancel = true;
                        ShowNO = false;
                        ShowYes = false;
                        break;
                    case MessageBoxButtons.YesNo:
                        ShowYes = true;
                        ShowNO = true;
                        ShowOK = false;
                        ShowCancel = false;
                        break;
                }
            }
        }

        /// <summary>
        /// Makes exactly one of the three hint images visible: A for error, B for right, C for
        /// question.
        /// </summary>
        private PicType pictype
        {
            set
            {
                switch (value)
                {
                    case PicType.error:
                        this.HintImageA.Visible = true;
                        this.HintImageB.Visible = false;
                        this.HintImageC.Visible = false;
                        break;
                    case PicType.right:
                        this.HintImageA.Visible = false;
                        this.HintImageB.Visible = true;
                        this.HintImageC.Visible = false;
                        break;
                    case PicType.question :
                        this.HintImageA.Visible = false;
                        this.HintImageB.Visible = false;
                        this.HintImageC.Visible = true;
                        break;
                }
            }
        }
       
        public enum PicType 
        {
            error,
            right,
            question
        }
        public static class MsgBox 
        {
            private static ShowMessage showmsgfrm;
            /// <summary>
            /// Creates the cached form only on first call, then returns that same instance.
            /// </summary>
            public static ShowMessage GetBox() 
            {
                if (showmsgfrm == null)
                {
                    showmsgfrm = new ShowMessage();
                }
                return showmsgfrm;
            }
            /// <summary>
            /// Always builds a new form and stores it in the shared field. DialogResult is read
            /// before Dispose. Example: on a YesNo box, clicking No runs NoBtn_Click, which sets No
            /// and closes the form, so ShowDialog returns and No is returned.
            /// </summary>
            public static DialogResult Show(string MessageTitle, string MessageBody, PicType pictype, MessageBoxButtons messageboxbutton = MessageBoxButtons.OK)
            {
                showmsgfrm = new ShowMessage();
                showmsgfrm.textBoxTitle.Text = MessageTitle;
                showmsgfrm.textBoxMessage.Text = MessageBody;
                showmsgfrm.messageboxbuttons = messageboxbutton;
                showmsgfrm.pictype = pictype;
                showmsgfrm.ShowDialog();
                DialogResult result = showmsgfrm.DialogResult;
                showmsgfrm.Dispose();
                return result;
            }
        }

        public ShowMessage()
        {
            InitializeComponent();
            this.MainImage.BackColor = Color.Transparent;
            // The form starts fully transparent; the StartTimer fade makes it visible.
            this.Opacity = 0;
            // DataSourceUpdateMode.Never means values flow only from the ShowX properties to each
            // button's Visible, never back.
            this.CancelBtn.DataBindings.Add("Visible", this, "ShowCancel", false, DataSourceUpdateMode.Never);
            this.NoBtn.DataBindings.Add("Visible", this, "ShowNO", false, DataSourceUpdateMode.Never);
            this.OkBtn.DataBindings.Add("Visible", this, "ShowOK", false, DataSourceUpdateMode.Never);
            this.YesBtn.DataBindings.Add("Visible", this, "ShowYes", false, DataSourceUpdateMode.Never);

            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShowMessage));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        }
        private void MessageForm_Load(object sender, EventArgs e)
        {
            this.Text = ReleaseInfo.CompanyName + " " + ReleaseInfo.ProductName;
            FormStyleFunc.LoadSkinInfo(this);
            // Once a child's parent is MainImage, its Transparent background shows MainImage, and
            // its Location is measured from MainImage's corner.
            this.OkBtn.Parent=this.MainImage;
            this.CancelBtn.Parent=this.MainImage;
            this.NoBtn.Parent =this.MainImage;
            this.YesBtn.Parent =this.MainImage;
            this.HintImageA.BackColor = Color.Transparent;
            this.HintImageB.BackColor = Color.Transparent;
            this.HintImageC.BackColor = Color.Transparent;
            this.HintImageA.Parent = this.MainImage;
            this.HintImageB.Parent = this.MainImage;
            this.HintImageC.Parent = this.MainImage;
            this.textBoxTitle.Parent = this.MainImage;
            this.flpMessage.Parent = this.MainImage;
            this.textBoxMessage.BringToFront();
            this.MainImage.SendToBack();
        }

        private bool IsMoveMouseDown = false;
        private Point MovePos = new Point(0, 0);
        private void YesBtn_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Yes;
            this.Close();
        }

        private void CancelBtn_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void NoBtn_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.No;
            this.Close();
        }

        private void OkBtn_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Records where the left button was pressed inside MainImage, in MainImage coordinates.
        /// </summary>
        private void MainImage_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (e.Y > -1)
                {
                    this.IsMoveMouseDown = true;
                    MovePos.X = e.X;
                    MovePos.Y = e.Y;
                }
           }
        }

        /// <summary>
        /// Moves the form by how far the cursor has drifted from the pressed point. Example: press
        /// at (40,10), move to (45,12): Left grows by 5 and Top by 2. The form follows the cursor,
        /// so the grab point stays under it.
        /// </summary>
        private void MainImage_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.IsMoveMouseDown)
            {
                this.Left += e.X - MovePos.X;
                this.Top += e.Y - MovePos.Y;
            }
        }

        private void MainImage_MouseUp(object sender, MouseEventArgs e)
        {
            this.IsMoveMouseDown = false;
        }


        protected override void DefWndProc(ref Message m)
        {
            switch (m.Msg)
            {
                // A wParam of 0 is a plain restore/resize (SIZE_RESTORED). Every WM_SIZE returns
                // here without reaching base.DefWndProc.
                case WinApi.WM_SIZE: 
                    if (m.WParam.ToInt32() == 0)
                    {
                        this.Opacity = 0d;
                        this.StartTimer.Enabled = true;
                    }
                    return;
            }
            base.DefWndProc(ref m);
        }

        bool InitFirst = true;
        private void StartTimer_Tick(object sender, EventArgs e)
        {
            // With a 5 ms interval, opacity goes 0 to 0.5 to 1. The second tick hits the equality
            // test and stops the timer.
            this.Opacity += 0.5;
            if (this.Opacity == 1)
            {
                (sender as Timer).Enabled = false;
                if (InitFirst)
                {
                    InitFirst = false;
                }
            }
        }
    }
}
