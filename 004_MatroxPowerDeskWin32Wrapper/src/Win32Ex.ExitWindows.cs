using System;
using System.Runtime.InteropServices;
using System.Diagnostics;

namespace Matrox.PowerDesk.Win32Wrapper {
	public partial class Win32Ex {
        /// <summary>
        /// The LUID takes 8 bytes, so the attributes start at offset 8.
        /// </summary>
        [StructLayout(LayoutKind.Explicit)]
        public struct LUID_AND_ATTRIBUTES {
            [FieldOffset(0)]
            public Int64 Luid;
            [FieldOffset(8)]
            public Int64 Attributes;
        }

        [StructLayout(LayoutKind.Explicit)]
        public struct TOKEN_PRIVILEGES {
            [FieldOffset(0)]
            public Int32 PrivilegeCount;
            /// <summary>
            /// The LUID and attributes pair starts right after the 4-byte count, matching the
            /// native layout with one privilege entry.
            /// </summary>
            [FieldOffset(4)]
            public LUID_AND_ATTRIBUTES Privilege;
        }

        [DllImport("Advapi32.dll", SetLastError = true)]
        public static extern Boolean OpenProcessToken(IntPtr ProcessHandle,                              // handle to process
                                                     Int32 DesiredAccess,                                // desired access to process
                                                     ref IntPtr TokenHandle);                            // handle to open access token
        [DllImport("Advapi32.dll", SetLastError = true, CharSet = CharSet.Auto)]
        public static extern Boolean LookupPrivilegeValue(String lpSystemName,              // lookup privilege on local system
		                                                 String lpName,                    // privilege to lookup 
		                                                 ref Int64 Luid);                  // receives LUID of privilege
        [DllImport("Advapi32.dll", SetLastError = true)]
        public static extern Boolean AdjustTokenPrivileges(IntPtr TokenHandle,               // handle to token that contains privileges
                                                          Int32 DisableAllPrivileges,       // pass true here for disable, false for enable
                                                          ref TOKEN_PRIVILEGES NewState,    // new privileges to be set
                                                          Int32 BufferLength,               // buffer length to receive previous state
                                                          IntPtr oldPrivileges,             // buffer to receive previous state
                                                          IntPtr ReturnLength);             // required buffer length to receive previous state


        /// <summary>
        /// Exit Windows with default values (reboot, ForceExit and ForceIfHung)
        /// </summary>
        public static Boolean ExitWindows() {
            // Reboot is forced, and hung applications are also forced to close.
            return (Win32Ex.ExitWindows(Win32Ex.ExitWindowsType.Reboot, Win32Ex.ExitWindowsOverride.ForceIfHung | Win32Ex.ExitWindowsOverride.ForceExit));
        }


        /// <summary>
        /// Exit Windows
        /// </summary>
        /// <param name="exitType">Windows exit type</param>
        /// <param name="exitOverride">Override mode to use when exiting</param>
        public unsafe static Boolean ExitWindows(Win32Ex.ExitWindowsType exitType, Win32Ex.ExitWindowsOverride exitOverride) {

            // The type and override values occupy separate bits, so OR combines them; Reboot with
            // ForceExit and ForceIfHung gives 2 | 4 | 16 = 22.
            Int32 exitWindowsParameter = (Int32)exitType | (Int32)exitOverride;

            // The shutdown privilege must be enabled for this to execute on NT.
            IntPtr hToken;
            // Zero until OpenProcessToken fills it; it is not closed after use.
            hToken = new IntPtr(null);

            IntPtr pProcess = Process.GetCurrentProcess().Handle;
			
            //Get the curret process token handle...
            if(OpenProcessToken(pProcess, TOKEN_ADJUST_PRIVILEGES | TOKEN_QUERY, ref hToken) == false)
			    return(false);

            TOKEN_PRIVILEGES tkp;
            tkp = new TOKEN_PRIVILEGES();

            //Get the LUID for the Shutdown privilege.
            Win32Ex.LookupPrivilegeValue("", "SeShutdownPrivilege", ref tkp.Privilege.Luid);
            tkp.PrivilegeCount = 1;  //one privilege to set    
            // Attributes is 64-bit here only because of the explicit layout; the enabled flag is
            // 2.
            tkp.Privilege.Attributes = SE_PRIVILEGE_ENABLED;

            //Get the Shutdown privilege for this process.
            AdjustTokenPrivileges(hToken, 0, ref tkp, 0, new System.IntPtr(), new System.IntPtr());

            // The outcome of the privilege lookup and adjustment is not checked, so a false result
            // here may come from a missing shutdown privilege as well as from the exit request
            // itself.
            return(ExitWindowsEx(exitWindowsParameter, 0) == true);
		}
	}
}
