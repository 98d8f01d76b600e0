using System;
using System.Runtime.InteropServices;

namespace Matrox.PowerDesk.Win32Wrapper {
	public partial class Win32Ex {
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern Int32 ChangeDisplaySettingsEx(IntPtr lpszDeviceName, IntPtr lpDevMode, IntPtr hwnd, Int32 dwflags, Int32 lParam);
        

        /// <summary>
        /// Resets all display settings (registry and active). Reg changed get cleaned up.
        /// Used in case of a crash.
        /// </summary>
        public static Int32 ResetAllDisplaySettings() {
            // Null device name and mode with no flags ask Windows to reload the registry settings
            // for every display; the native result code is returned unchanged.
            return ChangeDisplaySettingsEx(IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, 0, 0);
        }
	}
}
