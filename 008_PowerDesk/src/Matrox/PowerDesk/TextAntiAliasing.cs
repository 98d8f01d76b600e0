/*
 * Reads and writes a system-wide setting through SystemParametersInfo. The getter reports enabled
 * only when the first queried flag is set and, on OS version 5.1 or later, a second queried value
 * is also 0 or 1.
 */
namespace Matrox.PowerDesk
{
    using Matrox.PowerDesk.Win32Wrapper;
    using System;

    internal class TextAntiAliasing
    {
        public static bool Enabled
        {
            get
            {
                bool pvParam = false;
                Win32System.SystemParametersInfo(74, 0, ref pvParam, 0);
                if (pvParam)
                {
                    Version version = new Version(5, 1);
                    if (Environment.OSVersion.Version >= version)
                    {
                        int smoothingType = 0;
                        Win32System.SystemParametersInfo(0x200a, 0, ref smoothingType, 0);
                        pvParam = smoothingType <= 1;
                    }
                }
                return pvParam;
            }
            set
            {
                // Writing happens only when the new value differs from what the getter reports, so
                // setting the current value makes no calls.
                if (value != Enabled)
                {
                    Win32System.SystemParametersInfo(75, value, IntPtr.Zero, 3);
                    if (value)
                    {
                        Version version = new Version(5, 1);
                        if (Environment.OSVersion.Version.CompareTo(version) >= 0)
                        {
                            // The second setting is written only when enabling; disabling leaves
                            // it as it is.
                            Win32System.SystemParametersInfo(0x200b, 0, new IntPtr(1), 3);
                        }
                    }
                }
            }
        }
    }
}
