// Simulates the display adapter's driver: the attributes of a pixel touch instance's sources (zoom
// factor and origin) and destinations (zoom type and panning).
using System;
using System.Drawing;

namespace Matrox.PowerDesk.Escapes
{
	public class SetPixelTouchSourcesAttributes : SetFeatureAttributes
	{
		// The zoom factors the adapter can do: x2 and x4.
		internal const int SupportedZoomFactors = 2 | 4;

		public SetPixelTouchSourcesAttributes(string display, uint handle, int srcFlags)
			: base(display, handle, srcFlags, FeatureDriver.PixelTouch, true)
		{
		}

		public int ZoomFactor
		{
			set { Staged["ZoomFactor"] = value; }
		}

		public Point Origin
		{
			set { Staged["Origin"] = value; }
		}

		internal override bool Accepts(FeatureDriver driver, int index, string name, object value)
		{
			return name != "ZoomFactor" || (int)value == 2 || (int)value == 4;
		}
	}

	public class GetPixelTouchSourceAttributes
	{
		private int zoomFactor;
		private Point origin;

		public GetPixelTouchSourceAttributes(string display, uint handle, int index)
		{
			lock (FeatureDriver.SyncRoot)
			{
				FeatureDriver driver = FeatureDriver.FromDisplay(display);
				zoomFactor = (int)driver.Value(handle, index, "ZoomFactor", 2);
				origin = (Point)driver.Value(handle, index, "Origin", Point.Empty);
			}
		}

		public int SupportedZoomFactors
		{
			get { return SetPixelTouchSourcesAttributes.SupportedZoomFactors; }
		}

		public int ZoomFactor
		{
			get { return zoomFactor; }
		}

		public Point Origin
		{
			get { return origin; }
		}
	}

	public class SetPixelTouchDestinationsAttributes : SetFeatureAttributes
	{
		// The zoom types the adapter can do: hardware 1.
		internal const int SupportedZoomTypes = 1;

		public SetPixelTouchDestinationsAttributes(string display, uint handle, int destFlags)
			: base(display, handle, destFlags, FeatureDriver.PixelTouch, false)
		{
		}

		public int ZoomType
		{
			set { Staged["ZoomType"] = value; }
		}

		public int PanningStyle
		{
			set { Staged["PanningStyle"] = value; }
		}

		internal override bool Accepts(FeatureDriver driver, int index, string name, object value)
		{
			// panning styles: none 1, edge 2, center 3
			if (name == "ZoomType")
				return (int)value == SupportedZoomTypes;
			return Between(value, 1, 3);
		}
	}

	public class GetPixelTouchDestinationAttributes
	{
		private int zoomType;
		private int panningStyle;

		public GetPixelTouchDestinationAttributes(string display, uint handle, int index)
		{
			lock (FeatureDriver.SyncRoot)
			{
				FeatureDriver driver = FeatureDriver.FromDisplay(display);
				zoomType = (int)driver.Value(handle, index, "ZoomType", 1);
				panningStyle = (int)driver.Value(handle, index, "PanningStyle", 2);
			}
		}

		public int SupportedZoomTypes
		{
			get { return SetPixelTouchDestinationsAttributes.SupportedZoomTypes; }
		}

		public int ZoomType
		{
			get { return zoomType; }
		}

		public int PanningStyle
		{
			get { return panningStyle; }
		}
	}
}
