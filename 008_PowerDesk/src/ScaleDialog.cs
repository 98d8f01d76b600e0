/*
 * A dialog that shows a stored scale value on a track bar and as a decimal label. It previews
 * sample text drawn through GDI with the preview panel's font. It re-tints on colour-preference
 * changes in clone mode, and Dispose detaches its display and system-event handlers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.Win32;

public partial class ScaleDialog : Form
{
	private bool firstFlag;

	private int scaleValue;

	private bool secondFlag;

	private Size designSize;

	private ColorTintHelper tintHelper;

	private Label descriptionLabel;

	private TrackBar scaleTrackBar;

	private Label scaleValueLabel;

	private Panel previewPanel;

	private Label captionLabel;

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

	private void OnUserPreferenceChanged(object sender, UserPreferenceChangedEventArgs e)
	{
		if (e.Category == UserPreferenceCategory.Color && ColorTintHelper.IsCloneModeActive)
		{
			tintHelper.ApplyTint(this, true, true);
			Invalidate();
		}
	}

	private void ScaleDialog_Load(object sender, EventArgs e)
	{
		base.MinimumSize = FontMetrics.Resize(Font, designSize, base.MinimumSize);
		scaleTrackBar.Value = scaleValue;
		// scaleValue counts tenths, so 15 shows as "1.5".
		scaleValueLabel.Text = ((float)scaleValue / 10f).ToString("F1");
	}

	private void previewPanel_Paint(object sender, PaintEventArgs e)
	{
		RectangleData.RECT rect;
		rect.left = previewPanel.ClientRectangle.Left;
		rect.top = previewPanel.ClientRectangle.Top;
		rect.right = previewPanel.ClientRectangle.Right;
		rect.bottom = previewPanel.ClientRectangle.Bottom;
		Graphics graphics = e.Graphics;
		// While the HDC is held, the Graphics object must not be used; all GDI work happens before
		// ReleaseHdc.
		IntPtr hdc = graphics.GetHdc();
		IntPtr hfont = previewPanel.Font.ToHfont();
		// SaveDC and RestoreDC(hdc, -1) put back the DC's original font before it is returned to
		// GDI+.
		GdiDrawing.SaveDC(hdc);
		GdiDrawing.SelectObject(hdc, hfont);
		GdiDrawing.DrawText(hdc, "PowerDesk-HF", -1, ref rect, 1 | 4 | 0x20);
		GdiDrawing.RestoreDC(hdc, -1);
		graphics.ReleaseHdc(hdc);
		// ToHfont creates a GDI font the caller must free; it is deleted only after RestoreDC has
		// deselected it.
		DeleteObject(hfont);
	}

	[DllImport("gdi32.dll")]
	private static extern bool DeleteObject(IntPtr hObject);

	private void OnCloseClick(object sender, EventArgs e)
	{
		Close();
	}
}
