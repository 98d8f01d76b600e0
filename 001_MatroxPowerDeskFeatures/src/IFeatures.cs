/*
 * Exposes display features as objects that can be queried, activated and applied, by talking to
 * the display driver through escape objects addressed by each adapter's display name and a feature
 * handle. Feature does the low-level work: it checks support, lists the source and destination
 * output combinations the driver offers, enumerates and creates feature handles, and, as an
 * IStateApplier, records a requested on/off state that Test and Apply send to the driver only when
 * it differs from the live state. PixelTouchDualHead and ZoomDualHead wrap a PixelTouch or Zoom
 * object, pair it with one source and one destination attribute object, and remember panning
 * style, and for Zoom filtering type, in user settings so that each activation restores them.
 * Wrapper enumerations rebuild new wrapper objects from adapter and handle on every call.
 */
using System;
using System.Collections;

using Matrox.PowerDesk.Settings;
using Matrox.PowerDesk.Escapes;

namespace Matrox.PowerDesk.Features
{
	public class PixelTouchDualHead : IApplicable, IPixelTouch, IFeatureChangeSource
	{
		/// <summary>
		/// Returns true at the first output, on any compatible adapter, that passes the per-output
		/// check, and false when there are no adapters or outputs.
		/// </summary>
		public static bool IsSupported() 
		{
			foreach (AttachedAdapter aa in AttachedAdapter.AllPowerDeskCompatibleAttachedAdapters) 
				foreach (AttachedOutput ao in aa.AttachedOutputs) 
					if (IsSupported(ao)) 
						return true;
			return false;
		}
		
		/// <summary>
		/// An output qualifies only if its adapter supports the feature and the single-output
		/// source combination built from this output equals, by Equals, one of the combinations the
		/// adapter reports.
		/// </summary>
		public static bool IsSupported(AttachedOutput source) 
		{
			bool isSupported = false;
	
			if (PixelTouch.IsSupported(source.AttachedAdapter)) 
			{
				SourceCombination sourceCombination = SourceCombination.FromOutput(source.AttachedAdapter, source);

				// test if one of the source combinations is a single output
				SourceCombination[] allSourceCombinations = PixelTouch.GetAllSupportedSourceCombinations(source.AttachedAdapter);
				foreach (SourceCombination sc in allSourceCombinations)
				{
					if (sc.Equals(sourceCombination))
					{
						isSupported = true;
						break;
					}
				}
			}

			return isSupported;
		}

		public static bool IsHandleValid(AttachedAdapter adapter, int handle) 
		{
			return PixelTouch.IsHandleValid(adapter, handle);
		}
		
		/// <summary>
		/// Returns the first existing instance whose Source equals the output, in GetAllInstances
		/// order. Otherwise it builds a new wrapper only when the output is supported. It returns
		/// null when neither applies.
		/// </summary>
		public static PixelTouchDualHead GetSafeInstance(AttachedOutput output)
		{
			if (output == null)
				throw new ArgumentNullException("output");
			
			// search for an existing instance
			PixelTouchDualHead result = null;
			foreach (PixelTouchDualHead zdh in GetAllInstances(output.AttachedAdapter))
				if (zdh.Source.Equals(output)) 
				{
					result = zdh;
					break;
				}
			
			if (result == null)
				if (IsSupported(output))
					result = PixelTouchDualHead.FromOutput(output);
			
			return result;
		}
			
		public static bool IsRunningInstanceHandle(AttachedAdapter adapter, int handle) 
		{
			return PixelTouch.IsRunningInstanceHandle(adapter, handle);
		}

		/// <summary>
		/// Each PixelTouch instance is rebuilt from its adapter and handle, so repeated calls
		/// return new wrapper objects. Unlike ZoomDualHead, handles are not filtered here.
		/// </summary>
		public static PixelTouchDualHead[] GetAllInstances() 
		{
			ArrayList tmp = new ArrayList();
			foreach (PixelTouch cf in PixelTouch.GetAllInstances()) 
				tmp.Add(PixelTouchDualHead.FromHandle(cf.Adapter, cf.Handle));
			return (PixelTouchDualHead[])tmp.ToArray(typeof(PixelTouchDualHead));
		}

		public static PixelTouchDualHead[] GetAllInstances(AttachedAdapter adapter) 
		{
			ArrayList tmp = new ArrayList();
			foreach (PixelTouch cf in PixelTouch.GetAllInstances(adapter)) 
				tmp.Add(PixelTouchDualHead.FromHandle(cf.Adapter, cf.Handle));
			return (PixelTouchDualHead[])tmp.ToArray(typeof(PixelTouchDualHead));
		}

		public static PixelTouchDualHead[] GetAllRunningInstances() 
		{
			ArrayList tmp = new ArrayList();
			foreach (PixelTouch cf in PixelTouch.GetAllRunningInstances()) 
				tmp.Add(PixelTouchDualHead.FromHandle(cf.Adapter, cf.Handle));
			return (PixelTouchDualHead[])tmp.ToArray(typeof(PixelTouchDualHead));
		}

