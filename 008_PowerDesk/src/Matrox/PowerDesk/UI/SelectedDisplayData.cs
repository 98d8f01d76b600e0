/*
 * Holds one display and one output on it, which callers can name by device name, numeric ID,
 * Windows display index, output symbol or relative position, and works out the other forms on
 * first use. Most properties fill a cached field the first time they are read, with -1, '-' or
 * DisplayModeUnknown marking a value not yet computed. IndexTranslator maps each output's position
 * to its own index and links symbols and orders to OutputIndex. Building it may switch the object
 * to the primary display and clear every cached field through SetNewDisplay, so values given to a
 * constructor can be replaced.
 */
namespace Matrox.PowerDesk.UI
{
    using Matrox.PowerDesk;
    using Matrox.PowerDesk.Devices;
    using Matrox.PowerDesk.Win32Wrapper;
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;

    internal class SelectedDisplayData
    {
        /// <summary>
        /// Built lazily by IndexTranslator; null means not built yet, and SetNewDisplay resets it
        /// to null.
        /// </summary>
        private Hashtable mIndexTranslator = null;
        private int mOutputIndex = -1;
        private int mOutputOrder = -1;
        private SelectedDisplayData.DisplayMode mCurrentDisplayMode = SelectedDisplayData.DisplayMode.DisplayModeUnknown;
        private string mDisplayName = "";
        private int mDisplayID = -1;
        private int mDisplayIndex = -1;
        private int mWindowsDisplayIndex = -1;
        /// <summary>
        /// '-' marks the symbol as not yet looked up; a failed lookup stores ' ' instead, which is
        /// kept and not retried.
        /// </summary>
        private char mOutputSymbol = '-';

        public SelectedDisplayData(int displayID, int outputIndex)
        {
            this.mDisplayID = displayID;
            // The device name is formed from the ID, so ID 2 gives \\.\DISPLAY2.
            this.mDisplayName = @"\\.\DISPLAY" + displayID;
            this.mOutputIndex = outputIndex;
        }

        public SelectedDisplayData(int displayID, int outputIndex, bool useRelativePosition)
        {
            this.mDisplayID = displayID;
            this.mDisplayName = @"\\.\DISPLAY" + displayID;
            // With a relative position, the integer is kept as the output order and turned into
            // the output's own index through Conversions and IndexTranslator; a position with no
            // output gives -1.
            if (useRelativePosition)
            {
                this.mOutputOrder = outputIndex;
                char shortcutKey = Conversions.IntIndexToChar(outputIndex);
                this.mOutputIndex = this.FindOutputIndexFromOutputSymbol(shortcutKey);
            }
            else
            {
                this.mOutputIndex = outputIndex;
            }
        }

        public SelectedDisplayData(string displayName, int outputIndex)
        {
            this.mDisplayName = displayName;
            this.mOutputIndex = outputIndex;
        }

        public SelectedDisplayData(int windowsDisplayIndex, char outputSymbol)
        {
            this.mWindowsDisplayIndex = windowsDisplayIndex;
            // The Windows index is one-based, and its zero-based form is passed straight to
            // EnumDisplayDevices as the device number, so 2 queries device 1; if that call fails
            // the name stays empty.
            this.mDisplayIndex = windowsDisplayIndex - 1;
            this.mOutputSymbol = outputSymbol;
            Win32Display.DISPLAY_DEVICE lpDisplayDevice = new Win32Display.DISPLAY_DEVICE();
            lpDisplayDevice.cb = Marshal.SizeOf(lpDisplayDevice);
            if (Win32Display.EnumDisplayDevices(null, this.mDisplayIndex, ref lpDisplayDevice, 0))
            {
                this.mDisplayName = lpDisplayDevice.DeviceName;
            }
            // Building the translator here may reset the object to the primary display, which also
            // clears the index and symbol fields set just above; the output index is assigned
            // after that reset and survives it.
            this.mOutputIndex = this.FindOutputIndexFromOutputSymbol(outputSymbol);
        }

