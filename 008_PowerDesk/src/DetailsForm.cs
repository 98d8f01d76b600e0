/*
 * A details dialog that re-tints itself when the display configuration or the system colour
 * preferences change, and fits its minimum size and list column to the current font on load.
 * Dispose detaches both handlers from the process-wide display and system events, so those static
 * events stop calling into a disposed form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;

internal class DetailsForm : Form
{
	private Size designSize;

	private ColorTintHelper tintHelper;

	private Label headerLabel;

	private ListView itemsListView;

	private ColumnHeader itemsColumn;

	private GroupBox detailsGroupBox;

	private Label detailLabel1;

	private Label detailLabel2;

	private Label detailLabel3;

	private Label detailLabel4;

	private Label detailLabel5;

	private TextBox detailsTextBox;

	private Container components;

	protected override void Dispose(bool disposing)
	{
		if (disposing)
		{
			if (components != null)
			{
				components.Dispose();
			}
			DisplayEvents.RemoveDisplayChanged(OnDisplayChanged);
			SystemEvents.UserPreferenceChanged -= OnUserPreferenceChanged;
		}
		base.Dispose(disposing);
	}

	private void OnDisplayChanged(object sender, EventArgs e)
	{
		try
		{
			// A ComponentException from re-tinting is logged here rather than escaping the event
			// callback.
			tintHelper.ApplyTint(this, ColorTintHelper.IsCloneModeActive, true);
			Invalidate();
		}
		catch (ComponentException ex)
		{
			ErrorLogger.LogException(ex);
		}
	}

	private void OnUserPreferenceChanged(object sender, UserPreferenceChangedEventArgs e)
	{
		// Only colour-preference changes made while clone mode is active trigger a re-tint; other
		// categories are ignored.
		if (e.Category == UserPreferenceCategory.Color && ColorTintHelper.IsCloneModeActive)
		{
			tintHelper.ApplyTint(this, true, true);
			Invalidate();
		}
	}

	private void DetailsForm_Load(object sender, EventArgs e)
	{
		base.MinimumSize = FontMetrics.Resize(Font, designSize, base.MinimumSize);
		// Sizing the only column to the client width lets it span the list without a horizontal
		// gap.
		itemsListView.Columns[0].Width = itemsListView.ClientSize.Width;
	}

	private void OnCloseClick(object sender, EventArgs e)
	{
		Close();
	}
}
