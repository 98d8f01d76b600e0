// Simulates the display adapter's driver: the place of the picture on the television an output
// drives, inside the area its encoder can show. It belongs to the output, so every TV adjust
// instance on it sees the same values.
using System;
using System.Drawing;

namespace Matrox.PowerDesk.Escapes
{
	public class SetTVAdjustDestinationsAttributes : SetFeatureAttributes
	{
		internal static readonly Rectangle BoundingRect = new Rectangle(0, 0, 720, 576);
		internal static readonly Rectangle FactoryDisplayRect = new Rectangle(24, 18, 672, 540);

		public SetTVAdjustDestinationsAttributes(string display, uint handle, int destFlags)
			: base(display, handle, destFlags, FeatureDriver.TVAdjust, false)
		{
		}

		public Rectangle DisplayRect
		{
			set { Staged["DisplayRect"] = value; }
		}

		public bool Overscan
		{
			set { Staged["Overscan"] = value; }
		}

		internal override bool Accepts(FeatureDriver driver, int index, string name, object value)
		{
			// the picture stays inside the encoder's area and is at least 100 by 50
			if (name != "DisplayRect")
				return true;
			Rectangle rect = (Rectangle)value;
			return BoundingRect.Contains(rect) && rect.Width >= 100 && rect.Height >= 50;
		}

		internal override bool Commit(FeatureDriver driver, FeatureInstance instance, int index)
		{
			foreach (System.Collections.DictionaryEntry value in Staged)
				driver.SetOutputValue(index, (string)value.Key, value.Value);
			return false;
		}
	}

	public class GetTVAdjustDestinationAttributes
	{
		private Rectangle displayRect;
		private bool overscan;

		public GetTVAdjustDestinationAttributes(string display, uint handle, int index)
		{
			lock (FeatureDriver.SyncRoot)
			{
				FeatureDriver driver = FeatureDriver.FromDisplay(display);
				displayRect = (Rectangle)driver.OutputValue(index, "DisplayRect", SetTVAdjustDestinationsAttributes.FactoryDisplayRect);
				overscan = (bool)driver.OutputValue(index, "Overscan", false);
			}
		}

		public Rectangle BoundingRect
		{
			get { return SetTVAdjustDestinationsAttributes.BoundingRect; }
		}

		public Rectangle DisplayRect
		{
			get { return displayRect; }
		}

		public bool Overscan
		{
			get { return overscan; }
		}
	}
}
