// Simulates the display adapter's driver: the feature instances it keeps for each adapter, the order
// of the features shown on every output, the output settings the features adjust, and which feature
// may run from which outputs to which in the current desktop layout. The escapes are its interface.
using System;
using System.Collections;

namespace Matrox.PowerDesk.Escapes
{
	/// <summary>
	/// The driver's state for one adapter. Every escape finds it from the display name it is sent
	/// to and does its work while holding SyncRoot.
	/// </summary>
	internal class FeatureDriver
	{
		// The feature ids the driver knows.
		internal const int Desktop = 1;
		internal const int Clone = 2;
		internal const int DVDMax = 3;
		internal const int Zoom = 4;
		internal const int PixelTouch = 5;
		internal const int TVAdjust = 6;
		internal const int MonitorAdjust = 7;

		internal static readonly object SyncRoot = new object();

		// adapter -> FeatureDriver
		private static Hashtable drivers = new Hashtable();

		private AttachedAdapter adapter;
		// handle -> FeatureInstance, and the handles in creation order
		private Hashtable instances = new Hashtable();
		private ArrayList handles = new ArrayList();
		// output bit -> handles whose destinations hold that output, top first
		private Hashtable stacks = new Hashtable();
		// "index:name" -> value of a setting that belongs to the output itself (monitor, TV picture)
		private Hashtable outputValues = new Hashtable();
		// the desktop outputs the desktop instances were last brought in line with
		private int desktopOutputs = 0;
		private int nextHandle = 1;

		private FeatureDriver(AttachedAdapter adapter)
		{
			this.adapter = adapter;
		}

		/// <summary>
		/// The driver of the adapter that answers on this display. An escape sent to a display no
		/// adapter of the program drives fails.
		/// </summary>
		internal static FeatureDriver FromDisplay(string display)
		{
			foreach (AttachedAdapter adapter in AttachedAdapter.AllPowerDeskCompatibleAttachedAdapters)
			{
				if (adapter.SafeDisplay.Name == display)
				{
					FeatureDriver driver = (FeatureDriver)drivers[adapter];
					if (driver == null)
					{
						driver = new FeatureDriver(adapter);
						drivers[adapter] = driver;
					}
					driver.Synchronize();
					return driver;
				}
			}
			throw new ArgumentException("No adapter is driven through " + display, "display");
		}

		/// <summary>
		/// The output indexes of a mask, lowest first.
		/// </summary>
		internal static int[] Indexes(int mask)
		{
			ArrayList indexes = new ArrayList();
			for (int i = 0; i < 32; i++)
				if ((mask & (1 << i)) != 0)
					indexes.Add(i);
			return (int[])indexes.ToArray(typeof(int));
		}

		/// <summary>
		/// The outputs on the desktop, those kept free for features, and those driving a television.
		/// </summary>
		private void GetOutputMasks(out int attached, out int spare, out int television)
		{
			attached = spare = television = 0;
			for (int i = 0; i < 32; i++)
			{
				Output output;
				try
				{
					output = Output.FromAdapter(adapter, i);
				}
				catch (Exception)
				{
					// the adapter has no more outputs
					break;
				}
				if (output.AttachedToDesktop)
					attached |= 1 << output.Index;
				else if (output.UsableForFeatures)
					spare |= 1 << output.Index;
				if (output.PowerDeskCompatibleMonitor.Type == Devices.MonitorType.Television)
					television |= 1 << output.Index;
			}
		}

		/// <summary>
		/// The source masks a feature accepts in the current desktop layout, each with the list of
		/// destination masks allowed for it. The desktop, pixel touch and monitor adjust (not on a
		/// television) work on one desktop output; clone, zoom and video playback show one desktop
		/// output on an output kept free for features; TV adjust works from the first output on a
		/// television.
		/// </summary>
		internal SortedList Combinations(int featureId)
		{
			int attached, spare, television;
			GetOutputMasks(out attached, out spare, out television);
			return Combinations(featureId, attached, spare, television);
		}

