using System;
using System.Runtime.InteropServices;

namespace Matrox.PowerDesk.Win32Wrapper {
	public partial class Win32Ex {
        [DllImport("user32", EntryPoint = "RegisterHotKey", SetLastError = true)]
		private static extern bool NativeRegisterHotKey(IntPtr hWnd, int id, uint fsModifiers, uint vk);

        /// <summary>
        /// Registers a hotkey, translating the framework's Shift, Control and Alt modifier flags
        /// to the Win32 MOD_SHIFT, MOD_CONTROL and MOD_ALT values.
        /// </summary>
        /// <param name="hWnd">Handle to window that will receive WM_HOTKEY message.</param>
        /// <param name="id">identifier of the hotkey.</param>
        /// <param name="fsModifiers">key-modifier flags.</param>
        /// <param name="vk">virtual-key code.</param>
        /// <returns>Execution successful flag.</returns>
        public static bool RegisterHotKey(IntPtr hWnd, int id, UInt32 fsModifiers, UInt32 vk) {

            // Each bit is added at most once, so adding works like OR; Control and Alt together
            // give 0x0003. Other modifier bits are dropped.
            UInt32 fsModifiersWin32 = 0;
            // Framework modifier flags sit in the high word, Shift 0x10000, Control 0x20000, Alt
            // 0x40000, whereas the Win32 MOD_ values are small bits.
            if ( ( fsModifiers & 0x10000 ) != 0  )  { //Shift
                fsModifiersWin32 += 0x0004; //MOD_SHIFT
            }

            if ( ( fsModifiers & 0x20000 ) != 0  )  { //Control
                fsModifiersWin32 += 0x0002; //MOD_CONTROL
            }

            if ( ( fsModifiers & 0x40000 ) != 0  )  { //Alt
                fsModifiersWin32 += 0x0001; //MOD_ALT
            }

            // The virtual-key code is passed on unchanged, so it must not carry the framework
            // modifier bits.
            return NativeRegisterHotKey( hWnd, id, fsModifiersWin32, vk );
        }

        #region Win32 image and display management

        /// <summary>
        /// Forces the Desktop window to redraw.
        /// </summary>
        public static void ForceDesktopRedraw() {
            // Invalidating all child windows with erase and an immediate update repaints the whole
            // desktop at once.
            Win32.RedrawWindow(Win32.GetDesktopWindow( ), System.IntPtr.Zero, System.IntPtr.Zero, (UInt32)(Win32.RedrawWindowParams.RDW_INVALIDATE | Win32.RedrawWindowParams.RDW_ALLCHILDREN | Win32.RedrawWindowParams.RDW_ERASE | Win32.RedrawWindowParams.RDW_UPDATENOW));
        }


        #endregion
    }
}
