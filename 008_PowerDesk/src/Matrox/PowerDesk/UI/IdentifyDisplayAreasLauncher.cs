/*
 * A startable component that, at start and on every display change, either shows the
 * identify-display-areas window or reapplies a saved output layout for the adapter of the first
 * compatible display. Start subscribes to CustomSystemEvents.DisplayChanged and runs the check
 * once straight away. A change that arrives while Applier.Working is true is deferred through
 * Applier.Done, whose handler unsubscribes itself and runs the check again. Saved layouts are
 * keyed by merge desktop mode and by whether a TV is present. The window is offered only in a
 * merge mode with more than one attached output, no saved layout, and the auto-identify setting
 * not turned off. Every path catches exceptions and logs them.
 */
using System;
using System.Windows.Forms;
using System.Security.Permissions;
using Matrox.PowerDesk.Devices;
using Matrox.PowerDesk.Settings;
using Matrox.PowerDesk.Escapes;
using Matrox.PowerDesk.Plugins;

namespace Matrox.PowerDesk.UI
{
    internal class IdentifyDisplayAreasLauncher : MarshalByRefObject, IStartable
    {
        
        #region IStartable Members

        bool IStartable.Initialize()
        {
            return true;
        }

        bool IStartable.Start()
        {
            try
            {
                CustomSystemEvents.DisplayChanged += new EventHandler(DisplayChangedHandler);
                ShowIdentifyWindowOrApplySavedSettings();
            }
            catch (Exception e)
            {
                Log.WriteException(e);
                // Removes both handlers on failure. A delegate built from the same method and
                // target compares equal, so -= removes the earlier subscription, and removing one
                // that was never added does nothing.
                CustomSystemEvents.DisplayChanged -= new EventHandler(DisplayChangedHandler);
                Applier.Done -= new ApplierEventHandler(ApplierDoneHandler);
                return false;
            }
            
            return true;
        }

        void IStartable.Stop()
        {
            CustomSystemEvents.DisplayChanged -= new EventHandler(DisplayChangedHandler);
            Applier.Done -= new ApplierEventHandler(ApplierDoneHandler);
        }

        #endregion

        public void DisplayChangedHandler(object sender, EventArgs args)
        {
            // While a change is being applied, the work is deferred until Done. Only one Done
            // subscription is kept, however many changes are deferred.
            if (Applier.Working)
            {
                Applier.Done -= new ApplierEventHandler(ApplierDoneHandler);
                Applier.Done += new ApplierEventHandler(ApplierDoneHandler);
                return;
            }
            ShowIdentifyWindowOrApplySavedSettings();
        }

        /// <summary>
        /// A one-shot handler: it unsubscribes before doing the work, so each deferral produces a
        /// single rerun.
        /// </summary>
        public void ApplierDoneHandler()
        {
            Applier.Done -= new ApplierEventHandler(ApplierDoneHandler);
            ShowIdentifyWindowOrApplySavedSettings();
        }

        private void ShowIdentifyWindowOrApplySavedSettings()
        {
            try
            {
                if (PowerDeskCompatibleDisplay.All.Length < 1)
                {
                    return;
                }
                //Try show Identify Window
                if (ShouldDisplayIdentifyDisplayAreasWindow())
                {
                    ShowIdentifyDisplayAreas();
                }
                //Apply Saved Settings
                else if (IsSettingsSaved())
                {
                    ApplySavedSettings();
                }
            }
            catch (Exception e)
            {
                Log.WriteException(e);
            }
        }

