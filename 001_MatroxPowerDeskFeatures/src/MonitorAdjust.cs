namespace Matrox.PowerDesk.Features
{
	using System;
	using System.Collections;
	using Matrox.PowerDesk.Escapes;
	using Matrox.PowerDesk.Settings;

	/// <summary>
	/// Represents a 'Monitor Adjust" feature. It is one of the concrete features
	/// class.
	/// </summary>
	public class MonitorAdjust : Feature
	{
		/// <summary>
		/// Feature identifier of the monitor adjust feature.
		/// </summary>
		private const int MonitorAdjustFeatureId = 7;

		//
		// Public static function / properties
		//
		#region Public static functions / properties

		/// <overloads>Determines whether the feature is supported or not.</overloads>
		/// <summary>
		/// Determines whether the feature is supported or not.
		/// The feature is considered to be supported if supported by any
		/// available adapter.
		/// </summary>
		/// <return>True if supported; false otherwise.</return>
		public static bool IsSupported()
		{
			// The feature counts as supported when any available adapter supports it; use the
			// adapter overload to check a single adapter.
			return Feature.IsSupported(MonitorAdjustFeatureId);
		}

		/// <summary>
		/// Determines whether the feature is supported on the specified adapter.
		/// </summary>
		/// <param name="adapter">The adapter on which to check for feature support.</param>
		/// <return>True if supported; false otherwise.</return>
		public static bool IsSupported(AttachedAdapter adapter)
		{
			return Feature.IsSupported(MonitorAdjustFeatureId, adapter);
		}

		/// <overloads>Returns all supported source combinations for this feature.</overloads>
		/// <summary>
		/// Returns all supported source combinations accross all adapters.
		/// The adapter would need to be specified to use the GetDestinations
		/// function to get the supported destinations.
		/// </summary>
		/// <returns>An array of supported source combinations.</returns>
		public static SourceCombination[] GetAllSupportedSourceCombinations()
		{
			return Feature.GetAllSupportedSourceCombinations(MonitorAdjustFeatureId);
		}

		/// <summary>
		/// Returns all supported source combinations for the specified adapter.
		/// The returned combinations can then be used to call the GetDestinations
		/// method to get the supported destinations.
		/// </summary>
		/// <param name="adapter">The specified adapter.</param>
		/// <returns>An array of supported source combinations.</returns>
		public static SourceCombination[] GetAllSupportedSourceCombinations(AttachedAdapter adapter)
		{
			return Feature.GetAllSupportedSourceCombinations(MonitorAdjustFeatureId, adapter);
		}

		/// <summary>
		/// Returns all supported destination combinations for the specified adapter	for
		/// the specified source combination.
		/// </summary>
		/// <param name="adapter">The specified adapter</param>
		/// <param name="sources">The specified source combination</param>
		/// <returns>An array of supported destination combinations</returns>
		public static DestinationCombination[] GetAllSupportedDestinationCombinations(AttachedAdapter adapter, SourceCombination sources)
		{
			return Feature.GetAllSupportedDestinationCombinations(MonitorAdjustFeatureId, adapter, sources);
		}

		/// <summary>
		/// Determine whether the specified source combination is valid for the specified adapter.
		/// A source combination is valid if the feature supports it and the adapter has
		/// the necessary resources to create it.
		/// </summary>
		/// <param name="adapter">The specified adapter</param>
		/// <param name="sources">The specified source combination</param>
		/// <returns>True if valid; false otherwise</returns>
		public static bool IsSourceCombinationValid(AttachedAdapter adapter, SourceCombination sources)
		{
			return Feature.IsSourceCombinationValid(MonitorAdjustFeatureId, adapter, sources);
		}

		/// <summary>
		/// Determine whether the specified destination combination is valid for the specified adapter
		/// with the specified source combination. A destination combination is valid if
		/// the feature supports it and the adapter has the necessary resources to create it.
		/// </summary>
		/// <param name="adapter">The specified adapter</param>
		/// <param name="sources">The specified source combination</param>
		/// <param name="destinations">The specified destination combination</param>
		/// <returns>True if valid; false otherwise</returns>
		public static bool IsDestinationCombinationValid(AttachedAdapter adapter, SourceCombination sources, DestinationCombination destinations)
		{
			return Feature.IsDestinationCombinationValid(MonitorAdjustFeatureId, adapter, sources, destinations);
		}

		/// <overloads>Determines whether the specified handle is valid.</overloads>
		/// <summary>
		/// Determines whether the specified handle is valid.
		/// </summary>
		/// <param name="adapter">The specified adapter</param>
		/// <param name="handle">The handle to check</param>
		/// <returns>True if the handle is valid; false otherwise</returns>
		public static bool IsHandleValid(AttachedAdapter adapter, int handle)
		{
			bool isValid = false;

			// The generic handle check runs first, so a Feature is never built over a handle that
			// does not exist.
			if (Feature.IsHandleValid(adapter, handle))
			{
				Feature feature = new Feature(adapter, handle);
				// A handle is valid here only if it belongs to a monitor adjust instance; handles
				// of other features return false.
				isValid = (feature.Feature_ID == MonitorAdjustFeatureId);
			}

			return isValid;
		}

		/// <summary>
		/// Determines whether the specified handle is for a running instance.
		/// </summary>
		/// <param name="adapter">The adapter to which the specified handle belong.</param>
		/// <param name="handle">The specified handle.</param>
		/// <returns>True if the specified handle is for a running instance; false otherwise.</returns>
		public static bool IsRunningInstanceHandle(AttachedAdapter adapter, int handle)
		{
			// Handles of other features are rejected before the running check, so a false result
			// always means a monitor adjust instance that is not running.
			if (!IsHandleValid(adapter, handle))
            {
                throw new System.ArgumentException("Invalid handle", "handle");
            }

			return Feature.IsRunningInstanceHandle(adapter, handle);
		}

		/// <summary>
		/// Gets all instances of this feature. Created instances that may not be running are
		/// also included.
		/// </summary>
		/// <returns>An array of feature instances.</returns>
		public static MonitorAdjust[] GetAllInstances()
		{
			ArrayList monitorAdjusts = new ArrayList();
			// Each generic instance is rewrapped as a MonitorAdjust; the constructor's ID check
			// cannot fail because the query is filtered by this feature's ID.
			foreach (Feature feature in Feature.GetAllInstances(MonitorAdjustFeatureId))
			{
				monitorAdjusts.Add(new MonitorAdjust(feature.Adapter, feature.Handle));
			}

			// An empty list gives an empty array, never null.
			return (MonitorAdjust[])monitorAdjusts.ToArray(typeof(MonitorAdjust));
		}

		/// <summary>
		/// Gets all instances of this feature on the specified adapter. Created instances that may
		/// not be running are also included.
		/// </summary>
		/// <param name="adapter">Adapter on which to get the feature instances.</param>
		/// <returns>An array of feature instances.</returns>
		public static MonitorAdjust[] GetAllInstances(AttachedAdapter adapter)
		{
			ArrayList monitorAdjusts = new ArrayList();
			foreach (Feature feature in Feature.GetAllInstances(MonitorAdjustFeatureId, adapter))
			{
				monitorAdjusts.Add(new MonitorAdjust(feature.Adapter, feature.Handle));
			}

			return (MonitorAdjust[])monitorAdjusts.ToArray(typeof(MonitorAdjust));
		}

		/// <summary>
		/// Gets all currently running instances of this feature.
		/// </summary>
		/// <returns>An array of feature instances.</returns>
		public static MonitorAdjust[] GetAllRunningInstances()
		{
			ArrayList monitorAdjusts = new ArrayList();
			// Only running instances are returned, unlike GetAllInstances, which also includes
			// instances that were created but not started.
			foreach (Feature feature in Feature.GetAllRunningInstances(MonitorAdjustFeatureId))
			{
				monitorAdjusts.Add(new MonitorAdjust(feature.Adapter, feature.Handle));
			}

			return (MonitorAdjust[])monitorAdjusts.ToArray(typeof(MonitorAdjust));
		}

		/// <summary>
		/// Gets all currently running instances of this feature.
		/// </summary>
		/// <param name="adapter">The specified adapter.</param>
		/// <returns>An array of feature instances.</returns>
		public static MonitorAdjust[] GetAllRunningInstances(AttachedAdapter adapter)
		{
			ArrayList monitorAdjusts = new ArrayList();
			foreach (Feature feature in Feature.GetAllRunningInstances(MonitorAdjustFeatureId, adapter))
			{
				monitorAdjusts.Add(new MonitorAdjust(feature.Adapter, feature.Handle));
			}

			return (MonitorAdjust[])monitorAdjusts.ToArray(typeof(MonitorAdjust));
		}

		
		#endregion

		//
		// Public constructor
		//
		#region Public constructor

		/// <summary>
		/// Initializes a new instance of the MonitorAdjust feature
		/// bound to the specified existing handle on the specified adapter.
		/// </summary>
		/// <param name="adapter">The specified adapter</param>
		/// <param name="handle">The existing handle to bind the instance to</param>
		public MonitorAdjust(AttachedAdapter adapter, int handle) : base(adapter, handle)
		{
			// The base constructor binds to any feature handle; this check rejects handles that
			// belong to other features.
			if (this.Feature_ID != MonitorAdjustFeatureId)
            {
                throw new System.ArgumentException("Invalid handle");
            }
		}

		/// <summary>
		/// Initializes a new instance of the MonitorAdjust feature
		/// with the specified source and destination combinations 
		/// on the specified adapter.
		/// </summary>
		/// <param name="adapter">The specified adapter</param>
		/// <param name="sources">The specified source combinations</param>
		/// <param name="destinations">The specified destination combinations</param>
		public MonitorAdjust(AttachedAdapter adapter, SourceCombination sources, DestinationCombination destinations)
			: base(MonitorAdjustFeatureId, adapter, sources, destinations)
		{
		}

		#endregion

		//
		// Public functions / properties
		//
		#region Public functions / properties

		/// <summary>
		/// Returns an attribute applier quantity of destination attributes.
		/// The returned object can be used with a settings style object
		/// to test, apply or reset individual or all attributes.
		/// </summary>
		/// <param name="destination">The destination for which to get the attributes</param>
		/// <returns>An attribute applier for the specified destination</returns>
		public DestinationAttributes GetDestinationAttributes(Output destination)
		{
			// Each call takes a new snapshot with its own staged values; values set on one
			// snapshot are not seen by another.
			return DestinationAttributes.FromMonitorAdjustDestination(this, destination);
		}

		#endregion

		/// <summary>
		/// Class representing a snapshot of a destination's attributes. It provides
		/// an attribut applier for use with a settings like object. This allows
		/// testing / resetting / applying destination attributes. Supported values
		/// for destination attributes can be get with the properties.
		/// </summary>
		public class DestinationAttributes : IAttributesApplier
		{
			//
			// Attribute flags returned by the driver
			//
			#region Attribute flags

			private const uint CustomizationsInUseFlag = 1;
			/// <summary>
			/// The flag values are single bits that match the attribute mask the driver returns, so
			/// they can be combined and tested independently.
			/// </summary>
			private const uint RefreshFlag = 2;
			private const uint CurrentModeCustomizedFlag = 4;
			private const uint OutsideWindowsPruningFlag = 8;
			private const uint CustomizationCommandFlag = 16;
			private const uint ImageCommandFlag = 32;

			#endregion

			//
			// Constructor / parameters
			//
			#region Constructor / parameters

			private Output destination = null;
			/// <summary>
			/// These fields stay null until FromMonitorAdjustDestination fills them; an object made
			/// with the public constructor throws on any property use.
			/// </summary>
			private MonitorAdjust monitorAdjust = null;
			private SetMonitorAdjustDestinationsAttributes attributes = null;

			/// <summary>
			/// Prefer FromMonitorAdjustDestination, which sets the instance, destination and setter
			/// object that every member depends on.
			/// </summary>
			public DestinationAttributes() {}

			#endregion

			//
			// Public static functions / properties
			//
			#region Public static functions / properties

			/// <summary>
			/// Returns an attribute applier with applicable attributes for this feature
			/// and the feature instance. The returned object can be used to test, apply,
			/// and reset individual or all attributes.
			/// </summary>
			/// <param name="monitorAdjust">Feature instance from which to get destination attributes</param>
			/// <param name="destination">The destination for which to get attributes</param>
			/// <returns>An attribute applier for the specified destination</returns>
			public static DestinationAttributes FromMonitorAdjustDestination(MonitorAdjust monitorAdjust, Output destination)
			{
				// Both arguments are checked before any driver object is built, so a null fails
				// here rather than deep inside a driver call.
				if (monitorAdjust == null)
				{
					throw new System.ArgumentNullException("monitorAdjust");
				}

				if (destination == null)
				{
					throw new System.ArgumentNullException("destination");
				}

				DestinationAttributes destinationAttributes = new DestinationAttributes();
				destinationAttributes.monitorAdjust = monitorAdjust;
				destinationAttributes.destination = destination;
				// The setter object is built once here and collects every value staged through the
				// property setters until Test, Apply or Reset sends them to the driver.
				destinationAttributes.attributes = new SetMonitorAdjustDestinationsAttributes(
					monitorAdjust.Adapter.SafeDisplay.Name, (uint)monitorAdjust.Handle, 
					DestinationCombination.GetIndexFlagsFromOutputs(new Output[] { destination }));										  

				return destinationAttributes;
			}

			#endregion

			//
			// Public functions / properties
			//
			#region Public functions / properties

			/// <summary>
			/// Gets the supported attributes
			/// </summary>
			public MonitorAdjustDestinationAttribute[] Supported
			{
				get
				{
					// Get feature attributes
					Output[] outputs = new Output[1];
					outputs[0] = this.destination;
					FindFeatureDestinationSupportedAttributes featureAttributes = new FindFeatureDestinationSupportedAttributes(
						this.monitorAdjust.Adapter.SafeDisplay.Name, (uint)this.monitorAdjust.Handle,
						DestinationCombination.GetIndexFlagsFromOutputs(outputs)); 

					ArrayList maAttribs = new ArrayList();
					// Each flag bit is tested on its own, so a driver mask of 6 (Refresh plus
					// CurrentModeCustomized) yields those two attributes in flag order; bits above
					// 32 are ignored.
					if ((featureAttributes.SupportedAttributes & CustomizationsInUseFlag) == CustomizationsInUseFlag)
					{
						maAttribs.Add(MonitorAdjustDestinationAttribute.CustomizationsInUse);
					}

					if ((featureAttributes.SupportedAttributes & RefreshFlag) == RefreshFlag)
					{
						maAttribs.Add(MonitorAdjustDestinationAttribute.Refresh);
					}

					if ((featureAttributes.SupportedAttributes & CurrentModeCustomizedFlag) == CurrentModeCustomizedFlag)
					{
						maAttribs.Add(MonitorAdjustDestinationAttribute.CurrentModeCustomized);
					}

					if ((featureAttributes.SupportedAttributes & OutsideWindowsPruningFlag) == OutsideWindowsPruningFlag)
					{
						maAttribs.Add(MonitorAdjustDestinationAttribute.OutsideWindowsPruning);
					}

					if ((featureAttributes.SupportedAttributes & CustomizationCommandFlag) == CustomizationCommandFlag)
					{
						maAttribs.Add(MonitorAdjustDestinationAttribute.CustomizationCommand);
					}

					if ((featureAttributes.SupportedAttributes & ImageCommandFlag) == ImageCommandFlag)
					{
						maAttribs.Add(MonitorAdjustDestinationAttribute.ImageCommand);
					}

					return (MonitorAdjustDestinationAttribute[])maAttribs.ToArray(typeof(MonitorAdjustDestinationAttribute));
				}
			}

			/// <summary>
			/// Gets the adjustable attributes.
			/// </summary>
			public MonitorAdjustDestinationAttribute[] Adjustables
			{
				get
				{
					// Get feature attributes
					Output[] outputs = new Output[1];
					outputs[0] = this.destination;
					FindFeatureDestinationsAdjustableAttributes featureAttributes = new FindFeatureDestinationsAdjustableAttributes(
						this.monitorAdjust.Adapter.SafeDisplay.Name, (uint)this.monitorAdjust.Handle,
						DestinationCombination.GetIndexFlagsFromOutputs(outputs));										  

					ArrayList maAttribs = new ArrayList();
					// The adjustable mask is decoded the same way as the supported mask, bit by
					// bit in flag order, and unknown bits are dropped.
					if ((featureAttributes.AdjustableAttributes & CustomizationsInUseFlag) == CustomizationsInUseFlag)
					{
						maAttribs.Add(MonitorAdjustDestinationAttribute.CustomizationsInUse);
					}

					if ((featureAttributes.AdjustableAttributes & RefreshFlag) == RefreshFlag)
					{
						maAttribs.Add(MonitorAdjustDestinationAttribute.Refresh);
					}

					if ((featureAttributes.AdjustableAttributes & CurrentModeCustomizedFlag) == CurrentModeCustomizedFlag)
					{
						maAttribs.Add(MonitorAdjustDestinationAttribute.CurrentModeCustomized);
					}

					if ((featureAttributes.AdjustableAttributes & OutsideWindowsPruningFlag) == OutsideWindowsPruningFlag)
					{
						maAttribs.Add(MonitorAdjustDestinationAttribute.OutsideWindowsPruning);
					}

					if ((featureAttributes.AdjustableAttributes & CustomizationCommandFlag) == CustomizationCommandFlag)
					{
						maAttribs.Add(MonitorAdjustDestinationAttribute.CustomizationCommand);
					}

					if ((featureAttributes.AdjustableAttributes & ImageCommandFlag) == ImageCommandFlag)
					{
						maAttribs.Add(MonitorAdjustDestinationAttribute.ImageCommand);
					}

					return (MonitorAdjustDestinationAttribute[])maAttribs.ToArray(typeof(MonitorAdjustDestinationAttribute));
				}
			}

			/// <summary>
			/// Gets/Sets the customizations in use attribute.
			/// </summary>
			public bool CustomizationsInUse
			{
				get
				{
					// Each getter queries the driver afresh, so it returns the live value, not a
					// value staged through the setter and not yet applied.
					if (!this.IsSupported(MonitorAdjustDestinationAttribute.CustomizationsInUse)) throw new System.InvalidOperationException("CustomizationsInUse not supported.");
					
					// Get attributes
					GetMonitorAdjustDestinationAttributes saa = new GetMonitorAdjustDestinationAttributes(
						this.monitorAdjust.Adapter.SafeDisplay.Name, (uint)this.monitorAdjust.Handle,
						this.destination.Index);
					return saa.CustomizationsInUse;
				}
				set
				{
					// Setters only stage the value in the setter object and mark it dirty; nothing
					// reaches the driver until Apply or Test is called.
					if (!this.IsAdjustable(MonitorAdjustDestinationAttribute.CustomizationsInUse)) throw new System.InvalidOperationException("CustomizationsInUse not adjustable.");

					this.attributes.CustomizationsInUse = value;
					isDirty = true;
				}
			}

			/// <summary>
			/// Gets/Sets the refresh attribute.
			/// </summary>
			public int RefreshRate
			{
				get
				{
					if (!this.IsSupported(MonitorAdjustDestinationAttribute.Refresh)) throw new System.InvalidOperationException("Refresh not supported");
					
					// Get attributes
					GetMonitorAdjustDestinationAttributes saa = new GetMonitorAdjustDestinationAttributes(
						this.monitorAdjust.Adapter.SafeDisplay.Name, (uint)this.monitorAdjust.Handle,
						this.destination.Index);
					return saa.Refresh;
				}
				set
				{
					if (!this.IsAdjustable(MonitorAdjustDestinationAttribute.Refresh)) throw new System.InvalidOperationException("Refresh not adjustable");

					this.attributes.Refresh = value;
					isDirty = true;
				}
			}

			/// <summary>
			/// Gets/Sets the current mode customized attribute.
			/// </summary>
			public bool CurrentModeCustomized
			{
				get
				{
					if (!this.IsSupported(MonitorAdjustDestinationAttribute.CurrentModeCustomized)) throw new System.InvalidOperationException("CurrentModeCustomized not supported");
					
					// Get attributes
					GetMonitorAdjustDestinationAttributes saa = new GetMonitorAdjustDestinationAttributes(
						this.monitorAdjust.Adapter.SafeDisplay.Name, (uint)this.monitorAdjust.Handle,
						this.destination.Index);
					return saa.CurrentModeCustomized;
				}
				set
				{
					if (!this.IsAdjustable(MonitorAdjustDestinationAttribute.CurrentModeCustomized)) throw new System.InvalidOperationException("CurrentModeCustomized not adjustable");

					this.attributes.CurrentModeCustomized = value;
					isDirty = true;
				}
			}

			/// <summary>
			/// Gets the outside windows pruning attribute.
			/// </summary>
			public bool OutsideWindowsPruning
			{
				get
				{
					if (!this.IsSupported(MonitorAdjustDestinationAttribute.OutsideWindowsPruning)) throw new System.InvalidOperationException("OutsideWindowsPruning not supported");
					
					// Get attributes
					GetMonitorAdjustDestinationAttributes saa = new GetMonitorAdjustDestinationAttributes(
						this.monitorAdjust.Adapter.SafeDisplay.Name, (uint)this.monitorAdjust.Handle,
						this.destination.Index);
					// This attribute is read-only here: the driver may report it as adjustable,
					// but no setter stages it.
					return saa.OutsideWindowsPruning;
				}
			}

			/// <summary>
			/// Gets/Sets the customization command attribute.
			/// </summary>
			public int CustomizationCommand
			{
				get
				{
					if (!this.IsSupported(MonitorAdjustDestinationAttribute.CustomizationCommand)) throw new System.InvalidOperationException("CustomizationCommand not supported");
					
					// Get attributes
					GetMonitorAdjustDestinationAttributes saa = new GetMonitorAdjustDestinationAttributes(
						this.monitorAdjust.Adapter.SafeDisplay.Name, (uint)this.monitorAdjust.Handle,
						this.destination.Index);
					return saa.CustomizationCommand;
				}
				set
				{
					if (!this.IsAdjustable(MonitorAdjustDestinationAttribute.CustomizationCommand)) throw new System.InvalidOperationException("CustomizationCommand not adjustable");

					this.attributes.CustomizationCommand = value;
					isDirty = true;
				}
			}

			/// <summary>
			/// Gets/Sets the image command attribute.
			/// </summary>
			public int ImageCommand
			{
				get
				{
					if (!this.IsSupported(MonitorAdjustDestinationAttribute.ImageCommand)) throw new System.InvalidOperationException("ImageCommand not supported");
					
					// Get attributes
					GetMonitorAdjustDestinationAttributes saa = new GetMonitorAdjustDestinationAttributes(
						this.monitorAdjust.Adapter.SafeDisplay.Name, (uint)this.monitorAdjust.Handle,
						this.destination.Index);
					return saa.ImageCommand;
				}
				set
				{
					if (!this.IsAdjustable(MonitorAdjustDestinationAttribute.ImageCommand)) throw new System.InvalidOperationException("ImageCommand not adjustable");

					this.attributes.ImageCommand = value;
					isDirty = true;
				}
			}

			/// <summary>
			/// Gets/Sets whether this feature is on top of the feature stack
			/// for the destination.
			/// </summary>
			public bool OnTop
			{
				get
				{
					GetFeatureDestinationStack featuresStack = new GetFeatureDestinationStack(
						this.monitorAdjust.Adapter.SafeDisplay.Name,
						this.destination.Index);

					// The stack is read per destination, so the same instance may be on top for
					// one output and not for another.
					ArrayList handles = featuresStack.Features;

					// The instance is on top only when its handle is first in the stack; a handle
					// missing from the stack gives -1 and so reads as false.
					return (handles.IndexOf(this.monitorAdjust.Handle) == 0);
				}

				set
				{
					// Setting false does nothing: there is no way to push the feature down, only
					// to bring it to the top.
					if (!value) return;

					BringFeatureToTop bringToTopAttributes = new BringFeatureToTop(
						this.monitorAdjust.Adapter.SafeDisplay.Name, 
						(uint)this.monitorAdjust.Handle,
						DestinationCombination.GetIndexFlagFromOutput(this.destination));

					// The driver reports which destinations it brought to the top; anything other
					// than exactly this destination's flag counts as failure.
					if (bringToTopAttributes.DestinationsBroughtToTop != DestinationCombination.GetIndexFlagFromOutput(this.destination))
					{
						throw new System.ApplicationException("Bringing feature to the top of the feature stack failed.");
					}
				}
			}

			/// <summary>
			/// Determines whether the specified attribute is adjustable.
			/// Returns true if adjustable, false otherwise.
			/// </summary>
			/// <param name="attrib">The specified attribute.</param>
			/// <returns>Returns true if adjustable, false otherwise.</returns>
			public bool IsAdjustable(MonitorAdjustDestinationAttribute attrib)
			{
				// Adjustables queries the driver on every call, so each setter costs one driver
				// query for the check plus the later apply.
				foreach (MonitorAdjustDestinationAttribute a in this.Adjustables)
				{
					if (a == attrib)
					{
						return true;
					}
				}

				return false;
			}

			/// <summary>
			/// Determines whether the specified attribute is supported.
			/// Returns true if supported, false otherwise.
			/// </summary>
			/// <param name="attrib">The specified attribute.</param>
			/// <returns>Returns true if supported, false otherwise.</returns>
			public bool IsSupported(MonitorAdjustDestinationAttribute attrib)
			{
				// Supported queries the driver on every call, so each getter makes two driver
				// queries: one for the support check and one for the value.
				foreach (MonitorAdjustDestinationAttribute a in this.Supported)
				{
					if (a == attrib)
					{
						return true;
					}
				}

				return false;
			}
																																		  
			#endregion

			//
			// Private members
			//
			#region Private members

			private bool isDirty = false;

			#endregion

			#region IAttributesApplier members

			bool IAttributesApplier.Dirty
			{
				get
				{
					return this.isDirty;
				}
			}

			bool IAttributesApplier.Test(out CompletionTask[] tasks)
			{
				bool succeeded = false;

				// Test runs the staged values and then resets them, so a test never leaves them in
				// effect, refused or not; it succeeds only if both steps succeed.
				succeeded = this.attributes.Test() & this.attributes.Reset();

				tasks = CompletionTask.FromTaskData(
					this.monitorAdjust.Adapter.SafeDisplay,
					this.attributes.CompletionTasks);

				return succeeded;
			}

			bool IAttributesApplier.Reset()
			{
				// Reset leaves the dirty flag unchanged, so Dirty can stay true after staged
				// values have been discarded.
				return this.attributes.Reset();
			}

			bool IAttributesApplier.Apply(out CompletionTask[] tasks)
			{
				bool succeeded = false;

				succeeded = this.attributes.Apply();

				tasks = CompletionTask.FromTaskData(
					this.monitorAdjust.Adapter.SafeDisplay,
					this.attributes.CompletionTasks);

				// The dirty flag is cleared even when Apply fails, so callers must check the
				// return value rather than Dirty to learn whether staged values reached the
				// driver.
				this.isDirty = false;

				return succeeded;
			}

			#endregion
		}
	}
}
