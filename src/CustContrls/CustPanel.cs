/*
 * A Panel whose constructor turns on double-buffered, WM_PAINT-only painting and applies those
 * styles so redraws happen off-screen.
 */
using System.Windows.Forms;

namespace VideoConVerterApp.CustContrls
{
    /// <summary>
    /// 自定义的窗口控件，加入了双Buffer
    /// </summary>
    public class CustPanel : Panel
    {
        public CustPanel()
            : base()
        {
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint |
                ControlStyles.DoubleBuffer, true);
            this.UpdateStyles();
        }
    }
}
