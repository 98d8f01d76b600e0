/*
 * Hotkey item that turns zoom on for a region the user chooses. Activate checks zoom support, that
 * the output under the cursor is a valid zoom source on its adapter, and that the source rectangle
 * can be adjusted. It then shows a desktop area selection dialog over that output. A non-empty
 * selection becomes the source rectangle, zoom is activated if needed, and the change goes through
 * Applier.PromptAndApply. Any exception is logged and reported as an apply error.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Matrox.PowerDesk;
using Matrox.PowerDesk.Devices;
using Matrox.PowerDesk.Features;
using Matrox.PowerDesk.Hotkeys;

internal class ZoomEnableItem : MarshalByRefObject, IHotkeysItem
{
	string IHotkeysItem.Name
	{
		get
		{
			return StringResources.Strings.GetString("HotkeysItem.Zoom.Enable.Name");
		}
	}

	string IHotkeysItem.Description
	{
		get
		{
			return StringResources.Strings.GetString("HotkeysItem.Zoom.Enable.Description");
		}
	}

	string IHotkeysItem.ItemDescriptor
	{
		get
		{
			return "Enable";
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
		try
		{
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
				IZoomDualHead zoomDualHead = ZoomDualHeadSingleton.GetInstance(output.PowerDeskCompatibleAdapter);

				// A null zoom object ends the call with no message.
				if (zoomDualHead != null)
				{
					// The stored form is non-null only while the selection dialog is open, which
					// keeps a second press from opening another dialog.
					if (m_formDesktopAreaSelection == null)
					{
						if (!zoomDualHead.SourceAttributes.IsAdjustable(ZoomSourceAttribute.SourceRect))
						{
							m_bIsBusy = true;

							string messageText = StringResources.Strings.GetString("Message.Text.FeatureSupport");
							string messageCaption = StringResources.Strings.GetString("HotkeysPlugin.Caption");
							MessageBox.Show(messageText, messageCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);

							m_bIsBusy = false;

							return;
						}

						// Passes the output's area and a 4:3 ratio (4.0f / 3.0f, about 1.333) to
						// the selection form.
						m_formDesktopAreaSelection = new FormDesktopAreaSelection(output.Area, 4.0f / 3.0f, false);

						m_formDesktopAreaSelection.ShowDialog();

						Rectangle area = m_formDesktopAreaSelection.SelectedArea;

						// The selected rectangle is read before the form is disposed, and the
						// field is cleared so the next press can open a new dialog.
						m_formDesktopAreaSelection.Dispose();
						m_formDesktopAreaSelection = null;

						// An empty selection leaves the zoom settings untouched and applies
						// nothing.
						if (!area.IsEmpty)
						{
							zoomDualHead.SourceAttributes.SourceRect = area;
						
							if (!zoomDualHead.Active)
							{
								zoomDualHead.Active = true;
							}

							Applier.PromptAndApply(zoomDualHead);
						}
					}
				}
			}
			else
			{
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

	/// <summary>
	/// Non-null only between creating and disposing the selection dialog.
	/// </summary>
	private FormDesktopAreaSelection m_formDesktopAreaSelection = null;
	bool m_bIsBusy = false;
}
