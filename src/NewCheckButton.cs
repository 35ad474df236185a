/*
 * Draws a check box as bitmaps chosen from two sets of four images, one set for the checked state
 * and one for the unchecked state. The mouse overrides record hover and press in two flags.
 * OnPaint reads those flags together with Checked and Enabled, picks one image, and draws it over
 * the base rendering at the control's left edge. A state whose bitmap is null gets nothing drawn
 * beyond the base rendering.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
namespace VideoConVerterApp
{
    public class NewCheckButton : CheckBox
    {
        private IContainer components;
        /// <summary>
        /// Holds one image per visual state; any field may stay null, which leaves that state with
        /// only the base CheckBox rendering.
        /// </summary>
        public struct BtnBmp
        {
            public Bitmap Normal;
            public Bitmap MouseDown;
            public Bitmap MouseOn;
            public Bitmap Disabled;
        }

        /// <summary>
        /// YesBtn supplies the images while Checked is true and NoBtn while it is false; both are
        /// struct fields, so the property setters below write into them directly.
        /// </summary>
        private BtnBmp YesBtn = new BtnBmp();
        private BtnBmp NoBtn = new BtnBmp();

        public Bitmap YesBtnNormal
        {
            set { YesBtn.Normal = value; }
            get { return YesBtn.Normal; }
        }

        public Bitmap YesBtnMouseOn
        {
            set { YesBtn.MouseOn = value; }
            get { return YesBtn.MouseOn; }
        }

        public Bitmap YesBtnMouseDown
        {
            set { YesBtn.MouseDown = value; }
            get { return YesBtn.MouseDown; }
        }

        public Bitmap YesBtnDisabled
        {
            set { YesBtn.Disabled = value; }
            get { return YesBtn.Disabled; }
        }

        public Bitmap NoBtnNormal
        {
            set { NoBtn.Normal = value; }
            get { return NoBtn.Normal; }
        }

        public Bitmap NoBtnMouseOn
        {
            set { NoBtn.MouseOn = value; }
            get { return NoBtn.MouseOn; }
        }

        public Bitmap NoBtnMouseDown
        {
            set { NoBtn.MouseDown = value; }
            get { return NoBtn.MouseDown; }
        }

        public Bitmap NoBtnDisabled
        {
            set { NoBtn.Disabled = value; }
            get { return NoBtn.Disabled; }
        }

        /// <summary>
        /// Set by the mouse overrides and read only at paint time; IsDown alone has no effect
        /// unless IsEnter is also true.
        /// </summary>
        private bool IsDown;
        private bool IsEnter;


        public NewCheckButton()
        {
            InitializeComponent();
            FlatStyle = FlatStyle.Flat;
        }

        public NewCheckButton(IContainer container)
        {
            // Required for Windows.Forms Class Composition Designer support
            container.Add(this);

            InitializeComponent();

        }

        /***************重载控件函数的处理*******************/
        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            IsEnter = true;
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            IsEnter = false;
        }

        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            base.OnMouseDown(mevent);
            IsDown = true;
        }

        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            base.OnMouseUp(mevent);
            IsDown = false;
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
            Graphics g = pevent.Graphics;
            Point p;

            if (NoBtn.Normal != null)
            {
                // Centres on the unchecked normal image's height, used for all eight images, plus
                // one pixel; for example, Height 20 and an image 13 high give (20 - 13) / 2 + 1 =
                // 4 with integer division.
                p = new Point(0, (Height - NoBtn.Normal.Height) / 2 + 1);
            }
            else
            {
                // Without that image, the top offset falls back to a fixed 5 pixels.
                p = new Point(0, 5);
            }

            Bitmap bmp = null;

            // Enabled is tested before hover, so a disabled control always shows its Disabled
            // image; the pressed image needs the pointer inside as well as the button down.
            if (!Checked)
            {
                if (Enabled)
                {
                    if (IsEnter)
                    {
                        if (IsDown)
                            bmp = NoBtn.MouseDown;
                        else
                            bmp = NoBtn.MouseOn;
                    }
                    else
                        bmp = NoBtn.Normal;
                }
                else
                {
                    bmp = NoBtn.Disabled;
                }

            }
            else
            {
                if (Enabled)
                {
                    if (IsEnter)
                    {
                        if (IsDown)
                            bmp = YesBtn.MouseDown;
                        else
                            bmp = YesBtn.MouseOn;
                    }
                    else
                    {
                        bmp = YesBtn.Normal;
                    }
                }
                else
                {
                    bmp = YesBtn.Disabled;
                }
            }
            // A null choice leaves only what base.OnPaint drew.
            if (bmp != null)
                g.DrawImage(bmp, p);
        }
        #region 组件设计器生成的代码
        protected override void Dispose(bool disposing)
        {
            // The component container is released only on explicit disposal; the bitmaps assigned
            // through the properties are not disposed here.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