        public SelectedDisplayData(SelectedDisplayData selectedDisplayData)
        {
            // Only the name and output index are copied; every other value is recomputed on
            // demand.
            this.mDisplayName = selectedDisplayData.DisplayName;
            this.mOutputIndex = selectedDisplayData.OutputIndex;
        }

        private char FindOutputSymbolFromOutputIndex(int outputIndex)
        {
            foreach (DictionaryEntry entry in this.IndexTranslator)
            {
                if (((int) entry.Value) == outputIndex)
                {
                    // The entry's key is the output's position, so the symbol is produced from the
                    // position and not from the output index.
                    return Conversions.IntIndexToChar((int) entry.Key);
                }
            }
            return ' ';
        }

        private int FindOutputIndexFromOutputSymbol(char outputSymbol)
        {
            int key = Conversions.CharIndexToInt(outputSymbol);
            // A missing key yields null from the Hashtable rather than throwing, and that is
            // reported as -1.
            object outputIndex = this.IndexTranslator[key];
            if (outputIndex == null)
            {
                return -1;
            }
            return (int) outputIndex;
        }

        private IAttachedDisplay GetValidAttachedDisplay(string displayName)
        {
            IDisplay display = null;
            if (Display.IsValid(displayName))
            {
                display = Display.FromName(displayName);
                if (display.AttachedToDesktop)
                {
                    return AttachedDisplay.FromDisplay(display);
                }
            }
            // A name that is invalid or not attached to the desktop falls back to the primary
            // display, and the object is switched to it with output 0.
            IAttachedDisplay primaryDisplay = AttachedDisplay.PrimaryDisplay;
            this.SetNewDisplay(primaryDisplay.Name, 0);
            return primaryDisplay;
        }

        private void SetNewDisplay(string displayName, int outputIndex)
        {
            this.mDisplayName = displayName;
            // Every derived value is reset to its not-computed marker so it is worked out again
            // for the new display.
            this.mDisplayID = -1;
            this.mDisplayIndex = -1;
            this.mWindowsDisplayIndex = -1;
            this.mOutputIndex = outputIndex;
            this.mOutputSymbol = '-';
            this.mOutputOrder = -1;
            this.mIndexTranslator = null;
            this.mCurrentDisplayMode = SelectedDisplayData.DisplayMode.DisplayModeUnknown;
        }

        public string DisplayName
        {
            get
            {
                return this.mDisplayName;
            }
        }

        public int OutputIndex
        {
            get
            {
                return this.mOutputIndex;
            }
        }

        public int DisplayID
        {
            get
            {
                if (this.mDisplayID < 0)
                {
                    // The trailing digits of the name are parsed, so \\.\DISPLAY12 gives 12. A name
                    // not ending in a digit throws.
                    int start = this.mDisplayName.Length;
                    while (start > 0 && char.IsDigit(this.mDisplayName[start - 1]))
                    {
                        start--;
                    }
                    this.mDisplayID = Convert.ToInt32(this.mDisplayName.Substring(start));
                }
                return this.mDisplayID;
            }
        }

        public int DisplayIndex
        {
            get
            {
                if (this.mDisplayIndex < 0)
                {
                    Win32Display.DISPLAY_DEVICE lpDisplayDevice = new Win32Display.DISPLAY_DEVICE();
                    lpDisplayDevice.cb = Marshal.SizeOf(lpDisplayDevice);
                    int iDevNum = 0;
                    // countedIndex advances only for counted devices, while iDevNum walks every
                    // device.
                    for (int countedIndex = 0; Win32Display.EnumDisplayDevices(null, iDevNum, ref lpDisplayDevice, 0); iDevNum++)
                    {
                        // Devices with the 8 flag set in StateFlags are skipped and do not advance
                        // the count; e.g. if device 0 has it and device 1 matches, the index is 0.
                        if ((lpDisplayDevice.StateFlags & 8) == 0)
                        {
                            if (lpDisplayDevice.DeviceName == this.mDisplayName)
                            {
                                this.mDisplayIndex = countedIndex;
                                break;
                            }
                            countedIndex++;
                        }
                    }
                }
                // When no device matches, the field stays -1 and the enumeration runs again on the
                // next read.
                return this.mDisplayIndex;
            }
        }

