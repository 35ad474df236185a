/*
 * Runs a borderless dialog where the user splits each chosen media item into time segments before
 * conversion. ShowDialog(items, ref index) first builds two parallel lists, _items and _trimInfo,
 * with one entry per ungrouped item. The handlers reach the current entry through
 * ImgPreList.SelectedIndex and the current segment through TrimItemsListView.SelectedIndex. Edits
 * from the spinner buttons, the draggable marker buttons and the play-position buttons go through
 * SetTimespan, which checks the range, stores it and calls UpdateControlData to move the markers
 * and refresh the labels. Playback uses the shared VideoPlay.VideoPlayer, whose state changes
 * enable buttons and loop the selected clip; OK returns the edited lists and cancel returns null.
 */
using System;
using System.Threading;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using static VideoConVerterApp.StructDLL;
using ProjectInfoManger;
using VideoConVerterApp.CustContrls;

namespace VideoConVerterApp
{
    public class TrimForm : Form
    {

        #region 窗口消息处理
        /// <summary>
        /// Posted to this window when rendering ends; DefWndProc turns it into the Finished player
        /// state.
        /// </summary>
        const int MSG_RENDER_END = 0x7EA; // WM_USER + 1002
        const int WM_SIZE = 0x0005;
        /// <summary>
        /// Handles messages after normal processing has been chosen. A WM_SIZE whose wParam is 0
        /// (SIZE_RESTORED) hides the form and restarts the fade-in timer, so a restore from
        /// minimized fades back in. The render-end message marks the player as Finished.
        /// </summary>
        protected override void DefWndProc(ref Message m)
        {
            switch (m.Msg)
            {
                case WM_SIZE:
                    if (m.WParam.ToInt32() == 0)
                    {
                        this.Opacity = 0;
                        StartTimer.Enabled = true;
                    }
                    break;
                case MSG_RENDER_END:
                    VideoPlay.VideoPlayer.PlayState = VideoPlay.PlayerState.Finished;
                    break;
                default:
                    break;
            }
            base.DefWndProc(ref m);
        }

        /// <summary>
        /// Moves and sizes the window with SetWindowPos directly once a handle exists. Before that,
        /// only the cached bounds are updated, because there is no native window to move.
        /// </summary>
        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            base.SetBoundsCore(x, y, width, height, specified);
            if (!IsHandleCreated)
            {
                this.UpdateBounds(x, y, width, height);
                return;
            }

            // The z-order is never changed. SWP_NOMOVE is added only when both X and Y are
            // unchanged, and SWP_NOSIZE only when both width and height are unchanged.
            int flags = 0x0014; // SWP_NOZORDER | SWP_NOOWNERZORDER
            Point currentLocation = this.Location;
            if (currentLocation.X == x)
            {
                if (currentLocation.Y == y)
                {
                    flags |= 0x0002; // SWP_NOMOVE
                }
            }
            if (this.Width == width && this.Height == height)
            {
                flags |= 0x0001; // SWP_NOSIZE
            }

            FuncDLL.SetWindowPos(new HandleRef(this, this.Handle), new HandleRef(null, IntPtr.Zero), x, y, width, height, flags);
        }