        private bool ShouldDisplayIdentifyDisplayAreasWindow()
        {
            //test if window should not be displayed.
            try
            {
                if (PowerDeskCompatibleDisplay.All.Length < 1)
                {
                    return false;
                }
                ISettingsEditor settingsEditor = UserSettings.GetSettingsEditor();
                // A missing setting means enabled. A present value must be a boxed int: above zero
                // means enabled, zero or below means disabled.
                Object iSetting = settingsEditor.GetSetting("AutoIdentifyDisplayAreas.Enabled");
                bool isAutoIdentifyDisplayAreasEnabled = true;
                if (iSetting != null)
                {
                    isAutoIdentifyDisplayAreasEnabled = (int)iSetting > 0;
                }

                //test if should be displayed.
                bool isMergeWithSeveralOutputs = false;
                // Only the adapter of the first compatible display is looked at.
                IPowerDeskCompatibleAdapter adapter = PowerDeskCompatibleDisplay.All[0].PowerDeskCompatibleAdapter;
                IPowerDeskCompatibleAdapterSettings adapterSettings = PowerDeskCompatibleAdapterSettings.FromAdapter(adapter);
                DesktopMode desktopMode = adapterSettings.DesktopMode;
                if (desktopMode == DesktopMode.Merge2 || desktopMode == DesktopMode.Merge2FeatureOnThird || desktopMode == DesktopMode.Merge3)
                {
                    if (adapter.AttachedOutputs.Length > 1)
                    {
                        isMergeWithSeveralOutputs = true;
                    }
                }
                // Returns false when the form is not merge with several outputs, or when a layout
                // is already saved; otherwise it returns the enabled flag. For example, Merge2
                // with two attached outputs, nothing saved and the setting at 0 gives false.
                return (!isMergeWithSeveralOutputs ||(IsSettingsSaved()) ? false : isAutoIdentifyDisplayAreasEnabled);
            }
            catch (Exception e)
            {
                Log.WriteException(e);
            }
            return false;

        }

        /// <summary>
        /// Checks every output of the adapter, not only the attached ones, and reports true as soon
        /// as any monitor is of type TV.
        /// </summary>
        private bool IsTVAttached()
        {
            try
            {
                if (PowerDeskCompatibleDisplay.All.Length < 1)
                {
                    return false;
                }

                IPowerDeskCompatibleAdapter adapter = PowerDeskCompatibleDisplay.All[0].PowerDeskCompatibleAdapter;
                foreach (IOutput output in adapter.Outputs)
                {
                    IPowerDeskCompatibleMonitor monitor = PowerDeskCompatibleMonitor.FromOutput(output);
                    if (monitor.Type == MonitorType.TV)
                    {
                        return true;
                    }
                }
            }
            catch (Exception e)
            {
                Log.WriteException(e);
            }
            return false;
        }


        /// <summary>
        /// Only the three merge modes have keys. Any other desktop mode leaves setting null, so the
        /// result is false.
        /// </summary>
        private bool IsSettingsSaved()
        {
            try
            {
                if (PowerDeskCompatibleDisplay.All.Length < 1)
                {
                    return false;
                }
                IPowerDeskCompatibleAdapter adapter = PowerDeskCompatibleDisplay.All[0].PowerDeskCompatibleAdapter;
                IPowerDeskCompatibleAdapterSettings adapterSettings = PowerDeskCompatibleAdapterSettings.FromAdapter(adapter);
                   
                //get setting for the current desktop mode
                DesktopMode desktopMode = adapterSettings.DesktopMode;
                ISettingsEditor settingsEditor = UserSharedSettings.GetSettingsEditor();
                Object setting = null;
                if (IsTVAttached())
                {
                    if (desktopMode == DesktopMode.Merge2)
                    {
                        setting = settingsEditor.GetSetting("DesktopMode.Merge2TV");
                    }
                    else if (desktopMode == DesktopMode.Merge2FeatureOnThird)
                    {
                        setting = settingsEditor.GetSetting("DesktopMode.Merge2FeatureOnThirdTV");
                    }
                    else if (desktopMode == DesktopMode.Merge3)
                    {
                        setting = settingsEditor.GetSetting("DesktopMode.Merge3TV");
                    }
                }
                else
                {
                    if (desktopMode == DesktopMode.Merge2)
                    {
                        setting = settingsEditor.GetSetting("DesktopMode.Merge2Monitor");
                    }
                    else if (desktopMode == DesktopMode.Merge2FeatureOnThird)
                    {
                        setting = settingsEditor.GetSetting("DesktopMode.Merge2FeatureOnThirdMonitor");
                    }
                    else if (desktopMode == DesktopMode.Merge3)
                    {
                        setting = settingsEditor.GetSetting("DesktopMode.Merge3Monitor");
                    }
                }

                return(setting != null);
            }
            catch (Exception e)
            {
                Log.WriteException(e);
                return false;
            }

        }

