/*
 * Declares window activation and beep calls and forwards desktop redraws to Win32Ex.
 */
using System;
using System.Runtime.InteropServices;

namespace Matrox.PowerDesk.Win32Wrapper {
	public class Win32Windows {
        [DllImport("user32")]
        public static extern bool SetForegroundWindow(IntPtr hWnd);

        /// <summary>
        /// type takes a sound identifier; -1 plays the simple beep.
        /// </summary>
        [DllImport("user32")]
        public static extern bool MessageBeep(int type);

        /// <summary>
        /// Forces the Desktop window to redraw.
        /// </summary>
        public static void ForceDesktopRedraw() {
            Win32Ex.ForceDesktopRedraw();
        }
	}
}
