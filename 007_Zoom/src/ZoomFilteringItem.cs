/*
 * Hotkey item that toggles image filtering on the zoom output. Activate checks that zoom is
 * supported, that the output under the cursor is a valid zoom source, and that its filtering type
 * is adjustable. It then flips the filtering setting and hands the zoom object to
 * Applier.PromptAndApply. Each refusal shows a warning, and exceptions are logged and shown as an
 * apply error.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Matrox.PowerDesk;
using Matrox.PowerDesk.Devices;
using Matrox.PowerDesk.Features;
using Matrox.PowerDesk.Hotkeys;

internal class ZoomFilteringItem : MarshalByRefObject, IHotkeysItem
{
	string IHotkeysItem.Name
	{
		get
		{
			return StringResources.Strings.GetString("HotkeysItem.Zoom.Filtering.Name");
		}
	}

	string IHotkeysItem.Description
	{
		get
		{
			return StringResources.Strings.GetString("HotkeysItem.Zoom.Filtering.Description");
		}
	}

	string IHotkeysItem.ItemDescriptor
	{
		get
		{
			return "Filtering";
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
			// The busy flag is true only around the message boxes below, so presses made while one
			// is open return immediately.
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

			if (Matrox.PowerDesk.Features.Zoom.IsSourceCombinationValid(adapter, new IAttachedOutput[] { output }))
			{
				zoomDualHead = ZoomDualHeadSingleton.GetInstance(output.PowerDeskCompatibleAdapter);

				// If no zoom object is returned, the call ends silently.
				if (zoomDualHead != null)
				{
					if (!zoomDualHead.DestinationAttributes.IsAdjustable(ZoomDestinationAttribute.FilteringType))
					{
						m_bIsBusy = true;

						string messageText = StringResources.Strings.GetString("Message.Text.FeatureSupport");
						string messageCaption = StringResources.Strings.GetString("HotkeysPlugin.Caption");
						MessageBox.Show(messageText, messageCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);

						m_bIsBusy = false;

						return;
					}

					// Two-state toggle: None becomes Bilinear, and any other type becomes None.
					if (zoomDualHead.DestinationAttributes.FilteringType == ZoomFilteringType.None)
					{
						zoomDualHead.DestinationAttributes.FilteringType = ZoomFilteringType.Bilinear;
					}
					else
					{
						zoomDualHead.DestinationAttributes.FilteringType = ZoomFilteringType.None;
					}
					
					Applier.PromptAndApply(zoomDualHead);
				}
			}
			else
			{
				// Reached when zoom rejects the cursor's output as a source on its own adapter;
				// unlike the disable item, no other adapter is tried.
				m_bIsBusy = true;

				string messageText = StringResources.Strings.GetString("Message.Text.ZoomSourceInvalid");
				string messageCaption = StringResources.Strings.GetString("Message.Caption.Error");
				MessageBox.Show(messageText, messageCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);

				m_bIsBusy = false;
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

	bool m_bIsBusy = false;
}