        /// <summary>
        /// Returns the result of Applier.Apply when a saved layout differs from the current one. It
        /// returns false when nothing is saved, when the layouts match, or on any exception.
        /// </summary>
        private bool ApplySavedSettings()
        {
            try
            {
                if (PowerDeskCompatibleDisplay.All.Length < 1)
                {
                    return false;
                }
                IPowerDeskCompatibleAdapter adapter = PowerDeskCompatibleDisplay.All[0].PowerDeskCompatibleAdapter;
                IPowerDeskCompatibleAdapterSettings adapterSettings = PowerDeskCompatibleAdapterSettings.FromAdapter(adapter);

                DesktopMode desktopMode = adapterSettings.DesktopMode;
                ISettingsEditor settingsEditor = UserSharedSettings.GetSettingsEditor();
                Object setting = null;
                // The layout is read from the keys checked in IsSettingsSaved, with the same
                // TV/Monitor suffix.
                string suffix = IsTVAttached() ? "TV" : "Monitor";
                if(desktopMode == DesktopMode.Merge2)
                {
                    setting = settingsEditor.GetSetting("DesktopMode.Merge2" + suffix);
                }
                else if (desktopMode == DesktopMode.Merge2FeatureOnThird)
                {
                    setting = settingsEditor.GetSetting("DesktopMode.Merge2FeatureOnThird" + suffix);
                }
                else if (desktopMode == DesktopMode.Merge3)
                {
                    setting = settingsEditor.GetSetting("DesktopMode.Merge3" + suffix);
                }

                //test if they are the same
                if (setting != null)
                {
                    DisplaySetup newSettings = (DisplaySetup)setting;
                    // Compares only the first four entries of the first layout's output sequence,
                    // so both arrays must hold at least four entries or the exception path returns
                    // false. The saved setting is applied only when any of these four differ.
                    if (adapterSettings.DisplaySetup.oLayouts[0].aiOutputSequence[0] != newSettings.oLayouts[0].aiOutputSequence[0] || 
                        adapterSettings.DisplaySetup.oLayouts[0].aiOutputSequence[1] != newSettings.oLayouts[0].aiOutputSequence[1] || 
                        adapterSettings.DisplaySetup.oLayouts[0].aiOutputSequence[2] != newSettings.oLayouts[0].aiOutputSequence[2] || 
                        adapterSettings.DisplaySetup.oLayouts[0].aiOutputSequence[3] != newSettings.oLayouts[0].aiOutputSequence[3])
                    {
                        adapterSettings.DisplaySetup = newSettings;
                        return Applier.Apply(this, adapterSettings);
                    }
                }
                return false;
            }
            catch (Exception e)
            {
                Log.WriteException(e);
                return false;
            }

        }

        /// <summary>
        /// ShowDialog blocks until the window closes, and the form is disposed afterwards. Any
        /// exception is logged and swallowed.
        /// </summary>
        private void ShowIdentifyDisplayAreas()
        {
            try
            {
                if (PowerDeskCompatibleDisplay.All.Length < 1)
                {
                    return;
                }
                FormIdentifyDisplayAreas formIdentifyDisplayAreas = new FormIdentifyDisplayAreas(
                    PowerDeskCompatibleDisplay.All[0]);

                formIdentifyDisplayAreas.DisplayMoreDetails = true;
                formIdentifyDisplayAreas.ShowDialog();
                formIdentifyDisplayAreas.Dispose();
                
            }
            catch (Exception e)
            {
                Log.WriteException(e);
            }

        }
    }
}
