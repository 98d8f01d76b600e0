/*
 * A window that rotates the display by 90, 180 or 270 degrees and sets whether the pivot applies
 * to one monitor or to all. It centres itself in the owner page's work area. It enables each
 * rotate button only if displaySettings lists the orientation that button would produce. Each
 * action writes the new value into displaySettings, hands it to DeferredActions.PromptAndApply,
 * then refreshes the buttons.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Matrox.PowerDesk.Devices;
using Microsoft.Win32;

public partial class PivotForm : Form
{
	private PictureBox pivotPictureBox;

	private CheckBox oneMonitorCheckBox;

	private ColorTintHelper tintHelper;

	private Container components;

	private void PivotForm_Load(object sender, EventArgs e)
	{
		// Centring: a work area at X 0 and 1920 wide with a 400-pixel-wide form gives x = 0 +
		// (1920 - 400) / 2 = 760.
		int x = ((DesktopManagementPage)ownerPage).WorkArea.X + (((DesktopManagementPage)ownerPage).WorkArea.Width - base.Size.Width) / 2;
		int y = ((DesktopManagementPage)ownerPage).WorkArea.Y + (((DesktopManagementPage)ownerPage).WorkArea.Height - base.Size.Height) / 2;
		base.Location = new Point(x, y);
		// The position is checked again once on the first idle, in case the size changed after
		// Load; the handler unsubscribes itself first so it runs once.
		Application.Idle += OnIdleRecenter;
	}

	private void OnIdleRecenter(object sender, EventArgs e)
	{
		Application.Idle -= OnIdleRecenter;
		int x = ((DesktopManagementPage)ownerPage).WorkArea.X + (((DesktopManagementPage)ownerPage).WorkArea.Width - base.Size.Width) / 2;
		int y = ((DesktopManagementPage)ownerPage).WorkArea.Y + (((DesktopManagementPage)ownerPage).WorkArea.Height - base.Size.Height) / 2;
		if (base.Location.X != x || base.Location.Y != y)
		{
			base.Location = new Point(x, y);
		}
	}

	private void UpdateButtons()
	{
		try
		{
			rotate90Button.Visible = true;
			rotate270Button.Visible = true;
			rotate180Button.Visible = true;
			// Orientations cycle through 1 to 4, and (n % 4) + 1 always lands in that range. One
			// step is 90 degrees: 1→2 and 4→1. Adding 2 first gives three steps (270): 1→4. Adding
			// 1 first gives two steps (180): 1→3.
			rotate90Button.Enabled = IsOrientationSupported((PivotOrientation)((int)displaySettings.PivotOrientation % 4 + 1));
			rotate270Button.Enabled = IsOrientationSupported((PivotOrientation)((int)(displaySettings.PivotOrientation + 2) % 4 + 1));
			rotate180Button.Enabled = IsOrientationSupported((PivotOrientation)((int)(displaySettings.PivotOrientation + 1) % 4 + 1));
		}
		catch (Exception ex)
		{
			ErrorLogger.LogException(ex);
			// Any failure while querying settings is logged and shown to the user as a generic
			// error message.
			MessageBox.Show(this, StringResources.Resources.GetString("Message.Text.Error"), StringResources.Resources.GetString("Message.Caption.Error"));
		}
	}

	private bool IsOrientationSupported(PivotOrientation orientation)
	{
		PivotOrientation[] supportedPivotOrientations = displaySettings.SupportedPivotOrientations;
		foreach (PivotOrientation pivotOrientation in supportedPivotOrientations)
		{
			if (pivotOrientation == orientation)
			{
				return true;
			}
		}
		return false;
	}

	private void OnSettingsChanged(object sender)
	{
		// Notifications raised by this form are skipped, because its own handlers already call
		// UpdateButtons afterwards.
		if (sender != this)
		{
			UpdateButtons();
		}
	}

	private void OnUserPreferenceChanged(object sender, UserPreferenceChangedEventArgs e)
	{
		if (e.Category == UserPreferenceCategory.Color && ColorTintHelper.IsCloneModeActive)
		{
			tintHelper.ApplyTint(this, true, true);
			Invalidate();
		}
	}

	private void OnRotate90Click(object sender, EventArgs e)
	{
		displaySettings.PivotOrientation = (PivotOrientation)((int)displaySettings.PivotOrientation % 4 + 1);
		DeferredActions.PromptAndApply(this, displaySettings);
		UpdateButtons();
	}

	private void OnRotate180Click(object sender, EventArgs e)
	{
		displaySettings.PivotOrientation = (PivotOrientation)((int)(displaySettings.PivotOrientation + 1) % 4 + 1);
		DeferredActions.PromptAndApply(this, displaySettings);
		UpdateButtons();
	}

	private void OnRotate270Click(object sender, EventArgs e)
	{
		displaySettings.PivotOrientation = (PivotOrientation)((int)(displaySettings.PivotOrientation + 2) % 4 + 1);
		DeferredActions.PromptAndApply(this, displaySettings);
		UpdateButtons();
	}

	private void ApplyPivotStyle()
	{
		// While the one-monitor checkbox is hidden, the pivot style is left unchanged and nothing
		// is applied.
		if (oneMonitorCheckBox.Visible)
		{
			if (oneMonitorCheckBox.Checked)
			{
				displaySettings.PivotStyle = PivotStyle.OnOneMonitor;
			}
			else
			{
				displaySettings.PivotStyle = PivotStyle.OnAllMonitors;
			}
			DeferredActions.PromptAndApply(this, displaySettings);
		}
	}

	private void OnCloseClick(object sender, EventArgs e)
	{
		Close();
	}

	private void OnPivotStyleChanged(object sender, EventArgs e)
	{
		ApplyPivotStyle();
		UpdateButtons();
	}
}
