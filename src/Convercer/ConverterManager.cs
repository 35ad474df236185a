/*
 * Runs a queue of video conversions through a native library, one job at a time. StartConvert
 * builds per-job media-item and option arrays from the visible playlist items, or one merged job.
 * It then calls ConvertNext and loops, blocking on a shared signal list until a posted value tells
 * it to stop the current job, abort everything, or advance. ConvertNext picks the item at the
 * current index, copies its data into unmanaged memory and starts the native conversion. It then
 * either returns to wait for a signal or posts an "advance" signal itself. A counter behind
 * IsConverting ends the loop and raises ConvertStateChanged when it reaches zero.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.IO;
using System.Threading;

using static VideoConVerterApp.StructDLL;
using VideoConVerterApp.CustContrls;
using System.Windows.Forms;
using ProjectInfoManger;

namespace VideoConVerterApp.Convercer
{
    class ConverterManager
    {
        //转换状态变化
        public static event EventHandler ConvertStateChanged;

        private static MainForm _mainForm = null;        //当前主窗口
        /// <summary>
        /// Counter behind IsConverting: each set to true adds one and each set to false subtracts
        /// one.
        /// </summary>
        private static int _convertCount = 0;             //当前转换线程数
        private static bool _converting = false;         //是否正在转换
        private static bool _isMergeFiles = false;       //是否合并文件
        private static bool _isApplyToAll = false;       //是否应用到所有
        /// <summary>
        /// Supplies the options for the merged job, and for every job when IsApplyToAll is set.
        /// </summary>
        private static PlayListItem _lastOptionItem = null; //上最配置的转换子项
        private static bool _isSuccess = false;

        /// <summary>
        /// Position of the current job among the visible playlist items, or 0 in merge mode;
        /// StartConvert resets it to -1 so the first ConvertNext makes it 0.
        /// </summary>
        private int _convertIndex = 0;
        /// <summary>
        /// One MediaItem array per job (one per visible item, or a single array holding every
        /// visible item's media when merging); converterItemsOption is indexed in parallel.
        /// </summary>
        private StructDLL.MediaItem[][] converterItemsInfo;
        private StructDLL.ConvertOption[] converterItemsOption;
        
        private static object _waitIdentity = new object();//等待返回用的同步变量 
        private static object _lockIdent = new object();   //线程锁的标识
        private static object _lockCallConvert = new object();   //调用Convert的线程锁的标识

        /// <summary>
        /// Signals appended by the FunctionIdens setter and read oldest-first by the loop in
        /// StartConvert.
        /// </summary>
        private static List<int> _functionIdens = new List<int>();//函数的标识
                                                    //0：表示ConvertNext返回一个0值
                                                    //1：表示有异常
                                                    //2：表示正常给线程调用

        //构造函数
        public ConverterManager(MainForm mainFrm)
        {
            _mainForm = mainFrm;
        }

        public static bool IsConverting
        {
            get
            {
                return _converting;
            }
            // Example: the count going 0→1 raises ConvertStateChanged, 1→2 and 2→1 do not, and 1→0
            // raises it again.
            set
            {
                _convertCount += value ? 1 : -1;
                bool bConverting = (_convertCount > 0);
                if (bConverting != _converting)
                {
                    _converting = bConverting;
                    if (ConvertStateChanged != null)
                        ConvertStateChanged(null, new EventArgs());
                }
            }
        }
        public static bool IsMergeFiles
        {
            get { return ConverterManager._isMergeFiles; }
            set { ConverterManager._isMergeFiles = value; }
        }

        public static bool IsApplyToAll
        {
            get { return ConverterManager._isApplyToAll; }
            set { ConverterManager._isApplyToAll = value; }
        }
        public static PlayListItem LastOptionItem
        {
            get { return ConverterManager._lastOptionItem; }
            set { ConverterManager._lastOptionItem = value; }
        }
        public static bool IsSuccess
        {
            get { return _isSuccess; }
            set { _isSuccess = value; }
        }

        //静态函数停止某个视频的转换
        private static void StopConverterOne()
        {
            try
            {
                FuncDLL.AbortVideo();
            }
            catch (Exception)
            {

            }
        }
        //静态函数停止所有视频的转换
        private static void StopConverterAll()
        {
            // Unlike StopConverterOne, exceptions propagate here, and the decrement ends
            // StartConvert's loop once the counter reaches zero.
            FuncDLL.AbortVideo();
            IsConverting = false;
        }

        //取得当前进度值
        public static int GetConvertProgress()
        {
            int ret = -1;
            if (IsConverting)
            {
                FuncDLL.GetCurrentTime();
                // Native current time divided by 1,000,000 and truncated to int; -1 when no
                // conversion is running.
                ret = (int)(FuncDLL.GetCurrentTime() / 1000000);
            }
            return ret;
        }
        //取得总的进度值
        public static int GetConvertProgressMax()
        {
            int ret = -1;
            if (IsConverting)
            {
                // Uses the same 1,000,000 divisor as GetConvertProgress, so the two values share
                // one scale.
                ret = (int)(FuncDLL.GetDuration() / 1000000);
            }
            return ret;
        }

        //接收线程状态对象置位用的标识
        public static int FunctionIdens
        {
            private get
            {
                int identity;
                lock (_waitIdentity)
                {
                    // Monitor.Wait releases the lock while blocked, so the setter can add a value
                    // and wake this reader.
                    while (_functionIdens.Count == 0)//如果数组为空，阻塞自身线程
                    {
                        System.Threading.Monitor.Wait(_waitIdentity);
                    }
                    //执行到此处，应该_functionIdens数据必为非0值，应该1值和2值在此均可执行

                    identity = _functionIdens[0];
                    // A 1 is left at the head, so every later read returns 1 again until
                    // StartConvert clears the list; other values are consumed.
                    if (identity != 1)
                    {
                        _functionIdens.RemoveAt(0);
                    }
                }
                return identity;
                
            }
            set
            {
                //往_functionIdens中加值，唤醒阻塞的线程
                lock (_waitIdentity)
                {
                    _functionIdens.Add(value);
                    // PulseAll is called while the lock is held, as Monitor requires, and wakes
                    // every waiting reader.
                    System.Threading.Monitor.PulseAll(_waitIdentity);
                }
            }
        }

        //开始转换
        internal void StartConvert()
        {
            // Stays true unless a 1 signal makes the loop abort everything.
            IsSuccess = true;
            //取得转换信息
            GetMediaOptionInfo(ref converterItemsInfo, ref converterItemsOption);
            _convertIndex = -1;

            // Discards signals left from an earlier run, including a 1 that stayed at the head.
            lock (_waitIdentity)
            {
                _functionIdens.Clear();
            }

            //调用第一个转换任务
            ConvertNext();

            //循环，当_converting为false时退出循环
            while (true)
            {
                // Checked before each blocking read; once ConvertNext or StopConverterAll brings
                // the counter to zero, the loop ends.
                if (IsConverting == false)
                    break;
                int identity;
                lock (_lockIdent)
                {
                    // _lockIdent allows one reader at a time into the blocking getter.
                    identity = FunctionIdens;
                }
                // 0 stops only the running native job; 1 records failure and aborts all; 2 moves
                // on to the next item.
                switch (identity) 
                {
                    case 0:
                        StopConverterOne();
                        break;
                    case 1:
                        IsSuccess = false;
                        StopConverterAll();
                        break;
                    case 2:
                        ConvertNext();
                        break;
                }
            }
        }
        //下一个转换任务
        private void ConvertNext()
        {

            // Serializes ConvertNext calls so _convertIndex advances once per call.
            lock (_lockCallConvert)
            {
                _convertIndex++;
                int retIdentity = -1;       //置位identity

                // When no item is left in ALLOWCONVERT, the else branch decrements IsConverting
                // instead of starting a job.
                bool first = CanConvert() > 0;
                try
                {
                    if (first)      //开始
                    {
                        // Wraps to the first job after the last one, so earlier items are
                        // revisited while CanConvert still finds work.
                        if (this._convertIndex >= converterItemsInfo.Length)
                            this._convertIndex = 0;

                        int idx = -1;
                        int i = 0;
                        // Finds the list position i of the visible item whose visible-order number
                        // equals _convertIndex; for [shown, hidden, shown] and index 1, idx
                        // reaches 1 at i = 2.
                        for (i = 0; i < _mainForm.playListView.ItemsList.Count; i++)
                        {
                            if (_mainForm.playListView.ItemsList[i].Visible)
                                idx++;
                            if (idx == this._convertIndex)
                                break;
                        }
                        PlayListItem ptt = null;
                        // Merge mode always converts through the first PlayListItem among the
                        // view's controls.
                        if (IsMergeFiles)
                        {
                            foreach (Control ctl in _mainForm.playListView.Controls)
                                if (ctl is PlayListItem)
                                {
                                    ptt = ctl as PlayListItem;
                                    break;
                                }
                        }
                        else
                            ptt = _mainForm.playListView.ItemsList[i];
                        if (ptt == null)
                            return;
                        // Items in any other state fall through to the 2 signal below and are
                        // skipped.
                        if (ptt.ConvertState == ConvertStates.ALLOWCONVERT)
                        {
                            ptt.StopBtn.Enabled = false;
                            // 取得转换任务ID, 开始转换(所有计算的趋于此处完成)
                            converterItemsOption[this._convertIndex].outfile = GetFileName(ptt.VideoOutName, ptt.ItemConfigInfo.ConvertOptionInfo.outfile);
                            IntPtr ptrInfo = GetMediaItemsPtr(converterItemsInfo[this._convertIndex]);
                            IntPtr ptrOption = GetOptionPtr(converterItemsOption[this._convertIndex]);
                            // The item's window handle is passed with the buffers, which are freed
                            // right after the call returns.
                            retIdentity = FuncDLL.StartConvert(ptrInfo, converterItemsInfo[this._convertIndex].Length, ptrOption, IntPtr.Zero, 0, 0, ptt.Handle);
                            Marshal.FreeHGlobal(ptrInfo);
                            Marshal.FreeHGlobal(ptrOption);

                            // On 0 it returns without posting a signal, so the loop waits for a
                            // later signal before advancing.
                            if (retIdentity == 0)//开始转换
                            {
                                FuncDLL.SendMessage(ptt.Handle, PlayListItem.MSG_CONVERTER_CHANGE, (int)ConvertStates.CONVERTING, IntPtr.Zero);
                                ptt.StopBtn.Enabled = true;
                                return;
                            }
                            else//自动转换器没有开启
                            {
                                // A non-zero result marks the item FAILED and falls through to
                                // post 2, so the next item is tried.
                                FuncDLL.SendMessage(ptt.Handle, PlayListItem.MSG_CONVERTER_CHANGE, (int)ConvertStates.FAILED, IntPtr.Zero);
                                ptt.StopBtn.Enabled = true;
                            }
                        }
                        FunctionIdens = 2;
                    }
                    else//结束
                    {
                        IsConverting = false;
                    }
                }
                catch (Exception)
                {
                    // Any exception posts 1, which makes the loop clear IsSuccess and abort
                    // everything.
                    FunctionIdens = 1;
                }
            }
        }

        /// <summary>
        /// In merge mode only the first PlayListItem control decides: 1 if it allows conversion,
        /// else 0. Otherwise it counts the visible items in ALLOWCONVERT.
        /// </summary>
        public int CanConvert()
        {
            int ret = 0;
            if (IsMergeFiles)
            {
                foreach (Control ctl in _mainForm.playListView.Controls)
                {
                    if (ctl is PlayListItem)
                    {
                        if ((ctl as PlayListItem).ConvertState == ConvertStates.ALLOWCONVERT)
                        {
                            ret = 1;
                            break;
                        }
                        else
                            break;
                    }
                }
            }
            else
                foreach (PlayListItem pli in _mainForm.playListView.ItemsList)
                {
                    if (pli.Visible && (pli.ConvertState == ConvertStates.ALLOWCONVERT))
                        ret += 1;
                }
            return ret;

        }

        /// <summary>
        /// Returns the first path that does not exist; for name "clip" and extension ".mp4", with
        /// clip.mp4 and clip(1).mp4 present, it returns clip(2).mp4.
        /// </summary>
        private static string GetFileName(string fileName, string extName)
        {
            string strOutPutPath = ProjectInfoManger.SysSetInfo.SysUserSetInfo.Options.OutPutPath;
            // Appends a backslash only if missing, so the names below are joined without doubling
            // it.
            if (strOutPutPath[strOutPutPath.Length - 1] != '\\')
                strOutPutPath = strOutPutPath + '\\';

            int i = 1;
            string newFileName = strOutPutPath + fileName + extName;
            while (File.Exists(newFileName))
            {
                newFileName = strOutPutPath + fileName + "(" + i + ")" + extName;
                i += 1;
            }
            return newFileName;
        }

        /// <summary>
        /// Rebuilds both arrays through the ref parameters on every StartConvert, from the visible
        /// items in list order.
        /// </summary>
        private static void GetMediaOptionInfo(ref StructDLL.MediaItem[][] converterItemsInfo, ref StructDLL.ConvertOption[] converterItemsOption)
        {
            if (IsMergeFiles)
            {
                // Merge mode: a single job whose media list is every visible item's media,
                // concatenated in list order.
                converterItemsInfo = new MediaItem[1][]; // 一个核心任务(合并)
                List<MediaItem> miTemp = new List<MediaItem>();
                for(int i = 0; i < _mainForm.playListView.ItemsList.Count; i++)
                {
                    if (_mainForm.playListView.ItemsList[i].Visible)
                    {
                        MediaItem[] miArray = VideoPlay.GetMediaItemInfoByListItem(_mainForm.playListView.ItemsList[i]);
                        miTemp.AddRange(miArray);
                    }
                }
                converterItemsInfo[0] = miTemp.ToArray();

                converterItemsOption = new ConvertOption[1]; // 一个核心任务(合并)
                StructDLL.ConvertOption coTemp = LastOptionItem.ItemConfigInfo.ConvertOptionInfo;
                // The merged job is never split.
                coTemp.m_SplitTime = 0;
                int w = coTemp.Width;
                int h = coTemp.Height;
                CheckResolution(ref w, ref h, LastOptionItem);
                coTemp.Width = w;
                coTemp.Height = h;

                converterItemsOption[0] = coTemp;

                return;
            }
            
            int j = 0;
            foreach (PlayListItem pliTemp in _mainForm.playListView.ItemsList)
            {
                if (pliTemp.Visible == true)
                    j++;
            }
            // Both arrays are sized to the visible count, so the job index matches the
            // visible-order position ConvertNext searches for.
            converterItemsInfo = new MediaItem[j][];

            int i1 = 0;
            foreach (PlayListItem pliTemp in _mainForm.playListView.ItemsList)
            {
                if (pliTemp.Visible)
                {
                    converterItemsInfo[i1] = VideoPlay.GetMediaItemInfoByListItem(pliTemp);

                    if ((++i1) >= j)
                        break;
                }
            }

            converterItemsOption = new ConvertOption[j];
            
            i1 = 0;
            foreach (PlayListItem pliTemp in _mainForm.playListView.ItemsList)
            {
                if (pliTemp.Visible)
                {
                        //如果选中，那么结果的的配置取目标PlayListItem的最后配置
                    PlayListItem pli = (IsApplyToAll ? LastOptionItem : pliTemp);

                    //配置最终转换选项细节参数
                    StructDLL.ConvertOption coTemp = pli.ItemConfigInfo.ConvertOptionInfo;
                    // SplitByNumber <= 0 splits by time: 5 minutes gives 5*60*1,000,000 =
                    // 300,000,000. Otherwise total time / number is rounded: 100 / 3 + 0.5 = 33.83
                    // → 33 → 33,000,000.
                    coTemp.m_SplitTime = pli.SplitByNumber <= 0 ? pli.SplitByTime * 60 * 1000000L : ((int)((double)pli.GetTotalTime() / pli.SplitByNumber + 0.5)) * 1000000L;

                    int w = coTemp.Width;
                    int h = coTemp.Height;
                    CheckResolution(ref w, ref h, pli);
                    coTemp.Width = w;
                    coTemp.Height = h;

                    converterItemsOption[i1] = coTemp;
                    if ((++i1) >= j)
                        break;
                }
            }
        }

        /// <summary>
        /// Fits the requested size to the profile for the item's ConverterTypeId. It applies the
        /// item's aspect, scales into the profile's min/max range, and rounds each side to a
        /// multiple of 4.
        /// </summary>
        public static void CheckResolution(ref int width, ref int height, PlayListItem pliTemp)
        {
            ProFile.Controls.ProfilesForm.ProfileIcon pfilIcon = ConvertProFile.ProFileSubRList.Find(pfi => pfi.Id == pliTemp.ConverterTypeId);

            // A zero in any profile limit means no constraint, and the size is returned unchanged.
            if (pfilIcon.MinResolution.Width == 0 || pfilIcon.MinResolution.Height == 0 || pfilIcon.MaxResolution.Width == 0 || pfilIcon.MaxResolution.Height == 0)
                return;

            if (width == 0 || height == 0) //没有设置输出大小
            {
                // With no output size and no crop, 320x240 is returned at once and skips aspect,
                // limits and rounding.
                if (pliTemp.ItemConfigInfo.MediaItemInfo.CropW == 0 || pliTemp.ItemConfigInfo.MediaItemInfo.CropH == 0)
                {
                    width = 320;
                    height = 240;
                    return;
                }
                else
                {
                    width = pliTemp.ItemConfigInfo.MediaItemInfo.CropW;
                    height = pliTemp.ItemConfigInfo.MediaItemInfo.CropH;
                }
            }

            //是4:3
            if (pliTemp.ItemConfigInfo.MediaItemInfo.ViewType == StructDLL.ViewTypes._4__3)
            {
                // Trims the longer side to 4:3; 1920x1080: 5760 > 4320, so width = 4*1080/3 =
                // 1440.
                if (width * 3 > height * 4)
                    width = 4 * height / 3;
                else
                    height = 3 * width / 4;
            }
            //是16:9
            else if (pliTemp.ItemConfigInfo.MediaItemInfo.ViewType == StructDLL.ViewTypes._16__9)
            {
                // Trims to 16:9; 640x480: 5760 is not > 7680, so height = 9*640/16 = 360.
                if (width * 9 > height * 16)
                    width = 16 * height / 9;
                else
                    height = 9 * width / 16;
            }
            
            #region 以下让宽和高符合要求
            //以下处理的是小于配置文件的要求的时候
            if (height < pfilIcon.MinResolution.Height || width < pfilIcon.MinResolution.Width)
            {
                // Scales up by the larger needed factor so both sides reach the minimum; 160x90
                // against min 320x240: 0.5 vs 0.375, so width = 160/0.375 = 426 and height = 240.
                double wtemp = (double)width / pfilIcon.MinResolution.Width;
                double htemp = (double)height / pfilIcon.MinResolution.Height;
                if (wtemp < htemp)
                {
                    width = pfilIcon.MinResolution.Width;
                    height = (int)(height / wtemp);
                }
                else
                {
                    width = (int)(width / htemp);
                    height = pfilIcon.MinResolution.Height;
                }
                // Enlarging can pass the maximum, so each side is then clamped, which may change
                // the aspect.
                if (width > pfilIcon.MaxResolution.Width)
                    width = pfilIcon.MaxResolution.Width;
                if (height > pfilIcon.MaxResolution.Height)
                    height = pfilIcon.MaxResolution.Height;
            }
            //以下处理的是大于配置文件的要求的时候
            else if (width > pfilIcon.MaxResolution.Width || height > pfilIcon.MaxResolution.Height)
            {
                // Scales down by the larger excess; 1920x1200 against max 1280x720: 1.5 vs 1.667,
                // so width = 1920/1.667 = 1152 and height = 720.
                double wtemp = (double)width / pfilIcon.MaxResolution.Width;
                double htemp = (double)height / pfilIcon.MaxResolution.Height;

                if (wtemp > htemp)
                {
                    width = pfilIcon.MaxResolution.Width;
                    height = (int)(height / wtemp);
                }
                else
                {
                    width = (int)(width / htemp);
                    height = pfilIcon.MaxResolution.Height;
                }
                if (width < pfilIcon.MinResolution.Width)
                    width = pfilIcon.MinResolution.Width;
                if (height < pfilIcon.MinResolution.Height)
                    height = pfilIcon.MinResolution.Height;
            }
            #endregion
            #region 以下整数化
            //以下是让width and height是4（有些格式只可以是2）的倍数
            int temp;
            // Remainder 1 rounds down and 2 or 3 round up to the next multiple of 4; 426 → 428,
            // 361 → 360.
            if ((temp = width % 4) != 0)
                width = (temp <= 1) ? width -= temp : width += (4 - temp);

            if ((temp = height % 4) != 0)
                height = (temp <= 1) ? height -= temp : height += (4 - temp);
            #endregion
        }

        /// <summary>
        /// Sets the watermark path under the application folder and the registration field, then
        /// copies the struct into cbSize bytes of unmanaged memory; the caller frees it with
        /// FreeHGlobal.
        /// </summary>
        private IntPtr GetOptionPtr(StructDLL.ConvertOption convertOption)
        {
            convertOption.unregistered = ProjectInfoManger.SysSetInfo.SysUserSetInfo.IsRegist;
            convertOption.logofile =  ProjectInfoManger.SysSetInfo.SysUserSetInfo.AppPathDir + "watermark.png";
            IntPtr ptrOption = Marshal.AllocHGlobal(convertOption.cbSize);
            Marshal.StructureToPtr(convertOption, ptrOption, false);
            return ptrOption;
        }

        private IntPtr GetMediaItemsPtr(StructDLL.MediaItem[] mediaInfoArr)
        {
            // One unmanaged block of SizeOf(MediaItem) times the count; each item is written at
            // offset Cbsize times its index, and the caller frees the block.
            int miSize = Marshal.SizeOf(typeof(MediaItem));
            // Allocate it
            int size = miSize * mediaInfoArr.Length;
            IntPtr ptr = Marshal.AllocHGlobal(size);
            for (int i = 0; i < mediaInfoArr.Length; i++)
            {
                // We need to update this offset in the loop.
                IntPtr newPtr = new IntPtr(ptr.ToInt64() + mediaInfoArr[i].Cbsize * i);
                Marshal.StructureToPtr(mediaInfoArr[i], newPtr, false);
            }
            return ptr;
        }

        private static ProFile.Controls.ProFiles _profiles;
        public static ProFile.Controls.ProFiles ConvertProFile
        {
            get
            {
                // Created on first access, with profile XML paths under the application folder.
                if (_profiles == null)
                {
                    _profiles = new ProFile.Controls.ProFiles();

                    _profiles.ProIconXMLPath = ProjectInfoManger.SysSetInfo.SysUserSetInfo.AppPathDir + "skins\\ProfileIcons.xml";
                    _profiles.ProMainXMLPath = ProjectInfoManger.SysSetInfo.SysUserSetInfo.AppPathDir + "Group.xml";
                    _profiles.ProSubXMLPath = ProjectInfoManger.SysSetInfo.SysUserSetInfo.AppPathDir + "profile";
                }
                return _profiles;
            }
        }
    }
}
