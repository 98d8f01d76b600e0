/*
 * Implements the hotkey that steps PixelTouch zoom through off, 200% and 400%. Activate first
 * checks feature support, then finds an instance for the cursor through the locator, then checks
 * that its zoom is adjustable, warning and stopping on failure. It keeps the cursor over that
 * instance's output, changes the zoom state, and passes the instance to Applier.PromptAndApply.
 * Any exception is logged and reported.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Matrox.PowerDesk;
using Matrox.PowerDesk.Devices;
using Matrox.PowerDesk.Features;
using Matrox.PowerDesk.Hotkeys;

/// <summary>
/// Provides the PixelTouch Zoom Hotkey.
/// </summary>
internal class ZoomFactorHotkey : MarshalByRefObject, IHotkeysItem
{
	/// <summary>
	/// While true, Activate returns immediately, so activating again while a warning or error box
	/// is open does nothing.
	/// </summary>
	private bool _error = false;

	#region IHotkeysItem Members

	string IHotkeysItem.Name
	{
		get { return Strings.StringResources.GetString("HotkeysItem.PixelTouch.ZoomFactor.Name"); }
	}

	string IHotkeysItem.Description
	{
		get { return Strings.StringResources.GetString("HotkeysItem.PixelTouch.ZoomFactor.Description"); }
	}

	string IHotkeysItem.ItemDescriptor
	{
		get { return "ZoomFactor"; }
	}

	IHotkeysItem[] IHotkeysItem.SubItems
	{
		get { return new IHotkeysItem[0]; }
	}

	void IHotkeysItem.Activate()
	{
		lock (this)
		{
			if (_error)
				return;

			if (false == PixelTouch.IsSupported())
			{
				_error = true;

				string szText = Strings.StringResources.GetString("Message.Text.FeatureSupport");
				string szTitle = Strings.StringResources.GetString("HotkeysPlugin.Caption");

				MessageBox.Show(
					szText,
					szTitle,
					MessageBoxButtons.OK,
					MessageBoxIcon.Warning);

				_error = false;

				return;
			}

			// The locator can return the instance of another output when the cursor's own output
			// is not valid. In that case the bounds check below moves the cursor to that output's
			// centre.
			Point oCursorPosition = Cursor.Position;
			IPixelTouch oPixelTouch = PixelTouchLocator.FindPixelTouchAt(oCursorPosition);
			if (null == oPixelTouch)
			{
				string szText = Strings.StringResources.GetString("Message.Text.PixelTouchSourceInvalid");
				string szTitle = Strings.StringResources.GetString("Message.Caption.Error");

				MessageBox.Show(
					szText,
					szTitle,
					MessageBoxButtons.OK,
					MessageBoxIcon.Warning);

				return;
			}

			if (false == oPixelTouch.IsAdjustable(PixelTouchAttribute.ZoomFactor))
			{
				_error = true;

				string szText = Strings.StringResources.GetString("Message.Text.FeatureSupport");
				string szTitle = Strings.StringResources.GetString("HotkeysPlugin.Caption");

				MessageBox.Show(
					szText,
					szTitle,
					MessageBoxButtons.OK,
					MessageBoxIcon.Warning);

				_error = false;

				return;
			}

			// The cursor must be over the attached output.

			// Get the bounds of the attached output.
			Rectangle rcOutputBounds = oPixelTouch.Output.Area;

			// If the cursor is outside the attached output.
			if (rcOutputBounds.Contains(oCursorPosition) == false)
			{
				// Set the cursor relative to the attached output.
				Cursor.Position = new Point(
					rcOutputBounds.X + rcOutputBounds.Width / 2,
					rcOutputBounds.Y + rcOutputBounds.Height / 2);
			}

			try
			{
				// Inactive turns on at 200%, active at 200% goes to 400%, and active at any other
				// zoom turns off. So three presses from off give 200%, 400%, then off, and each
				// result goes to the applier.
				if (false == oPixelTouch.Active)
				{
					oPixelTouch.CurrentZoom = PixelTouchZoomFactor.Percent200;
					oPixelTouch.Active = true;
				}
				else
				{
					if (oPixelTouch.CurrentZoom == PixelTouchZoomFactor.Percent200)
					{
						oPixelTouch.CurrentZoom = PixelTouchZoomFactor.Percent400;
					}
					else
					{
						// If the hardware cursor and zoom IS on:
						// ... turn OFF the zoom.
						oPixelTouch.Active = false;
					}
				}

				Applier.PromptAndApply(oPixelTouch);
			}
			catch (Exception e)
			{
				Log.WriteException(e);

				_error = true;

				string szText = Strings.StringResources.GetString("Message.Text.FeatureApply");
				string szTitle = Strings.StringResources.GetString("Message.Caption.Error");

				MessageBox.Show(
					szText,
					szTitle,
					MessageBoxButtons.OK,
					MessageBoxIcon.Error);

				_error = false;
			}
		}
	}

	#endregion
}
