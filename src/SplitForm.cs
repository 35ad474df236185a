/*
 * Lets the user choose, for each visible playlist item, whether to split it by a duration or into
 * a number of parts, and writes the choices back to the items on OK. ShowDialog copies the visible
 * items and their split values into two parallel lists. The Load handler fills the thumbnail strip
 * and picks a selection. Each selection change refreshes the title, length label, radios and text
 * boxes, and the text box handlers validate input against _timeLength before storing it at the
 * selected index. The borderless form fades in on a timer and is dragged by its background image.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using VideoConVerterApp.CustContrls;

namespace VideoConVerterApp
{
    public partial class SplitForm : Form
    {
        public SplitForm()
        {
            InitializeComponent();
            FormStyleFunc.LoadSkinInfo(this);
            // Reparenting onto MainImage puts these controls over the picture, so their
            // Transparent backgrounds show it.
            TitleLab.Parent = MainImage;
            ExitBtn.Parent = MainImage;
            MinBtn.Parent = MainImage;
            ImgPreList.Parent = MainImage;
            splitByTimeRadio.Parent = MainImage;
            splitByNumRadio.Parent = MainImage;
            splitByTimeLab1.Parent = MainImage;
            splitByNumLab1.Parent = MainImage;
            splitByTimeLab2.Parent = MainImage;
            splitByNumLab2.Parent = MainImage;
            OkBtn.Parent = MainImage;
            FileLengthLab.Parent = MainImage;
            FileLengthValueLab.Parent = MainImage;
            ImgPreList.BackColor = Color.Transparent;
            // Any change to the title's text, font or size, or to its parent's size, re-centres it
            // on MainImage.
            TitleLab.TextChanged += new EventHandler(TitleLab_TextChanged);
            TitleLab.ParentChanged += new EventHandler(TitleLab_ParentChanged);
            // TitleLab was reparented before its ParentChanged handler was attached, so the
            // current parent's SizeChanged is hooked here directly.
            TitleLab.Parent.SizeChanged += new EventHandler(TitleLab_TextChanged);
            TitleLab.FontChanged += new EventHandler(TitleLab_TextChanged);
            TitleLab.SizeChanged += new EventHandler(TitleLab_TextChanged);
        }

        /// <summary>
        /// A WM_SIZE whose WParam is zero means the window was restored.
        /// </summary>
        private const Int32 WM_SIZE = 0X0005;

        /// <summary>
        /// Holds only the items that were visible when ShowDialog was called, in list order.
        /// </summary>
        private List<PlayListItem> _items;

        /// <summary>
        /// Parallel to _items: index i holds the working split values for _items[i], which are
        /// copied back only by OkBtn_Click.
        /// </summary>
        private List<SplitOption> _splitOption;

        /// <summary>
        /// Holds the selected item's GetTotalTime multiplied by one million; both split checks
        /// compare against it in that scale.
        /// </summary>
        private long _timeLength;

        protected override void DefWndProc(ref Message m)
        { 
            switch (m.Msg)
            {
                case WM_SIZE:
                    // On restore, for example after MinBtn minimizes the form, opacity drops to
                    // zero and StartTimer fades the form back in.
                    if (m.WParam.ToInt32() == 0)
                    {
                        this.Opacity = 0;
                        StartTimer.Enabled = true;
                    }
                    break;
            }
            base.DefWndProc(ref m); //调用父类的函数
        }

        private void TitleLab_ParentChanged(object sender, EventArgs e)
        {
            TitleLab.Parent.SizeChanged += new EventHandler(TitleLab_TextChanged);
            FormStyleFunc.SetLabelCenterInControl(TitleLab, MainImage);
        }

        private void TitleLab_TextChanged(object sender, EventArgs e)
        {
            FormStyleFunc.SetLabelCenterInControl(TitleLab, MainImage);
        }
                
        private void ExitBtn_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void MinBtn_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Minimized;
        }

        private void StartTimer_Tick(object sender, EventArgs e)
        {
            // Two ticks take the opacity from 0 to 1.0, after which the timer stops itself until
            // the next restore.
            Opacity += 0.5;
            if (Opacity >= 1.0)
            {
                (sender as Timer).Enabled = false;
            }
        }

        private void MainImage_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Releasing mouse capture and sending a system move command with the caption
                // hit-test value lets Windows drag the borderless form as if its title bar were
                // held.
                WinApi.ReleaseCapture();
                WinApi.SendMessage(Handle, WinApi.WM_SYSCOMMAND, WinApi.SC_MOVE | WinApi.HTCAPTION, 0);
            }
        }

        private void splitByTimeRadio_CheckedChanged(object sender, EventArgs e)
        {
            // Only the box matching the chosen radio is enabled; clearing the other box fires its
            // TextChanged handler, which zeroes that value in _splitOption for the selected item.
            if (splitByTimeRadio.Checked)
            {
                splitByTimeText.Enabled = true;
                splitByNumText.Enabled = false;
                splitByNumText.Text = "";
            }
            else
            {
                splitByNumText.Enabled = true;
                splitByTimeText.Enabled = false;
                splitByTimeText.Text = "";
            }
        }

        private void splitByTimeText_TextChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(splitByTimeText.Text))
            {
                // SplitOption is a struct, so the list element is replaced as a whole rather than
                // changed in place.
                _splitOption[ImgPreList.SelectedIndex] = new SplitOption(0, _splitOption[ImgPreList.SelectedIndex].SplitByNumber);
                return;
            }
            if (IsNum(splitByTimeText.Text))
            {
                int splitByTime = Convert.ToInt32(splitByTimeText.Text);
                if (splitByTime > 0)
                {
                    // The value is scaled by 60 and then by one million to compare with
                    // _timeLength; for example, a length of 600 gives 600,000,000, so 10 passes
                    // and 11 is refused with a message.
                    if (splitByTime*60*1000*1000L <= _timeLength)
                    {
                        // Accepting a time stores zero parts, so the two modes stay exclusive for
                        // this item.
                        _splitOption[ImgPreList.SelectedIndex] = new SplitOption(splitByTime,0);
                        return;
                    }
                    ShowMessage.MsgBox.Show("Information", "The durations should not be more \r\nthan the original length of video.", ShowMessage.PicType.error, MessageBoxButtons.OK);
                }
            }
            // Rejected input is replaced by the stored time, or cleared when that is zero or less,
            // and then selected so the next keystroke replaces it.
            splitByTimeText.Text = _splitOption[ImgPreList.SelectedIndex].SplitByTime+"";
            if (_splitOption[ImgPreList.SelectedIndex].SplitByTime <= 0)
            {
                splitByTimeText.Text = "";
            }
            splitByTimeText.SelectAll();
        }

        private void splitByNumText_TextChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(splitByNumText.Text))
            {
                _splitOption[ImgPreList.SelectedIndex] = new SplitOption(_splitOption[ImgPreList.SelectedIndex].SplitByTime, 0);
                return;
            }
            if (IsNum(splitByNumText.Text))
            {
                int splitByNum = Convert.ToInt32(splitByNumText.Text);
                // The part count must be at least 1 and at most _timeLength divided by one
                // million, which is GetTotalTime's value; a length of 600 allows 1 to 600 parts.
                if (splitByNum > 0 && splitByNum <= _timeLength/(1000*1000))
                {
                    _splitOption[ImgPreList.SelectedIndex] = new SplitOption(0, splitByNum);
                    return;
                }
            }
            splitByNumText.Text = _splitOption[ImgPreList.SelectedIndex].SplitByNumber+"";
            if (_splitOption[ImgPreList.SelectedIndex].SplitByNumber <= 0)
            {
                splitByNumText.Text = "";
            }
            splitByNumText.SelectAll();
        }

        /// <summary>
        /// Accepts only ASCII digits, so signs and spaces are refused; an empty string returns
        /// true, but both callers test for empty first.
        /// </summary>
        private bool IsNum(string str)
        {
            foreach (char c in str)
            {
                if (c < '0' || c > '9')
                {
                    return false;
                }
            }
            return true;
        }

        private void ImgPreList_SelectedChanged(object sender, EventArgs e)
        {
            if (ImgPreList.SelectedIndex >= _items.Count || ImgPreList.SelectedIndex < 0)
            {
                return;
            }
            int videoLength = _items[ImgPreList.SelectedIndex].GetTotalTime();

            _timeLength = videoLength*1000*1000L;
            
            FileLengthValueLab.Text = VideoPlay.FormatTime(videoLength);
            
            string titleContent = TitleLab.Text;
            // Keeps the title up to the first ": " and appends the output name, so repeated
            // selection changes replace the name instead of stacking it.
            int endIndex = titleContent.IndexOf(": ");
            if (endIndex == -1)
            {
                endIndex = titleContent.Length;
            }
            TitleLab.Text = titleContent.Substring(0,endIndex) + ": " + _items[ImgPreList.SelectedIndex].VideoOutName;
            Graphics graphics = CreateGraphics();
            int deleteChar = 0;
            // Drops characters from the end until the text measured in the label's font is at most
            // 130 wide, then appends ".." if anything was removed.
            while (graphics.MeasureString(TitleLab.Text.Substring(0, TitleLab.Text.Length-deleteChar), TitleLab.Font).Width>130)
            {
                deleteChar++;
            }
            graphics.Dispose();
            TitleLab.Text = TitleLab.Text.Substring(0, TitleLab.Text.Length - deleteChar) + ((deleteChar > 0) ? ".." : "");
            // A stored time of zero selects part-count mode. The radios are set before the texts
            // so their handler enables the right box first; each Text assignment then re-enters
            // the TextChanged handlers, which write to _splitOption at this index.
            if (_splitOption[ImgPreList.SelectedIndex].SplitByTime == 0)
            {
                splitByTimeRadio.Checked = false;
                splitByNumRadio.Checked = true;

                splitByTimeText.Text = "";
                splitByNumText.Text = _splitOption[ImgPreList.SelectedIndex].SplitByNumber + "";
                if (_splitOption[ImgPreList.SelectedIndex].SplitByNumber <= 0)
                {
                    splitByNumText.Text = "";
                }
            }
            else
            {
                splitByTimeRadio.Checked = true;
                splitByNumRadio.Checked = false;

                splitByNumText.Text = "";
                // A stored time longer than this item allows is reported and not shown; in that
                // case the stored part count is shown instead when it is positive.
                if (_splitOption[ImgPreList.SelectedIndex].SplitByTime*60*1000*1000L > _timeLength)
                {
                    ShowMessage.MsgBox.Show("Information", "The durations should not be more \r\nthan the original length of video.", ShowMessage.PicType.error, MessageBoxButtons.OK);
                    splitByTimeText.Text = "";
                    if (_splitOption[ImgPreList.SelectedIndex].SplitByNumber > 0)
                    {
                        splitByNumText.Text = _splitOption[ImgPreList.SelectedIndex].SplitByNumber + "";
                    }
                }
                else
                {
                    splitByTimeText.Text = _splitOption[ImgPreList.SelectedIndex].SplitByTime + "";
                }
                if (_splitOption[ImgPreList.SelectedIndex].SplitByTime <= 0)
                {
                    splitByTimeText.Text = "";
                }
            }
        }

        private void OkBtn_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < _items.Count; i++)
            {
                _items[i].SplitByNumber = _splitOption[i].SplitByNumber;
                _items[i].SplitByTime = _splitOption[i].SplitByTime;
            }

            // Marks the item that was current at OK, so SplitForm_Load preselects it when these
            // items are shown again.
            _items[ImgPreList.SelectedIndex].Selected = true;
            
            DialogResult = DialogResult.OK;
            Close();
        }

        private void SplitForm_Load(object sender, EventArgs e)
        {
            Text = ProjectInfoManger.ReleaseInfo.CompanyName + " " + ProjectInfoManger.ReleaseInfo.ProductName;
            for (int i = 0; i < _items.Count; i++)
            {
                Bitmap bitmap = null;
                string thumbnailImagePath = _items[i].ThumbnailImagePath;
                // Uses the saved thumbnail when its file exists; otherwise it takes the owning
                // PlayListView's shared video or audio image, chosen by VideoPlay.IsVideo on the
                // media file name.
                if (System.IO.File.Exists(thumbnailImagePath))
                {
                    bitmap = new Bitmap(thumbnailImagePath);
                }
                else
                {
                    PlayListView playListView = _items[i].Parent as PlayListView;
                    if (playListView != null)
                    {
                        bitmap = VideoPlay.IsVideo(_items[i].ItemConfigInfo.MediaItemInfo.FileName) ? playListView.ListItemsThumbnailVideo : playListView.ListItemsThumbnailAudio;
                    }
                }
                if (bitmap != null)
                {
                    ImgPreList.AddImage(bitmap);
                }

                // Every selected item moves the selection, so the last one wins; when none is
                // selected, the first item is used below.
                if (_items[i].Selected)
                {
                    ImgPreList.SelectedIndex = i;
                }
            }
            if (ImgPreList.SelectedIndex == -1 && _items.Count>0)
            {
                ImgPreList.SelectedIndex = 0;                
            }
        }

        public DialogResult ShowDialog(List<PlayListItem> items)
        {
            // Invisible items are skipped, and each kept item gets its own SplitOption copy, so
            // edits stay local until OK.
            _items = new List<PlayListItem>();
            _splitOption = new List<SplitOption>();
            foreach (PlayListItem item in items)
            {
                if (!item.Visible)
                {
                    continue;
                }
                _items.Add(item);
                SplitOption opt = new SplitOption();
                opt.SplitByTime = item.SplitByTime;
                opt.SplitByNumber = item.SplitByNumber;
                _splitOption.Add(opt);
            }
            // base.ShowDialog blocks until the form closes; a new thread is then started to clear
            // the preview list, and the result is returned without waiting for it.
            DialogResult ret = base.ShowDialog();
            new System.Threading.Thread(ImgPreList.Clear).Start();
            return ret;
        }

        /// <summary>
        /// Working pair of split values; a value of zero or less is shown as an empty box.
        /// </summary>
        private struct SplitOption
        {
            public int SplitByTime;
            public int SplitByNumber;

            public SplitOption(int splitByTime, int splitByNumber)
            {
                SplitByTime = splitByTime;
                SplitByNumber = splitByNumber;
            }
        }
    }
}
