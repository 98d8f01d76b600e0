/*
 * A borderless form that covers hb's Area, paints a blue gradient with pixel rulers along its top
 * and bottom edges, and draws the identifiers in the centre. Once idle after loading, it opens a
 * SettingsForm that it owns, and it closes itself when that settings form closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Matrox.PowerDesk.UI;

public partial class RulerHostForm : Form
{
	private SettingsForm settingsForm;

	private IdentificationOverlay identificationOverlay;

	private Container components;

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		base.AutoScale = false;
		AutoScaleBaseSize = new Size(5, 13);
		base.ClientSize = new Size(2304, 864);
		base.ControlBox = false;
		base.FormBorderStyle = FormBorderStyle.None;
		base.MaximizeBox = false;
		base.MinimizeBox = false;
		base.Name = "FormRuler";
		base.ShowInTaskbar = false;
		base.SizeGripStyle = SizeGripStyle.Hide;
		base.StartPosition = FormStartPosition.Manual;
		Text = "FormRuler";
		base.Load += RulerHostForm_Load;
		base.Paint += RulerHostForm_Paint;
	}

	private void RulerHostForm_Load(object sender, EventArgs e)
	{
		base.Size = ((DesktopManagementPage)hb).Area.Size;
		base.Location = ((DesktopManagementPage)hb).Area.Location;
		Application.Idle += OnIdleShowSettings;
	}

	private void OnIdleShowSettings(object sender, EventArgs e)
	{
		// Unsubscribing first makes this run once, after the host window has loaded.
		Application.Idle -= OnIdleShowSettings;
		settingsForm = new SettingsForm(hb);
		settingsForm.Closed += OnSettingsClosed;
		// Setting Owner keeps the settings form above the full-area ruler window.
		settingsForm.Owner = this;
		settingsForm.Show();
	}

	private void OnSettingsClosed(object sender, EventArgs e)
	{
		Close();
	}

	private void RulerHostForm_Paint(object sender, PaintEventArgs e)
	{
		// The brush's two colours are replaced by InterpolationColors: light at the top and bottom
		// edges, darker at mid-height.
		LinearGradientBrush linearGradientBrush = new LinearGradientBrush(base.ClientRectangle, Color.Black, Color.Black, LinearGradientMode.Vertical);
		ColorBlend colorBlend = new ColorBlend(3);
		colorBlend.Colors = new Color[3]
		{
			Color.FromArgb(200, 200, 255),
			Color.FromArgb(128, 128, 255),
			Color.FromArgb(200, 200, 255)
		};
		colorBlend.Positions = new float[3]
		{
			0f,
			0.5f,
			1f
		};
		linearGradientBrush.InterpolationColors = colorBlend;
		e.Graphics.FillRectangle(linearGradientBrush, base.ClientRectangle);
		linearGradientBrush.Dispose();
		DrawRuler(e.Graphics, new Rectangle(0, 0, base.ClientSize.Width, 40), TicksDirection.Down);
		DrawRuler(e.Graphics, new Rectangle(0, base.ClientRectangle.Bottom - 40, base.ClientSize.Width, 40), TicksDirection.Up);
		identificationOverlay.DrawIdentifiers(e.Graphics, IdentificationPosition.Center);
	}

	/// <summary>
	/// Down rulers start from a baseline a quarter of the way into the strip; Up rulers mirror this
	/// from the bottom. For the 40-pixel top strip: baseline 10, major tick end 30, mid 20, minor
	/// 15.
	/// </summary>
	private void DrawRuler(Graphics graphics, Rectangle bounds, TicksDirection direction)
	{
		int baseY;
		int majorY;
		int midY;
		int minorY;
		if (direction == TicksDirection.Down)
		{
			int halfHeight = bounds.Height / 2;
			baseY = bounds.Top + bounds.Height / 4;
			majorY = baseY + halfHeight;
			midY = baseY + halfHeight / 2;
			minorY = baseY + halfHeight / 4;
		}
		else
		{
			int halfHeight = bounds.Height / 2;
			baseY = bounds.Bottom - bounds.Height / 4;
			majorY = baseY - halfHeight;
			midY = baseY - halfHeight / 2;
			minorY = baseY - halfHeight / 4;
		}
		graphics.DrawLine(Pens.Black, bounds.Left, baseY, bounds.Right, baseY);
		using (Font font = new Font("Arial", 8f))
		{
			using (StringFormat format = new StringFormat(StringFormatFlags.DirectionVertical))
			{
				// Major ticks fall every 20 pixels from x = 0. Each is labelled with its x value
				// in vertical text, centred on the tick and offset 5 pixels past its end.
				for (int i = 0; i < bounds.Width; i += 20)
				{
					graphics.DrawLine(Pens.Black, i, baseY, i, majorY);
					string s = i.ToString();
					SizeF sizeF = graphics.MeasureString(s, font, 200, format);
					PointF point = ((direction == TicksDirection.Down) ? new PointF((float)i - sizeF.Width / 2f, (float)majorY + 5f) : new PointF((float)i - sizeF.Width / 2f, (float)majorY - sizeF.Height - 5f));
					graphics.DrawString(s, font, Brushes.Black, point, format);
				}
			}
		}
		// Mid ticks fall halfway between the major ones (10, 30, 50 …); minor ticks fall every 10
		// pixels from 5, between each mid and major tick.
		for (int i = 10; i < bounds.Width; i += 20)
		{
			graphics.DrawLine(Pens.Black, i, baseY, i, midY);
		}
		for (int i = 5; i < bounds.Width; i += 10)
		{
			graphics.DrawLine(Pens.Black, i, baseY, i, minorY);
		}
	}
}
