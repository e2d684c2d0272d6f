using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ALVOFEN.Utility
{
    /// <summary>
    /// user32调用;非Windows(Mono)下没有user32,改用托管的等价做法或不做
    /// </summary>
    public class Win32
    {
        private static readonly bool IsWindows = Environment.OSVersion.Platform == PlatformID.Win32NT;

        [DllImport("user32.dll", EntryPoint = "SetWindowPos")]
        private static extern bool NativeSetWindowPos(IntPtr hWnd, int hWndInsertAfter, int x, int y, int cx, int cy, int flags);
        [DllImport("user32.dll", EntryPoint = "FlashWindow")]
        private static extern bool NativeFlashWindow(IntPtr hWnd, bool invert);
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        private static extern int NativeSendMessage(IntPtr hWnd, int msg, int wParam, int lParam);
        [DllImport("user32.dll")]
        internal static extern bool ShowWindowAsync(IntPtr hWnd, int cmdShow);
        [DllImport("user32.dll")]
        internal static extern bool SetForegroundWindow(IntPtr hWnd);

        /// <summary>
        /// hWndInsertAfter -1置顶/-2取消置顶;flags 0x0001不改大小,0x0002不移动
        /// </summary>
        public static bool SetWindowPos(IntPtr hWnd, int hWndInsertAfter, int x, int y, int cx, int cy, int flags)
        {
            if (IsWindows) return NativeSetWindowPos(hWnd, hWndInsertAfter, x, y, cx, cy, flags);
            Form form = Control.FromHandle(hWnd) as Form;
            if (form == null) return false;
            if (hWndInsertAfter == -1 || hWndInsertAfter == -2) form.TopMost = hWndInsertAfter == -1;
            if ((flags & 0x0002) == 0) form.Location = new System.Drawing.Point(x, y);
            if ((flags & 0x0001) == 0) form.Size = new System.Drawing.Size(cx, cy);
            return true;
        }

        public static bool FlashWindow(IntPtr hWnd, bool invert)
        {
            return IsWindows && NativeFlashWindow(hWnd, invert);
        }

        public static int SendMessage(IntPtr hWnd, int msg, int wParam, int lParam)
        {
            return IsWindows ? NativeSendMessage(hWnd, msg, wParam, lParam) : 0;
        }
    }
}
