/*
 * Radio button painted from eight bitmaps: a checked set and an unchecked set, each with normal,
 * hover, pressed and disabled pictures. Painting first lets the base draw, then draws the chosen
 * bitmap over it at the left edge.
 */
using System.Drawing;
using System.Windows.Forms;

namespace VideoConVerterApp
{
    /// <summary>
    /// 用图片画的 RadioButton，同 NewCheckButton：选中时画 YesBtn 图片，否则画 NoBtn 图片
    /// </summary>
    public class NewRadioButton : RadioButton
    {
        public Bitmap YesBtnNormal { get; set; }
        public Bitmap YesBtnMouseOn { get; set; }
        public Bitmap YesBtnMouseDown { get; set; }
        public Bitmap YesBtnDisabled { get; set; }
        public Bitmap NoBtnNormal { get; set; }
        public Bitmap NoBtnMouseOn { get; set; }
        public Bitmap NoBtnMouseDown { get; set; }
        public Bitmap NoBtnDisabled { get; set; }

        public NewRadioButton()
        {
            FlatStyle = FlatStyle.Flat;
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
            bool yes = Checked;
            // Hover and press are read from the live cursor position and button state at paint
            // time, not tracked from mouse events.
            bool isEnter = ClientRectangle.Contains(PointToClient(MousePosition));
            bool isDown = isEnter && (MouseButtons & MouseButtons.Left) != 0;
            // Priority: disabled wins, then not hovered, then pressed, then hover.
            Bitmap bmp = !Enabled ? (yes ? YesBtnDisabled : NoBtnDisabled)
                : !isEnter ? (yes ? YesBtnNormal : NoBtnNormal)
                : isDown ? (yes ? YesBtnMouseDown : NoBtnMouseDown)
                : (yes ? YesBtnMouseOn : NoBtnMouseOn);
            // Every picture is centered by NoBtnNormal's height plus one pixel; without that
            // picture it sits 5 pixels down. A missing picture draws nothing.
            if (bmp != null)
                pevent.Graphics.DrawImage(bmp, new Point(0, NoBtnNormal != null ? (Height - NoBtnNormal.Height) / 2 + 1 : 5));
        }
    }
}
