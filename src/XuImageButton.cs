/*
 * Draws a button from bitmaps. The mouse handlers only record hover and press and then invalidate.
 * OnPaint picks one of eight bitmaps from Enabled, press, hover and BtnState, then draws the
 * optional icon and caption over it. When BtnType is set, each click flips BtnState before the
 * Click handlers run, so they see the new state.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VideoConVerterApp
{
    /// <summary>
    /// 图片按钮：按鼠标状态画四态图片；BtnType 为 true 时是两态按钮，BtnState 为 true 时画 ...B 图片
    /// </summary>
    public class XuImageButton : UserControl
    {
        /// <summary>
        /// Owned by the button and disposed with it.
        /// </summary>
        private readonly ToolTip tip = new ToolTip();
        private string caption;
        private bool btnState;
        private bool isEnter;
        private bool isDown;

        public Bitmap MouNormal { get; set; }
        public Bitmap MouMouseOn { get; set; }
        public Bitmap MouMouseDown { get; set; }
        public Bitmap MouDisabled { get; set; }
        public Bitmap MouNormalB { get; set; }
        public Bitmap MouMouseOnB { get; set; }
        public Bitmap MouMouseDownB { get; set; }
        public Bitmap MouDisabledB { get; set; }
        public Bitmap ButtonIcon { get; set; }
        public bool ShowIcon { get; set; }
        public bool ShowCaption { get; set; }
        public bool BtnType { get; set; }

        public bool BtnState
        {
            get { return btnState; }
            set { btnState = value; Invalidate(); }
        }

        public string Caption
        {
            get { return caption; }
            set { caption = value; Invalidate(); }
        }

        /// <summary>
        /// 提示字符串
        /// </summary>
        public string SetTip
        {
            get { return tip.GetToolTip(this); }
            set { tip.SetToolTip(this, value); }
        }

        /// <summary>
        /// 是否显示提示
        /// </summary>
        public bool LabHint
        {
            get { return tip.Active; }
            set { tip.Active = value; }
        }

        public XuImageButton()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            MouseEnter += (s, e) => { isEnter = true; Invalidate(); };
            MouseLeave += (s, e) => { isEnter = false; Invalidate(); };
            // Only the left button counts as pressed; a press of any other button clears isDown.
            MouseDown += (s, e) => { isDown = e.Button == MouseButtons.Left; Invalidate(); };
            MouseUp += (s, e) => { isDown = false; Invalidate(); };
            EnabledChanged += (s, e) => Invalidate();
        }

        protected override void OnClick(EventArgs e)
        {
            if (BtnType)
                BtnState = !BtnState;
            base.OnClick(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Precedence is disabled, then pressed, then hovered, then normal, and BtnState picks
            // the B variant, e.g. pressed while BtnState is true draws MouMouseDownB. A null
            // bitmap leaves the background undrawn.
            Bitmap bmp = !Enabled ? (btnState ? MouDisabledB : MouDisabled)
                : isDown ? (btnState ? MouMouseDownB : MouMouseDown)
                : isEnter ? (btnState ? MouMouseOnB : MouMouseOn)
                : (btnState ? MouNormalB : MouNormal);
            if (bmp != null)
                e.Graphics.DrawImage(bmp, ClientRectangle);

            // Left edge of the caption area: 0 without an icon, icon width plus 3 with one, e.g.
            // 19 for a 16-pixel icon.
            int x = 0;
            if (ShowIcon && ButtonIcon != null)
            {
                // The icon sits 3 pixels from the left and is centered vertically: a 16-pixel icon
                // in a 30-pixel button is drawn at y 7.
                e.Graphics.DrawImage(ButtonIcon, 3, (Height - ButtonIcon.Height) / 2, ButtonIcon.Width, ButtonIcon.Height);
                x = ButtonIcon.Width + 3;
            }
            // The caption is centered in the width right of the icon and cut with an ellipsis when
            // too long.
            if (ShowCaption)
                TextRenderer.DrawText(e.Graphics, caption, Font, new Rectangle(x, 0, Width - x, Height), ForeColor,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                tip.Dispose();
            base.Dispose(disposing);
        }
    }
}
