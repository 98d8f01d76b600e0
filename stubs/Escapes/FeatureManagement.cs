// Simulates the display adapter's driver: the escapes that list, create, describe and start or stop
// feature instances. Each escape does its work in its constructor, against the state the driver
// keeps for the adapter behind the display it is sent to.
using System;
using System.Collections;

namespace Matrox.PowerDesk.Escapes
{
	/// <summary>
	/// A follow-up task the driver leaves to the program after a change, for the display the change
	/// was sent to.
	/// </summary>
	public class gcDrvCompletionTask
	{
	}

	public class GetFeatureSupport
	{
		private bool supported;

		public GetFeatureSupport(string display, int featureId)
		{
			lock (FeatureDriver.SyncRoot)
				supported = FeatureDriver.FromDisplay(display).Combinations(featureId).Count > 0;
		}

		/// <summary>
		/// Whether the feature would be supported in the given desktop layout.
		/// </summary>
		public GetFeatureSupport(string display, int featureId, DisplaySetup setup)
		{
			lock (FeatureDriver.SyncRoot)
				supported = FeatureDriver.FromDisplay(display).Combinations(featureId, setup).Count > 0;
		}

		public bool Supported
		{
			get { return supported; }
		}
	}

	public class GetFeatureSupportedSources
	{
		private ArrayList sourcesCombinations;

		public GetFeatureSupportedSources(string display, int featureId)
		{
			lock (FeatureDriver.SyncRoot)
				sourcesCombinations = new ArrayList(FeatureDriver.FromDisplay(display).Combinations(featureId).Keys);
		}

		/// <summary>
		/// The source output masks (boxed int) the feature accepts.
		/// </summary>
		public ArrayList SourcesCombinations
		{
			get { return sourcesCombinations; }
		}
	}

	public class GetFeatureSupportedDestinations
	{
		private ArrayList destinationsCombinations;

		public GetFeatureSupportedDestinations(string display, int featureId, uint sourceFlags)
		{
			lock (FeatureDriver.SyncRoot)
				destinationsCombinations = (ArrayList)FeatureDriver.FromDisplay(display).Combinations(featureId)[(int)sourceFlags];
			if (destinationsCombinations == null)
				destinationsCombinations = new ArrayList();
		}

		/// <summary>
		/// The destination output masks (boxed int) allowed with the source mask.
		/// </summary>
		public ArrayList DestinationsCombinations
		{
			get { return destinationsCombinations; }
		}
	}

	public class CreateFeatureHandle
	{
		private bool handleValid = false;
		private uint featureHandle = 0;

		/// <summary>
		/// Creates an inactive instance, if the feature accepts these outputs in the current
		/// desktop layout.
		/// </summary>
		public CreateFeatureHandle(string display, int featureId, int sourceFlags, int destFlags)
		{
			lock (FeatureDriver.SyncRoot)
			{
				FeatureDriver driver = FeatureDriver.FromDisplay(display);
				if (driver.IsAllowed(featureId, sourceFlags, destFlags))
				{
					featureHandle = (uint)driver.Create(featureId, sourceFlags, destFlags).Handle;
					handleValid = true;
				}
			}
		}

		public bool HandleValid
		{
			get { return handleValid; }
		}

		public uint FeatureHandle
		{
			get { return featureHandle; }
		}
	}

	public class GetFeatureInfo
	{
		private bool handleValid = false;
		private bool featureEnabled = false;
		private int featureType = 0;
		private int sources = 0;
		private int destinations = 0;

		public GetFeatureInfo(string display, uint handle)
		{
			lock (FeatureDriver.SyncRoot)
			{
				FeatureInstance instance = FeatureDriver.FromDisplay(display).Instance(handle);
				if (instance != null)
				{
					handleValid = true;
					featureEnabled = instance.Enabled;
					featureType = instance.FeatureType;
					sources = instance.Sources;
					destinations = instance.Destinations;
				}
			}
		}

		public bool HandleValid
		{
			get { return handleValid; }
		}

		public bool FeatureEnabled
		{
			get { return featureEnabled; }
		}

		public int FeatureType
		{
			get { return featureType; }
		}

		public int Sources
		{
			get { return sources; }
		}

		public int Destinations
		{
			get { return destinations; }
		}
	}

	public class GetFeatureInstanceHandles
	{
		private uint[] featureHandles;

		public GetFeatureInstanceHandles(string display)
		{
			lock (FeatureDriver.SyncRoot)
				featureHandles = FeatureDriver.FromDisplay(display).Handles;
		}

		/// <summary>
		/// The handles of every instance on the adapter, whatever its feature.
		/// </summary>
		public uint[] FeatureHandles
		{
			get { return featureHandles; }
		}
	}

	public class SetFeatureActivatedState
	{
		private string display;
		private uint handle;
		private bool featureState = false;

		public SetFeatureActivatedState(string display, uint handle)
		{
			this.display = display;
			this.handle = handle;
		}

		public bool FeatureState
		{
			set { featureState = value; }
		}

		/// <summary>
		/// Whether the instance could take the requested state: it exists, and to start it the
		/// desktop layout must still allow its outputs.
		/// </summary>
		public bool Test()
		{
			lock (FeatureDriver.SyncRoot)
				return Check(FeatureDriver.FromDisplay(display));
		}

		public bool Apply()
		{
			bool applied;
			bool displayChanged = false;
			lock (FeatureDriver.SyncRoot)
			{
				FeatureDriver driver = FeatureDriver.FromDisplay(display);
				applied = Check(driver);
				if (applied)
					displayChanged = driver.SetEnabled(driver.Instance(handle), featureState);
			}
			if (displayChanged)
				Devices.DisplayNotification.Send();
			return applied;
		}

		/// <summary>
		/// The follow-up tasks (gcDrvCompletionTask) of the last Test or Apply.
		/// </summary>
		public ArrayList CompletionTasks
		{
			get { return new ArrayList(); }
		}

		private bool Check(FeatureDriver driver)
		{
			FeatureInstance instance = driver.Instance(handle);
			return instance != null && (!featureState || driver.IsAllowed(instance.FeatureType, instance.Sources, instance.Destinations));
		}
	}
}
