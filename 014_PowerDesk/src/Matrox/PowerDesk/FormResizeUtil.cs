namespace Matrox.PowerDesk
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;

	public class FormResizeUtil
	{
		/// <summary>
		/// Scales a size designed for the base font size to the given font, each axis by its own
		/// ratio.
		/// </summary>
		public static Size Resize(Font font, Size designBaseSize, Size minimumSize)
		{
			SizeF fontSize = Form.GetAutoScaleSize(font);
			double horizontalRatio = Math.Round((double)fontSize.Width) / designBaseSize.Width;
			double verticalRatio = Math.Round((double)fontSize.Height) / designBaseSize.Height;

			return new Size((int)Math.Ceiling(minimumSize.Width * horizontalRatio), (int)Math.Ceiling(minimumSize.Height * verticalRatio));
		}
	}
}
