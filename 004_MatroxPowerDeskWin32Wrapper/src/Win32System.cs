/*
 * Declares GetSystemMetrics with the virtual-screen indexes, and SystemParametersInfo overloads
 * that differ only in how uiParam and pvParam are marshaled, so each action passes its value by
 * reference or as a pointer.
 */
using System;
using System.Runtime.InteropServices;

namespace Matrox.PowerDesk.Win32Wrapper {
	public class Win32System {
        /// <summary>
        /// GetSystemMetrics indexes of the virtual screen, the rectangle around all displays.
        /// </summary>
        public const int SM_XVIRTUALSCREEN = 76;
        /// <summary>
        /// Origin of the virtual screen; it is negative when a display lies left of or above the
        /// primary one, e.g. -1024 for a 1024-wide display on its left.
        /// </summary>
        public const int SM_YVIRTUALSCREEN = 77;
        public const int SM_CXVIRTUALSCREEN = 78;
        public const int SM_CYVIRTUALSCREEN = 79;

        [DllImport("user32")]
        public static extern int GetSystemMetrics(int index);

        /// <summary>
        /// The ref overloads let get actions write a bool or int result back into pvParam.
        /// </summary>
        [DllImport("user32", SetLastError = true)]
        public static extern bool SystemParametersInfo(int action, int uiParam, ref bool pvParam, int winIni);

        [DllImport("user32", SetLastError = true)]
        public static extern bool SystemParametersInfo(int action, int uiParam, ref int pvParam, int winIni);

        [DllImport("user32", SetLastError = true)]
        public static extern bool SystemParametersInfo(int action, bool uiParam, IntPtr pvParam, int winIni);

        [DllImport("user32", SetLastError = true)]
        public static extern bool SystemParametersInfo(int action, int uiParam, IntPtr pvParam, int winIni);
	}
}
