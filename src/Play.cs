/*
 * Drives a native video player from a Windows Forms UI, with a single shared instance obtained
 * through the VideoPlayer property. StartPlay copies the media segments into one unmanaged buffer
 * and passes that buffer and the target panel handles to FuncDLL. Every write to PlayState raises
 * PlayStateChanged, and the instance's own handler responds to it. That handler starts or stops
 * the 100 ms progress timer, and on returning to Default it frees the buffer and forgets the
 * panels. Times cross the native boundary in units of 1,000,000 per second and are exposed to
 * callers as whole seconds.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using VideoConVerterApp;
using System.IO;
using System.Collections;
using static VideoConVerterApp.StructDLL;
using ProjectInfoManger;
using VideoConVerterApp.CustContrls;

namespace VideoConVerterApp
{
    /// <summary>
    /// The constructor is private, so the only instance is the one created lazily by the static
    /// VideoPlayer property.
    /// </summary>
    public class VideoPlay
    {
        /// <summary>
        /// Raised by the PlayState setter on every assignment, including when the new value equals
        /// the old one.
        /// </summary>
        public event EventHandler PlayStateChanged;//播放状态改变事件

        /// <summary>
        /// Ticks only while PlayState is IsPlaying, and then copies the native position and
        /// duration into PlayProgress.
        /// </summary>
        private Timer _progressTimer;//播放进度条定时器

        /// <summary>
        /// Must be assigned before playback starts, because the timer tick, the state handler and
        /// StartPlay all dereference it without a null check.
        /// </summary>
        public PlayProgressBar PlayProgress { get; set; }//播放进度条

        /// <summary>
        /// Falls back to a PicFiles folder under the settings directory when no snapshot directory
        /// is configured. ClipPicture both lists and writes files here.
        /// </summary>
        private string SavePicPath
        {
            get
            {
                return string.IsNullOrEmpty(SysSetInfo.SysUserSetInfo.Options.SnapShotDir)
                    ? SysSetInfo.SysUserSetInfo.SetInfoFileDir + "PicFiles"
                    : SysSetInfo.SysUserSetInfo.Options.SnapShotDir;
            }
        }


        //枚举播放器状态
        public enum PlayerState
        {
            Default,
            IsPlaying,
            IsPausing,
            Finished,
        }

        private VideoPlay()
        {
            _progressTimer = new Timer();
            _progressTimer.Interval = 100;

            _progressTimer.Tick += new EventHandler(progressTimer_Tick);
            // Subscribing to its own event means every PlayState assignment runs
            // VideoPlay_PlayerStateChanged. This is how the timer, the progress bar and the
            // unmanaged buffer follow the state.
            this.PlayStateChanged += new EventHandler(VideoPlay_PlayerStateChanged);
        }



        #region 属性

        //用于设置媒体片段，其中传入的IntPtr为MediaItem结构的指针
        private IntPtr _pMediaItemsArray = IntPtr.Zero;

        /// <summary>
        /// Both values are in whole seconds, as converted by GetCurrentTime and GetDuration, so the
        /// bar advances in one-second steps even though it refreshes every 100 ms.
        /// </summary>
        private void progressTimer_Tick(object sender, EventArgs e)
        {
            int videoCurrtime = GetCurrentTime();
            PlayProgress.MaxValue = GetDuration();
            VideoPlayer.GetDuration();
            PlayProgress.Value = videoCurrtime;
        }

        /// <summary>
        /// Runs when the user drags the progress bar to seek. The bar is disabled during the seek
        /// and re-enabled in finally, even if SetPlayTime throws. Any seek error is swallowed, so a
        /// failed seek leaves playback where it was.
        /// </summary>
        private void PlayProgress_DragValueChanged(object sender, PlayProgressBar.ProgressDragValueChangedEventArgs e)
        {
            PlayProgress.Enabled = false;
            try
            {
                try
                {
                    VideoPlayer.SetPlayTime(e.NewValue);
                }
                catch
                {
                }
            }
            finally
            {
                PlayProgress.Enabled = true;
            }
        }



        /// <summary>
        /// Starts at Default, which is also the state in which no unmanaged segment buffer is held.
        /// </summary>
        private PlayerState playState = PlayerState.Default;//播放器状态

        public PlayerState PlayState
        {
            get { return playState; }
            set
            {
                playState = value;
                if (PlayStateChanged != null)
                {
                    PlayStateChanged(this, new EventArgs());
                }
            }
        }

        /// <summary>
        /// Releasing memory on Default means a later StartPlay(null, …) finds IntPtr.Zero and
        /// returns false, so callers must pass the segments again after a stop.
        /// </summary>
        private void VideoPlay_PlayerStateChanged(object sender, EventArgs e)
        {
            if (PlayState == PlayerState.Default)
            {
                Marshal.FreeHGlobal(_pMediaItemsArray);
                _pMediaItemsArray = IntPtr.Zero;
                _mediaItemsArrayNum = 0;
                panelPlayer1 = null;
                panelPlayer2 = null;
                PlayProgress.Value = 0;
            }
            else if (PlayState == PlayerState.Finished)
            {
                PlayProgress.Value = 0;
            }

            // Any state other than IsPlaying stops the timer and disables dragging, so pausing
            // freezes the bar at its last value.
            if (PlayState == PlayerState.IsPlaying)
            {
                _progressTimer.Start();
                PlayProgress.Enabled = true;
            }
            else
            {
                _progressTimer.Stop();
                PlayProgress.Enabled = false;
            }
        }

        #endregion

        #region 私有方法和字段

        /// <summary>
        /// Counts the MediaItem entries currently packed into _pMediaItemsArray. SetPlayStyle uses
        /// it as its loop bound.
        /// </summary>
        private int _mediaItemsArrayNum = 0;//媒体片段结构的数量

        private Panel panelPlayer1 = null;//video播放的panel
        private Panel panelPlayer2 = null; //audio播放的panel
        #endregion

        #region 公共方法

        #region 普通播放方法
        /// <summary>
        /// 开始(继续)播放
        /// </summary>
        /// <param name="mediaItems">媒体片段，为null时继续播放已设置的片段</param>
        /// <param name="pan1">video播放的panel</param>
        /// <param name="pan2">播放声音歌词的panel</param>
        /// <returns></returns>
        public bool StartPlay(MediaItem[] mediaItems, Panel pan1, Panel pan2 = null)
        {
            // Passing null for mediaItems replays the segments from the previous call. This is the
            // path SetPlayTime uses to restart playback after a pause or finish.
            bool result = false;
            panelPlayer1 = pan1;
            panelPlayer2 = pan2;
            try
            {
                if (mediaItems != null)
                {
                    // Each MediaItem is marshalled into one contiguous unmanaged block. The old
                    // block is freed first, so repeated calls don't accumulate allocations.
                    _mediaItemsArrayNum = mediaItems.Length;
                    int cbsize = Marshal.SizeOf(typeof(MediaItem)) * _mediaItemsArrayNum;
                    Marshal.FreeHGlobal(_pMediaItemsArray);
                    _pMediaItemsArray = Marshal.AllocHGlobal(cbsize);
                    for (int i = 0; i < mediaItems.Length; i++)
                    {
                        MediaItem mi = mediaItems[i];
                        // The file name is passed through MainForm.TrimString together with its
                        // UTF-16 byte count before it is marshalled into the slot.
                        mi.FileName = MainForm.TrimString(mediaItems[i].FileName, Encoding.Unicode.GetByteCount(mediaItems[i].FileName));
                        IntPtr pmi = new IntPtr(_pMediaItemsArray.ToInt64() + mi.Cbsize * i);
                        Marshal.StructureToPtr(mi, pmi, false);
                    }
                }
                else
                {
                    if (_pMediaItemsArray == IntPtr.Zero)
                    {
                        return false;
                    }
                }


                IntPtr editHwnd;
                int editW = 0;
                int editH = 0;

                // The second panel is optional. When it is absent the native call receives a zero
                // handle and a zero size.
                if (pan2 == null)
                {
                    editHwnd = IntPtr.Zero;
                    editW = 0;
                    editH = 0;
                }
                else
                {
                    editHwnd = pan2.Handle;
                    editW = pan2.Width;
                    editH = pan2.Height;
                }
                int fid = FuncDLL.VideoPlayer(_pMediaItemsArray, pan1.Handle, pan1.Width, pan1.Height, _mediaItemsArrayNum, editHwnd, editW, editH);
                if (fid == 0)
                {
                    // Removing the handler before adding it keeps exactly one subscription,
                    // however many times playback is started.
                    this.PlayProgress.DragValueChanged -= new PlayProgressBar.DragValueChangedHandler(PlayProgress_DragValueChanged);
                    this.PlayProgress.DragValueChanged += new PlayProgressBar.DragValueChangedHandler(PlayProgress_DragValueChanged);

                    PlayState = PlayerState.IsPlaying;
                    result = true;
                    // Registers the top-level form's handle with the native side, and only after a
                    // successful start.
                    FuncDLL.SetMessageHwnd(pan1.TopLevelControl.Handle);
                }
            }
            catch (Exception ex)
            {
                // Any exception during marshalling or the native call is reported in a message
                // box, and the method returns false.
                MessageBox.Show(ex.Message+"VideoPlay 203");
            }
            return result;
        }

        /// <summary>
        /// 暂停播放
        /// </summary>
        /// <returns></returns>
        public bool PausePlay()
        {
            bool result = false;
            // Pausing is allowed only from IsPlaying. The state changes only when the native call
            // returns 0.
            if (PlayState == PlayerState.IsPlaying)
            {
                try
                {
                    int refI = FuncDLL.VideoPause();
                    if (refI == 0)
                    {
                        PlayState = PlayerState.IsPausing;
                        result = true;
                    }
                }
                catch (Exception)
                {
                }
            }
            return result;
        }

        /// <summary>
        /// 恢复播放
        /// </summary>
        /// <returns></returns>
        public bool ResumePlay()
        {
            bool result = false;
            // Resuming is allowed only from IsPausing. Success moves the state back to IsPlaying,
            // which restarts the progress timer.
            if (PlayState == PlayerState.IsPausing)
            {
                try
                {
                    int refI = FuncDLL.ResumeVideo();
                    if (refI == 0)
                    {
                        PlayState = PlayerState.IsPlaying;
                        result = true;
                    }
                }
                catch (Exception)
                {
                }
            }
            return result;
        }

        /// <summary>
        /// 停止播放
        /// </summary>
        /// <returns></returns>
        public bool StopPlay()
        {
            bool result = false;
            // Any non-Default state can be aborted. Success sets Default, whose handler frees the
            // segment buffer and clears the stored panels.
            if (PlayState != PlayerState.Default)
            {
                int refI = -1;
                try
                {
                    refI = FuncDLL.AbortVideo();
                    if (refI == 0)
                    {
                        PlayState = PlayerState.Default;
                        result = true;
                    }
                }
                catch (Exception)
                {
                }
            }
            return result;
        }

        /// <summary>
        /// 设置播放时间
        /// </summary>
        /// <param name="start_time"></param>
        /// <returns></returns>
        public bool SetPlayTime(int start_time)
        {
            bool result = false;
            // Requests below one second are raised to 1. For example, a drag to 0 seeks to second
            // 1.
            if (start_time < 1)
            {
                start_time = 1;
            }
            // When not already playing, the player restarts from the stored segments on the
            // remembered panels. The 50 ms sleep gives the native player a moment before the seek
            // is issued.
            if (PlayState != PlayerState.IsPlaying)
            {
                if (StartPlay(null, panelPlayer1,panelPlayer2))
                {
                    PlayState = PlayerState.IsPlaying;
                    System.Threading.Thread.Sleep(50);
                }
            }

            if (PlayState == PlayerState.IsPlaying)
            {
                // Seconds are scaled to the native unit. For example, 90 becomes 90,000,000.
                if (FuncDLL.SetCurrentTime(start_time * 1000000L) == 0)
                {
                    result = true;
                }
            }

            return result;
        }

        /// <summary>
        /// Writes the given item into every slot of the unmanaged buffer. Each slot keeps its own
        /// start and end positions, so only the other settings are replaced across all segments.
        /// </summary>
        public void SetPlayStyle(MediaItem mediaItem)
        {
            for (int i = 0; i < _mediaItemsArrayNum; i++)
            {
                IntPtr _piMediaItem = new IntPtr(_pMediaItemsArray.ToInt64() + Marshal.SizeOf(typeof(MediaItem)) * i);
                MediaItem mi = (MediaItem)Marshal.PtrToStructure(_piMediaItem, typeof(MediaItem));

                mediaItem.MediaStartPos = mi.MediaStartPos;
                mediaItem.MediaEndPos = mi.MediaEndPos;

                Marshal.StructureToPtr(mediaItem, _piMediaItem, false);
            }
        }

        /// <summary>
        /// Reads the first slot only, so it requires a buffer created by a successful StartPlay and
        /// not yet freed by a return to Default.
        /// </summary>
        public MediaItem GetPlayStyle()
        {
            return (MediaItem)Marshal.PtrToStructure(_pMediaItemsArray, typeof(MediaItem));
        }
        #endregion

        #region 设置播放器
        /// <summary>
        /// 设置播放器的截取的画面比例
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="w"></param>
        /// <param name="h"></param>
        public void SetCrop(int x, int y, int w, int h)
        {
            // Forwards the crop rectangle directly to the native player, without checking the
            // current state.
            FuncDLL.SetCrop(x, y, w, h);
        }

        /// <summary>
        /// 截取图片
        /// </summary>
        /// <returns></returns>
        public unsafe bool ClipPicture()
        {
            // Picks the next free snapshot name. It keeps only files whose base name is all digits
            // and whose extension matches the configured format. It takes the last of these after
            // sorting and adds one, then left-pads the result to five digits.
            try
            {
                string fileName = "";

                DirectoryInfo dir = new DirectoryInfo(SavePicPath);
                FileInfo[] fi = dir.GetFiles();
                ArrayList fileNames = new ArrayList();
                foreach (FileInfo f1 in fi)
                {
                    string fileNameWithoutExtension = Path.GetFileNameWithoutExtension(f1.Name);
                    if (panduanStrIsNum(fileNameWithoutExtension) && (Path.GetExtension(f1.Name).ToLower() == "." + SysSetInfo.SysUserSetInfo.Options.PicFormat.ToLower()))
                    {
                        fileNames.Add(fileNameWithoutExtension);
                    }
                }
                // The sort compares strings, so for five-digit names this matches numeric order.
                fileNames.Sort();
                if (fileNames.Count > 0)
                {
                    int iCurName = Convert.ToInt32(fileNames[fileNames.Count - 1]);
                    // Worked example: a highest existing name of 00007 gives "000008", and the
                    // last five characters yield 00008.
                    string newName = "00000" + Convert.ToString(iCurName + 1);
                    newName = newName.Substring(newName.Length - 5, 5);
                    fileName = SavePicPath + "\\" + newName + "." + SysSetInfo.SysUserSetInfo.Options.PicFormat;
                }
                else
                {
                    // An empty folder, or one with no matching numbered files, starts the sequence
                    // at 00000.
                    fileName = SavePicPath + "\\00000." + SysSetInfo.SysUserSetInfo.Options.PicFormat;
                }

                // The string is pinned for the duration of the native call, so its characters
                // don't move while FuncDLL reads them. The method returns true without checking
                // the native result.
                fixed (char* pfileName = fileName)
                {
                    FuncDLL.ClipPicture(pfileName);
                }
                return true;
            }
            catch
            {
                return false;
            }

        }

        /// <summary>
        /// 判断字符串是不是数字
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        bool panduanStrIsNum(string s)
        {
            // Accepts only the ASCII digits '0' through '9'. An empty string also counts as
            // numeric, because the loop never runs.
            bool shifoushuzi = true;
            foreach (char c in s)
            {
                if (c < 48 || c > 57)
                {
                    shifoushuzi = false;
                    break;
                }
            }
            return shifoushuzi;
        }

        /// <summary>
        /// 取得视频正在播放的时间
        /// </summary>
        /// <returns></returns>
        public int GetCurrentTime()
        {
            int currTime = 0;
            if (PlayState != PlayerState.Default)
            {
                // The native position is divided by 1,000,000 to get whole seconds. In the Default
                // state the method returns 0 without calling native code.
                currTime = Convert.ToInt32(FuncDLL.GetCurrentTime() / 1000000);
            }
            return currTime;
        }

        /// <summary>
        /// 取得视频的总时间
        /// </summary>
        /// <returns></returns>
        public int GetDuration()
        {
            int duration = 0;
            if (PlayState != PlayerState.Default)
            {
                // Uses the same seconds conversion and Default-state guard as GetCurrentTime.
                duration = Convert.ToInt32(FuncDLL.GetDuration() / 1000000);
            }
            return duration;
        }

        #endregion

        #endregion

        private static VideoPlay _videoPlayer = null;

        /// <summary>
        /// Creates the shared instance on first access. DisposePlayer clears it, so the next access
        /// builds a fresh instance with a new timer.
        /// </summary>
        public static VideoPlay VideoPlayer
        {
            get
            {
                if (_videoPlayer == null)
                {
                    _videoPlayer = new VideoPlay();
                }
                return _videoPlayer;

            }
        }

        /// <summary>
        /// Stops playback before dropping the reference, so the state handler can release the
        /// unmanaged buffer.
        /// </summary>
        public static void DisposePlayer()
        {
            if (_videoPlayer != null)
            {
                _videoPlayer.StopPlay();
                _videoPlayer = null;
            }
        }

        /// <summary>
        /// 格式化时间，转换为真正对应的时间
        /// </summary>
        /// <param name="VideoTimeLength"></param>
        /// <returns></returns>
        public static String FormatTime(int VideoTimeLength)
        {
            // Splits a count of seconds into hours, minutes and seconds. For example, 3725 gives 1
            // h, 125 % 60-free remainder of 2 min, and 5 s, producing "01:02:05". Hours are not
            // capped, so values of 100 hours or more print three digits.
            int VideoTimeLength_H = 0;
            int VideoTimeLength_M = 0;
            int VideoTimeLength_S = 0;
            VideoTimeLength_H = VideoTimeLength / 3600;
            if (VideoTimeLength % 3600 != 0)
            {
                VideoTimeLength_M = VideoTimeLength % 3600 / 60;
            }
            if (VideoTimeLength % 3600 % 60 != 0)
            {
                VideoTimeLength_S = VideoTimeLength % 3600 % 60;
            }
            return String.Format("{0:d2}:{1:d2}:{2:d2}", VideoTimeLength_H, VideoTimeLength_M, VideoTimeLength_S);
        }


        /// <summary>
        /// 通过文件路径后缀判断文件是视频文件还是非视频文件 （硬编解码只支持非视频文件）
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static bool IsVideo(string fileName)
        {
            // A null or empty name counts as video. Otherwise it is video when the extension is
            // longer than two characters and does not appear in the semicolon list.
            if (!string.IsNullOrEmpty(fileName))
            {
                string audioExtensions = ".aac;.ac3;.aiff;.amr;.ape;.flac;.mp3;.mp2;.wav;.mka;.ra;.ogg;.wma;.m4a;.asf";
                String extension = Path.GetExtension(fileName);
                // Contains is a substring search over the whole list after lower-casing. So
                // "song.MP3" gives ".mp3", which is found, and the method returns false.
                return extension.Length > 2 && !audioExtensions.Contains(extension.ToLower());
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Builds one MediaItem per trim timespan from the list item's base settings, with start
        /// and end scaled from seconds. For example, 5 to 12 becomes 5,000,000 to 12,000,000. With
        /// no timespans it returns the base item alone, covering whatever range that item already
        /// holds.
        /// </summary>
        public static MediaItem[] GetMediaItemInfoByListItem(PlayListItem pli)
        {
            MediaItem[] vit = null;
           
            if (pli.MediaTimespans != null && pli.MediaTimespans.Count > 0)
            {
                vit = new MediaItem[pli.MediaTimespans.Count];
                int i = 0;
                foreach (VideoTimespan vtp in pli.MediaTimespans)
                {
                    MediaItem mi = pli.ItemConfigInfo.MediaItemInfo;
                    mi.MediaStartPos = vtp.StartTime * 1000000L;
                    mi.MediaEndPos = vtp.EndTime * 1000000L;
                    mi.FileName = pli.ItemConfigInfo.MediaItemInfo.FileName;
                    vit[i] = mi;
                    i++;
                }
            }
            else
            {
                vit = new MediaItem[1] { pli.ItemConfigInfo.MediaItemInfo };
                
            }
            return vit;
        }

        /// <summary>
        /// Appends every character in order, so any trailing '\0' characters from a fixed buffer
        /// stay in the result.
        /// </summary>
        public static string GetNewString(char[] charstring)
        {
            string fileName = "";
            for (int i = 0; i < charstring.Length; i++)
            {
                fileName += charstring[i];
            }
            return fileName;
        }
    }
}
