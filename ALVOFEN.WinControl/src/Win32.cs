using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ALVOFEN.WinControl
{
    /// <summary>
    /// user32 calls used to move and size windows. Where user32 is absent (Mono on Linux) the move/size system command is
    /// carried out by following the mouse until the left button is released, and other messages do nothing.
    /// </summary>
    public static class Win32
    {
        public const int WM_SYSCOMMAND = 0x0112;
        public const int SC_SIZE = 0xF000;
        public const int SC_MOVE = 0xF010;
        static readonly bool IsWindows = Environment.OSVersion.Platform == PlatformID.Win32NT;

        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        static extern int NativeSendMessage(IntPtr hWnd, int msg, int wParam, int lParam);
        [DllImport("user32.dll", EntryPoint = "ReleaseCapture")]
        static extern bool NativeReleaseCapture();

        public static bool ReleaseCapture()
        {
            return IsWindows && NativeReleaseCapture();
        }

        public static int SendMessage(IntPtr hWnd, int msg, int wParam, int lParam)
        {
            if (IsWindows)
                return NativeSendMessage(hWnd, msg, wParam, lParam);
            Control c = Control.FromHandle(hWnd);
            if (c != null && msg == WM_SYSCOMMAND && (wParam & 0xFFF0) == SC_MOVE)
                Track(c, 0);
            else if (c != null && msg == WM_SYSCOMMAND && (wParam & 0xFFF0) == SC_SIZE)
                Track(c, wParam & 0xF);
            return 0;
        }

        /// <summary>
        /// Follows the cursor while the left button is down: edge 0 moves the window, 1..8 (WMSZ_LEFT..WMSZ_BOTTOMRIGHT) size it.
        /// </summary>
        static void Track(Control c, int edge)
        {
            Point start = Cursor.Position;
            Rectangle b = c.Bounds;
            Size min = c.MinimumSize.IsEmpty ? new Size(40, 30) : c.MinimumSize;
            Timer timer = new Timer { Interval = 15 };
            timer.Tick += delegate
            {
                if (Control.MouseButtons != MouseButtons.Left || c.IsDisposed)
                {
                    timer.Dispose();
                    return;
                }
                int dx = Cursor.Position.X - start.X, dy = Cursor.Position.Y - start.Y;
                if (edge == 0)
                {
                    c.Location = new Point(b.X + dx, b.Y + dy);
                    return;
                }
                int l = b.Left, t = b.Top, r = b.Right, btm = b.Bottom;
                if (edge == 1 || edge == 4 || edge == 7) l = Math.Min(l + dx, r - min.Width);
                if (edge == 2 || edge == 5 || edge == 8) r = Math.Max(r + dx, l + min.Width);
                if (edge == 3 || edge == 4 || edge == 5) t = Math.Min(t + dy, btm - min.Height);
                if (edge >= 6) btm = Math.Max(btm + dy, t + min.Height);
                c.Bounds = Rectangle.FromLTRB(l, t, r, btm);
            };
            timer.Start();
        }
    }
}
