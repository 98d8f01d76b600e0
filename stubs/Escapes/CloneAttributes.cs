// Simulates the display adapter's driver: the attributes of a clone instance's destinations.
using System;

namespace Matrox.PowerDesk.Escapes
{
	public class SetCloneDestinationsAttributes : SetFeatureAttributes
	{
		public SetCloneDestinationsAttributes(string display, uint handle, int destFlags)
			: base(display, handle, destFlags, FeatureDriver.Clone, false)
		{
		}

		public int Method
		{
			set { Staged["Method"] = value; }
		}

		public bool AllowPreScale
		{
			set { Staged["AllowPreScale"] = value; }
		}

		internal override bool Accepts(FeatureDriver driver, int index, string name, object value)
		{
			// methods: performance 1, quality 2
			return name != "Method" || Between(value, 1, 2);
		}
	}

	public class GetCloneDestinationAttributes
	{
		private int method;
		private bool allowPreScale;

		public GetCloneDestinationAttributes(string display, uint handle, int index)
		{
			lock (FeatureDriver.SyncRoot)
			{
				FeatureDriver driver = FeatureDriver.FromDisplay(display);
				method = (int)driver.Value(handle, index, "Method", 1);
				allowPreScale = (bool)driver.Value(handle, index, "AllowPreScale", true);
			}
		}

		public int Method
		{
			get { return method; }
		}

		public bool AllowPreScale
		{
			get { return allowPreScale; }
		}
	}
}
