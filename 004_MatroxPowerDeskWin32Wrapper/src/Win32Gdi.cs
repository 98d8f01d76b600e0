/*
 * Declares the calls used to draw text into a device context and then put its state back.
 */
using System;
using System.Runtime.InteropServices;

namespace Matrox.PowerDesk.Win32Wrapper {
	public class Win32Gdi {
        /// <summary>
        /// DrawText format flags; they may be combined.
        /// </summary>
        public enum DrawTextFormat {
            Center = 0x0001,
            VCenter = 0x0004,
            SingleLine = 0x0020,
        }

        /// <summary>
        /// Returns a state number, 0 on failure, to pass to RestoreDC, which also undoes later
        /// SelectObject calls.
        /// </summary>
        [DllImport("gdi32")]
        public static extern int SaveDC(IntPtr hdc);

        [DllImport("gdi32")]
        public static extern IntPtr SelectObject(IntPtr hdc, IntPtr obj);

        [DllImport("gdi32")]
        public static extern bool RestoreDC(IntPtr hdc, int savedDC);

        /// <summary>
        /// A count of -1 draws up to the end of the string; VCenter only works with SingleLine.
        /// </summary>
        [DllImport("user32", CharSet = CharSet.Unicode)]
        public static extern int DrawText(IntPtr hdc, string text, int count, ref Win32.RECT rect, uint format);
	}
}