		public static PixelTouchDualHead[] GetAllRunningInstances(AttachedAdapter adapter) 
		{
			ArrayList tmp = new ArrayList();
			foreach (PixelTouch cf in PixelTouch.GetAllRunningInstances(adapter)) 
				tmp.Add(PixelTouchDualHead.FromHandle(cf.Adapter, cf.Handle));
			return (PixelTouchDualHead[])tmp.ToArray(typeof(PixelTouchDualHead));
		}

		public static PixelTouchDualHead FromHandle(AttachedAdapter adapter, int handle) 
		{
			return new PixelTouchDualHead(new PixelTouch(adapter, handle));
		}

		/// <summary>
		/// The source and the destination combination are both built from the same output, so the
		/// zoomed image goes back to the output it came from.
		/// </summary>
		public static PixelTouchDualHead FromOutput(AttachedOutput output) 
		{
			PixelTouch pixelTouch = new PixelTouch(output.AttachedAdapter,
							       SourceCombination.FromOutput(output.AttachedAdapter, output),
							       DestinationCombination.FromOutput(output.AttachedAdapter, output));
			return new PixelTouchDualHead(pixelTouch);
		}

		/// <summary>
		/// The attribute objects are fetched once, for entry 0 of the destinations and of the
		/// sources. Every later attribute read or write goes through these two objects, so each
		/// combination must hold at least one output.
		/// </summary>
		private PixelTouchDualHead(PixelTouch pixelTouch) 
		{
			this.pixelTouch = pixelTouch;
			destinationAttributes = this.pixelTouch.GetDestinationAttributes(this.pixelTouch.Destinations.Destinations[0]);
			sourceAttributes      = this.pixelTouch.GetSourceAttributes(this.pixelTouch.Sources.Sources[0]);
		}

		// IApplicable interface members

		IStateApplier IApplicable.StateApplier 
		{
			get { return pixelTouch; }
		}

		IAttributesApplier[] IApplicable.AttributesAppliers 
		{
			// A new array is built on each read, with the source attributes before the destination
			// attributes.
			get { return new IAttributesApplier[] { sourceAttributes, destinationAttributes }; }
		}

		// Configuration properties

		public AttachedOutput Source {
			get { return pixelTouch.Sources.Sources[0]; }
		}

		public Output Destination {
			get { return pixelTouch.Destinations.Destinations[0]; }
		}

		public int Handle {
			get { return pixelTouch.Handle; }
		}

		public AttachedAdapter Adapter {
			get { return pixelTouch.Adapter; }
		}

		// State properties

		public bool Active {
			get { return pixelTouch.Activated; }
			// Before activating, the PanningStyle getter's value, where a recorded user setting
			// wins over the hardware value, is pushed to the destination attributes, so activation
			// uses the remembered preference. Deactivating leaves the attributes as they are.
			set {
				if (value) 
					destinationAttributes.PanningStyle = this.PanningStyle;
				pixelTouch.Activated = value; 
			}
		}

		public PixelTouchPanningStyle PanningStyle {
			get { 
				// The hardware value is passed as the default to GetSetting, so it is used only
				// when no setting has been recorded under the key.
				PixelTouchPanningStyle panningStyle = destinationAttributes.PanningStyle;
				// recorded value overrides hw value
				panningStyle = (PixelTouchPanningStyle)UserSettings.GetSettingsEditor().GetSetting(
					userSetting_PanningStyle, panningStyle
					);
				return panningStyle;
			}
			// The preference is recorded before it is written to the attribute object, so the next
			// activation restores it even if this write is never applied.
			set { 
				UserSettings.GetSettingsEditor().SetSetting(userSetting_PanningStyle, value);
				destinationAttributes.PanningStyle = value; 
			}
		}

		public PixelTouchZoomFactors CurrentZoomFactor {
			get { return sourceAttributes.CurrentZoomFactor; }
			set { sourceAttributes.CurrentZoomFactor = value; }
		}

		// IPixelTouch interface members: the zoom factor is a source attribute, the panning style
		// a destination attribute.

		PixelTouchZoomFactor IPixelTouch.CurrentZoom {
			// Converts between two enum types by cast, which relies on both using the same
			// underlying values.
			get { return (PixelTouchZoomFactor)CurrentZoomFactor; }
			set { CurrentZoomFactor = (PixelTouchZoomFactors)value; }
		}

		Devices.IAttachedOutput IPixelTouch.Output {
			get { return Source; }
		}

		/// <summary>
		/// The attribute argument is tested as bit flags, and only requested bits are checked. For
		/// example, ZoomFactor alone skips the panning test and returns the source's CurrentZoom
		/// support. An argument with no bits set returns true.
		/// </summary>
		bool IPixelTouch.IsSupported(PixelTouchAttribute attribute) {
			return ((attribute & PixelTouchAttribute.ZoomFactor) == 0 || sourceAttributes.IsSupported(PixelTouchSourceAttribute.CurrentZoom))
				&& ((attribute & PixelTouchAttribute.PanningStyle) == 0 || destinationAttributes.IsSupported(PixelTouchDestinationAttribute.PanningStyle));
		}

