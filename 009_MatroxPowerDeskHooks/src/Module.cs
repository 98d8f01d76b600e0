using System;
using System.Runtime.InteropServices;
using System.Security;

using HINSTANCE = System.IntPtr;
using HMODULE = System.IntPtr;

namespace Matrox.PowerDesk.Hooks
{
    /// <summary>
    /// Thin Kernel32 wrappers; SetLastError lets callers read the Win32 error after a failed call.
    /// </summary>
    class Module
    {
        [SuppressUnmanagedCodeSecurity]
        [DllImport("Kernel32", CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern IntPtr LoadLibraryA(string lpLibFileName);

        /// <summary>
        /// Returns nonzero on success; each call releases one reference taken by LoadLibraryA.
        /// </summary>
        [SuppressUnmanagedCodeSecurity]
        [DllImport("Kernel32", CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern int FreeLibrary(IntPtr hLibModule);

        /// <summary>
        /// Returns the address of an exported function, or zero if the module has none by that name.
        /// </summary>
        [SuppressUnmanagedCodeSecurity]
        [DllImport("Kernel32", CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern IntPtr GetProcAddress(IntPtr hModule, string lpProcName);
    }
}
