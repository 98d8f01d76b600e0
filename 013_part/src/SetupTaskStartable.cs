/*
 * Carries out one-time display setup requests left in a setup-tasks key under HKEY_LOCAL_MACHINE.
 * Initialize compares the key's RequestCount with a processed count kept in the user shared
 * settings. Only when the request count is newer does it run the attach-primary, attach-secondary
 * and merge tasks in that order, and then store the count. Start and Stop do nothing, so all the
 * work happens once, during initialization.
 */
using System;
using Matrox.PowerDesk;
using Matrox.PowerDesk.Settings;
using Microsoft.Win32;
using System.Drawing;
using Matrox.PowerDesk.Devices.Attributes;

internal class SetupTaskStartable : MarshalByRefObject, IStartable
{
    #region Data Members

    /// <summary>
    /// Names of optional int values under the setup-tasks key; a missing value means that task is
    /// not requested.
    /// </summary>
    private const string cAttachPrimaryDisplays = "AttachPrimaryDisplays";
    private const string cAttachSecondaryDisplays = "AttachSecondaryDisplays";
    private const string cEnableMerge = "EnableMerge";

    #endregion
    #region IStartable Members

    bool IStartable.Initialize()
    {
        try
        {
            string actionsPath = "Software\\Matrox\\PowerDesk\\Version8\\SetupTasks";
            RegistryKey actions = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(actionsPath);
            if (actions != null)
            {
                // Without RequestCount nothing is done, even if task values are present.
                Object request = actions.GetValue("RequestCount");
                if (request != null)
                {
                    Object processedCount =
                        UserSharedSettings.GetSettingsEditor().GetSetting("SetupTasksProcessedCount");
                    // For example, RequestCount 3 with a stored count of 2 runs the tasks, while a
                    // stored count of 3 skips them; a missing stored count means no batch has ever
                    // been processed.
                    if ((processedCount == null) || ((int)request > (int)processedCount))
                    {

                        Object setting = null;

                        setting = actions.GetValue(cAttachPrimaryDisplays);
                        if (setting != null)
                        {
                            PerformAttachPrimaryDisplays((int)setting);
                        }

                        setting = actions.GetValue(cAttachSecondaryDisplays);
                        if (setting != null)
                        {
                            PerformAttachSecondaryDisplays((int)setting);
                        }

                        setting = actions.GetValue(cEnableMerge);
                        if (setting != null)
                        {
                            PerformEnableMerge((int)setting);
                        }

                        // Storing the request count marks this batch as done, so later starts skip
                        // it until RequestCount is raised. If a task throws, this line is not
                        // reached and the batch runs again on the next start.
                        UserSharedSettings.GetSettingsEditor().SetSetting("SetupTasksProcessedCount", request);
                    }

                }
                // Reached only when no exception occurred.
                actions.Close();
            }
        }
        catch
        {
        }

        // Reports success whether or not the tasks ran or failed, so startup goes on either way.
        return true;
    }

    bool IStartable.Start()
    {
        return true;
    }

    void IStartable.Stop()
    {
    }
    #endregion

    private void PerformAttachPrimaryDisplays(int resolution)
    {
        // A value of 0 requests no change.
        if (resolution != 0)
        {
            // The high word becomes the width and the low word the height. For example, 0x05000400
            // gives 1280 by 1024.
            Size resolutionSize = new Size(Conversions.HiWord(resolution), Conversions.LoWord(resolution));
            ModeChange newMode = new ModeChange(resolutionSize, 32);
           
            // On each compatible adapter only the first display is attached; adapters with no
            // displays are skipped.
            foreach (AttachedAdapter attachedAdapter in AttachedAdapter.AllPowerDeskCompatibleAttachedAdapters)
            {
                Display [] displays = attachedAdapter.Displays;
                if (displays.Length > 0)
                {
                    displays[0].AttachToDesktop(newMode);
                }
            }
        }
     }

    private void PerformAttachSecondaryDisplays(int resolution)
    {
        if (resolution != 0)
        {
            Size resolutionSize = new Size(Conversions.HiWord(resolution), Conversions.LoWord(resolution));
            ModeChange newMode = new ModeChange(resolutionSize, 32);

            foreach (AttachedAdapter attachedAdapter in AttachedAdapter.AllPowerDeskCompatibleAttachedAdapters)
            {
                Display [] displays = attachedAdapter.Displays;
                // Display 0 is left to the primary task; this loop covers displays from index 1
                // up.
                if (displays.Length > 1)
                {
                    for (int i = 1; i < displays.Length; i++)
                    {
                        // Detached displays are attached with the new mode, while displays already
                        // on the desktop have their mode changed in place.
                        if (!displays[i].AttachedToDesktop)
                        {
                            displays[i].AttachToDesktop(newMode);
                        }
                        else
                        {
                            displays[i].AttachedDisplay.ChangeMode(newMode);
                        }
                    }
                }
            }
        }
    }


    private void PerformEnableMerge(int action)
    {
        // Action 1 selects the merged mode DesktopXYDual, action 2 selects DesktopDual, and any
        // other value leaves every adapter unchanged.
        switch (action)
        {
            case 1:
                // Request enable merge

                foreach (AttachedAdapter attachedAdapter in AttachedAdapter.AllPowerDeskCompatibleAttachedAdapters)
                {
                    AttachedAdapterAttributesDualHead dualHeadAttributes;
                    dualHeadAttributes = AttachedAdapterAttributesDualHead.FromAttachedAdapter(attachedAdapter);
                    // The mode is chosen only if DesktopMode is adjustable and DesktopXYDual is
                    // among the supported modes. Otherwise the adapter keeps the mode it was read
                    // with.
                    foreach (AttachedAdapterAttributeID id in dualHeadAttributes.Adjustables)
                    {
                        if (id == AttachedAdapterAttributeID.DesktopMode)
                        {
                            foreach (DesktopMode mode in dualHeadAttributes.SupportedDesktopMode)
                            {
                                if (mode == DesktopMode.DesktopXYDual)
                                {
                                    dualHeadAttributes.SelectedDesktopMode = DesktopMode.DesktopXYDual;
                                }
                            }
                        }
                    }

                    // Apply runs for every adapter, even when no mode was selected above.
                    Applier.Apply(dualHeadAttributes);                        
                }
                break;
            case 2:
                // Request disable merge

                foreach (AttachedAdapter attachedAdapter in AttachedAdapter.AllPowerDeskCompatibleAttachedAdapters)
                {
                    AttachedAdapterAttributesDualHead dualHeadAttributes;
                    dualHeadAttributes = AttachedAdapterAttributesDualHead.FromAttachedAdapter(attachedAdapter);
                    foreach (AttachedAdapterAttributeID id in dualHeadAttributes.Adjustables)
                    {
                        if (id == AttachedAdapterAttributeID.DesktopMode)
                        {
                            foreach (DesktopMode mode in dualHeadAttributes.SupportedDesktopMode)
                            {
                                if (mode == DesktopMode.DesktopDual)
                                {
                                    dualHeadAttributes.SelectedDesktopMode = DesktopMode.DesktopDual;
                                }
                            }
                        }
                    }
                    // As in the enable case, the attributes are applied even when DesktopDual was
                    // not supported.
                    Applier.Apply(dualHeadAttributes);

                }

                break;

            default:
                break;
        }


    }


}
