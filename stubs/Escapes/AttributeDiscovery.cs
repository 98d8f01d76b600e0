// Simulates the display adapter's driver: the escapes that tell which attributes a feature instance
// has on a set of its sources or destinations, and which of them can be changed. The meaning of each
// bit depends on the instance's feature.
using System;

namespace Matrox.PowerDesk.Escapes
{
	public class FindFeatureSourceSupportedAttributes
	{
		private int supportedAttributes;

		public FindFeatureSourceSupportedAttributes(string display, uint handle, int srcFlags)
		{
			lock (FeatureDriver.SyncRoot)
				supportedAttributes = FeatureDriver.FromDisplay(display).Attributes(handle, true, srcFlags, false);
		}

		public int SupportedAttributes
		{
			get { return supportedAttributes; }
		}
	}

	public class FindFeatureSourcesAdjustableAttributes
	{
		private int adjustableAttributes;

		public FindFeatureSourcesAdjustableAttributes(string display, uint handle, int srcFlags)
		{
			lock (FeatureDriver.SyncRoot)
				adjustableAttributes = FeatureDriver.FromDisplay(display).Attributes(handle, true, srcFlags, true);
		}

		public int AdjustableAttributes
		{
			get { return adjustableAttributes; }
		}
	}

	public class FindFeatureDestinationSupportedAttributes
	{
		private int supportedAttributes;

		public FindFeatureDestinationSupportedAttributes(string display, uint handle, int destFlags)
		{
			lock (FeatureDriver.SyncRoot)
				supportedAttributes = FeatureDriver.FromDisplay(display).Attributes(handle, false, destFlags, false);
		}

		public int SupportedAttributes
		{
			get { return supportedAttributes; }
		}

		/// <summary>
		/// The bits of a clone destination.
		/// </summary>
		public static class SupportedAttributesFlags
		{
			public const int CloneMethod = 1;
			public const int AllowPreScale = 2;
		}
	}

	public class FindFeatureDestinationsAdjustableAttributes
	{
		private int adjustableAttributes;

		public FindFeatureDestinationsAdjustableAttributes(string display, uint handle, int destFlags)
		{
			lock (FeatureDriver.SyncRoot)
				adjustableAttributes = FeatureDriver.FromDisplay(display).Attributes(handle, false, destFlags, true);
		}

		public int AdjustableAttributes
		{
			get { return adjustableAttributes; }
		}

		/// <summary>
		/// The bits of a clone destination.
		/// </summary>
		public static class AdjustableAttributesFlags
		{
			public const int CloneMethod = 1;
			public const int AllowPreScale = 2;
		}
	}
}
