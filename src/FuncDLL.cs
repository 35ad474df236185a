using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;


namespace VideoConVerterApp
{
    /// <summary>
    /// Every native entry point here uses StdCall. The C# method names differ from the exported
    /// names, so search by EntryPoint.
    /// </summary>
    public class FuncDLL
    {
        [DllImport("VideoConverterDLL.dll", EntryPoint = "VideoConverter_GetMediaInfo", CallingConvention = CallingConvention.StdCall)]
        public static extern int GetMediaInfo(IntPtr fileName, IntPtr tempFolder, out IntPtr mediaInfo, int videodisable = 0);
        [DllImport("VideoConverterDLL.dll", EntryPoint = "VideoConverter_GetMediaInfo2", CallingConvention = CallingConvention.StdCall)]
        public static extern int GetMediaInfoImg(IntPtr fileName, IntPtr tempFolder, out IntPtr mediaInfo, long time);

        #region 媒体播放
        [DllImport("VideoConverterDLL.dll", EntryPoint = "VideoConverter_Render", CallingConvention = CallingConvention.StdCall)]
        public static extern int VideoPlayer(IntPtr items,IntPtr hParent,int mWindowWidth,int mWindowHeight,int iCount,IntPtr hCropParent,int mCropWindowWidth,int mCropWindowHeight);
        [DllImport("VideoConverterDLL.dll", EntryPoint = "VideoConverter_Pause", CallingConvention = CallingConvention.StdCall)]
        public static extern int VideoPause();
        [DllImport("VideoConverterDLL.dll", EntryPoint = "VideoConverter_Resume", CallingConvention = CallingConvention.StdCall)]
        public static extern int ResumeVideo();
        [DllImport("VideoConverterDLL.dll", EntryPoint = "VideoConverter_GetCurrentTime", CallingConvention = CallingConvention.StdCall)]
        public static extern long GetCurrentTime();
        [DllImport("VideoConverterDLL.dll", EntryPoint = "VideoConverter_GetDuration", CallingConvention = CallingConvention.StdCall)]
        public static extern long GetDuration();
        [DllImport("VideoConverterDLL.dll", EntryPoint = "VideoConverter_RenderSeek", CallingConvention = CallingConvention.StdCall)]
        public static extern int SetCurrentTime(long newTime);

        /// <summary>
        /// char is UTF-16 in C#, so the native side receives a wide-character path. Pin the string
        /// with fixed for the duration of the call.
        /// </summary>
        [DllImport("VideoConverterDLL.dll", EntryPoint = "VideoConverter_GetCurrentBitmap2", CallingConvention = CallingConvention.StdCall)]
        public static unsafe extern int ClipPicture(char *fileName);
        [DllImport("VideoConverterDLL.dll", EntryPoint = "VideoConverter_GetCurrentBitmap", CallingConvention = CallingConvention.StdCall)]
        public static extern void ClipPicture(ref IntPtr 	buffer, ref int width, ref int height, ref int stride, ref int format);

        [DllImport("VideoConverterDLL.dll", EntryPoint = "VideoConverter_Render_SetCrop", CallingConvention = CallingConvention.StdCall)]
        public static extern void SetCrop( int x, int y, int w, int h );
        #endregion

        [DllImport("VideoConverterDLL.dll", EntryPoint = "VideoConverter_Convert", CallingConvention = CallingConvention.StdCall)]
        public static extern int StartConvert(IntPtr mediaItems, Int32 count, IntPtr convertOption, IntPtr hRendParent, int C_rendWidth, int C_rendHeight, IntPtr hMsg);
        [DllImport("VideoConverterDLL.dll", EntryPoint = "VideoConverter_SetMsgHWND", CallingConvention = CallingConvention.StdCall)]
        public static extern void SetMessageHwnd(IntPtr hMsgWnd);
        
        [DllImport("VideoConverterDLL.dll", EntryPoint = "VideoConverter_Abort", CallingConvention = CallingConvention.StdCall)]
        public static extern int AbortVideo();

        /// <summary>
        /// EntryPoint must match the exported name character for character, so keep its spelling as
        /// it is.
        /// </summary>
        [DllImport("VideoConverterDLL.dll", EntryPoint = "VideoConverter_Destory", CallingConvention = CallingConvention.StdCall)]
        public static extern void Destroy();
        

        /// <summary>
        /// The high-order bit marks a pressed key, so a negative result means the key is down.
        /// </summary>
        [DllImport("User32.dll")]
        public static extern short GetKeyState(int vKey);

        /// <summary>
        /// A device context obtained here must be released with ReleaseDC.
        /// </summary>
        [DllImport("User32.dll",CharSet=CharSet.Auto)]
        public static extern IntPtr GetDCEx( IntPtr hWnd, IntPtr hRegion,uint flags=0x403 );

        [DllImport("User32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, IntPtr lParam);

        [DllImport("User32.dll")]
        public static extern IntPtr SetFocus(IntPtr hWnd);

        /// <summary>
        /// HandleRef keeps the wrapping object alive until the call returns.
        /// </summary>
        [DllImport("user32.dll", ExactSpelling = true, CharSet = CharSet.Auto)]
        public static extern bool SetWindowPos(HandleRef hWnd, HandleRef hWndInsertAfter, int x, int y, int cx, int cy, int flags);

        #region Hwnd Listen
        //声明一个委托
        public delegate int HookProc(int nCode, Int32 wParam, IntPtr lParam);

        /// <summary>
        /// Declared as a class with sequential layout so it can be read from lParam with
        /// Marshal.PtrToStructure. The field order follows the native mouse hook structure and must
        /// not change.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public class MouseLLHookStruct
        {
            public MouseLLHookPoint pt;
            public int mouseData;
            public int flags;
            public int time;
            public int dwExtraInfo;
        }

        [StructLayout(LayoutKind.Sequential)]
        public class MouseLLHookPoint
        {
            public int x;
            public int y;
        }

        /// <summary>
        /// The caller must keep the HookProc delegate referenced until UnhookWindowsHookEx runs.
        /// The garbage collector does not see the native hook, and a collected delegate makes the
        /// next callback crash.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        public static extern int SetWindowsHookEx(int idHook, HookProc lpfn, IntPtr hMod, int dwThreadId);

        [DllImport("user32.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall)]
        public static extern int CallNextHookEx(int idHook, int nCode, Int32 wParam, IntPtr lParam);

        [DllImport("user32.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        public static extern int UnhookWindowsHookEx(int idHook);
        #endregion



    }
}
