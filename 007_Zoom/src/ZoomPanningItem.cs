/*
 * Hotkey item that steps the zoom panning style through a three-state cycle. Activate checks zoom
 * support, that the output under the cursor is a valid zoom source, and that the panning style is
 * adjustable. It then advances the style and passes the zoom object to Applier.PromptAndApply.
 * Refusals show warnings, and exceptions are logged and shown as an apply error.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Matrox.PowerDesk;
using Matrox.PowerDesk.Devices;
using Matrox.PowerDesk.Features;
using Matrox.PowerDesk.Hotkeys;

internal class ZoomPanningItem : MarshalByRefObject, IHotkeysItem
{
	string IHotkeysItem.Name
	{
		get
		{
			return StringResources.Strings.GetString("HotkeysItem.Zoom.Panning.Name");
		}
	}

	string IHotkeysItem.Description
	{
		get
		{
			return StringResources.Strings.GetString("HotkeysItem.Zoom.Panning.Description");
		}
	}

	string IHotkeysItem.ItemDescriptor
	{
		get
		{
			return "Panning";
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
			// Ignores presses made while one of this item's message boxes is open; the flag is set
			// only around those dialogs.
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

			// The target output is whichever one contains the mouse cursor when the hotkey fires.
			IAttachedOutput output = Matrox.PowerDesk.Devices.AttachedOutput.FromPoint(Cursor.Position);

			IPowerDeskCompatibleAdapter adapter = output.PowerDeskCompatibleAdapter;

			if (Matrox.PowerDesk.Features.Zoom.IsSourceCombinationValid(adapter, new IAttachedOutput[] { output }))
			{
				zoomDualHead = ZoomDualHeadSingleton.GetInstance(output.PowerDeskCompatibleAdapter);

				if (zoomDualHead != null)
				{
					// Checked before the style is read, so a device that fixes its panning style
					// gets a support warning instead of a change.
					if (!zoomDualHead.SourceAttributes.IsAdjustable(ZoomSourceAttribute.PanningStyle))
					{
						m_bIsBusy = true;

						string messageText = StringResources.Strings.GetString("Message.Text.FeatureSupport");
						string messageCaption = StringResources.Strings.GetString("HotkeysPlugin.Caption");
						MessageBox.Show(messageText, messageCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);

						m_bIsBusy = false;

						return;
					}

					// Cycle: VerticalAndHorizontal to VerticalOnly to HorizontalOnly and back to
					// VerticalAndHorizontal, so three presses return to the start. Any other style
					// is left unchanged but is still applied.
					switch (zoomDualHead.SourceAttributes.PanningStyle)
					{
						case ZoomPanningStyle.VerticalAndHorizontal:
							zoomDualHead.SourceAttributes.PanningStyle = ZoomPanningStyle.VerticalOnly;
							break;
						case ZoomPanningStyle.VerticalOnly:
							zoomDualHead.SourceAttributes.PanningStyle = ZoomPanningStyle.HorizontalOnly;
							break;
						case ZoomPanningStyle.HorizontalOnly:
							zoomDualHead.SourceAttributes.PanningStyle = ZoomPanningStyle.VerticalAndHorizontal;
							break;
					}
					
					Applier.PromptAndApply(zoomDualHead);
				}
			}
			else
			{
				// Only the cursor's own adapter is considered, so an invalid source ends with a
				// warning and no change.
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
