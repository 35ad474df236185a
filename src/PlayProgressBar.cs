/*
 * Seek bar drawn by hand: a background image, a filled part up to the current value, and a knob,
 * with the track inset by ElementOffset_X on both sides. Mouse down, move and up drag a separate
 * dragValue. That value is painted while the button is held and committed to Value on release, or
 * continuously when AlwaysChangeValue is set. Value is clamped to 0..MaxValue and raises
 * ValueChanged only on a real change; DragValueChanged reports the end of a user drag.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VideoConVerterApp
{
    /// <summary>
    /// 进度条：轨道从 ElementOffset_X 起，宽 ProgressWidth；可用鼠标点击或拖动改变进度
    /// </summary>
    public class PlayProgressBar : UserControl
    {
        public class ProgressDragValueChangedEventArgs : EventArgs
        {
            public int NewValue { get; private set; }

            public ProgressDragValueChangedEventArgs(int newValue)
            {
                NewValue = newValue;
            }
        }

        public delegate void DragValueChangedHandler(object sender, ProgressDragValueChangedEventArgs e);

        /// <summary>
        /// 用户点击或拖动结束时触发
        /// </summary>
        public event DragValueChangedHandler DragValueChanged;
        public event EventHandler ValueChanged;

        /// <summary>
        /// val is the committed value; dragValue is the position under the mouse during a drag and
        /// is painted only while isDown is true.
        /// </summary>
        private int val;
        private int maxValue = 100;
        private int dragValue;
        private bool isEnter;
        private bool isDown;

        public Bitmap ProgressBackImage { get; set; }
        public Bitmap ForeImage { get; set; }
        public Bitmap ValueBtnImage { get; set; }
        public Bitmap ValueImageBtnDefault { get; set; }
        public Bitmap ValueImageBtnOn { get; set; }
        public Bitmap ValueImageBtnDown { get; set; }
        public Bitmap ValueImageBtnDisabled { get; set; }
        /// <summary>
        /// 没有滑块图片时滑块的颜色
        /// </summary>
        public Color ValueBtnColor { get; set; }
        /// <summary>
        /// 没有 ForeImage 时用 ForeColor 画的进度条高度
        /// </summary>
        public int ProgressHeight { get; set; }
        public int ProgressWidth { get; set; }
        public int ElementOffset_X { get; set; }
        public bool CanChangeProgressByMouse { get; set; }
        /// <summary>
        /// 拖动时 Value 随鼠标改变；否则松开鼠标时才改变
        /// </summary>
        public bool AlwaysChangeValue { get; set; }
        /// <summary>
        /// 总是显示滑块；否则只在鼠标在上面时显示
        /// </summary>
        public bool AlwaysShowProgressBtn { get; set; }

        public int MaxValue
        {
            get { return maxValue; }
            // Reassigning the current value clamps it to the new maximum; e.g. value 80 with a new
            // maximum of 50 becomes 50 and raises ValueChanged.
            set { maxValue = value; Value = val; Invalidate(); }
        }

        public int Value
        {
            get { return val; }
            set
            {
                // Clamp first, then skip when unchanged, so repeated sets cause no repaint or
                // event.
                int v = Math.Max(0, Math.Min(value, maxValue));
                if (v == val) return;
                val = v;
                Invalidate();
                ValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public PlayProgressBar()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            MouseEnter += (s, e) => { isEnter = true; UpdateBtn(); };
            MouseLeave += (s, e) => { isEnter = false; UpdateBtn(); };
            EnabledChanged += (s, e) => UpdateBtn();
        }

        protected override void OnResize(EventArgs e)
        {
            // The track leaves ElementOffset_X on each side, e.g. Width 200 and offset 10 give a
            // 180-pixel track; a ProgressWidth set directly is overwritten at the next resize.
            ProgressWidth = Width - 2 * ElementOffset_X;
            base.OnResize(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Only the left button starts a drag, and only when mouse seeking is allowed.
            if (!CanChangeProgressByMouse || e.Button != MouseButtons.Left) return;
            isDown = true;
            MoveTo(e.X);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (isDown) MoveTo(e.X);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (!isDown) return;
            MoveTo(e.X);
            isDown = false;
            // The committed value is the last mouse position. DragValueChanged then carries the
            // clamped val and fires even when the value did not change.
            Value = dragValue;
            UpdateBtn();
            DragValueChanged?.Invoke(this, new ProgressDragValueChangedEventArgs(val));
        }

        private void MoveTo(int x)
        {
            // Maps the pixel to a value along the track, using a long product so large maximums do
            // not overflow int. Example: max 100, offset 10, width 180 and x 100 give 100 * 90 /
            // 180 = 50. Points left or right of the track clamp to 0 or max.
            dragValue = Math.Max(0, Math.Min(maxValue, (int)((long)maxValue * (x - ElementOffset_X) / ProgressWidth)));
            if (AlwaysChangeValue) Value = dragValue;
            UpdateBtn();
        }

        private void UpdateBtn()
        {
            // Knob picture priority: disabled, then pressed, then hover, then default.
            ValueBtnImage = !Enabled ? ValueImageBtnDisabled : isDown ? ValueImageBtnDown : isEnter ? ValueImageBtnOn : ValueImageBtnDefault;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            // While dragging, the fill and knob follow the mouse even when Value has not changed
            // yet.
            int v = isDown ? dragValue : val;
            // Inverse of MoveTo: value 50 of 100 on a 180-pixel track at offset 10 gives x = 100.
            // A zero maximum pins x to the track start.
            int x = ElementOffset_X + (maxValue > 0 ? (int)((long)ProgressWidth * v / maxValue) : 0);
            if (ProgressBackImage != null)
                g.DrawImage(ProgressBackImage, ClientRectangle);
            if (ForeImage != null)
            {
                // The fore image covers the whole control but is clipped to the area left of x.
                g.SetClip(new Rectangle(0, 0, x, Height));
                g.DrawImage(ForeImage, ClientRectangle);
                g.ResetClip();
            }
            else
            {
                // The fallback bar is ProgressHeight tall, centered vertically, and runs from the
                // track start to x.
                using (SolidBrush b = new SolidBrush(ForeColor))
                    g.FillRectangle(b, ElementOffset_X, (Height - ProgressHeight) / 2, x - ElementOffset_X, ProgressHeight);
            }
            // The knob is hidden unless it is always shown, hovered or being dragged.
            if (!AlwaysShowProgressBtn && !isEnter && !isDown) return;
            // An image knob is centered on x; without one, an ellipse 2 * ElementOffset_X wide and
            // the control's full height is drawn centered on x.
            if (ValueBtnImage != null)
                g.DrawImage(ValueBtnImage, x - ValueBtnImage.Width / 2, (Height - ValueBtnImage.Height) / 2, ValueBtnImage.Width, ValueBtnImage.Height);
            else
                using (SolidBrush b = new SolidBrush(ValueBtnColor))
                    g.FillEllipse(b, x - ElementOffset_X, 0, 2 * ElementOffset_X, Height - 1);
        }
    }
}
