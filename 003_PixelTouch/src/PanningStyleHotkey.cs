/*
 * Implements the hotkey that steps PixelTouch through its panning styles. Activate checks three
 * things in turn: that the feature is supported, that the locator finds an instance for the cursor
 * position, and that its panning style is adjustable. It shows a warning and stops at the first
 * check that fails. Otherwise it keeps the cursor on that instance's output, advances the style,
 * and passes the instance to Applier.PromptAndApply, logging and reporting any exception.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Matrox.PowerDesk;
using Matrox.PowerDesk.Devices;
using Matrox.PowerDesk.Features;
using Matrox.PowerDesk.Hotkeys;

/// <summary>
/// Provides the PixelTouch Panning Style Hotkey.
/// </summary>
internal class PanningStyleHotkey : MarshalByRefObject, IHotkeysItem
{
	/// <summary>
	/// Set only while one of the message boxes is open. Activate returns at once while it is set,
	/// so a repeated activation during the modal box is ignored and no second box stacks up.
	/// </summary>
	private bool _error = false;

	#region IHotkeysItem Members

	string IHotkeysItem.Name
	{
		get { return Strings.StringResources.GetString("HotkeysItem.PixelTouch.PanningStyle.Name"); }
	}

	string IHotkeysItem.Description
	{
		get { return Strings.StringResources.GetString("HotkeysItem.PixelTouch.PanningStyle.Description"); }
	}

	string IHotkeysItem.ItemDescriptor
	{
		get { return "PanningStyle"; }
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

			// The position is kept for the later bounds check. The locator may fall back to an
			// output that does not contain it, and then the cursor is moved to that output's
			// centre; for example, area (1920,0,1280,1024) gives (2560,512).
			Point oCursorPosition = Cursor.Position;
			IPixelTouch oPixelTouch = PixelTouchLocator.FindPixelTouchAt(oCursorPosition);
			if (null == oPixelTouch)
			{
				_error = true;

				string szText = Strings.StringResources.GetString("Message.Text.PixelTouchSourceInvalid");
				string szTitle = Strings.StringResources.GetString("Message.Caption.Error");

				MessageBox.Show(
					szText,
					szTitle,
					MessageBoxButtons.OK,
					MessageBoxIcon.Warning);

				_error = false;

				return;
			}

			if (false == oPixelTouch.IsAdjustable(PixelTouchAttribute.PanningStyle))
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
				if ((oPixelTouch != null) &&
					(oPixelTouch.Active == true))
				{
					// Continuous goes to TimeDelayed, TimeDelayed to OnTheEdge, and OnTheEdge back
					// to Continuous. Any other value is left unchanged but is still passed to the
					// applier, and an inactive PixelTouch is neither changed nor applied.
					switch (oPixelTouch.PanningStyle)
					{
						case PixelTouchPanningStyle.Continuous:
							oPixelTouch.PanningStyle = PixelTouchPanningStyle.TimeDelayed;
							break;
						case PixelTouchPanningStyle.TimeDelayed:
							oPixelTouch.PanningStyle = PixelTouchPanningStyle.OnTheEdge;
							break;
						case PixelTouchPanningStyle.OnTheEdge:
							oPixelTouch.PanningStyle = PixelTouchPanningStyle.Continuous;
							break;
					}

					Applier.PromptAndApply(oPixelTouch);
				}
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