        private Hashtable IndexTranslator
        {
            get
            {
                if (this.mIndexTranslator == null)
                {
                    Hashtable translator = new Hashtable();
                    int position = 0;
                    IAttachedDisplay attachedDisplay = this.GetValidAttachedDisplay(this.mDisplayName);
                    // An incompatible display gives an empty table, so every symbol lookup then
                    // returns -1 and every index lookup returns ' '.
                    if (PowerDeskCompatibleDisplay.IsCompatible(attachedDisplay))
                    {
                        foreach (IAttachedOutput output in PowerDeskCompatibleDisplay.FromDisplay(attachedDisplay).AttachedOutputs)
                        {
                            // Keys are zero-based positions in AttachedOutputs order and values
                            // are the outputs' own indexes, e.g. outputs with indexes 2 and 0 give
                            // {0:2, 1:0}.
                            translator.Add(position, output.Index);
                            position++;
                        }
                    }
                    // GetValidAttachedDisplay above may have cleared mIndexTranslator through
                    // SetNewDisplay, so the table is stored only after it returns.
                    this.mIndexTranslator = translator;
                }
                return this.mIndexTranslator;
            }
        }

        public SelectedDisplayData.DisplayMode CurrentDisplayMode
        {
            get
            {
                if (this.mCurrentDisplayMode == SelectedDisplayData.DisplayMode.DisplayModeUnknown)
                {
                    bool isCompatible = PowerDeskCompatibleDisplay.IsCompatible(this.GetValidAttachedDisplay(this.mDisplayName));
                    if (!isCompatible)
                    {
                        this.mCurrentDisplayMode = SelectedDisplayData.DisplayMode.DisplayModeOther;
                    }
                    else
                    {
                        // The mode comes from the first compatible adapter's settings, not from an
                        // adapter tied to this display.
                        DesktopMode desktopMode = PowerDeskCompatibleAdapterSettings.FromAdapter(PowerDeskCompatibleAdapter.All[0]).DesktopMode;
                        switch (desktopMode)
                        {
                            case DesktopMode.ClonedHDesktop:
                            case DesktopMode.ClonedVDesktop:
                            case DesktopMode.ClonedCloneDualAdapterMode:
                                // The three cloned desktop modes count as merge; every other mode,
                                // and an incompatible display, count as other, so the cached value
                                // is never Unknown after the first read.
                                this.mCurrentDisplayMode = SelectedDisplayData.DisplayMode.DisplayModeMerge;
                                break;
                            default:
                                this.mCurrentDisplayMode = SelectedDisplayData.DisplayMode.DisplayModeOther;
                                break;
                        }
                    }
                }
                return this.mCurrentDisplayMode;
            }
        }

        public int WindowsDisplayIndex
        {
            get
            {
                if (this.mWindowsDisplayIndex < 0)
                {
                    // If DisplayIndex found no match it is -1, giving 0, which is cached because
                    // it is not below zero.
                    this.mWindowsDisplayIndex = this.DisplayIndex + 1;
                }
                return this.mWindowsDisplayIndex;
            }
        }

        public char OutputSymbol
        {
            get
            {
                if (this.mOutputSymbol == '-')
                {
                    this.mOutputSymbol = this.FindOutputSymbolFromOutputIndex(this.mOutputIndex);
                }
                return this.mOutputSymbol;
            }
        }

        public int OutputOrder
        {
            get
            {
                if (this.mOutputOrder == -1)
                {
                    // Reading the order forces the symbol lookup first; -1 is the not-computed
                    // marker, so a conversion result of -1 would be recomputed on every read.
                    this.mOutputOrder = Conversions.CharIndexToInt(this.OutputSymbol);
                }
                return this.mOutputOrder;
            }
        }

        public enum DisplayMode
        {
            DisplayModeUnknown,
            DisplayModeMerge,
            DisplayModeOther
        }
    }
}