		bool IPixelTouch.IsAdjustable(PixelTouchAttribute attribute) {
			return ((attribute & PixelTouchAttribute.ZoomFactor) == 0 || sourceAttributes.IsAdjustable(PixelTouchSourceAttribute.CurrentZoom))
				&& ((attribute & PixelTouchAttribute.PanningStyle) == 0 || destinationAttributes.IsAdjustable(PixelTouchDestinationAttribute.PanningStyle));
		}

		public event FeatureChangeHandler PixelTouchChanged;

		/// <summary>
		/// This method is reachable only through IFeatureChangeSource. It forwards to the
		/// subscribers and does nothing when there are none.
		/// </summary>
		void IFeatureChangeSource.RaiseChanged(object sender, FeatureChanges changes)
		{
			if (PixelTouchChanged != null)
				PixelTouchChanged(sender, changes);
		}

		/// <summary>
		/// Constant key, so every PixelTouchDualHead shares one remembered panning style, whatever
		/// its output.
		/// </summary>
		private const string userSetting_PanningStyle = "Features.PixelTouch.PanningStyle";

		private PixelTouch.DestinationAttributes destinationAttributes;
		private PixelTouch.SourceAttributes      sourceAttributes;
		private PixelTouch pixelTouch;
	}

	public class ZoomDualHead : IApplicable, IZoomDualHead, IFeatureChangeSource
	{
		public static bool IsSupported() 
		{
			foreach (AttachedAdapter aa in AttachedAdapter.AllPowerDeskCompatibleAttachedAdapters) 
				if (IsSupported(aa))
					return true;
			return false;
		}
		
		/// <summary>
		/// The layout is fixed: output 0 must be on the desktop and must form a valid single-output
		/// source, and output 1 must appear among the destinations the driver offers for that
		/// source. The method returns true only when both hold. If output 0 is off the desktop,
		/// neither flag is set and it returns false.
		/// </summary>
		public static bool IsSupported(AttachedAdapter adapter) 
		{
			bool isSourceSupported = false;
			bool isDestinationSupported = false;
	
			if (Zoom.IsSupported(adapter)) 
			{
				// Output 0 is checked through Output first. AttachedOutput.FromAdapter for index 0
				// is reached only after it is known to be on the desktop.
				if (Output.FromAdapter(adapter, 0).AttachedToDesktop)
				{
					AttachedOutput primaryOutput = AttachedOutput.FromAdapter(adapter, 0);
					Output secondaryOutput = Output.FromAdapter(adapter, 1);
	
					SourceCombination[] allSourceCombinations = Zoom.GetAllSupportedSourceCombinations(adapter);
					foreach (SourceCombination sc in allSourceCombinations)
					{
						if (sc.Equals(SourceCombination.FromOutput(adapter, primaryOutput)))
						{
							isSourceSupported = true;
							break;
						}
					}

					if (isSourceSupported)
					{
						SourceCombination sources = SourceCombination.FromOutput(adapter, primaryOutput);

						DestinationCombination[] allDestinationCombinations = Zoom.GetAllSupportedDestinationCombinations(adapter, sources);
						foreach (DestinationCombination dc in allDestinationCombinations)
						{
							if (dc.Equals(DestinationCombination.FromOutput(adapter, secondaryOutput)))
							{
								isDestinationSupported = true;
							}
						}
					}
				}
			}
	
			// if the source is supported, but the destination isn't...
			// we don't want to return a wrong value
			if (isSourceSupported)
				return isDestinationSupported;
				
			return false;
		}

		public static bool IsHandleValid(AttachedAdapter adapter, int handle) 
		{
			// This also rejects zoom handles whose combinations differ from output 0 to output 1,
			// so the enumerations below list only instances this class can wrap.
			if (Zoom.IsHandleValid(adapter, handle)) 
			{
				// the handle is validated against the adapter only, so it
				// doesn't guarantee that we recognize the feature
				Zoom zoom = new Zoom(adapter, handle);
				if (zoom.Sources.Equals(
					SourceCombination.FromOutput(adapter, AttachedOutput.FromAdapter(adapter, 0)))
					&& zoom.Destinations.Equals(
					DestinationCombination.FromOutput(adapter, Output.FromAdapter(adapter, 1))))
					return true;
			}
			return false;
		}

		public static bool IsRunningInstanceHandle(AttachedAdapter adapter, int handle) 
		{
			return Zoom.IsRunningInstanceHandle(adapter, handle);
		}

		/// <summary>
		/// Only handles that pass this class's IsHandleValid are wrapped, so other zoom instances
		/// on the same adapter are left out.
		/// </summary>
		public static ZoomDualHead[] GetAllInstances() 
		{
			ArrayList tmp = new ArrayList();
			foreach (Zoom cf in Zoom.GetAllInstances()) 
				if (IsHandleValid(cf.Adapter, cf.Handle))
					tmp.Add(ZoomDualHead.FromHandle(cf.Adapter, cf.Handle));
			return (ZoomDualHead[])tmp.ToArray(typeof(ZoomDualHead));
		}