		/// <summary>
		/// The same for a desktop layout that need not be the current one.
		/// </summary>
		internal SortedList Combinations(int featureId, DisplaySetup setup)
		{
			int attached, spare, television;
			GetOutputMasks(out attached, out spare, out television);
			attached = 0;
			foreach (DisplayLayout layout in setup.oLayouts)
				foreach (byte index in layout.aiOutputSequence)
					if (index != 255)
						attached |= 1 << index;
			return Combinations(featureId, attached, setup.iFeatureOutputs, television);
		}

		private SortedList Combinations(int featureId, int attached, int spare, int television)
		{
			SortedList combinations = new SortedList();
			foreach (int index in Indexes(attached))
			{
				int source = 1 << index;
				ArrayList destinations = new ArrayList();
				switch (featureId)
				{
					case Desktop:
					case PixelTouch:
						destinations.Add(source);
						break;
					case MonitorAdjust:
						if ((television & source) == 0)
							destinations.Add(source);
						break;
					case Clone:
					case Zoom:
					case DVDMax:
						foreach (int i in Indexes(spare))
							destinations.Add(1 << i);
						break;
					case TVAdjust:
						if (index == 0)
							foreach (int i in Indexes(television & (attached | spare)))
								destinations.Add(1 << i);
						break;
				}
				if (destinations.Count > 0)
					combinations[source] = destinations;
			}
			return combinations;
		}

		internal bool IsAllowed(int featureId, int sources, int destinations)
		{
			ArrayList allowed = (ArrayList)Combinations(featureId)[sources];
			return allowed != null && allowed.Contains(destinations);
		}

		/// <summary>
		/// Brings the instances in line with the desktop layout: instances the layout no longer
		/// allows stop, and every desktop output shows the desktop through a desktop instance.
		/// </summary>
		private void Synchronize()
		{
			foreach (FeatureInstance instance in instances.Values)
				if (instance.Enabled && !IsAllowed(instance.FeatureType, instance.Sources, instance.Destinations))
					instance.Enabled = false;

			int attached, spare, television;
			GetOutputMasks(out attached, out spare, out television);
			foreach (int index in Indexes(attached & ~desktopOutputs))
			{
				int output = 1 << index;
				FeatureInstance desktop = null;
				foreach (FeatureInstance instance in instances.Values)
					if (instance.FeatureType == Desktop && instance.Destinations == output)
						desktop = instance;
				if (desktop == null)
					desktop = Create(Desktop, output, output);
				desktop.Enabled = true;
			}
			desktopOutputs = attached;
		}

		/// <summary>
		/// A new inactive instance, at the bottom of its destinations' stacks.
		/// </summary>
		internal FeatureInstance Create(int featureId, int sources, int destinations)
		{
			FeatureInstance instance = new FeatureInstance(nextHandle++, featureId, sources, destinations);
			instances[instance.Handle] = instance;
			handles.Add(instance.Handle);
			foreach (int index in Indexes(destinations))
				Stack(index).Add(instance.Handle);
			return instance;
		}

		/// <summary>
		/// The instance of a handle, or null for a handle the driver never gave out.
		/// </summary>
		internal FeatureInstance Instance(uint handle)
		{
			return (FeatureInstance)instances[(int)handle];
		}

		internal uint[] Handles
		{
			get
			{
				uint[] result = new uint[handles.Count];
				for (int i = 0; i < result.Length; i++)
					result[i] = (uint)(int)handles[i];
				return result;
			}
		}

		/// <summary>
		/// Starts or stops an instance; one that starts comes on top of its destinations. Returns
		/// whether what the desktop shows changed (the desktop itself or its clone).
		/// </summary>
		internal bool SetEnabled(FeatureInstance instance, bool enabled)
		{
			if (instance.Enabled == enabled)
				return false;
			instance.Enabled = enabled;
			if (enabled)
				BringToTop(instance, instance.Destinations);
			else if (instance.FeatureType == MonitorAdjust)
				// leaving adjust mode drops what was not saved: the mode's customization, or the factory setting, is back
				foreach (int index in Indexes(instance.Destinations))
					SetOutputValue(index, "Adjustment", OutputValue(index, "Customization", null) ?? SetMonitorAdjustDestinationsAttributes.Factory);
			return instance.FeatureType == Desktop || instance.FeatureType == Clone;
		}

