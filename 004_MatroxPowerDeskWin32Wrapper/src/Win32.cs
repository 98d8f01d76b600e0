/*
 * Declares user32, gdi32 and kernel32 entry points used to redraw the desktop window, copy pixels
 * between device contexts and unregister hot keys.
 */
using System;
using System.Runtime.InteropServices;

namespace Matrox.PowerDesk.Win32Wrapper {
	public class Win32 {
        /// <summary>
        /// RedrawWindow flags; they may be combined.
        /// </summary>
        public enum RedrawWindowParams {
            RDW_INVALIDATE = 0x0001,
            RDW_ERASE = 0x0004,
            RDW_ALLCHILDREN = 0x0080,
            /// <summary>
            /// With RDW_UPDATENOW the windows are painted before RedrawWindow returns, not when
            /// their paint messages are next handled.
            /// </summary>
            RDW_UPDATENOW = 0x0100,
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct RECT {
            public int left;
            public int top;
            public int right;
            public int bottom;
        }

        [DllImport("user32")]
        public static extern IntPtr GetDesktopWindow();

        /// <summary>
        /// flags takes RedrawWindowParams values cast to UInt32; with IntPtr.Zero for both
        /// lprcUpdate and hrgnUpdate the whole client area is redrawn.
        /// </summary>
        [DllImport("user32", SetLastError = true)]
        public static extern bool RedrawWindow(IntPtr hWnd, IntPtr lprcUpdate, IntPtr hrgnUpdate, UInt32 flags);

        [DllImport("gdi32", SetLastError = true)]
        public static extern bool BitBlt(IntPtr hdcDest, int x, int y, int width, int height, IntPtr hdcSrc, int xSrc, int ySrc, int rop);

        [DllImport("user32", SetLastError = true)]
        public static extern bool UnregisterHotKey(IntPtr hWnd, int id);

        [DllImport("kernel32")]
        public static extern int GetLastError();
	}
}