		public static ZoomDualHead[] GetAllInstances(AttachedAdapter adapter) 
		{
			ArrayList tmp = new ArrayList();
			foreach (Zoom cf in Zoom.GetAllInstances(adapter)) 
				if (IsHandleValid(cf.Adapter, cf.Handle))
					tmp.Add(ZoomDualHead.FromHandle(cf.Adapter, cf.Handle));
			return (ZoomDualHead[])tmp.ToArray(typeof(ZoomDualHead));
		}

		public static ZoomDualHead[] GetAllRunningInstances() 
		{
			ArrayList tmp = new ArrayList();
			foreach (Zoom cf in Zoom.GetAllRunningInstances()) 
				if (IsHandleValid(cf.Adapter, cf.Handle))
					tmp.Add(ZoomDualHead.FromHandle(cf.Adapter, cf.Handle));
			return (ZoomDualHead[])tmp.ToArray(typeof(ZoomDualHead));
		}

		public static ZoomDualHead[] GetAllRunningInstances(AttachedAdapter adapter) 
		{
			ArrayList tmp = new ArrayList();
			foreach (Zoom cf in Zoom.GetAllRunningInstances(adapter)) 
				if (IsHandleValid(cf.Adapter, cf.Handle))
					tmp.Add(ZoomDualHead.FromHandle(cf.Adapter, cf.Handle));
			return (ZoomDualHead[])tmp.ToArray(typeof(ZoomDualHead));
		}

		/// <summary>
		/// Reuses the first valid instance on the adapter and ignores any others. With none, it
		/// builds a new wrapper only when the adapter is supported. Otherwise it returns null.
		/// </summary>
		public static ZoomDualHead GetSafeInstance(AttachedAdapter adapter)
		{
			if (adapter == null)
				throw new ArgumentNullException("adapter");

			ZoomDualHead result = null;

			ZoomDualHead[] all = GetAllInstances(adapter);
			if (all.Length > 0) {
				result = all[0];
			}
			else {
				if(ZoomDualHead.IsSupported(adapter))
					result = ZoomDualHead.FromAdapter(adapter);
			}
			return result;
		}
			
		/// <summary>
		/// Stops at the first supported adapter, and returns null when no adapter is supported.
		/// </summary>
		public static ZoomDualHead GetSafeInstance()
		{
			ZoomDualHead result = null;
			foreach (AttachedAdapter aa in AttachedAdapter.AllPowerDeskCompatibleAttachedAdapters)
			{
				if (ZoomDualHead.IsSupported(aa))
				{
					result = ZoomDualHead.GetSafeInstance(aa);
					break;
				}
			}
			return result;
		}
			
		public static ZoomDualHead FromHandle(AttachedAdapter adapter, int handle) 
		{
			return new ZoomDualHead(new Zoom(adapter, handle));
		}

		/// <summary>
		/// Always pairs output 0 as the source with output 1 as the destination, matching what
		/// IsSupported and IsHandleValid test.
		/// </summary>
		public static ZoomDualHead FromAdapter(AttachedAdapter adapter) 
		{
			Zoom zoom = new Zoom(adapter, SourceCombination.FromOutput(adapter, AttachedOutput.FromAdapter(adapter, 0)),
					     DestinationCombination.FromOutput(adapter, Output.FromAdapter(adapter, 1)));
			return new ZoomDualHead(zoom);
		}

		/// <summary>
		/// Checks only the single-output source combination for this output, and not the fixed
		/// output 0 to output 1 layout.
		/// </summary>
		public static bool IsValidSource(AttachedOutput source) 
		{
			SourceCombination sources = SourceCombination.FromOutput(source.AttachedAdapter, source);
			return Zoom.IsSourceCombinationValid(source.AttachedAdapter, sources);
		}

		/// <summary>
		/// The attributes are addressed by fixed output indices 0 and 1 rather than read from the
		/// Zoom object's own combinations. This matches instances from FromAdapter and handles that
		/// pass IsHandleValid.
		/// </summary>
		private ZoomDualHead(Zoom zoom) 
		{
			this.zoom = zoom;
			destinationAttributes = this.zoom.GetDestinationAttributes(Output.FromAdapter(zoom.Adapter, 1));
			sourceAttributes      = this.zoom.GetSourceAttributes(AttachedOutput.FromAdapter(zoom.Adapter, 0));
		}

		// IApplicable interface members

		IStateApplier IApplicable.StateApplier 
		{
			get { return zoom; }
		}

		IAttributesApplier[] IApplicable.AttributesAppliers 
		{
			get { return new IAttributesApplier[] { sourceAttributes, destinationAttributes }; }
		}

		// Configuration properties

		public AttachedOutput Source {
			// Rebuilt from adapter index 0 on every read, not taken from the Zoom object's
			// sources.
			get { return AttachedOutput.FromAdapter(zoom.Adapter, 0); }
		}

		public Output Destination {
			get { return Output.FromAdapter(zoom.Adapter, 1); }
		}

		public int Handle {
			get { return zoom.Handle; }
		}