        private void MinBtn_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Minimized;
        }

        private void ExitBtn_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void TrimForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            VideoPlay.DisposePlayer();
        }

        /// <summary>
        /// Lets the user drag the borderless form by its background image or title. Mouse capture
        /// is released first so the system move command can take over the drag.
        /// </summary>
        private void MainImage_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                WinApi.ReleaseCapture();
                WinApi.SendMessage(this.Handle, WinApi.WM_SYSCOMMAND, WinApi.SC_MOVE | WinApi.HTCAPTION, 0);
            }
        }

        /// <summary>
        /// The form starts at opacity 0 and gains 0.5 per tick, so it is fully shown after two
        /// ticks; the timer then stops itself until the next restore re-enables it.
        /// </summary>
        private void StartTimer_Tick(object sender, EventArgs e)
        {
            Opacity = Opacity + 0.5;
            if (Opacity >= 1)
            {
                (sender as System.Windows.Forms.Timer).Enabled = false;
            }
        }

        /// <summary>
        /// When the title moves to a new parent, it subscribes to that parent's SizeChanged event
        /// and re-centres over MainImage straight away.
        /// </summary>
        private void TitleLab_ParentChanged(object sender, EventArgs e)
        {
            TitleLab.Parent.SizeChanged += new EventHandler(TitleLab_TextChanged);
            FormStyleFunc.SetLabelCenterInControl(TitleLab, MainImage);
        }

        void TitleLab_TextChanged(object sender, EventArgs e)
        {
            FormStyleFunc.SetLabelCenterInControl(TitleLab, MainImage);
        }
        #endregion

        /// <summary>
        /// Parallel to _trimInfo: index i in both lists refers to the same media item, and both are
        /// indexed by ImgPreList.SelectedIndex.
        /// </summary>
        List<PlayListItem> _items;
        List<TrimInfo> _trimInfo;
        /// <summary>
        /// Shared by MoveStartTimeBtn and MoveEndTimeBtn, which use the same MouseDown and MouseUp
        /// handlers, so only one drag is tracked at a time.
        /// </summary>
        bool _isMouseDownSetTimeBtn;            //是否按着Set Start Time按钮
        int _mouseLocationXSetTimeBtn;          //按Set Start Time按钮时的X坐标

        /// <summary>
        /// Pending start and end values changed by the up/down buttons. They reach the stored
        /// segment only when the matching OK button calls SetTimespan.
        /// </summary>
        int _startTimeForSetTemp;               //用于setStartTime和endStartTime的临时变量
        int _endTimeForSetTemp;                 //用于setStartTime和endStartTime的临时变量
        /// <summary>
        /// Last time computed while a marker is dragged; MouseUp seeks playback to it if the player
        /// is playing.
        /// </summary>
        int _lastTimeForDrag;                   //用于按set StartTime按钮和set EndTime按钮后的最后播放时间点

        #region 属性
        ///<summary>开始时间,用于setStartTime</summary>
        public int StartTimeForSetTemp
        {
            get { return _startTimeForSetTemp; }
            set
            {
                // Setting this value also rewrites the start label with VideoPlay.FormatTime, so
                // UpdateControlData keeps the label in step by assigning it.
                if (value >= 0 || value < _endTimeForSetTemp)
                {
                    _startTimeForSetTemp = value;
                    this.ShowStartTimeLab.Text = VideoPlay.FormatTime(value);
                }
            }
        }

        ///<summary>结束时间,用于setEndTime</summary>
        public int EndTimeForSetTemp
        {
            get { return _endTimeForSetTemp; }
            set
            {
                // Like the start setter, assigning this refreshes the end label text.
                if (value <= this.TrimItemsListView.MediaLength || value > _startTimeForSetTemp)
                {
                    _endTimeForSetTemp = value;
                    this.ShowEndTimeLab.Text = VideoPlay.FormatTime(value);
                }
            }
        }
        #endregion

        ///<summary>检测开始时间是否合法</summary>
        ///<param name="startTime">开始时间</param>
        private bool CheckStartTime(int startTime)
        {
            // A start is accepted only in the range 0 ≤ start < pending end. For example, with a
            // pending end of 50, 49 passes and 50 fails.
            if (startTime < 0)
            {
                return false;
            }
            if (startTime >= EndTimeForSetTemp)
            {
                return false;
            }
            return true;
        }

        ///<summary>setStartTime时间上调</summary>
        void SetStartTimeUpBtn_Click(object sender, EventArgs e)
        {

            // Steps the pending start by 1 only if the result stays valid. The stored segment is
            // left alone until SetStartTimeOkBtn is pressed.
            if (CheckStartTime(StartTimeForSetTemp + 1))
            {
                StartTimeForSetTemp = StartTimeForSetTemp + 1;
            }
        }

        ///<summary>setStartTime时间下调</summary>
        void SetStartTimeDownBtn_Click(object sender, EventArgs e)
        {
            if (CheckStartTime(StartTimeForSetTemp - 1))
            {
                StartTimeForSetTemp = StartTimeForSetTemp - 1;
            }
        }

        ///<summary>检测结束时间是否合法</summary>
        ///<param name="endTime">结束时间</param>
        private bool CheckEndTime(int endTime)
        {
            // An end is accepted only in the range pending start < end ≤ MediaLength. For example,
            // with a start of 10 and a length of 60, both 11 and 60 pass, while 10 and 61 fail.
            if (endTime > this.TrimItemsListView.MediaLength)
            {
                return false;
            }
            if (endTime <= StartTimeForSetTemp)
            {
                return false;
            }
            return true;
        }

        ///<summary>setEndTime时间上调</summary>
        void SetEndTimeUpBtn_Click(object sender, EventArgs e)
        {
            if (CheckEndTime(EndTimeForSetTemp + 1))
            {
                EndTimeForSetTemp = EndTimeForSetTemp + 1;
            }
        }

        ///<summary>setEndTime时间下调</summary>
        void SetEndTimeDownBtn_Click(object sender, EventArgs e)
        {
            if (CheckEndTime(EndTimeForSetTemp - 1))
            {
                EndTimeForSetTemp = EndTimeForSetTemp - 1;
            }
        }

        ///<summary>应用setStartTime时间</summary>
        void SetStartTimeOkBtn_Click(object sender, EventArgs e)
        {
            // -1 keeps the stored end. Playback then seeks to the new start so the user can check
            // the cut point.
            SetTimespan(StartTimeForSetTemp, -1);
            VideoPlay.VideoPlayer.SetPlayTime(StartTimeForSetTemp);
        }

        ///<summary>应用setEndTime时间</summary>
        void SetEndTimeOkBtn_Click(object sender, EventArgs e)
        {
            SetTimespan(-1, EndTimeForSetTemp);
            VideoPlay.VideoPlayer.SetPlayTime(EndTimeForSetTemp);
        }

        ///<summary>鼠标按下设置开始或结束标识按钮</summary>
        ///<param name="sender">MoveStartTimeBtn或MoveEndTimeBtn</param>
        ///<param name="e">鼠标参数</param>
        void MoveEndTimeBtn_MouseDown(object sender, MouseEventArgs e)
        {
            _isMouseDownSetTimeBtn = true;
            // Remembers the press X within the button; MouseMove measures the drag offset from it.
            _mouseLocationXSetTimeBtn = e.X;
        }

        ///<summary>鼠标松开设置开始时间或结束标识按钮</summary>
        void MoveEndTimeBtn_MouseUp(object sender, MouseEventArgs e)
        {
            _isMouseDownSetTimeBtn = false;
            // Playback jumps to the dragged point only when it is running; a paused or stopped
            // player is not seeked.
            if (VideoPlay.VideoPlayer.PlayState == VideoPlay.PlayerState.IsPlaying)
            {
                VideoPlay.VideoPlayer.SetPlayTime(_lastTimeForDrag);
            }
        }

        ///<summary>按着设置所有标识按钮时鼠标移动(开始时间按钮)</summary>
        void MoveStartTimeBtn_MouseMove(object sender, MouseEventArgs e)
        {
            if (_isMouseDownSetTimeBtn)
            {
                int index = this.TrimItemsListView.SelectedIndex;
                // Converts the pixel offset to time with MaxValue * dx / ProgressWidth. The
                // multiplication happens first, so integer division does not truncate early. With
                // MaxValue 600, ProgressWidth 86, dx 43 and a stored start of 100, the result is
                // 100 + 300 = 400. Because SetTimespan stores the new start and moves the button
                // under the cursor, each move adds only the offset since the last move.
                _lastTimeForDrag = this._trimInfo[this.ImgPreList.SelectedIndex].ItemTimespans[index].StartTime + this.play_Bar.MaxValue * (e.X - this._mouseLocationXSetTimeBtn) / this.play_Bar.ProgressWidth;
                SetTimespan(_lastTimeForDrag, -1);
            }
        }

        ///<summary>按着设置所有标识按钮时鼠标移动(结束时间按钮)</summary>
        void MoveEndTimeBtn_MouseMove(object sender, MouseEventArgs e)
        {
            if (_isMouseDownSetTimeBtn)
            {
                int index = this.TrimItemsListView.SelectedIndex;
                // Same conversion as the start marker, but based on the stored end of the selected
                // segment and applied through the endTime argument.
                _lastTimeForDrag = this._trimInfo[this.ImgPreList.SelectedIndex].ItemTimespans[index].EndTime + this.play_Bar.MaxValue * (e.X - this._mouseLocationXSetTimeBtn) / this.play_Bar.ProgressWidth;
                SetTimespan(-1, _lastTimeForDrag);
            }
        }

        private void SetStartTimeByPlayBtn_Click(object sender, EventArgs e)
        {
            // Uses the progress bar's current value as the new start, which puts the cut at the
            // playing position.
            SetTimespan(VideoPlay.VideoPlayer.PlayProgress.Value, -1);
        }

        private void SetEndTimeByPlayBtn_Click(object sender, EventArgs e)
        {
            SetTimespan(-1, VideoPlay.VideoPlayer.PlayProgress.Value);
        }

        ///<summary>设置移动startTime、移动endTime按钮位置并设置结束起始时间</summary>
        ///<param name="startTime">-1不改变开始时间，否则更改开始时间</param>
        ///<param name="endTime">-1不改变结束时间，否则更改结束时间</param>
        private void SetTimespan(int startTime, int endTime)
        {
            int index = this.TrimItemsListView.SelectedIndex;
            if (startTime < 0)
            {
                startTime = this._trimInfo[this.ImgPreList.SelectedIndex].ItemTimespans[index].StartTime;
            }
            if (endTime < 0)
            {
                endTime = this._trimInfo[this.ImgPreList.SelectedIndex].ItemTimespans[index].EndTime;
            }

            if (endTime > this.TrimItemsListView.MediaLength)
            {
                endTime = this.TrimItemsListView.MediaLength;
            }
            //修正不正常数据
            if (startTime >= endTime)
            {
                startTime = this._trimInfo[this.ImgPreList.SelectedIndex].ItemTimespans[index].StartTime;
                endTime = this._trimInfo[this.ImgPreList.SelectedIndex].ItemTimespans[index].EndTime;
            }

            // The segment is stored first with an empty name, so CreateLegitimateName does not see
            // its old name as taken and can hand that name back.
            this._trimInfo[this.ImgPreList.SelectedIndex].ItemTimespans[index] = new VideoTimespan(startTime, endTime, "");
            this._trimInfo[this.ImgPreList.SelectedIndex].ItemTimespans[index] = new VideoTimespan(startTime, endTime, CreateLegitimateName());
            //设置Start，End，Length
            UpdateControlData(this._trimInfo[this.ImgPreList.SelectedIndex]);
        }

        //设置截取视频的图文列表框选择事件
        private void ImgPreList_SelectedChanged(object sender, EventArgs e)
        {
            // Stops playback, forces PlayBtn into the play state and clicks it, so the newly
            // chosen item starts playing from its beginning before its segments are loaded.
            if (ImgPreList.SelectedIndex < this._items.Count && ImgPreList.SelectedIndex >= 0)
            {
                this.StopBtn_Click(this.StopBtn, new EventArgs());
                this.PlayBtn.BtnState = true;
                this.PlayBtn_Click(this.PlayBtn, new EventArgs());
                SetEditData();
                //根据视频文件长度设置标题
                string titleText = TitleLab.Text;
                // Keeps the title's prefix up to the first ": " and appends the item's output
                // name; if there is no ": " yet, the whole current text is used as the prefix.
                int endTxtIndex = titleText.IndexOf(": ");
                if (endTxtIndex == -1)
                {
                    endTxtIndex = titleText.Length;
                }
                TitleLab.Text = titleText.Substring(0, endTxtIndex) + ": " + this._items[ImgPreList.SelectedIndex].VideoOutName;
                Graphics TitleGraphics = this.CreateGraphics();
                int removeLength = 0;
                // Drops one character from the end at a time until the measured width is at most
                // 130, then appends ".." if anything was removed. For example, if the first 20
                // characters fit, a 25-character title shows those 20 plus "..".
                while (TitleGraphics.MeasureString(TitleLab.Text.Substring(0, TitleLab.Text.Length - removeLength), TitleLab.Font).Width > 130)
                {
                    removeLength++;
                }
                TitleGraphics.Dispose();
                TitleLab.Text = TitleLab.Text.Substring(0, TitleLab.Text.Length - removeLength) + (removeLength > 0 ? ".." : "");
            }

        }
        /// <summary>
        /// Rebuilds the segment list for the current item from its stored spans, shows the segment
        /// count and merge flag, and sets MediaLength. MediaLength is the item's end position minus
        /// its start position, divided by 1000000 into the integer unit the spans use. It then
        /// refreshes the markers for the selected segment.
        /// </summary>
        private void SetEditData()
        {
            TrimInfo trimInfo = this._trimInfo[this.ImgPreList.SelectedIndex];
            if (trimInfo != null)
            {
                this.TrimItemsListView.Clear();
                for (int i = 0; i < trimInfo.ItemTimespans.Count; i++)
                {
                    this.TrimItemsListView.AddItem(trimInfo.ItemTimespans[i].OutName, trimInfo.ItemTimespans[i].StartTime, trimInfo.ItemTimespans[i].EndTime, trimInfo.ItemTimespans[i].IsSave);
                }
                TrimNumLab.Text = "Clip:" + this.TrimItemsListView.Count + " Segments(Total)";
                mergeFilesCheck.Checked = trimInfo.IsMerge;
                this.TrimItemsListView.MediaLength = (int)((this._items[this.ImgPreList.SelectedIndex].ItemConfigInfo.MediaItemInfo.MediaEndPos - this._items[this.ImgPreList.SelectedIndex].ItemConfigInfo.MediaItemInfo.MediaStartPos) / 1000000);
                this.UpdateControlData(trimInfo);
            }
        }

        /// <summary>
        /// 根据选中的区间更新所有控件
        /// </summary>
        private void UpdateControlData(TrimInfo trimInfo)
        {
            int index = this.TrimItemsListView.SelectedIndex;
            if (index != -1)
            {
                //移动setStartBtn和setEnd按钮
                this.MoveStartTimeBtn.Left = this.play_Bar.ProgressWidth * trimInfo.ItemTimespans[index].StartTime / this.play_Bar.MaxValue + this.play_Bar.Location.X + this.play_Bar.ElementOffset_X - this.MoveStartTimeBtn.Width;
                // The end marker's left edge sits on the mark, so the two buttons frame the
                // segment from outside.
                this.MoveEndTimeBtn.Left = this.play_Bar.ProgressWidth * trimInfo.ItemTimespans[index].EndTime / this.play_Bar.MaxValue + this.play_Bar.Location.X + this.play_Bar.ElementOffset_X;

                this.TrimItemsListView.Invalidate();
                this.TrimItemsListView.SelectedItem.StartTime = this._trimInfo[ImgPreList.SelectedIndex].ItemTimespans[index].StartTime;
                this.TrimItemsListView.SelectedItem.EndTime = this._trimInfo[ImgPreList.SelectedIndex].ItemTimespans[index].EndTime;
                this.TrimItemsListView.SelectedItem.ItemName = this._trimInfo[ImgPreList.SelectedIndex].ItemTimespans[index].OutName;
                StartTimeForSetTemp = this.TrimItemsListView.SelectedItem.StartTime;
                EndTimeForSetTemp = this.TrimItemsListView.SelectedItem.EndTime;
            }
        }

        /// <summary>
        /// 播放按钮事件
        /// </summary>
        private void PlayBtn_Click(object sender, EventArgs e)
        {
            if (this.PlayBtn.BtnState)
            {
                if (VideoPlay.VideoPlayer.PlayState == VideoPlay.PlayerState.IsPausing)
                {
                    VideoPlay.VideoPlayer.ResumePlay();
                }
                else
                {
                    if (ImgPreList.SelectedIndex < this._items.Count && ImgPreList.SelectedIndex >= 0)
                    {
                        // Builds a one-element playlist from the item's media info, with the crop
                        // set to the full source width and height.
                        MediaItem mediaItem = default(MediaItem);
                        mediaItem.Cbsize = this._items[ImgPreList.SelectedIndex].ItemConfigInfo.MediaItemInfo.Cbsize;
                        mediaItem.FileName = this._items[ImgPreList.SelectedIndex].ItemConfigInfo.MediaItemInfo.FileName;
                        mediaItem.Info = this._items[ImgPreList.SelectedIndex].ItemConfigInfo.MediaItemInfo.Info;
                        mediaItem.MediaStartPos = this._items[ImgPreList.SelectedIndex].ItemConfigInfo.MediaItemInfo.MediaStartPos;
                        mediaItem.MediaEndPos = this._items[ImgPreList.SelectedIndex].ItemConfigInfo.MediaItemInfo.MediaEndPos;
                        mediaItem.CropW = this._items[ImgPreList.SelectedIndex].ItemConfigInfo.MediaItemInfo.Info.m_Width;
                        mediaItem.CropH = this._items[ImgPreList.SelectedIndex].ItemConfigInfo.MediaItemInfo.Info.m_Height;
                        mediaItem.VideoDisable = this._items[ImgPreList.SelectedIndex].ItemConfigInfo.MediaItemInfo.VideoDisable;
                        mediaItem.AudioDisable = this._items[ImgPreList.SelectedIndex].ItemConfigInfo.MediaItemInfo.AudioDisable;
                        MediaItem[] mediaList = new MediaItem[] { mediaItem };

                        // Uses the same length calculation as SetEditData, so the progress bar
                        // range matches MediaLength and the marker positions.
                        VideoPlay.VideoPlayer.PlayProgress.MaxValue = (int)((this._items[ImgPreList.SelectedIndex].ItemConfigInfo.MediaItemInfo.MediaEndPos - this._items[ImgPreList.SelectedIndex].ItemConfigInfo.MediaItemInfo.MediaStartPos) / 1000000);
                        VideoPlay.VideoPlayer.StartPlay(mediaList, PlayPanel, null);
                    }
                }
            }
            else
            {
                VideoPlay.VideoPlayer.PausePlay();
            }
        }

        private void StopBtn_Click(object sender, EventArgs e)
        {
            VideoPlay.VideoPlayer.StopPlay();
        }

        private void PlayClipBtn_Click(object sender, EventArgs e)
        {
            int index = this.TrimItemsListView.SelectedIndex;
            // Seeks to the start of the selected segment. Playback continues from there if the
            // player is running.
            VideoPlay.VideoPlayer.SetPlayTime(this._trimInfo[this.ImgPreList.SelectedIndex].ItemTimespans[index].StartTime);
        }

        /// <summary>
        /// Keeps the buttons in step with the player. When playback reaches Finished, it restarts
        /// at the selected segment's start, so the clip loops. The Default state disables the
        /// controls that need a running player and hides the video panel.
        /// </summary>
        private void VideoPlayer_PlayStateChanged(object sender, EventArgs e)
        {
            switch (VideoPlay.VideoPlayer.PlayState)
            {
                case VideoPlay.PlayerState.IsPlaying:
                    this.PlayPanel.Visible = true;
                    this.StopBtn.Enabled = true;
                    this.PlayBtn.BtnState = true;
                    this.PlayClipBtn.Enabled = true;
                    this.SetEndTimeByPlayBtn.Enabled = true;
                    this.SetStartTimeByPlayBtn.Enabled = true;
                    break;
                case VideoPlay.PlayerState.Finished:
                    this.PlayClipBtn_Click(this.PlayClipBtn, new EventArgs());
                    break;
                case VideoPlay.PlayerState.Default:
                    this.PlayBtn.Enabled = true;
                    this.StopBtn.Enabled = false;
                    this.PlayBtn.BtnState = false;
                    this.PlayPanel.Visible = false;
                    this.PlayClipBtn.Enabled = false;
                    this.SetEndTimeByPlayBtn.Enabled = false;
                    this.SetStartTimeByPlayBtn.Enabled = false;
                    break;
                default:
                    break;
            }
        }

        private void mergeFilesCheck_CheckedChanged(object sender, EventArgs e)
        {
            TrimInfo trimItems = this._trimInfo[this.ImgPreList.SelectedIndex];
            if (trimItems != null)
            {
                // The merge flag is stored per media item and is read again by SetEditData and by
                // ShowDialog.
                trimItems.IsMerge = this.mergeFilesCheck.Checked;
            }
        }

        /// <summary>
        /// Adds a new saved segment covering the whole item, from 0 to MediaLength. It is added
        /// both to the stored spans and to the list view, under the first free "_segmentNN" name.
        /// </summary>
        private void AddClipBtn_Click(object sender, EventArgs e)
        {
            int startTime = 0;
            int endTime = this.TrimItemsListView.MediaLength;

            string itemName = CreateLegitimateName();
            this._trimInfo[this.ImgPreList.SelectedIndex].ItemTimespans.Add(new VideoTimespan(startTime, endTime, itemName));
            this.TrimItemsListView.AddItem(itemName, startTime, endTime, true);
            TrimNumLab.Text = "Clip:" + this.TrimItemsListView.Count + " Segments(Total)";
        }

        /// <summary>
        /// Tries VideoOutName + "_segment01", then "_segment02" and so on, and returns the first
        /// name no span of the current item already uses. If 01 and 03 exist, it returns
        /// "_segment02". Past 99, the number simply gets longer, as in "_segment100".
        /// </summary>
        private string CreateLegitimateName()
        {
            int segmentNumber = 0;
            bool isExist;
            string currItemName = "";
            do
            {

                segmentNumber++;
                isExist = false;
                currItemName = string.Format(this._items[ImgPreList.SelectedIndex].VideoOutName + "_segment{0:d2}", segmentNumber);
                foreach (VideoTimespan item in this._trimInfo[this.ImgPreList.SelectedIndex].ItemTimespans)
                {
                    if (item.OutName == currItemName)
                    {
                        isExist = true;
                        break;
                    }
                }
            }
            while (isExist);
            return currItemName;
        }

        private void DelClipBtn_Click(object sender, EventArgs e)
        {
            // With a single segment left, it is reset to the item's full start-to-end range
            // instead of being removed, so every item keeps at least one segment.
            if (this.TrimItemsListView.Count == 1)
            {
                int startTime = (int)(this._items[ImgPreList.SelectedIndex].ItemConfigInfo.MediaItemInfo.MediaStartPos / 1000000);
                int endTime = (int)(this._items[ImgPreList.SelectedIndex].ItemConfigInfo.MediaItemInfo.MediaEndPos / 1000000);
                SetTimespan(startTime, endTime);
            }
            else if (this.TrimItemsListView.Count > 1)
            {
                // With several segments, the selected span is marked IsSave = false and stored
                // back at its index. It stays in the stored list, and only the list view row is
                // deleted.
                VideoTimespan videoSpan = this._trimInfo[ImgPreList.SelectedIndex].ItemTimespans[this.TrimItemsListView.SelectedIndex];
                videoSpan.IsSave = false;
                this._trimInfo[ImgPreList.SelectedIndex].ItemTimespans[this.TrimItemsListView.SelectedIndex] = videoSpan;
                this.TrimItemsListView.DeleteItem();
            }
            TrimNumLab.Text = "Clip:" + this.TrimItemsListView.Count + " Segments(Total)";
        }

        #region 根据选中视频进行截取的事件处理
        /// <summary>
        /// Selecting a segment moves the markers and pending values to it and seeks playback to its
        /// start.
        /// </summary>
        private void TrimItemsListView_SelectedChanged(object sender, EventArgs e)
        {
            if (this.TrimItemsListView.SelectedIndex != -1)
            {
                UpdateControlData(this._trimInfo[this.ImgPreList.SelectedIndex]);
                VideoPlay.VideoPlayer.SetPlayTime(this._trimInfo[this.ImgPreList.SelectedIndex].ItemTimespans[this.TrimItemsListView.SelectedIndex].StartTime);
            }
        }
        #endregion

        private void OkBtn_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Clears any previous player, binds play_Bar as its progress display and subscribes to its
        /// state changes before the thumbnails are loaded. A missing thumbnail file falls back to
        /// the parent list's generic video or audio image, chosen by VideoPlay.IsVideo.
        /// </summary>
        private void TrimForm_Load(object sender, EventArgs e)
        {
            this.Text = ReleaseInfo.CompanyName + " " + ReleaseInfo.ProductName;
            VideoPlay.DisposePlayer();
            VideoPlay.VideoPlayer.PlayProgress = play_Bar;
            VideoPlay.VideoPlayer.PlayStateChanged += new EventHandler(VideoPlayer_PlayStateChanged);
            for (int i = 0; i < this._items.Count; i++)
            {
                Bitmap itemImg = null;
                string itemImgPath = this._items[i].ThumbnailImagePath;
                if (File.Exists(itemImgPath))
                {
                    itemImg = new Bitmap(itemImgPath);
                }
                else
                {
                    PlayListView listItemPlayView = this._items[i].Parent as PlayListView;
                    if (listItemPlayView != null)
                    {
                        itemImg = VideoPlay.IsVideo(this._items[i].ItemConfigInfo.MediaItemInfo.FileName) ? listItemPlayView.ListItemsThumbnailVideo : listItemPlayView.ListItemsThumbnailAudio;
                    }
                }
                if (itemImg != null)
                {
                    ImgPreList.AddImage(itemImg);
                }
                // Each item flagged Selected overwrites the selection, so the last flagged item
                // wins. If none is flagged, the first item is selected below; setting the index
                // fires ImgPreList_SelectedChanged, which starts playback.
                if (this._items[i].Selected)
                {
                    ImgPreList.SelectedIndex = i;
                }
            }
            //设置默认选中第一个
            if (ImgPreList.SelectedIndex == -1 && this._items.Count > 0)
            {
                this.ImgPreList.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// 加载视频文件信息
        /// </summary>
        private void LoadVideoInfo(List<PlayListItem> items)
        {
            _items = new List<PlayListItem>();
            _trimInfo = new List<TrimInfo>();

            foreach (PlayListItem item in items)
            {
                if (item.GroupParentItem != null)
                {
                    if (item.Selected) { item.GroupParentItem.Selected = true; }
                    continue;
                }
                TrimInfo trimInfo = new TrimInfo();
                trimInfo.ItemTimespans = new List<VideoTimespan>();
                trimInfo.IsMerge = item.IsMerge;
                if (item.MediaTimespans.Count == 0)
                {
                    VideoTimespan media = new VideoTimespan(0, (int)(item.ItemConfigInfo.MediaItemInfo.MediaEndPos / 1000000), item.VideoOutName + "_segment01");
                    item.MediaTimespans.Add(media);
                }
                trimInfo.ItemTimespans.AddRange(item.MediaTimespans);
                this._items.Add(item);
                this._trimInfo.Add(trimInfo);
            }
        }
        /// <summary>
        /// Returns the full _trimInfo list after OK, or null after any other result. On OK, the
        /// current item is flagged Selected, and subSelectedIndex is set to the selected segment
        /// only when the item is not a merge of two or more saved segments and is not a single
        /// saved segment still spanning the item's whole start-to-end range. Otherwise
        /// subSelectedIndex keeps its incoming value.
        /// </summary>
        public List<TrimInfo> ShowDialog(List<PlayListItem> items, ref int subSelectedIndex)
        {
            LoadVideoInfo(items);
            List<TrimInfo> trimInfo = null;
            if (ShowDialog() == DialogResult.OK)
            {
                this._items[this.ImgPreList.SelectedIndex].Selected = true;
                int j = 0;
                foreach (VideoTimespan videoSpan in this._trimInfo[this.ImgPreList.SelectedIndex].ItemTimespans)
                {
                    if (videoSpan.IsSave) { j++; }
                }
                if (!(this._trimInfo[this.ImgPreList.SelectedIndex].IsMerge && j > 1) && (!IsOnlyOne(this._trimInfo[this.ImgPreList.SelectedIndex].ItemTimespans) || ((this._trimInfo[this.ImgPreList.SelectedIndex].ItemTimespans[0].StartTime != this._items[this.ImgPreList.SelectedIndex].ItemConfigInfo.MediaItemInfo.MediaStartPos / 1000000) || (this._trimInfo[this.ImgPreList.SelectedIndex].ItemTimespans[0].EndTime != this._items[this.ImgPreList.SelectedIndex].ItemConfigInfo.MediaItemInfo.MediaEndPos / 1000000))))
                {
                    subSelectedIndex = this.TrimItemsListView.SelectedIndex;
                }
                trimInfo = this._trimInfo;
            }
            else
            {
                trimInfo = null;
            }
            new Thread(this.ImgPreList.Clear).Start();
            return trimInfo;
        }

        /// <summary>
        /// True only when exactly one span is saved; zero saved spans and two or more both return
        /// false.
        /// </summary>
        private bool IsOnlyOne(List<VideoTimespan> lst)
        {
            int i = 0;
            foreach (VideoTimespan span in lst)
            {
                if (span.IsSave)
                {
                    i++;
                }
            }
            if (i == 1)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// After the designer setup, the overlay controls are re-parented onto MainImage so their
        /// transparent backgrounds draw over that image. The two time labels go onto their picture
        /// boxes instead. The title re-centres whenever its text, font, size, parent or parent size
        /// changes.
        /// </summary>
        public TrimForm()
        {
            //
            // The InitializeComponent() call is required for Windows Forms designer support.
            //
            InitializeComponent();
            FormStyleFunc.LoadSkinInfo(this);
            this.TitleLab.Parent = this.MainImage;
            this.ExitBtn.Parent = this.MainImage;
            this.ImgPreList.Parent = this.MainImage;
            this.play_Bar.Parent = this.MainImage;
            this.OkBtn.Parent = this.MainImage;
            this.PlayBtn.Parent = this.MainImage;
            this.StopBtn.Parent = this.MainImage;
            this.PlayClipBtn.Parent = this.MainImage;
            this.SetStartTimeByPlayBtn.Parent = this.MainImage;
            this.SetEndTimeByPlayBtn.Parent = this.MainImage;
            this.AddClipBtn.Parent = this.MainImage;
            this.DelClipBtn.Parent = this.MainImage;
            this.MoveStartTimeBtn.Parent = this.MainImage;
            this.MoveEndTimeBtn.Parent = this.MainImage;
            this.play_Bar.Parent = this.MainImage;
            this.mergeFilesCheck.Parent = this.MainImage;
            this.TrimNumLab.Parent = this.MainImage;
            this.TrimItemsListView.Parent = this.MainImage;
            this.SetStartTimeLab.Parent = this.MainImage;
            this.SetEndTimeLab.Parent = this.MainImage;
            this.ShowStartTimePic.Parent = this.MainImage;
            this.ShowEndTimePic.Parent = this.MainImage;
            this.SetStartTimeUpBtn.Parent = this.MainImage;
            this.SetStartTimeDownBtn.Parent = this.MainImage;
            this.SetEndTimeUpBtn.Parent = this.MainImage;
            this.SetEndTimeDownBtn.Parent = this.MainImage;
            this.SetStartTimeOkBtn.Parent = this.MainImage;
            this.SetEndTimeOkBtn.Parent = this.MainImage;
            this.ShowStartTimeLab.Parent = this.ShowStartTimePic;
            this.ShowEndTimeLab.Parent = this.ShowEndTimePic;
            this.TitleNameLab.Parent = this.MainImage;
            this.TitleStartTimeLab.Parent = this.MainImage;
            this.TitleEndTimeLab.Parent = this.MainImage;
            this.TitleTimeLangthLab.Parent = this.MainImage;
            this.ImgPreList.BackColor = Color.Transparent;
            TitleLab.TextChanged += new EventHandler(TitleLab_TextChanged);
            TitleLab.ParentChanged += new EventHandler(TitleLab_ParentChanged);
            TitleLab.Parent.SizeChanged += new EventHandler(TitleLab_TextChanged);
            TitleLab.FontChanged += new EventHandler(TitleLab_TextChanged);
            TitleLab.SizeChanged += new EventHandler(TitleLab_TextChanged);
            ImgPreList.SelectedChanged += new EventHandler(this.ImgPreList_SelectedChanged);
        }

        #region Windows Forms Designer generated code
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label TitleLab;
        private XuImageButton ExitBtn;
        private System.Windows.Forms.PictureBox MainImage;
        private XuImageButton MinBtn;
        private XuImageButton PlayBtn;
        private XuImageButton PlayClipBtn;
        private XuImageButton StopBtn;
        private XuImageButton SetStartTimeByPlayBtn;
        private XuImageButton SetEndTimeByPlayBtn;
        private XuImageButton AddClipBtn;
        private XuImageButton DelClipBtn;
        private XuImageButton OkBtn;
        private System.Windows.Forms.Panel PlayPanel;
        private XuImageButton MoveStartTimeBtn;
        private XuImageButton MoveEndTimeBtn;
        /// <summary>
        /// Serves as the player's progress display as well as the scale for converting marker
        /// positions to times.
        /// </summary>
        private PlayProgressBar play_Bar;
        private NewCheckButton mergeFilesCheck;
        private VideoConVerterApp.CustContrls.ImagePreviewList ImgPreList;
        public TrimListView TrimItemsListView;
        private System.Windows.Forms.Label TrimNumLab;
        /// <summary>
        /// Enabled at creation alongside an initial form opacity of 0, so the dialog fades in when
        /// first shown.
        /// </summary>
        private System.Windows.Forms.Timer StartTimer;
        private System.Windows.Forms.Label SetStartTimeLab;
        private System.Windows.Forms.Label SetEndTimeLab;
        private System.Windows.Forms.PictureBox ShowStartTimePic;
        private System.Windows.Forms.PictureBox ShowEndTimePic;
        private XuImageButton SetStartTimeUpBtn;
        private XuImageButton SetStartTimeDownBtn;
        private XuImageButton SetEndTimeUpBtn;
        private XuImageButton SetEndTimeDownBtn;
        private XuImageButton SetStartTimeOkBtn;
        private XuImageButton SetEndTimeOkBtn;
        private System.Windows.Forms.Label ShowStartTimeLab;
        private System.Windows.Forms.Label ShowEndTimeLab;
        private System.Windows.Forms.Label TitleNameLab;
        private System.Windows.Forms.Label TitleStartTimeLab;
        private System.Windows.Forms.Label TitleEndTimeLab;
        private System.Windows.Forms.Label TitleTimeLangthLab;

        /// <summary>
        /// Disposes resources used by the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both marker buttons share the same MouseDown and MouseUp handlers but have separate
        /// MouseMove handlers. TitleLab and MainImage share the handler that drags the window.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.TitleLab = new System.Windows.Forms.Label();
            this.MainImage = new System.Windows.Forms.PictureBox();
            this.PlayPanel = new System.Windows.Forms.Panel();
            this.TrimNumLab = new System.Windows.Forms.Label();
            this.TrimItemsListView = new TrimListView();
            this.ImgPreList = new VideoConVerterApp.CustContrls.ImagePreviewList();
            this.mergeFilesCheck = new NewCheckButton(this.components);
            this.play_Bar = new PlayProgressBar();
            this.MoveEndTimeBtn = new XuImageButton();
            this.MoveStartTimeBtn = new XuImageButton();
            this.OkBtn = new XuImageButton();
            this.DelClipBtn = new XuImageButton();
            this.AddClipBtn = new XuImageButton();
            this.SetEndTimeByPlayBtn = new XuImageButton();
            this.SetStartTimeByPlayBtn = new XuImageButton();
            this.StopBtn = new XuImageButton();
            this.PlayClipBtn = new XuImageButton();
            this.PlayBtn = new XuImageButton();
            this.MinBtn = new XuImageButton();
            this.ExitBtn = new XuImageButton();
            this.StartTimer = new System.Windows.Forms.Timer(this.components);
            this.SetStartTimeLab = new System.Windows.Forms.Label();
            this.SetEndTimeLab = new System.Windows.Forms.Label();
            this.ShowStartTimePic = new System.Windows.Forms.PictureBox();
            this.ShowEndTimePic = new System.Windows.Forms.PictureBox();
            this.SetStartTimeUpBtn = new XuImageButton();
            this.SetStartTimeDownBtn = new XuImageButton();
            this.SetEndTimeUpBtn = new XuImageButton();
            this.SetEndTimeDownBtn = new XuImageButton();
            this.SetStartTimeOkBtn = new XuImageButton();
            this.SetEndTimeOkBtn = new XuImageButton();
            this.ShowStartTimeLab = new System.Windows.Forms.Label();
            this.ShowEndTimeLab = new System.Windows.Forms.Label();
            this.TitleNameLab = new System.Windows.Forms.Label();
            this.TitleStartTimeLab = new System.Windows.Forms.Label();
            this.TitleEndTimeLab = new System.Windows.Forms.Label();
            this.TitleTimeLangthLab = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.MainImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ShowStartTimePic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ShowEndTimePic)).BeginInit();
            this.SuspendLayout();
            // 
            // TitleLab
            // 
            this.TitleLab.AutoSize = true;
            this.TitleLab.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.TitleLab.Location = new System.Drawing.Point(17, 11);
            this.TitleLab.Name = "TitleLab";
            this.TitleLab.Size = new System.Drawing.Size(53, 12);
            this.TitleLab.TabIndex = 137;
            this.TitleLab.Text = "TitleLab";
            this.TitleLab.Visible = false;
            this.TitleLab.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MainImage_MouseDown);
            // 
            // MainImage
            // 
            this.MainImage.Location = new System.Drawing.Point(12, 35);
            this.MainImage.Name = "MainImage";
            this.MainImage.Size = new System.Drawing.Size(27, 91);
            this.MainImage.TabIndex = 138;
            this.MainImage.TabStop = false;
            this.MainImage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MainImage_MouseDown);
            // 
            // PlayPanel
            // 
            this.PlayPanel.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.PlayPanel.Location = new System.Drawing.Point(101, 112);
            this.PlayPanel.Name = "PlayPanel";
            this.PlayPanel.Size = new System.Drawing.Size(494, 157);
            this.PlayPanel.TabIndex = 149;
            // 
            // TrimNumLab
            // 
            this.TrimNumLab.BackColor = System.Drawing.Color.Transparent;
            this.TrimNumLab.Location = new System.Drawing.Point(186, 396);
            this.TrimNumLab.Name = "TrimNumLab";
            this.TrimNumLab.Size = new System.Drawing.Size(58, 12);
            this.TrimNumLab.TabIndex = 161;
            this.TrimNumLab.Text = "Clip:1 Segments(Total)";
            this.TrimNumLab.Visible = false;
            // 
            // TrimItemsListView
            // 
            this.TrimItemsListView.AutoScroll = true;
            this.TrimItemsListView.BackColor = System.Drawing.Color.FromArgb(195, 192, 189);
            this.TrimItemsListView.ElementTIEndL = 0;
            this.TrimItemsListView.ElementTILengthL = 0;
            this.TrimItemsListView.ElementTIStartL = 0;
            this.TrimItemsListView.ElementTITitleL = 0;
            this.TrimItemsListView.ItemHeight = 18;
            this.TrimItemsListView.Location = new System.Drawing.Point(188, 411);
            this.TrimItemsListView.MediaLength = 0;
            this.TrimItemsListView.Name = "TrimItemsListView";
            this.TrimItemsListView.SelectedItem = null;
            this.TrimItemsListView.SelectedItemColor = System.Drawing.Color.Empty;
            this.TrimItemsListView.Size = new System.Drawing.Size(293, 81);
            this.TrimItemsListView.TabIndex = 160;
            this.TrimItemsListView.SelectedChanged += new System.EventHandler(this.TrimItemsListView_SelectedChanged);
            // 
            // ImgPreList
            // 
            this.ImgPreList.BackColor = System.Drawing.Color.GreenYellow;
            this.ImgPreList.CanDelete = false;
            this.ImgPreList.ElementImgSize = new System.Drawing.Size(0, 0);
            this.ImgPreList.ElementSpacing = 4;
            this.ImgPreList.Location = new System.Drawing.Point(89, 0);
            this.ImgPreList.Name = "ImgPreList";
            this.ImgPreList.PictureBoxBorderColorStr = null;
            this.ImgPreList.Size = new System.Drawing.Size(587, 106);
            this.ImgPreList.TabIndex = 156;
            // 
            // mergeFilesCheck
            // 
            this.mergeFilesCheck.AutoSize = true;
            this.mergeFilesCheck.BackColor = System.Drawing.Color.Transparent;
            this.mergeFilesCheck.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.mergeFilesCheck.Location = new System.Drawing.Point(12, 476);
            this.mergeFilesCheck.Name = "mergeFilesCheck";
            this.mergeFilesCheck.NoBtnDisabled = null;
            this.mergeFilesCheck.NoBtnMouseDown = null;
            this.mergeFilesCheck.NoBtnMouseOn = null;
            this.mergeFilesCheck.NoBtnNormal = null;
            this.mergeFilesCheck.Size = new System.Drawing.Size(111, 16);
            this.mergeFilesCheck.TabIndex = 155;
            this.mergeFilesCheck.Text = "mergeFilesCheck";
            this.mergeFilesCheck.UseVisualStyleBackColor = false;
            this.mergeFilesCheck.YesBtnDisabled = null;
            this.mergeFilesCheck.YesBtnMouseDown = null;
            this.mergeFilesCheck.YesBtnMouseOn = null;
            this.mergeFilesCheck.YesBtnNormal = null;
            this.mergeFilesCheck.CheckedChanged += new System.EventHandler(this.mergeFilesCheck_CheckedChanged);
            // 
            // play_Bar
            // 
            this.play_Bar.AlwaysChangeValue = false;
            this.play_Bar.AlwaysShowProgressBtn = false;
            this.play_Bar.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            this.play_Bar.CanChangeProgressByMouse = true;
            this.play_Bar.ElementOffset_X = 7;
            this.play_Bar.ForeColor = System.Drawing.Color.Yellow;
            this.play_Bar.ForeImage = null;
            this.play_Bar.Location = new System.Drawing.Point(300, 323);
            this.play_Bar.Name = "play_Bar";
            this.play_Bar.ProgressBackImage = null;
            this.play_Bar.ProgressHeight = 2;
            this.play_Bar.ProgressWidth = 86;
            this.play_Bar.Size = new System.Drawing.Size(100, 13);
            this.play_Bar.TabIndex = 153;
            this.play_Bar.ValueBtnColor = System.Drawing.Color.Red;
            this.play_Bar.ValueBtnImage = null;
            this.play_Bar.ValueImageBtnDefault = null;
            this.play_Bar.ValueImageBtnDisabled = null;
            this.play_Bar.ValueImageBtnDown = null;
            this.play_Bar.ValueImageBtnOn = null;
            // 
            // MoveEndTimeBtn
            // 
            this.MoveEndTimeBtn.BackColor = System.Drawing.Color.Transparent;
            this.MoveEndTimeBtn.ButtonIcon = null;
            this.MoveEndTimeBtn.Caption = "MoveEndTimeBtn";
            this.MoveEndTimeBtn.LabHint = true;
            this.MoveEndTimeBtn.Location = new System.Drawing.Point(406, 323);
            this.MoveEndTimeBtn.MouDisabled = null;
            this.MoveEndTimeBtn.MouDisabledB = null;
            this.MoveEndTimeBtn.MouMouseDown = null;
            this.MoveEndTimeBtn.MouMouseDownB = null;
            this.MoveEndTimeBtn.MouMouseOn = null;
            this.MoveEndTimeBtn.MouMouseOnB = null;
            this.MoveEndTimeBtn.MouNormal = null;
            this.MoveEndTimeBtn.MouNormalB = null;
            this.MoveEndTimeBtn.Name = "MoveEndTimeBtn";
            this.MoveEndTimeBtn.SetTip = "";
            this.MoveEndTimeBtn.ShowCaption = true;
            this.MoveEndTimeBtn.ShowIcon = false;
            this.MoveEndTimeBtn.Size = new System.Drawing.Size(93, 23);
            this.MoveEndTimeBtn.TabIndex = 152;
            this.MoveEndTimeBtn.Tag = "0";
            this.MoveEndTimeBtn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MoveEndTimeBtn_MouseDown);
            this.MoveEndTimeBtn.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MoveEndTimeBtn_MouseMove);
            this.MoveEndTimeBtn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.MoveEndTimeBtn_MouseUp);
            // 
            // MoveStartTimeBtn
            // 
            this.MoveStartTimeBtn.BackColor = System.Drawing.Color.Transparent;
            this.MoveStartTimeBtn.ButtonIcon = null;
            this.MoveStartTimeBtn.Caption = "MoveStartTimeBtn";
            this.MoveStartTimeBtn.LabHint = true;
            this.MoveStartTimeBtn.Location = new System.Drawing.Point(188, 323);
            this.MoveStartTimeBtn.MouDisabled = null;
            this.MoveStartTimeBtn.MouDisabledB = null;
            this.MoveStartTimeBtn.MouMouseDown = null;
            this.MoveStartTimeBtn.MouMouseDownB = null;
            this.MoveStartTimeBtn.MouMouseOn = null;
            this.MoveStartTimeBtn.MouMouseOnB = null;
            this.MoveStartTimeBtn.MouNormal = null;
            this.MoveStartTimeBtn.MouNormalB = null;
            this.MoveStartTimeBtn.Name = "MoveStartTimeBtn";
            this.MoveStartTimeBtn.SetTip = "";
            this.MoveStartTimeBtn.ShowCaption = true;
            this.MoveStartTimeBtn.ShowIcon = false;
            this.MoveStartTimeBtn.Size = new System.Drawing.Size(128, 23);
            this.MoveStartTimeBtn.TabIndex = 151;
            this.MoveStartTimeBtn.Tag = "1";
            this.MoveStartTimeBtn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MoveEndTimeBtn_MouseDown);
            this.MoveStartTimeBtn.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MoveStartTimeBtn_MouseMove);
            this.MoveStartTimeBtn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.MoveEndTimeBtn_MouseUp);
            // 
            // OkBtn
            // 
            this.OkBtn.BackColor = System.Drawing.Color.Transparent;
            this.OkBtn.ButtonIcon = null;
            this.OkBtn.Caption = "OkBtn";
            this.OkBtn.LabHint = true;
            this.OkBtn.Location = new System.Drawing.Point(651, 469);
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
            this.OkBtn.Size = new System.Drawing.Size(50, 23);
            this.OkBtn.TabIndex = 147;
            this.OkBtn.Click += new System.EventHandler(this.OkBtn_Click);
            // 
            // DelClipBtn
            // 
            this.DelClipBtn.BackColor = System.Drawing.Color.Transparent;
            this.DelClipBtn.ButtonIcon = null;
            this.DelClipBtn.Caption = "DelClipBtn";
            this.DelClipBtn.LabHint = true;
            this.DelClipBtn.Location = new System.Drawing.Point(487, 356);
            this.DelClipBtn.MouDisabled = null;
            this.DelClipBtn.MouDisabledB = null;
            this.DelClipBtn.MouMouseDown = null;
            this.DelClipBtn.MouMouseDownB = null;
            this.DelClipBtn.MouMouseOn = null;
            this.DelClipBtn.MouMouseOnB = null;
            this.DelClipBtn.MouNormal = null;
            this.DelClipBtn.MouNormalB = null;
            this.DelClipBtn.Name = "DelClipBtn";
            this.DelClipBtn.SetTip = "";
            this.DelClipBtn.ShowCaption = true;
            this.DelClipBtn.ShowIcon = false;
            this.DelClipBtn.Size = new System.Drawing.Size(71, 23);
            this.DelClipBtn.TabIndex = 146;
            this.DelClipBtn.Click += new System.EventHandler(this.DelClipBtn_Click);
            // 
            // AddClipBtn
            // 
            this.AddClipBtn.BackColor = System.Drawing.Color.Transparent;
            this.AddClipBtn.ButtonIcon = null;
            this.AddClipBtn.Caption = "AddClipBtn";
            this.AddClipBtn.LabHint = true;
            this.AddClipBtn.Location = new System.Drawing.Point(410, 356);
            this.AddClipBtn.MouDisabled = null;
            this.AddClipBtn.MouDisabledB = null;
            this.AddClipBtn.MouMouseDown = null;
            this.AddClipBtn.MouMouseDownB = null;
            this.AddClipBtn.MouMouseOn = null;
            this.AddClipBtn.MouMouseOnB = null;
            this.AddClipBtn.MouNormal = null;
            this.AddClipBtn.MouNormalB = null;
            this.AddClipBtn.Name = "AddClipBtn";
            this.AddClipBtn.SetTip = "";
            this.AddClipBtn.ShowCaption = true;
            this.AddClipBtn.ShowIcon = false;
            this.AddClipBtn.Size = new System.Drawing.Size(71, 23);
            this.AddClipBtn.TabIndex = 145;
            this.AddClipBtn.Click += new System.EventHandler(this.AddClipBtn_Click);
            // 
            // SetEndTimeByPlayBtn
            // 
            this.SetEndTimeByPlayBtn.BackColor = System.Drawing.Color.Transparent;
            this.SetEndTimeByPlayBtn.ButtonIcon = null;
            this.SetEndTimeByPlayBtn.Caption = "SetEndTimeByPlayBtn";
            this.SetEndTimeByPlayBtn.LabHint = true;
            this.SetEndTimeByPlayBtn.Location = new System.Drawing.Point(325, 356);
            this.SetEndTimeByPlayBtn.MouDisabled = null;
            this.SetEndTimeByPlayBtn.MouDisabledB = null;
            this.SetEndTimeByPlayBtn.MouMouseDown = null;
            this.SetEndTimeByPlayBtn.MouMouseDownB = null;
            this.SetEndTimeByPlayBtn.MouMouseOn = null;
            this.SetEndTimeByPlayBtn.MouMouseOnB = null;
            this.SetEndTimeByPlayBtn.MouNormal = null;
            this.SetEndTimeByPlayBtn.MouNormalB = null;
            this.SetEndTimeByPlayBtn.Name = "SetEndTimeByPlayBtn";
            this.SetEndTimeByPlayBtn.SetTip = "";
            this.SetEndTimeByPlayBtn.ShowCaption = true;
            this.SetEndTimeByPlayBtn.ShowIcon = false;
            this.SetEndTimeByPlayBtn.Size = new System.Drawing.Size(89, 23);
            this.SetEndTimeByPlayBtn.TabIndex = 144;
            this.SetEndTimeByPlayBtn.Click += new System.EventHandler(this.SetEndTimeByPlayBtn_Click);
            // 
            // SetStartTimeByPlayBtn
            // 
            this.SetStartTimeByPlayBtn.BackColor = System.Drawing.Color.Transparent;
            this.SetStartTimeByPlayBtn.ButtonIcon = null;
            this.SetStartTimeByPlayBtn.Caption = "SetStartTimeByPlayBtn";
            this.SetStartTimeByPlayBtn.LabHint = true;
            this.SetStartTimeByPlayBtn.Location = new System.Drawing.Point(239, 356);
            this.SetStartTimeByPlayBtn.MouDisabled = null;
            this.SetStartTimeByPlayBtn.MouDisabledB = null;
            this.SetStartTimeByPlayBtn.MouMouseDown = null;
            this.SetStartTimeByPlayBtn.MouMouseDownB = null;
            this.SetStartTimeByPlayBtn.MouMouseOn = null;
            this.SetStartTimeByPlayBtn.MouMouseOnB = null;
            this.SetStartTimeByPlayBtn.MouNormal = null;
            this.SetStartTimeByPlayBtn.MouNormalB = null;
            this.SetStartTimeByPlayBtn.Name = "SetStartTimeByPlayBtn";
            this.SetStartTimeByPlayBtn.SetTip = "";
            this.SetStartTimeByPlayBtn.ShowCaption = true;
            this.SetStartTimeByPlayBtn.ShowIcon = false;
            this.SetStartTimeByPlayBtn.Size = new System.Drawing.Size(89, 23);
            this.SetStartTimeByPlayBtn.TabIndex = 143;
            this.SetStartTimeByPlayBtn.Click += new System.EventHandler(this.SetStartTimeByPlayBtn_Click);
            // 
            // StopBtn
            // 
            this.StopBtn.BackColor = System.Drawing.Color.Transparent;
            this.StopBtn.ButtonIcon = null;
            this.StopBtn.Caption = "StopBtn";
            this.StopBtn.LabHint = true;
            this.StopBtn.Location = new System.Drawing.Point(75, 356);
            this.StopBtn.MouDisabled = null;
            this.StopBtn.MouDisabledB = null;
            this.StopBtn.MouMouseDown = null;
            this.StopBtn.MouMouseDownB = null;
            this.StopBtn.MouMouseOn = null;
            this.StopBtn.MouMouseOnB = null;
            this.StopBtn.MouNormal = null;
            this.StopBtn.MouNormalB = null;
            this.StopBtn.Name = "StopBtn";
            this.StopBtn.SetTip = "";
            this.StopBtn.ShowCaption = true;
            this.StopBtn.ShowIcon = false;
            this.StopBtn.Size = new System.Drawing.Size(62, 23);
            this.StopBtn.TabIndex = 142;
            this.StopBtn.Click += new System.EventHandler(this.StopBtn_Click);
            // 
            // PlayClipBtn
            // 
            this.PlayClipBtn.BackColor = System.Drawing.Color.Transparent;
            this.PlayClipBtn.ButtonIcon = null;
            this.PlayClipBtn.Caption = "PlayClipBtn";
            this.PlayClipBtn.LabHint = true;
            this.PlayClipBtn.Location = new System.Drawing.Point(156, 356);
            this.PlayClipBtn.MouDisabled = null;
            this.PlayClipBtn.MouDisabledB = null;
            this.PlayClipBtn.MouMouseDown = null;
            this.PlayClipBtn.MouMouseDownB = null;
            this.PlayClipBtn.MouMouseOn = null;
            this.PlayClipBtn.MouMouseOnB = null;
            this.PlayClipBtn.MouNormal = null;
            this.PlayClipBtn.MouNormalB = null;
            this.PlayClipBtn.Name = "PlayClipBtn";
            this.PlayClipBtn.SetTip = "";
            this.PlayClipBtn.ShowCaption = true;
            this.PlayClipBtn.ShowIcon = false;
            this.PlayClipBtn.Size = new System.Drawing.Size(77, 23);
            this.PlayClipBtn.TabIndex = 141;
            this.PlayClipBtn.Click += new System.EventHandler(this.PlayClipBtn_Click);
            // 
            // PlayBtn
            // 
            this.PlayBtn.BackColor = System.Drawing.Color.Transparent;
            this.PlayBtn.BtnState = true;
            this.PlayBtn.BtnType = true;
            this.PlayBtn.ButtonIcon = null;
            this.PlayBtn.Caption = "PlayBtn";
            this.PlayBtn.LabHint = true;
            this.PlayBtn.Location = new System.Drawing.Point(15, 356);
            this.PlayBtn.MouDisabled = null;
            this.PlayBtn.MouDisabledB = null;
            this.PlayBtn.MouMouseDown = null;
            this.PlayBtn.MouMouseDownB = null;
            this.PlayBtn.MouMouseOn = null;
            this.PlayBtn.MouMouseOnB = null;
            this.PlayBtn.MouNormal = null;
            this.PlayBtn.MouNormalB = null;
            this.PlayBtn.Name = "PlayBtn";
            this.PlayBtn.SetTip = "";
            this.PlayBtn.ShowCaption = true;
            this.PlayBtn.ShowIcon = false;
            this.PlayBtn.Size = new System.Drawing.Size(55, 23);
            this.PlayBtn.TabIndex = 140;
            this.PlayBtn.Click += new System.EventHandler(this.PlayBtn_Click);
            // 
            // MinBtn
            // 
            this.MinBtn.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.MinBtn.ButtonIcon = null;
            this.MinBtn.Caption = "MinBtn";
            this.MinBtn.LabHint = true;
            this.MinBtn.Location = new System.Drawing.Point(700, 0);
            this.MinBtn.MouDisabled = null;
            this.MinBtn.MouDisabledB = null;
            this.MinBtn.MouMouseDown = null;
            this.MinBtn.MouMouseDownB = null;
            this.MinBtn.MouMouseOn = null;
            this.MinBtn.MouMouseOnB = null;
            this.MinBtn.MouNormal = null;
            this.MinBtn.MouNormalB = null;
            this.MinBtn.Name = "MinBtn";
            this.MinBtn.SetTip = "";
            this.MinBtn.ShowCaption = true;
            this.MinBtn.ShowIcon = false;
            this.MinBtn.Size = new System.Drawing.Size(50, 23);
            this.MinBtn.TabIndex = 139;
            this.MinBtn.Click += new System.EventHandler(this.MinBtn_Click);
            // 
            // ExitBtn
            // 
            this.ExitBtn.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.ExitBtn.ButtonIcon = null;
            this.ExitBtn.Caption = "ExitBtn";
            this.ExitBtn.LabHint = true;
            this.ExitBtn.Location = new System.Drawing.Point(756, 0);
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
            this.ExitBtn.TabIndex = 136;
            this.ExitBtn.Click += new System.EventHandler(this.ExitBtn_Click);
            // 
            // StartTimer
            // 
            this.StartTimer.Enabled = true;
            this.StartTimer.Tick += new System.EventHandler(this.StartTimer_Tick);
            // 
            // SetStartTimeLab
            // 
            this.SetStartTimeLab.AutoSize = true;
            this.SetStartTimeLab.BackColor = System.Drawing.Color.Transparent;
            this.SetStartTimeLab.Location = new System.Drawing.Point(564, 344);
            this.SetStartTimeLab.Name = "SetStartTimeLab";
            this.SetStartTimeLab.Size = new System.Drawing.Size(95, 12);
            this.SetStartTimeLab.TabIndex = 162;
            this.SetStartTimeLab.Text = "SetStartTimeLab";
            // 
            // SetEndTimeLab
            // 
            this.SetEndTimeLab.AutoSize = true;
            this.SetEndTimeLab.BackColor = System.Drawing.Color.Transparent;
            this.SetEndTimeLab.Location = new System.Drawing.Point(564, 362);
            this.SetEndTimeLab.Name = "SetEndTimeLab";
            this.SetEndTimeLab.Size = new System.Drawing.Size(83, 12);
            this.SetEndTimeLab.TabIndex = 162;
            this.SetEndTimeLab.Text = "SetEndTimeLab";
            // 
            // ShowStartTimePic
            // 
            this.ShowStartTimePic.BackColor = System.Drawing.Color.Transparent;
            this.ShowStartTimePic.Location = new System.Drawing.Point(665, 337);
            this.ShowStartTimePic.Name = "ShowStartTimePic";
            this.ShowStartTimePic.Size = new System.Drawing.Size(65, 19);
            this.ShowStartTimePic.TabIndex = 163;
            this.ShowStartTimePic.TabStop = false;
            // 
            // ShowEndTimePic
            // 
            this.ShowEndTimePic.BackColor = System.Drawing.Color.Transparent;
            this.ShowEndTimePic.Location = new System.Drawing.Point(665, 362);
            this.ShowEndTimePic.Name = "ShowEndTimePic";
            this.ShowEndTimePic.Size = new System.Drawing.Size(65, 19);
            this.ShowEndTimePic.TabIndex = 163;
            this.ShowEndTimePic.TabStop = false;
            // 
            // SetStartTimeUpBtn
            // 
            this.SetStartTimeUpBtn.BackColor = System.Drawing.Color.Transparent;
            this.SetStartTimeUpBtn.ButtonIcon = null;
            this.SetStartTimeUpBtn.Caption = "SetStartTimeUpBtn";
            this.SetStartTimeUpBtn.LabHint = true;
            this.SetStartTimeUpBtn.Location = new System.Drawing.Point(734, 327);
            this.SetStartTimeUpBtn.MouDisabled = null;
            this.SetStartTimeUpBtn.MouDisabledB = null;
            this.SetStartTimeUpBtn.MouMouseDown = null;
            this.SetStartTimeUpBtn.MouMouseDownB = null;
            this.SetStartTimeUpBtn.MouMouseOn = null;
            this.SetStartTimeUpBtn.MouMouseOnB = null;
            this.SetStartTimeUpBtn.MouNormal = null;
            this.SetStartTimeUpBtn.MouNormalB = null;
            this.SetStartTimeUpBtn.Name = "SetStartTimeUpBtn";
            this.SetStartTimeUpBtn.SetTip = "";
            this.SetStartTimeUpBtn.ShowCaption = true;
            this.SetStartTimeUpBtn.ShowIcon = false;
            this.SetStartTimeUpBtn.Size = new System.Drawing.Size(29, 12);
            this.SetStartTimeUpBtn.TabIndex = 164;
            this.SetStartTimeUpBtn.Click += new System.EventHandler(this.SetStartTimeUpBtn_Click);
            // 
            // SetStartTimeDownBtn
            // 
            this.SetStartTimeDownBtn.BackColor = System.Drawing.Color.Transparent;
            this.SetStartTimeDownBtn.ButtonIcon = null;
            this.SetStartTimeDownBtn.Caption = "SetStartTimeDownBtn";
            this.SetStartTimeDownBtn.LabHint = true;
            this.SetStartTimeDownBtn.Location = new System.Drawing.Point(734, 341);
            this.SetStartTimeDownBtn.MouDisabled = null;
            this.SetStartTimeDownBtn.MouDisabledB = null;
            this.SetStartTimeDownBtn.MouMouseDown = null;
            this.SetStartTimeDownBtn.MouMouseDownB = null;
            this.SetStartTimeDownBtn.MouMouseOn = null;
            this.SetStartTimeDownBtn.MouMouseOnB = null;
            this.SetStartTimeDownBtn.MouNormal = null;
            this.SetStartTimeDownBtn.MouNormalB = null;
            this.SetStartTimeDownBtn.Name = "SetStartTimeDownBtn";
            this.SetStartTimeDownBtn.SetTip = "";
            this.SetStartTimeDownBtn.ShowCaption = true;
            this.SetStartTimeDownBtn.ShowIcon = false;
            this.SetStartTimeDownBtn.Size = new System.Drawing.Size(29, 12);
            this.SetStartTimeDownBtn.TabIndex = 164;
            this.SetStartTimeDownBtn.Click += new System.EventHandler(this.SetStartTimeDownBtn_Click);
            // 
            // SetEndTimeUpBtn
            // 
            this.SetEndTimeUpBtn.BackColor = System.Drawing.Color.Transparent;
            this.SetEndTimeUpBtn.ButtonIcon = null;
            this.SetEndTimeUpBtn.Caption = "SetEndTimeUpBtn";
            this.SetEndTimeUpBtn.LabHint = true;
            this.SetEndTimeUpBtn.Location = new System.Drawing.Point(736, 359);
            this.SetEndTimeUpBtn.MouDisabled = null;
            this.SetEndTimeUpBtn.MouDisabledB = null;
            this.SetEndTimeUpBtn.MouMouseDown = null;
            this.SetEndTimeUpBtn.MouMouseDownB = null;
            this.SetEndTimeUpBtn.MouMouseOn = null;
            this.SetEndTimeUpBtn.MouMouseOnB = null;
            this.SetEndTimeUpBtn.MouNormal = null;
            this.SetEndTimeUpBtn.MouNormalB = null;
            this.SetEndTimeUpBtn.Name = "SetEndTimeUpBtn";
            this.SetEndTimeUpBtn.SetTip = "";
            this.SetEndTimeUpBtn.ShowCaption = true;
            this.SetEndTimeUpBtn.ShowIcon = false;
            this.SetEndTimeUpBtn.Size = new System.Drawing.Size(29, 12);
            this.SetEndTimeUpBtn.TabIndex = 164;
            this.SetEndTimeUpBtn.Click += new System.EventHandler(this.SetEndTimeUpBtn_Click);
            // 
            // SetEndTimeDownBtn
            // 
            this.SetEndTimeDownBtn.BackColor = System.Drawing.Color.Transparent;
            this.SetEndTimeDownBtn.ButtonIcon = null;
            this.SetEndTimeDownBtn.Caption = "SetEndTimeDownBtn";
            this.SetEndTimeDownBtn.LabHint = true;
            this.SetEndTimeDownBtn.Location = new System.Drawing.Point(736, 373);
            this.SetEndTimeDownBtn.MouDisabled = null;
            this.SetEndTimeDownBtn.MouDisabledB = null;
            this.SetEndTimeDownBtn.MouMouseDown = null;
            this.SetEndTimeDownBtn.MouMouseDownB = null;
            this.SetEndTimeDownBtn.MouMouseOn = null;
            this.SetEndTimeDownBtn.MouMouseOnB = null;
            this.SetEndTimeDownBtn.MouNormal = null;
            this.SetEndTimeDownBtn.MouNormalB = null;
            this.SetEndTimeDownBtn.Name = "SetEndTimeDownBtn";
            this.SetEndTimeDownBtn.SetTip = "";
            this.SetEndTimeDownBtn.ShowCaption = true;
            this.SetEndTimeDownBtn.ShowIcon = false;
            this.SetEndTimeDownBtn.Size = new System.Drawing.Size(29, 12);
            this.SetEndTimeDownBtn.TabIndex = 164;
            this.SetEndTimeDownBtn.Click += new System.EventHandler(this.SetEndTimeDownBtn_Click);
            // 
            // SetStartTimeOkBtn
            // 
            this.SetStartTimeOkBtn.BackColor = System.Drawing.Color.Transparent;
            this.SetStartTimeOkBtn.ButtonIcon = null;
            this.SetStartTimeOkBtn.Caption = "SetStartTimeOkBtn";
            this.SetStartTimeOkBtn.LabHint = true;
            this.SetStartTimeOkBtn.Location = new System.Drawing.Point(778, 316);
            this.SetStartTimeOkBtn.MouDisabled = null;
            this.SetStartTimeOkBtn.MouDisabledB = null;
            this.SetStartTimeOkBtn.MouMouseDown = null;
            this.SetStartTimeOkBtn.MouMouseDownB = null;
            this.SetStartTimeOkBtn.MouMouseOn = null;
            this.SetStartTimeOkBtn.MouMouseOnB = null;
            this.SetStartTimeOkBtn.MouNormal = null;
            this.SetStartTimeOkBtn.MouNormalB = null;
            this.SetStartTimeOkBtn.Name = "SetStartTimeOkBtn";
            this.SetStartTimeOkBtn.SetTip = "";
            this.SetStartTimeOkBtn.ShowCaption = true;
            this.SetStartTimeOkBtn.ShowIcon = false;
            this.SetStartTimeOkBtn.Size = new System.Drawing.Size(71, 37);
            this.SetStartTimeOkBtn.TabIndex = 165;
            this.SetStartTimeOkBtn.Click += new System.EventHandler(this.SetStartTimeOkBtn_Click);
            // 
            // SetEndTimeOkBtn
            // 
            this.SetEndTimeOkBtn.BackColor = System.Drawing.Color.Transparent;
            this.SetEndTimeOkBtn.ButtonIcon = null;
            this.SetEndTimeOkBtn.Caption = "SetEndTimeOkBtn";
            this.SetEndTimeOkBtn.LabHint = true;
            this.SetEndTimeOkBtn.Location = new System.Drawing.Point(778, 352);
            this.SetEndTimeOkBtn.MouDisabled = null;
            this.SetEndTimeOkBtn.MouDisabledB = null;
            this.SetEndTimeOkBtn.MouMouseDown = null;
            this.SetEndTimeOkBtn.MouMouseDownB = null;
            this.SetEndTimeOkBtn.MouMouseOn = null;
            this.SetEndTimeOkBtn.MouMouseOnB = null;
            this.SetEndTimeOkBtn.MouNormal = null;
            this.SetEndTimeOkBtn.MouNormalB = null;
            this.SetEndTimeOkBtn.Name = "SetEndTimeOkBtn";
            this.SetEndTimeOkBtn.SetTip = "";
            this.SetEndTimeOkBtn.ShowCaption = true;
            this.SetEndTimeOkBtn.ShowIcon = false;
            this.SetEndTimeOkBtn.Size = new System.Drawing.Size(71, 37);
            this.SetEndTimeOkBtn.TabIndex = 165;
            this.SetEndTimeOkBtn.Click += new System.EventHandler(this.SetEndTimeOkBtn_Click);
            // 
            // ShowStartTimeLab
            // 
            this.ShowStartTimeLab.AutoSize = true;
            this.ShowStartTimeLab.BackColor = System.Drawing.Color.Transparent;
            this.ShowStartTimeLab.Location = new System.Drawing.Point(648, 309);
            this.ShowStartTimeLab.Name = "ShowStartTimeLab";
            this.ShowStartTimeLab.Size = new System.Drawing.Size(101, 12);
            this.ShowStartTimeLab.TabIndex = 166;
            this.ShowStartTimeLab.Text = "ShowStartTimeLab";
            // 
            // ShowEndTimeLab
            // 
            this.ShowEndTimeLab.AutoSize = true;
            this.ShowEndTimeLab.BackColor = System.Drawing.Color.Transparent;
            this.ShowEndTimeLab.Location = new System.Drawing.Point(647, 323);
            this.ShowEndTimeLab.Name = "ShowEndTimeLab";
            this.ShowEndTimeLab.Size = new System.Drawing.Size(89, 12);
            this.ShowEndTimeLab.TabIndex = 166;
            this.ShowEndTimeLab.Text = "ShowEndTimeLab";
            // 
            // TitleNameLab
            // 
            this.TitleNameLab.AutoSize = true;
            this.TitleNameLab.BackColor = System.Drawing.Color.Transparent;
            this.TitleNameLab.Location = new System.Drawing.Point(228, 396);
            this.TitleNameLab.Name = "TitleNameLab";
            this.TitleNameLab.Size = new System.Drawing.Size(77, 12);
            this.TitleNameLab.TabIndex = 167;
            this.TitleNameLab.Text = "TitleNameLab";
            // 
            // TitleStartTimeLab
            // 
            this.TitleStartTimeLab.AutoSize = true;
            this.TitleStartTimeLab.BackColor = System.Drawing.Color.Transparent;
            this.TitleStartTimeLab.Location = new System.Drawing.Point(311, 396);
            this.TitleStartTimeLab.Name = "TitleStartTimeLab";
            this.TitleStartTimeLab.Size = new System.Drawing.Size(107, 12);
            this.TitleStartTimeLab.TabIndex = 167;
            this.TitleStartTimeLab.Text = "TitleStartTimeLab";
            // 
            // TitleEndTimeLab
            // 
            this.TitleEndTimeLab.AutoSize = true;
            this.TitleEndTimeLab.BackColor = System.Drawing.Color.Transparent;
            this.TitleEndTimeLab.Location = new System.Drawing.Point(424, 396);
            this.TitleEndTimeLab.Name = "TitleEndTimeLab";
            this.TitleEndTimeLab.Size = new System.Drawing.Size(95, 12);
            this.TitleEndTimeLab.TabIndex = 167;
            this.TitleEndTimeLab.Text = "TitleEndTimeLab";
            // 
            // TitleTimeLangthLab
            // 
            this.TitleTimeLangthLab.AutoSize = true;
            this.TitleTimeLangthLab.BackColor = System.Drawing.Color.Transparent;
            this.TitleTimeLangthLab.Location = new System.Drawing.Point(525, 396);
            this.TitleTimeLangthLab.Name = "TitleTimeLangthLab";
            this.TitleTimeLangthLab.Size = new System.Drawing.Size(113, 12);
            this.TitleTimeLangthLab.TabIndex = 167;
            this.TitleTimeLangthLab.Text = "TitleTimeLangthLab";
            // 
            // TrimForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(914, 505);
            this.Controls.Add(this.TitleTimeLangthLab);
            this.Controls.Add(this.TitleStartTimeLab);
            this.Controls.Add(this.TitleEndTimeLab);
            this.Controls.Add(this.TitleNameLab);
            this.Controls.Add(this.ShowEndTimeLab);
            this.Controls.Add(this.ShowStartTimeLab);
            this.Controls.Add(this.SetEndTimeOkBtn);
            this.Controls.Add(this.SetStartTimeOkBtn);
            this.Controls.Add(this.SetEndTimeDownBtn);
            this.Controls.Add(this.SetEndTimeUpBtn);
            this.Controls.Add(this.SetStartTimeDownBtn);
            this.Controls.Add(this.SetStartTimeUpBtn);
            this.Controls.Add(this.ShowEndTimePic);
            this.Controls.Add(this.ShowStartTimePic);
            this.Controls.Add(this.SetEndTimeLab);
            this.Controls.Add(this.SetStartTimeLab);
            this.Controls.Add(this.TrimNumLab);
            this.Controls.Add(this.TrimItemsListView);
            this.Controls.Add(this.ImgPreList);
            this.Controls.Add(this.mergeFilesCheck);
            this.Controls.Add(this.play_Bar);
            this.Controls.Add(this.MoveEndTimeBtn);
            this.Controls.Add(this.MoveStartTimeBtn);
            this.Controls.Add(this.PlayPanel);
            this.Controls.Add(this.OkBtn);
            this.Controls.Add(this.DelClipBtn);
            this.Controls.Add(this.AddClipBtn);
            this.Controls.Add(this.SetEndTimeByPlayBtn);
            this.Controls.Add(this.SetStartTimeByPlayBtn);
            this.Controls.Add(this.StopBtn);
            this.Controls.Add(this.PlayClipBtn);
            this.Controls.Add(this.PlayBtn);
            this.Controls.Add(this.MinBtn);
            this.Controls.Add(this.MainImage);
            this.Controls.Add(this.TitleLab);
            this.Controls.Add(this.ExitBtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "TrimForm";
            this.Opacity = 0D;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "brileDex Video Converter";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.TrimForm_FormClosed);
            this.Load += new System.EventHandler(this.TrimForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.MainImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ShowStartTimePic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ShowEndTimePic)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

    }
}
