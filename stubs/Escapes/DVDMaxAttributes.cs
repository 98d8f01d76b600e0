// Simulates the display adapter's driver: the attributes of a video playback instance's sources (how the
// video is taken) and destinations (the aspect ratio it is shown with).
using System;

namespace Matrox.PowerDesk.Escapes
{
	public class SetDVDMaxSourcesAttributes : SetFeatureAttributes
	{
		public SetDVDMaxSourcesAttributes(string display, uint handle, int srcFlags)
			: base(display, handle, srcFlags, FeatureDriver.DVDMax, true)
		{
		}

		internal override bool LeavesCompletionTask
		{
			get { return true; }
		}

		public bool PreserveCropping
		{
			set { Staged["PreserveCropping"] = value; }
		}

		public int PreserveAspectRatio
		{
			set { Staged["PreserveAspectRatio"] = value; }
		}

		public int SyncMethod
		{
			set { Staged["SyncMethod"] = value; }
		}

		internal override bool Accepts(FeatureDriver driver, int index, string name, object value)
		{
			// aspect ratio: don't preserve 1, clip size 2, window size 3; sync: page flip 1, lock 2
			if (name == "PreserveAspectRatio")
				return Between(value, 1, 3);
			if (name == "SyncMethod")
				return Between(value, 1, 2);
			return true;
		}
	}

	public class GetDVDMaxSourceAttributes
	{
		private bool preserveCropping;
		private int preserveAspectRatio;
		private int syncMethod;

		public GetDVDMaxSourceAttributes(string display, uint handle, int index)
		{
			lock (FeatureDriver.SyncRoot)
			{
				FeatureDriver driver = FeatureDriver.FromDisplay(display);
				preserveCropping = (bool)driver.Value(handle, index, "PreserveCropping", true);
				preserveAspectRatio = (int)driver.Value(handle, index, "PreserveAspectRatio", 2);
				syncMethod = (int)driver.Value(handle, index, "SyncMethod", 1);
			}
		}

		public bool PreserveCropping
		{
			get { return preserveCropping; }
		}

		public int PreserveAspectRatio
		{
			get { return preserveAspectRatio; }
		}

		public int SyncMethod
		{
			get { return syncMethod; }
		}
	}

	public class SetDVDMaxDestinationsAttributes : SetFeatureAttributes
	{
		public SetDVDMaxDestinationsAttributes(string display, uint handle, int destFlags)
			: base(display, handle, destFlags, FeatureDriver.DVDMax, false)
		{
		}

		internal override bool LeavesCompletionTask
		{
			get { return true; }
		}

		/// <summary>
		/// Width over height in 16.16 fixed point (0x00015555 is 4:3, 0x0001c71c is 16:9).
		/// </summary>
		public int AspectRatio
		{
			set { Staged["AspectRatio"] = value; }
		}

		internal override bool Accepts(FeatureDriver driver, int index, string name, object value)
		{
			return (int)value > 0;
		}
	}

	public class GetDVDMaxDestinationAttributes
	{
		private int aspectRatio;

		public GetDVDMaxDestinationAttributes(string display, uint handle, int index)
		{
			lock (FeatureDriver.SyncRoot)
				aspectRatio = (int)FeatureDriver.FromDisplay(display).Value(handle, index, "AspectRatio", 0x00015555);
		}

		public int AspectRatio
		{
			get { return aspectRatio; }
		}
	}
}
