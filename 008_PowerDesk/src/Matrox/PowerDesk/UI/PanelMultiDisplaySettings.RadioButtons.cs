using System;
using System.Windows.Forms;
using SolleNix;

namespace Matrox.PowerDesk.UI
{
	internal partial class PanelMultiDisplaySettings
	{
		/// <summary>
		/// Enables the monitor counts that have a supported mode to offer, and the count of the
		/// current mode. When the checked count is not enabled, the current mode's count is checked.
		/// </summary>
		private void UpdateRadioButtons(DesktopUsageMode mode)
		{
			DesktopUsageMode[] supportedModes = SupportedDesktopUsageMode;
			bool[] offered = new bool[4];
			int currentCount = 1;

			foreach(Control control in PanelTasks.Controls)
			{
				if(control is ImageLink && control.Tag is DesktopModeData)
				{
					DesktopModeData desktopModeData = (DesktopModeData)control.Tag;
					if(desktopModeData.mode == mode)
					{
						currentCount = desktopModeData.numberOfMonitorsUsed;
						offered[currentCount] = true;
					}
					else if(Array.IndexOf(supportedModes, desktopModeData.mode) >= 0)
					{
						offered[desktopModeData.numberOfMonitorsUsed] = true;
					}
				}
			}

			RadioButtonOne.Enabled = offered[1];
			RadioButtonTwo.Enabled = offered[2];
			RadioButtonThree.Enabled = offered[3];
			if(!offered[SelectedRadioButtonMonitorCount])
			{
				RadioButtonOne.Checked = (currentCount == 1);
				RadioButtonTwo.Checked = (currentCount == 2);
				RadioButtonThree.Checked = (currentCount == 3);
			}
		}
	}
}