		public AttachedAdapter Adapter {
			get { return zoom.Adapter; }
		}

		// State properties

		public bool Active {
			get { return zoom.Activated; }
			// Before activation, both remembered preferences are pushed: panning style to the
			// source attributes and filtering type to the destination attributes.
			set {
				if (value) {
					sourceAttributes.PanningStyle = this.PanningStyle;
					destinationAttributes.FilteringType = this.FilteringType;
				}
				zoom.Activated = value; 
			}
		}

		Zoom.SourceAttributes IZoomDualHead.SourceAttributes {
			get { return sourceAttributes; }
		}

		Zoom.DestinationAttributes IZoomDualHead.DestinationAttributes {
			get { return destinationAttributes; }
		}

		public event FeatureChangeHandler ZoomChanged;

		void IFeatureChangeSource.RaiseChanged(object sender, FeatureChanges changes)
		{
			// What was applied through the attribute objects is kept as the preference that the
			// next activation restores.
			UserSettings.GetSettingsEditor().SetSetting(userSetting_PanningStyle, sourceAttributes.PanningStyle);
			UserSettings.GetSettingsEditor().SetSetting(userSetting_FilteringType, destinationAttributes.FilteringType);
			if (ZoomChanged != null)
				ZoomChanged(sender, changes);
		}

		/// <summary>
		/// Unlike panning style and filtering type, the source rectangle is not recorded in user
		/// settings.
		/// </summary>
		public System.Drawing.Rectangle SourceRect {
			get { return sourceAttributes.SourceRect; }
			set { sourceAttributes.SourceRect = value; }
		}

		/// <summary>
		/// Here the panning style lives on the source attributes, whereas PixelTouchDualHead keeps
		/// it on the destination.
		/// </summary>
		public ZoomPanningStyle PanningStyle {
			get { 
				ZoomPanningStyle panningStyle = sourceAttributes.PanningStyle;
				// recorded value overrides hw value
				panningStyle = (ZoomPanningStyle)UserSettings.GetSettingsEditor().GetSetting(
					userSetting_PanningStyle, panningStyle);
				return panningStyle;
			}
			set { 
				UserSettings.GetSettingsEditor().SetSetting(userSetting_PanningStyle, value);
				sourceAttributes.PanningStyle = value; 
			}
		}

		public ZoomFilteringType FilteringType {
			get { 
				ZoomFilteringType filteringType = destinationAttributes.FilteringType;
				// recorded value overrides hw value
				filteringType = (ZoomFilteringType)UserSettings.GetSettingsEditor().GetSetting(
					userSetting_FilteringType, filteringType);
				return filteringType;
			}
			set { 
				UserSettings.GetSettingsEditor().SetSetting(userSetting_FilteringType, value);
				destinationAttributes.FilteringType = value; 
			}
		}

		private const string userSetting_PanningStyle  = "Features.Zoom.PanningStyle";
		private const string userSetting_FilteringType = "Features.Zoom.FilteringType";

		private Zoom.DestinationAttributes destinationAttributes;
		private Zoom.SourceAttributes sourceAttributes;
		private Zoom zoom;
	}

	/// <summary>
	/// Each driver query is a fresh escape call; nothing from the driver is cached beyond what the
	/// handle constructor stores.
	/// </summary>
	public class Feature : Matrox.PowerDesk.Features.IStateApplier
	{
		/// <summary>
		/// The loop breaks once any adapter reports support. It returns false when there are no
		/// compatible adapters.
		/// </summary>
		public static bool IsSupported(int featureID) 
		{
			bool result = false;
			foreach (AttachedAdapter aa in AttachedAdapter.AllPowerDeskCompatibleAttachedAdapters) 
			{
				result = result || IsSupported(featureID, aa);
				if (result == true)
					break;
			}
			return result;
		}

		public static bool IsSupported(int featureID, AttachedAdapter adapter) 
		{
			if( adapter == null )
				throw new ArgumentNullException( "adapter" );

			Matrox.PowerDesk.Escapes.GetFeatureSupport getSupport = 
				new Matrox.PowerDesk.Escapes.GetFeatureSupport(adapter.SafeDisplay.Name, featureID);
			return getSupport.Supported;
		}

		/// <summary>
		/// Whether the adapter would support the feature in the given desktop layout, which need not
		/// be the current one.
		/// </summary>
		public static bool IsSupported(int featureID, AttachedAdapter adapter, DisplaySetup setup) 
		{
			return new Matrox.PowerDesk.Escapes.GetFeatureSupport(adapter.SafeDisplay.Name, featureID, setup).Supported;
		}

		/// <summary>
		/// Combinations from all adapters go into one array, and each keeps the adapter it was
		/// built for.
		/// </summary>
		public static SourceCombination[] GetAllSupportedSourceCombinations(int featureID) 
		{
			ArrayList result = new ArrayList();
			foreach (AttachedAdapter aa in AttachedAdapter.AllPowerDeskCompatibleAttachedAdapters)
				result.AddRange(GetAllSupportedSourceCombinations(featureID, aa));
			return (SourceCombination[])result.ToArray(typeof(SourceCombination));
		}

