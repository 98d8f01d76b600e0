/*
 * Checks whether any attached screen reports a particular GDI device capability, and swaps the
 * background colors of a control tree while keeping each control's original color so it can be put
 * back. UpdateControlColor records a control's BackColor the first time it sees that control, then
 * either sets the given color or restores the recorded one, and optionally repeats this for every
 * descendant. The recorded colors live in one hashtable per instance, so the same instance has to
 * be used for both the override call and the later restore call.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;

namespace Matrox.PowerDesk.UI
{
    internal class FormPalettizedWorkAround
    {
        [DllImport("Gdi32.dll")]
        public static extern Int32 GetDeviceCaps(IntPtr hdc, Int32 index);

        [DllImport("Gdi32.dll")]
        public static extern IntPtr CreateDC(IntPtr driver, string display, IntPtr output, IntPtr devmode);

        [DllImport("Gdi32.dll")]
        public static extern bool DeleteDC(IntPtr hdc);

        /// <summary>
        /// Opens a device context for each screen, tests one capability bit, and deletes the
        /// context before stopping or moving on. The loop stops at the first screen that has the
        /// bit. The result is false when no screen has it or when no context could be created.
        /// </summary>
        public static bool RunningIn8Bpp
        {
            get
            {
                bool res = false;
                Screen[] screens = Screen.AllScreens;

                foreach (Screen screen in screens)
                {
                    IntPtr hdc = CreateDC(IntPtr.Zero, screen.DeviceName, IntPtr.Zero, IntPtr.Zero);
                    if (hdc != IntPtr.Zero)
                    {
                        // The mask and the compared value are the same number, so this test is
                        // true exactly when that single bit is set.
                        if ((GetDeviceCaps(hdc, 38) & 0x100) == 256)
                        {
                            res = true;
                            DeleteDC(hdc);
                            break;
                        }
                        DeleteDC(hdc);
                    }
                }

                return res;
            }
        }

        public void UpdateControlColor(Control control, bool overrideColor, bool updateSubControls)
        {
            // Uses SystemColors.Control as the override color when the caller gives none.
            UpdateControlColor(control, overrideColor, SystemColors.Control, updateSubControls);
        }

        public void UpdateControlColor(Control control, bool overrideColor, System.Drawing.Color color, bool updateSubControls)
        {
            // Transparent controls are neither recorded nor recolored, but their children are
            // still visited below.
            if (control.BackColor != Color.Transparent)
            {
                // Only the first color seen is kept, so repeated overrides don't replace the
                // original. For example, a White panel overridden to Control and then restored
                // comes back as White.
                if (!mHashControlColor.ContainsKey(control))
                {
                    mHashControlColor[control] = control.BackColor;
                }

                if (overrideColor)
                {
                    control.BackColor = color;
                }
                else
                {
                    // On a control's first call with overrideColor false, the color just recorded
                    // is written back, so nothing changes.
                    control.BackColor = (Color)(mHashControlColor[control]);
                }
            }

            if (updateSubControls)
            {
                foreach (Control c in control.Controls)
                {
                    // Children get the same color that was passed to this call.
                    UpdateControlColor(c, overrideColor, color, updateSubControls);
                }
            }
        }

        /// <summary>
        /// Keyed by control instance. Nothing here removes entries, so each recorded control stays
        /// referenced for as long as this object lives.
        /// </summary>
        private Hashtable mHashControlColor = new Hashtable();
    }
}
