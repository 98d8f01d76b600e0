/*
 * Paints an identifier label for each attached output of m_outputSource onto a supplied Graphics,
 * inside that output's area measured relative to the area of its display page. The label's number
 * comes from m_outputIndexMap and is turned into text by IdentifierMapper. ComputeTextPosition
 * then moves the label inside the output's bounds and paints a soft white radial glow, which the
 * text is drawn on top of.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

using Matrox.PowerDesk.Utilities;
using Matrox.PowerDesk.Hardware;
using Matrox.PowerDesk.UI;
using Matrox.PowerDesk.UI.Controls;

public partial class IdentificationOverlay
{
	#region Private Fields

	private OutputIndexMap m_outputIndexMap;

	#endregion Private Fields

	public void DrawIdentifiers(Graphics theGraphics, IdentificationPosition identificationPosition)
	{
		Brush theBrush = new SolidBrush(Color.DarkBlue);
		Font theFont = new Font("Arial", 72, FontStyle.Regular);

		foreach (AttachedOutput ao in m_outputSource.AttachedOutputs)
		{
			Rectangle bounds = ao.Area;
			// Offsetting by the owning page's origin makes bounds relative to that page, so the
			// Graphics is taken to cover the page with its top-left at (0, 0).
			bounds.Offset(-((DesktopManagementPage) ao.PowerDeskCompatibleDisplay).Area.X,
				-((DesktopManagementPage) ao.PowerDeskCompatibleDisplay).Area.Y);

			int index = m_outputIndexMap.GetIndexForOutput(((Output) ao).Index);
			string text = IdentifierMapper.GetStringFromDisplayId(index).ToString();
			
			// Size of drawn text
			SizeF measuredTextSize = theGraphics.MeasureString(text, theFont);
			// Adding 0.5 before ToSize, which truncates, rounds each dimension to the nearest
			// pixel: 143.6 becomes 144.
			measuredTextSize.Width += 0.5F;
			measuredTextSize.Height += 0.5F;
			Size textSize = measuredTextSize.ToSize();

			// Upper corner position for the textSize rectangle
			int x = 0;
			int y = 0;
			// Any position other than Center or UpperLeft leaves the label at (0, 0) of the page,
			// not at the output's corner.
			if (identificationPosition == IdentificationPosition.Center)
			{
				x = bounds.X + ao.Area.Width/2 - textSize.Width/2;
				y= bounds.Y + ao.Area.Height/2 - textSize.Height/2;
			}
			else if (identificationPosition == IdentificationPosition.UpperLeft)
			{
				x = bounds.X;
				y= bounds.Y;
			}
			Rectangle textArea = new Rectangle(x, y, textSize.Width, textSize.Height);

			// Must run before DrawString, because it may shift textArea and it paints the glow
			// that the text is then drawn over.
			ComputeTextPosition(theGraphics, bounds, ref textArea);
			theGraphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
			theGraphics.DrawString(text, theFont, theBrush, textArea);
		}
		theFont.Dispose();
		theBrush.Dispose();
	}

	/// <summary>
	/// Moves the text rectangle right or down, never left or up, until a circle around its centre,
	/// with a radius of half its diagonal, starts inside bounds. It then fills that circle with a
	/// gradient from opaque white at the centre to transparent white at the edge. For a 200x100
	/// rectangle the radius is 111; with bounds.Left at 0 and the centre at X 50, the rectangle
	/// moves 61 pixels right.
	/// </summary>
	private void ComputeTextPosition(System.Drawing.Graphics g,
		System.Drawing.Rectangle bounds, ref System.Drawing.Rectangle textBounds)
	{
		// Center of the text bounding rectangle
		Point center = new Point(textBounds.Left + textBounds.Width/2,
								textBounds.Top + textBounds.Height/2);

		// Calculate best radius of gradient circle, with flat color at center. We
		// take the diagonal length of the rectangle, in order to insure we don't
		// get non-gradient corners.
		int radius = (int) Math.Sqrt(textBounds.Width*textBounds.Width +
			textBounds.Height*textBounds.Height)/2;
		
		// Need to offset the center of the circle if outside the client rectangle
		if ((center.X - radius) < bounds.Left)
		{
			int offset = bounds.Left + radius - center.X;
			textBounds.Offset(offset, 0);
			center.X += offset;
		}
		if ((center.Y - radius) < bounds.Top)
		{
			int offset = bounds.Top + radius - center.Y;
			textBounds.Offset(0, offset);
			center.Y += offset;
		}

		// Forty points approximate the circle: type 0 marks the first point as the start of the
		// path and type 1 joins the rest with lines, and every surround colour has alpha 0 so the
		// brush fades outward.
		Point[] gradientPoints = new Point[40];
		byte[] pointType = new Byte[gradientPoints.Length];
		Color[] surroundColor = new Color[gradientPoints.Length];
		for (int i=0; i<gradientPoints.Length; i++)
		{
			gradientPoints[i].X = center.X + (int) (radius*Math.Cos(2*Math.PI*i/gradientPoints.Length));
			gradientPoints[i].Y = center.Y + (int) (radius*Math.Sin(2*Math.PI*i/gradientPoints.Length));
			pointType[i] = 1;
			surroundColor[i] = Color.FromArgb(0, System.Drawing.Color.White);

		}
		pointType[0] = 0;

		GraphicsPath backgroundPath = new GraphicsPath(gradientPoints, pointType);
		PathGradientBrush backgroundCircBrush = new PathGradientBrush(backgroundPath);
		backgroundCircBrush.CenterColor = System.Drawing.Color.White;
		backgroundCircBrush.SurroundColors = surroundColor;

		g.SmoothingMode = SmoothingMode.AntiAlias;
		g.FillPath(backgroundCircBrush, backgroundPath);
		backgroundPath.Dispose();
		backgroundCircBrush.Dispose();
	}

	public OutputIndexMap OutputIndexMap
	{
		get
		{
			return m_outputIndexMap;
		}
	}
}