		public static SourceCombination[] GetAllSupportedSourceCombinations(int featureID, AttachedAdapter adapter) 
		{
			if( adapter == null )
				throw new ArgumentNullException("adapter");
			
			Matrox.PowerDesk.Escapes.GetFeatureSupportedSources getSupport = 
				new Matrox.PowerDesk.Escapes.GetFeatureSupportedSources(adapter.SafeDisplay.Name, featureID);
			// Each int from the driver is a flag value that SourceCombination.FromIndexFlags turns
			// into a combination.
			int[] flags = (int[])getSupport.SourcesCombinations.ToArray(typeof(int));
			ArrayList tmp = new ArrayList();
			// Values whose conversion throws are dropped, so the result can be shorter than the
			// driver's list, or empty.
			foreach (int flag in flags) 
				try {
					tmp.Add(SourceCombination.FromIndexFlags(adapter, flag));
				} catch {} // just ignore the combination if it fails
			return (SourceCombination[])tmp.ToArray(typeof(SourceCombination));
		}

		public static bool IsSourceCombinationValid(int featureID, AttachedAdapter adapter,
							     SourceCombination sources) 
		{
			if( adapter == null )
				throw new ArgumentNullException("adapter");

			if( sources == null )
				throw new ArgumentNullException("sources");

			// The driver is queried again on every call, and the match is a linear search by
			// Equals.
			SourceCombination[] allSupportedCombinations = GetAllSupportedSourceCombinations(featureID, adapter);
			bool result = false;

			foreach (SourceCombination supportedCombination in allSupportedCombinations)
				if (supportedCombination.Equals(sources)) {
					result = true;
					break;
				}

			return result;
		}

		/// <summary>
		/// The destinations offered depend on the chosen sources, whose flags are passed to the
		/// driver as uint. Invalid sources throw ArgumentException rather than returning an empty
		/// array.
		/// </summary>
		public static DestinationCombination[] GetAllSupportedDestinationCombinations(int featureID,
											       AttachedAdapter adapter,
											       SourceCombination sources) 
		{
			if( adapter == null )
				throw new ArgumentNullException("adapter");

			if( sources == null )
				throw new ArgumentNullException("sources");

			if (IsSourceCombinationValid(featureID, adapter, sources) == false)
				throw new ArgumentException("Source combination not valid", "sources");

			ArrayList tmp = new ArrayList();
			Matrox.PowerDesk.Escapes.GetFeatureSupportedDestinations getSupport = 
				new Matrox.PowerDesk.Escapes.GetFeatureSupportedDestinations(adapter.SafeDisplay.Name, featureID,
											     (uint)sources.IndexFlags);

			foreach (int v in getSupport.DestinationsCombinations) 
				try {
					tmp.Add(DestinationCombination.FromIndexFlags(adapter, v));
				} catch {} // just ignore the combination if it fails

			return (DestinationCombination[])tmp.ToArray(typeof(DestinationCombination));
		}

		public static bool IsDestinationCombinationValid(int featureID,
								 AttachedAdapter adapter,
								 SourceCombination sources,
								 DestinationCombination destinations) 
		{
			if( adapter == null )
				throw new ArgumentNullException("adapter");

			if( sources == null )
				throw new ArgumentNullException("sources");

			if( destinations == null )
				throw new ArgumentNullException("destinations");

			// The sources are validated here so that the error names "sources" before any
			// destination lookup, which checks them again.
			if (IsSourceCombinationValid(featureID, adapter, sources) == false)
				throw new ArgumentException("Source combination not valid", "sources");

			DestinationCombination[] allSupportedCombinations =
				GetAllSupportedDestinationCombinations(featureID, adapter, sources);
			bool result = false;

			foreach (DestinationCombination supportedCombination in allSupportedCombinations)
				if (supportedCombination.Equals(destinations)) {
					result = true;
					break;
				}

			return result;
		}

		public static bool IsHandleValid(AttachedAdapter adapter, int handle) 
		{
			if( adapter == null )
				throw new ArgumentNullException("adapter");

			Matrox.PowerDesk.Escapes.GetFeatureInfo getInfo =
				new Matrox.PowerDesk.Escapes.GetFeatureInfo(adapter.SafeDisplay.Name, (uint)handle);
			return getInfo.HandleValid;
		}

		/// <summary>
		/// An invalid handle throws ArgumentException instead of returning false. A valid one costs
		/// two GetFeatureInfo escapes.
		/// </summary>
		public static bool IsRunningInstanceHandle(AttachedAdapter adapter, int handle) 
		{
			if( adapter == null )
				throw new ArgumentNullException("adapter");

			if (IsHandleValid(adapter, handle) == false)
				throw new ArgumentException("Invalid handle");

			Matrox.PowerDesk.Escapes.GetFeatureInfo getInfo =
				new Matrox.PowerDesk.Escapes.GetFeatureInfo(adapter.SafeDisplay.Name, (uint)handle);
			return getInfo.FeatureEnabled;
		}

