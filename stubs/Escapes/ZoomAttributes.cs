// Simulates the display adapter's driver: the attributes of a zoom instance's sources (the region
// shown and how it follows the mouse) and destinations (the filtering).
using System;
using System.Drawing;

namespace Matrox.PowerDesk.Escapes
{
	public class SetZoomSourcesAttributes : SetFeatureAttributes
	{
		public SetZoomSourcesAttributes(string display, uint handle, int srcFlags)
			: base(display, handle, srcFlags, FeatureDriver.Zoom, true)
		{
		}

		public int PanningStyle
		{
			set { Staged["PanningStyle"] = value; }
		}

		public Rectangle SourceRect
		{
			set { Staged["SourceRect"] = value; }
		}

		internal override bool Accepts(FeatureDriver driver, int index, string name, object value)
		{
			// panning styles: none 1, edge 2, center 3; the region must not be empty
			if (name == "PanningStyle")
				return Between(value, 1, 3);
			return !((Rectangle)value).IsEmpty;
		}
	}

	public class GetZoomSourceAttributes
	{
		private int panningStyle;
		private Rectangle sourceRect;

		public GetZoomSourceAttributes(string display, uint handle, int index)
		{
			lock (FeatureDriver.SyncRoot)
			{
				FeatureDriver driver = FeatureDriver.FromDisplay(display);
				panningStyle = (int)driver.Value(handle, index, "PanningStyle", 2);
				sourceRect = (Rectangle)driver.Value(handle, index, "SourceRect", Rectangle.Empty);
			}
		}

		public int PanningStyle
		{
			get { return panningStyle; }
		}

		public Rectangle SourceRect
		{
			get { return sourceRect; }
		}
	}

	public class SetZoomDestinationsAttributes : SetFeatureAttributes
	{
		public SetZoomDestinationsAttributes(string display, uint handle, int destFlags)
			: base(display, handle, destFlags, FeatureDriver.Zoom, false)
		{
		}

		public int Filtering
		{
			set { Staged["Filtering"] = value; }
		}

		internal override bool Accepts(FeatureDriver driver, int index, string name, object value)
		{
			// filtering: none 1, bilinear 2
			return Between(value, 1, 2);
		}
	}

	public class GetZoomDestinationAttributes
	{
		private int filtering;

		public GetZoomDestinationAttributes(string display, uint handle, int index)
		{
			lock (FeatureDriver.SyncRoot)
				filtering = (int)FeatureDriver.FromDisplay(display).Value(handle, index, "Filtering", 2);
		}

		public int Filtering
		{
			get { return filtering; }
		}
	}
}
