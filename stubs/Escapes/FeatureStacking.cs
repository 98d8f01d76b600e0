// Simulates the display adapter's driver: the escapes that read and change which feature instance is
// on top of an output.
using System;
using System.Collections;

namespace Matrox.PowerDesk.Escapes
{
	public class GetFeatureDestinationStack
	{
		private ArrayList features;

		public GetFeatureDestinationStack(string display, int outputIndex)
		{
			lock (FeatureDriver.SyncRoot)
				features = FeatureDriver.FromDisplay(display).ShownOn(outputIndex);
		}

		/// <summary>
		/// The handles (boxed int) of the running instances shown on the output, top first.
		/// </summary>
		public ArrayList Features
		{
			get { return features; }
		}
	}

	public class BringFeatureToTop
	{
		private int destinationsBroughtToTop = 0;

		public BringFeatureToTop(string display, uint handle, int destFlags)
		{
			lock (FeatureDriver.SyncRoot)
			{
				FeatureDriver driver = FeatureDriver.FromDisplay(display);
				FeatureInstance instance = driver.Instance(handle);
				if (instance != null)
					destinationsBroughtToTop = driver.BringToTop(instance, destFlags);
			}
		}

		/// <summary>
		/// The requested outputs on which the instance is now on top: those among its destinations.
		/// </summary>
		public int DestinationsBroughtToTop
		{
			get { return destinationsBroughtToTop; }
		}
	}
}