		public static Feature[] GetAllInstances(int featureID) 
		{
			ArrayList tmp = new ArrayList();
			foreach (AttachedAdapter aa in AttachedAdapter.AllPowerDeskCompatibleAttachedAdapters)
			{
				tmp.AddRange(Feature.GetAllInstances(featureID, aa));
			}
			return (Feature[])tmp.ToArray(typeof(Feature));
		}

		/// <summary>
		/// Lists every handle on the adapter's display and queries each one's type, which is one
		/// escape per handle. Only handles whose type equals featureID are kept.
		/// </summary>
		public static Feature[] GetAllInstances(int featureID, AttachedAdapter adapter)
		{
			if( adapter == null )
				throw new ArgumentNullException("adapter");

			ArrayList result = new ArrayList();
			Matrox.PowerDesk.Escapes.GetFeatureInstanceHandles getHandles = 
				new Matrox.PowerDesk.Escapes.GetFeatureInstanceHandles(adapter.SafeDisplay.Name);
			foreach (uint featureHandle in getHandles.FeatureHandles) 
			{
				Matrox.PowerDesk.Escapes.GetFeatureInfo getinfo = 
					new Matrox.PowerDesk.Escapes.GetFeatureInfo(adapter.SafeDisplay.Name, featureHandle);
				if (getinfo.FeatureType == featureID)
					result.Add(new Feature(adapter, (int)featureHandle));
			}
			return (Feature[])result.ToArray(typeof(Feature));

		}

		/// <summary>
		/// Running means Activated is true at the moment of the query. Each Activated read queries
		/// the driver again.
		/// </summary>
		public static Feature[] GetAllRunningInstances(int featureID) 
		{
			Feature[] all = Feature.GetAllInstances(featureID);
			ArrayList result = new ArrayList();
			foreach (Feature feature in all)
				if (feature.Activated)
					result.Add(feature);
				
			return (Feature[])result.ToArray(typeof(Feature));
		}

		public static Feature[] GetAllRunningInstances(int featureID, AttachedAdapter adapter) 
		{
			Feature[] all = Feature.GetAllInstances(featureID, adapter);
			ArrayList result = new ArrayList();
			foreach (Feature feature in all) 
				if (feature.Activated)
					result.Add(feature);

			return (Feature[])result.ToArray(typeof(Feature));
		}

		/// <summary>
		/// The feature type, sources and destinations are all read from the driver for this handle,
		/// so Feature_ID reflects the driver and not the caller.
		/// </summary>
		public Feature(AttachedAdapter adapter, int handle) 
		{
			if( adapter == null )
				throw new ArgumentNullException("adapter");

			Matrox.PowerDesk.Escapes.GetFeatureInfo getInfo =
				new Matrox.PowerDesk.Escapes.GetFeatureInfo(adapter.SafeDisplay.Name, (uint)handle);
			if (getInfo.HandleValid == false)
				throw new ArgumentException("Invalid feature handle", "handle");
			else
			{
				this.adapter = adapter;
				this.featureId = getInfo.FeatureType;
				// FromIndexFlags is not wrapped in a try block here, so a combination that cannot
				// be converted makes the constructor throw.
				this.sources = SourceCombination.FromIndexFlags(adapter, getInfo.Sources);
				this.destinations = DestinationCombination.FromIndexFlags(adapter, getInfo.Destinations);
				featureHandle = handle;
			}
		}

		/// <summary>
		/// Checks run in order: adapter support, source validity, then destination validity, which
		/// checks the sources again. Only then is a handle requested. If the driver refuses,
		/// ApplicationException is thrown and no object is returned.
		/// </summary>
		public Feature(int featureID, AttachedAdapter adapter, SourceCombination sources, DestinationCombination destinations) 
		{
			if( adapter == null )
				throw new ArgumentNullException("adapter");

			if( sources == null )
				throw new ArgumentNullException("sources");

			if( destinations == null )
				throw new ArgumentNullException("destinations");

			if (IsSupported(featureID, adapter) == false)
				throw new ArgumentException("Invalid adapter", "adapter");

			if (IsSourceCombinationValid(featureID, adapter, sources) == false)
				throw new ArgumentException("Sources combination is not valid", "sources");

			if (IsDestinationCombinationValid(featureID, adapter, sources, destinations) == false)
				throw new ArgumentException("Destinations combination is not valid", "destinations");

			this.adapter = adapter;
			this.featureId = featureID;
			this.sources = sources;
			this.destinations = destinations;
			Matrox.PowerDesk.Escapes.CreateFeatureHandle createHandle =
				new Matrox.PowerDesk.Escapes.CreateFeatureHandle(adapter.SafeDisplay.Name, featureID,
										 sources.IndexFlags, destinations.IndexFlags);

			if (createHandle.HandleValid == false)
				throw new ApplicationException("Unable to create feature handle");
			else
				this.featureHandle = (int)createHandle.FeatureHandle;
		}

		// IStateApplier interface members

		bool IStateApplier.Dirty 
		{
			get { return dirty; }
		}

		bool IStateApplier.State 
		{
			get { return state; }
		}