		private ArrayList Stack(int index)
		{
			ArrayList stack = (ArrayList)stacks[index];
			if (stack == null)
			{
				stack = new ArrayList();
				stacks[index] = stack;
			}
			return stack;
		}

		/// <summary>
		/// Puts the instance on top of the requested outputs that are among its destinations and
		/// returns the mask of those outputs.
		/// </summary>
		internal int BringToTop(FeatureInstance instance, int destinations)
		{
			int broughtToTop = destinations & instance.Destinations;
			foreach (int index in Indexes(broughtToTop))
			{
				ArrayList stack = Stack(index);
				stack.Remove(instance.Handle);
				stack.Insert(0, instance.Handle);
			}
			return broughtToTop;
		}

		/// <summary>
		/// The handles of the running instances shown on an output, top first.
		/// </summary>
		internal ArrayList ShownOn(int index)
		{
			ArrayList shown = new ArrayList();
			foreach (int handle in Stack(index))
				if (((FeatureInstance)instances[handle]).Enabled)
					shown.Add(handle);
			return shown;
		}

		/// <summary>
		/// The attribute bits a handle reports for a set of its sources or destinations: all of
		/// them supported, or only those that can be changed. The bit meanings are per feature.
		/// </summary>
		internal int Attributes(uint handle, bool sources, int outputs, bool adjustable)
		{
			FeatureInstance instance = Instance(handle);
			if (instance == null || outputs == 0 || (outputs & ~(sources ? instance.Sources : instance.Destinations)) != 0)
				return 0;

			switch (instance.FeatureType)
			{
				case Clone:
					// destination: method 1, allow prescale 2
					return sources ? 0 : 3;
				case Zoom:
					// source: source rectangle 1, panning style 2; destination: filtering 1
					return sources ? 3 : 1;
				case PixelTouch:
					// source: supported zooms 1 (read only), zoom 2, origin 4;
					// destination: supported types 1 (read only), type 2, panning style 4
					return adjustable ? 6 : 7;
				case DVDMax:
					// source: preserve cropping 1, preserve aspect ratio 2, sync method 4;
					// destination: aspect ratio 1
					return sources ? 7 : 1;
				case MonitorAdjust:
					// destination: customizations in use 1, refresh 2, current mode customized 4,
					// outside windows pruning 8 (read only), customization command 16, image command 32
					return sources ? 0 : (adjustable ? 55 : 63);
				case TVAdjust:
					// destination: bounding rectangle 1 (read only), display rectangle 2, overscan 4
					return sources ? 0 : (adjustable ? 6 : 7);
			}
			return 0;
		}

		/// <summary>
		/// A feature attribute of a handle on one output, or its factory value.
		/// </summary>
		internal object Value(uint handle, int index, string name, object factory)
		{
			FeatureInstance instance = Instance(handle);
			if (instance == null || !instance.Values.ContainsKey(index + ":" + name))
				return factory;
			return instance.Values[index + ":" + name];
		}

		/// <summary>
		/// A setting of the output itself, or its factory value.
		/// </summary>
		internal object OutputValue(int index, string name, object factory)
		{
			if (!outputValues.ContainsKey(index + ":" + name))
				return factory;
			return outputValues[index + ":" + name];
		}

		internal void SetOutputValue(int index, string name, object value)
		{
			outputValues[index + ":" + name] = value;
		}
	}

	/// <summary>
	/// One feature instance: what it is, where it runs, whether it runs, and its attributes per
	/// output ("index:name" -> value).
	/// </summary>
	internal class FeatureInstance
	{
		internal readonly int Handle;
		internal readonly int FeatureType;
		internal readonly int Sources;
		internal readonly int Destinations;
		internal bool Enabled = false;
		internal Hashtable Values = new Hashtable();

		internal FeatureInstance(int handle, int featureType, int sources, int destinations)
		{
			Handle = handle;
			FeatureType = featureType;
			Sources = sources;
			Destinations = destinations;
		}
	}
}
