/*
 * Tests the custom controls with real mouse clicks. Click sends button events straight to a
 * control's X window through libX11, so the tests need an X display. It then pumps the message
 * loop so the control handles the events before the asserts. Show hosts a control in a shown form
 * so that it has a window to click. The tests cover the two-state button, the progress bar's
 * clamping and click seeking, and the preview list's selecting, deleting and clearing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using VideoConVerterApp.CustContrls;
using Xunit;

namespace VideoConVerterApp.Tests
{
    public class ControlsTests
    {
        [DllImport("libX11")] static extern IntPtr XOpenDisplay(IntPtr name);
        [DllImport("libX11")] static extern int XSendEvent(IntPtr dpy, IntPtr w, bool propagate, IntPtr mask, long[] ev);
        [DllImport("libX11")] static extern int XFlush(IntPtr dpy);
        static readonly IntPtr Dpy = XOpenDisplay(IntPtr.Zero);
        /// <summary>
        /// Shared by all tests and raised by 1000 for each event, so every event is stamped later
        /// than the one before.
        /// </summary>
        static long time;

        // A real left click at (x, y): X ButtonPress and ButtonRelease sent to the control's window,
        // a second apart so that two clicks are not a double click
        internal static void Click(Control c, int x, int y)
        {
            foreach (int type in new[] { 4, 5 })
            {
                long[] ev = new long[24];
                ev[0] = type;
                ev[4] = (long)c.Handle;
                ev[7] = time += 1000;
                ev[8] = (uint)x | ((long)y << 32);
                ev[10] = (1L << 32) | (type == 5 ? 256L : 0);
                ev[11] = 1;
                XSendEvent(Dpy, c.Handle, false, IntPtr.Zero, ev);
            }
            XFlush(Dpy);
            Pump();
        }

        internal static void Pump()
        {
            // Twenty rounds of DoEvents with 10 ms pauses, about 200 ms, give the sent events time
            // to arrive and be handled.
            for (int i = 0; i < 20; i++)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        static Form Show(Control c)
        {
            Form f = new Form();
            f.Controls.Add(c);
            f.Show();
            // Pumped so the form is on screen before the first click.
            Pump();
            return f;
        }

        [Fact]
        public void TwoStateButtonFlipsBeforeClickHandlersAndIgnoresClicksWhenDisabled()
        {
            XuImageButton btn = new XuImageButton { BtnType = true, Size = new Size(80, 30) };
            List<bool> seen = new List<bool>();
            btn.Click += (s, e) => seen.Add(btn.BtnState);
            using (Show(btn))
            {
                // The clicks flip the state to true, then to false, and the handler records the
                // flipped state each time; the click while disabled raises no Click and leaves the
                // state false.
                Click(btn, 20, 10);
                Click(btn, 20, 10);
                btn.Enabled = false;
                Click(btn, 20, 10);
            }
            Assert.Equal(new[] { true, false }, seen);
            Assert.False(btn.BtnState);
        }

        [Fact]
        public void ProgressBarClampsValueAndAClickSeeksToItsPosition()
        {
            PlayProgressBar bar = new PlayProgressBar { ElementOffset_X = 7, Size = new Size(100, 13), MaxValue = 860, CanChangeProgressByMouse = true };
            int changed = 0;
            List<int> drags = new List<int>();
            bar.ValueChanged += (s, e) => changed++;
            bar.DragValueChanged += (s, e) => drags.Add(e.NewValue);
            // 900 is clamped to MaxValue 860 and -5 to 0; both are changes, so ValueChanged fires
            // twice.
            bar.Value = 900;
            Assert.Equal(860, bar.Value);
            bar.Value = -5;
            Assert.Equal(0, bar.Value);
            Assert.Equal(2, changed);
            // The click lands 43 pixels past the 7-pixel offset and is expected to seek to 430,
            // half of 860, raising one drag value.
            using (Show(bar))
                Click(bar, 7 + 43, 6);
            Assert.Equal(new[] { 430 }, drags);
            Assert.Equal(430, bar.Value);
        }

        [Fact]
        public void PreviewListClickSelectsThatImage()
        {
            ImagePreviewList list = new ImagePreviewList { Size = new Size(400, 86), ElementImgSize = new Size(60, 40) };
            for (int i = 0; i < 3; i++)
                list.AddImage(new Bitmap(60, 40));
            List<int> seen = new List<int>();
            list.SelectedChanged += (s, e) => seen.Add(list.SelectedIndex);
            // The click goes to the third image itself, which must select index 2 exactly once.
            using (Show(list))
                Click(list.GetItemByIndex(2), 10, 10);
            Assert.Equal(new[] { 2 }, seen);
        }

        [Fact]
        public void PreviewListDeletingTheSelectedImageSelectsTheFirstAndClearUnscrollsIt()
        {
            ImagePreviewList list = new ImagePreviewList { Size = new Size(400, 86), ElementImgSize = new Size(60, 40), CanDelete = true };
            for (int i = 0; i < 10; i++)
                list.AddImage(new Bitmap(60, 40));
            using (Show(list))
            {
                // Selecting the last of ten images scrolls the strip: the scroll control shows and
                // the panel moves left of 0.
                list.SelectedIndex = 9;
                Assert.True(list.RollPic.Visible && list.ShowPicPanel.Left < 0);
                TestApp.Call(list, "DeleteBtn_Click", list.DeleteBtn, EventArgs.Empty);
                Assert.Equal(0, list.SelectedIndex);
                // The selection border is moved onto the newly selected first image.
                Assert.Same(list.GetItemByIndex(0), list.BtPicBorderBox.Parent);
                list.Clear();
                // Clear hides the scroll control and returns the panel to 0; both values are
                // checked in one string.
                Assert.Equal("False 0", list.RollPic.Visible + " " + list.ShowPicPanel.Left);
            }
        }
    }
}