		/// <summary>
		/// Uses the same four-way decision as Apply, but calls the escape's Test, so nothing
		/// changes and dirty is left set. When the requested state already matches the live state,
		/// it returns true with no completion tasks.
		/// </summary>
		bool IStateApplier.Test(out CompletionTask[] tasks) 
		{
			bool result = false;

			if (state == true)
			{
				if (Activated)
				{
					result = true;
					tasks = new CompletionTask[0];
				}
				else 
				{
					Matrox.PowerDesk.Escapes.SetFeatureActivatedState setFeatureState =
						new Matrox.PowerDesk.Escapes.SetFeatureActivatedState(adapter.SafeDisplay.Name, (uint)featureHandle);

					setFeatureState.FeatureState = true;
					
					result = setFeatureState.Test();
					// The driver's completion task records are converted into CompletionTask
					// objects for the adapter's display.
					tasks = CompletionTask.FromTaskData(adapter.SafeDisplay,
									    (Matrox.PowerDesk.Escapes.gcDrvCompletionTask[])setFeatureState.CompletionTasks.ToArray(
															     typeof (Matrox.PowerDesk.Escapes.gcDrvCompletionTask)));
				}
			}
			else
			{
				if (Activated)
				{
					Matrox.PowerDesk.Escapes.SetFeatureActivatedState setFeatureState =
						new Matrox.PowerDesk.Escapes.SetFeatureActivatedState(adapter.SafeDisplay.Name, (uint)featureHandle);
					setFeatureState.FeatureState = false;

					result = setFeatureState.Test();
					tasks = CompletionTask.FromTaskData(adapter.SafeDisplay,
									    (Matrox.PowerDesk.Escapes.gcDrvCompletionTask[])setFeatureState.CompletionTasks.ToArray(
															     typeof (Matrox.PowerDesk.Escapes.gcDrvCompletionTask)));
				}
				else
				{
					result = true;
					tasks = new CompletionTask[0];
				}
			}

			return result;
		}

		/// <summary>
		/// Sends an escape only when the requested state differs from the live Activated state. The
		/// state field defaults to false, so applying a running feature whose Activated was never
		/// set switches it off.
		/// </summary>
		bool IStateApplier.Apply(out CompletionTask[] tasks) 
		{
			bool result = false;

			if (state == true)
			{
				if (Activated)
				{
					result = true;
					tasks = new CompletionTask[0];
				}
				else 
				{
					Matrox.PowerDesk.Escapes.SetFeatureActivatedState setFeatureState =
						new Matrox.PowerDesk.Escapes.SetFeatureActivatedState(adapter.SafeDisplay.Name, (uint)featureHandle);

					setFeatureState.FeatureState = true;
					
					result = setFeatureState.Apply();
					tasks = CompletionTask.FromTaskData(adapter.SafeDisplay,
									    (Matrox.PowerDesk.Escapes.gcDrvCompletionTask[])setFeatureState.CompletionTasks.ToArray(
															     typeof (Matrox.PowerDesk.Escapes.gcDrvCompletionTask)));
				}

				// dirty is cleared whatever the escape returned, so a failed activation is not
				// retried just because dirty is still set.
				dirty = false;
			}
			else
			{
				if (Activated)
				{
					Matrox.PowerDesk.Escapes.SetFeatureActivatedState setFeatureState =
						new Matrox.PowerDesk.Escapes.SetFeatureActivatedState(adapter.SafeDisplay.Name, (uint)featureHandle);
					setFeatureState.FeatureState = false;

					result = setFeatureState.Apply();
					tasks = CompletionTask.FromTaskData(adapter.SafeDisplay,
									    (Matrox.PowerDesk.Escapes.gcDrvCompletionTask[])setFeatureState.CompletionTasks.ToArray(
															     typeof (Matrox.PowerDesk.Escapes.gcDrvCompletionTask)));
				}
				else
				{
					result = true;
					tasks = new CompletionTask[0];
				}

				dirty = false;
			}

			return result;
		}

		// Attributes properties

		public SourceCombination Sources {
			get { return sources; }
		}

		public DestinationCombination Destinations {
			get { return destinations; }
		}

		public int Handle {
			get { return featureHandle; }
		}

		public AttachedAdapter Adapter {
			get { return adapter; }
		}

		public int Feature_ID {
			get { return featureId; }
		}

		// State properties
		
		public bool Activated {
			// The getter queries the driver live, while the setter only records the request and
			// sets dirty. Reading Activated right after setting it therefore returns the driver's
			// state until Apply runs.
			get { return IsRunningInstanceHandle(adapter, featureHandle);}
			set { dirty = true; state = value; }
		}

		private int featureId;
		private int featureHandle;
		/// <summary>
		/// Set by the Activated setter and cleared by Apply. Test never changes it.
		/// </summary>
		private bool dirty;
		/// <summary>
		/// The requested on/off state that Test and Apply compare against the live state. It starts
		/// false for both constructors.
		/// </summary>
		private bool state;

		private AttachedAdapter adapter;

		private SourceCombination sources;
		private DestinationCombination destinations;
	}
}
