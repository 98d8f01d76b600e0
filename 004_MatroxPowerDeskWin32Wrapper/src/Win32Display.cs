/*
 * Declares EnumDisplayDevices with an ANSI DISPLAY_DEVICE layout, to list display adapters or,
 * given an adapter name, the monitors on it.
 */
using System;
using System.Runtime.InteropServices;

namespace Matrox.PowerDesk.Win32Wrapper {
	public class Win32Display {
        /// <summary>
        /// cb must hold the structure's size before the call. Bit 8 of StateFlags marks a
        /// mirroring driver.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct DISPLAY_DEVICE {
            public int cb;
            /// <summary>
            /// SizeConst counts characters, so each string becomes a fixed char array and
            /// StateFlags and later fields keep their native offsets.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string DeviceName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
            public string DeviceString;
            public int StateFlags;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
            public string DeviceID;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
            public string DeviceKey;
        }

        /// <summary>
        /// devNum counts up from 0 until the call returns false; a null device lists adapters.
        /// </summary>
        [DllImport("user32", CharSet = CharSet.Ansi)]
        public static extern bool EnumDisplayDevices(string device, int devNum, ref DISPLAY_DEVICE dd, int flags);
	}
}
