/*
 * Hotkey item that turns zoom off. Activate first looks for the zoom object of the adapter under
 * the mouse cursor, and failing that, of the single zoom-capable adapter in the system. It then
 * deactivates that object and applies the change through Applier.PromptAndApply. Each failure path
 * shows a message box, and the busy flag stops repeated presses from stacking dialogs while one is
 * open.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Matrox.PowerDesk;
using Matrox.PowerDesk.Devices;
using Matrox.PowerDesk.Features;
using Matrox.PowerDesk.Hotkeys;

internal class ZoomDisableItem : MarshalByRefObject, IHotkeysItem
{
	string IHotkeysItem.Name
	{
		get
		{
			return StringResources.Strings.GetString("HotkeysItem.Zoom.Disable.Name");
		}
	}

	string IHotkeysItem.Description
	{
		get
		{
			return StringResources.Strings.GetString("HotkeysItem.Zoom.Disable.Description");
		}
	}

	string IHotkeysItem.ItemDescriptor
	{
		get
		{
			return "Disable";
		}
	}

	IHotkeysItem[] IHotkeysItem.SubItems
	{
		get
		{
			return new IHotkeysItem[0];
		}
	}

	void IHotkeysItem.Activate()
	{
		IZoomDualHead zoomDualHead = null;

		try
		{
			// The flag is set only while a message box is shown, so a hotkey press that arrives
			// during that modal dialog is ignored rather than opening a second one.
			if (m_bIsBusy)
			{
				return;
			}

			if (!Matrox.PowerDesk.Features.Zoom.IsSupported())
			{
				m_bIsBusy = true;

				string messageText = StringResources.Strings.GetString("Message.Text.FeatureSupport");
				string messageCaption = StringResources.Strings.GetString("HotkeysPlugin.Caption");
				MessageBox.Show(messageText, messageCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);

				m_bIsBusy = false;

				return;
			}

			IAttachedOutput output = Matrox.PowerDesk.Devices.AttachedOutput.FromPoint(Cursor.Position);

			IPowerDeskCompatibleAdapter adapter = output.PowerDeskCompatibleAdapter;

			// Prefers the adapter driving the output under the cursor, as long as zoom accepts
			// that output as its source.
			if (Matrox.PowerDesk.Features.Zoom.IsSourceCombinationValid(adapter, new IAttachedOutput[] { output }))
			{
				zoomDualHead = ZoomDualHeadSingleton.GetInstance(output.PowerDeskCompatibleAdapter);
			}

			// If the source is not valid for the selected device try to fin a valid one among all the devices
			if (zoomDualHead == null)
			{
				IPowerDeskCompatibleAdapter validPowerDeskCompatibleAdapter = null;

				foreach (IPowerDeskCompatibleAdapter powerDeskCompatibleAdapter in PowerDeskCompatibleAdapter.All)
				{
					if (Matrox.PowerDesk.Features.Zoom.IsSupported(powerDeskCompatibleAdapter))
					{
						if (validPowerDeskCompatibleAdapter == null)
						{
							validPowerDeskCompatibleAdapter = powerDeskCompatibleAdapter;
						}
						else
						{
							validPowerDeskCompatibleAdapter = null;

							break;
						}
					}
				}

				if (validPowerDeskCompatibleAdapter != null)
				{
					zoomDualHead = ZoomDualHeadSingleton.GetInstance(validPowerDeskCompatibleAdapter);
				}
			}
		}
		catch (Exception ex)
		{
			Matrox.PowerDesk.Log.WriteException(ex);
		}

		if (zoomDualHead == null)
		{
			m_bIsBusy = true;

			string messageText = StringResources.Strings.GetString("Message.Text.ZoomSourceInvalid");
			string messageCaption = StringResources.Strings.GetString("Message.Caption.Error");
			MessageBox.Show(messageText, messageCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);

			m_bIsBusy = false;
		}
		else
		{
			try
			{
				if (zoomDualHead != null)
				{
					// An inactive zoom is left alone, and nothing is applied or shown.
					if (zoomDualHead.Active)
					{
						zoomDualHead.Active = false;
						Applier.PromptAndApply(zoomDualHead);
					}
				}
			}
			catch (Exception ex)
			{
				Matrox.PowerDesk.Log.WriteException(ex);

				m_bIsBusy = true;

				string messageText = StringResources.Strings.GetString("Message.Text.FeatureApply");
				string messageCaption = StringResources.Strings.GetString("Message.Caption.Error");
				MessageBox.Show(messageText, messageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);

				m_bIsBusy = false;
			}
		}
	}

	bool m_bIsBusy = false;
}
