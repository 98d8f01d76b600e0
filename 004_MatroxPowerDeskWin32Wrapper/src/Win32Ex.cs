/*
 * Holds the shutdown enums, token access rights and the ExitWindowsEx import that ExitWindows in
 * this partial class uses: it first enables the shutdown privilege on the process token, then ORs
 * one exit type with override flags into dwFlags.
 */
using System;
using System.Runtime.InteropServices;

namespace Matrox.PowerDesk.Win32Wrapper {
	public partial class Win32Ex {

        /// <summary>
        /// LogOff is 0, so it adds no bit and only the override flags remain.
        /// </summary>
        public enum ExitWindowsType {
            LogOff = 0,     //ExitWindowsEx(EWX_LOGOFF, 0)
            ShutDown = 1,   //ExitWindowsEx(EWX_SHUTDOWN, 0)
            Reboot = 2,     //ExitWindowsEx(EWX_REBOOT, 0)
            PowerOff = 8,   //ExitWindowsEx(EWX_POWEROFF, 0)
        }


        /// <summary>
        /// Flags combine by OR; the parameterless ExitWindows sends Reboot|ForceIfHung|ForceExit =
        /// 2|16|4 = 22.
        /// </summary>
        public enum ExitWindowsOverride {
            NoOverride = 0,   //no override flag
            ForceExit = 4,    //EWX_FORCE
            ForceIfHung = 16, //EWX_FORCEIFHUNG
        }
        protected const int TOKEN_ASSIGN_PRIMARY         = 0x00000001;
        protected const int TOKEN_DUPLICATE              = 0x00000002;
        protected const int TOKEN_IMPERSONATE            = 0x00000004;
        protected const int TOKEN_QUERY                  = 0x00000008;
        protected const int TOKEN_QUERY_SOURCE           = 0x00000010;
        protected const int TOKEN_ADJUST_PRIVILEGES      = 0x00000020;
        protected const int TOKEN_ADJUST_GROUPS          = 0x00000040;
        protected const int TOKEN_ADJUST_DEFAULT         = 0x00000080;
        protected const int TOKEN_ADJUST_SESSIONID       = 0x00000100;
        /// <summary>
        /// Int64 so it can be assigned to LUID_AND_ATTRIBUTES.Attributes, which is declared Int64.
        /// </summary>
        protected const Int64 SE_PRIVILEGE_ENABLED       = 0x00000002;
        [DllImport("User32.dll", SetLastError = false)]
        protected static extern bool ExitWindowsEx(int dwFlags, int dwReason);
	}
}
