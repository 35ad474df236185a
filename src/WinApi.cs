/*
 * Collects window-message and system-command constants with user32 and shell32 imports for
 * releasing mouse capture, sending messages to windows, and launching files through the shell.
 */
using System;

namespace VideoConVerterApp
{
    static class WinApi
    {
        public const int WM_SYSCOMMAND = 0x0112;
        public const int WM_SIZE = 0x0005;
        /// <summary>
        /// The WMSZ_ values run from 61441 to 61448, which is SC_SIZE (61440) plus 1 through 8.
        /// </summary>
        public const int WMSZ_LEFT = 61441;
        public const int WMSZ_RIGHT = 61442;
        public const int WMSZ_TOP = 61443;
        public const int WMSZ_TOPLEFT = 61444;
        public const int WMSZ_TOPRIGHT = 61445;
        public const int WMSZ_BOTTOM = 61446;
        public const int WMSZ_BOTTOMLEFT = 61447;
        public const int WMSZ_BOTTOMRIGHT = 61448;
        public const int SC_MOVE = 0xF010;
        public const int HTCAPTION = 0x0002;
        public const int SC_SIZE = 61440;
        public const long SC_MAXIMIZE = 61488;
        public const int SC_RESTORE = 61728;
        public const long SC_MINIMIZE = 61472;
        public const long SC_CLOSE = 61536;

        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern bool ReleaseCapture();
        /// <summary>
        /// This SendMessage import takes wParam and lParam as int, so it suits only messages whose
        /// parameters fit in 32 bits.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);

        [System.Runtime.InteropServices.DllImport("shell32.dll")]
        public static extern IntPtr ShellExecute(IntPtr hwnd, string lpOperation, string lpFile, string lpParameters, string lpDirectory, int nShowCmd);
    }
}
