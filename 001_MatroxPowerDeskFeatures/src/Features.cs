using System;
using System.Collections;

using Core    = Matrox.PowerDesk;
using Escapes = Matrox.PowerDesk.Escapes;

namespace Matrox.PowerDesk.Features {
	/// <summary>
	/// The Clone feature.
	/// </summary>
	public class Clone : Feature {
		#region Static

		#region IsSupported

		/// <summary>
		/// Determines whether the Clone feature is supported on any or either of the head adapters.
		/// </summary>
		/// <returns>true if the Clone feature is supported on any or either of the head adapters, false otherwise.</returns>
		public static new bool IsSupported() {
			return Feature.IsSupported((int)Core.Feature.ID.Clone);
		}

		/// <summary>
		/// Determines whether the Clone feature is supported on the specified adapter.
		/// </summary>
		/// <param name="adapter">The adapter whose support for the Clone feature should be queried.</param>
		/// <returns>true if the Clone feature is supported on the specified adapter, false otherwise.</returns>
		public static new bool IsSupported(AttachedAdapter adapter) {
			return Feature.IsSupported((int)Core.Feature.ID.Clone, adapter);
		}

		// The clone of output 0 on output 1 that CloneDualHead runs, the one the multi-display page uses.
		public static bool IsSupported(Core.Devices.IPowerDeskCompatibleAdapter adapter) {
			return CloneDualHead.IsSupported((AttachedAdapter)adapter);
		}

		#endregion

		#region GetAll(Possible/Supported)SourceCombinations

		/// <summary> 
		/// Lists all possible source combinations for the Clone feature regardless of the current desktop configuration.
		/// </summary>
		public static new SourceCombination[] GetAllSupportedSourceCombinations() {
			return Feature.GetAllSupportedSourceCombinations((int)Core.Feature.ID.Clone);
		}

		/// <summary> 
		/// Lists all possible source combinations for the Clone feature for the specified adapter regardless of the current desktop configuration.
		/// </summary>
		/// <param name="adapter">The adapter whose possible source combinations should be listed.</param>
		public static new SourceCombination[] GetAllSupportedSourceCombinations(AttachedAdapter adapter) {
			return Feature.GetAllSupportedSourceCombinations((int)Core.Feature.ID.Clone, adapter);
		}

		#endregion

		#region GetAllSupportedDestinationCombinations

		/// <summary> 
		/// Lists all supported destination combinations for the Clone feature given the current desktop configuration are returned. 
		/// </summary> 
		/// <param name="adapter">The adapter to list supported destination combinations for.</param>
		/// <param name="sources">The current source combination.</param>
		public static new DestinationCombination[] GetAllSupportedDestinationCombinations(AttachedAdapter adapter, SourceCombination sources) {
			return Feature.GetAllSupportedDestinationCombinations((int)Core.Feature.ID.Clone, adapter, sources);
		}

		#endregion

		#region IsSourceCombinationValid

		/// <summary> 
		/// Determines whether the specified sources combination is valid.
		/// </summary> 
		/// <param name="adapter">The adapter whose feature will be next.</param>
		/// <param name="sources">The potential new sources.</param>
		/// <returns> true if the specified sources combination is valid, false otherwise.</returns>
		public static new bool IsSourceCombinationValid(AttachedAdapter adapter, SourceCombination sources) {
			return Feature.IsSourceCombinationValid((int)Core.Feature.ID.Clone, adapter, sources);
		}

		#endregion

		#region IsDestinationCombinationValid

		/// <summary> 
		/// Determines whether the specified destinations combination is valid withthe specified sources. 
		/// </summary>
		/// <param name="adapter">The adapter whose feature will be next.</param> 
		/// <param name="sources">The potential new sources.</param>
		/// <param name="destinations">The potential new destinations.</param> 
		/// <returns> true if the specified destinations combination is valid, false otherwise. </returns> 
		public static new bool IsDestinationCombinationValid(AttachedAdapter adapter, SourceCombination sources, DestinationCombination destinations) {
			return Feature.IsDestinationCombinationValid((int)Core.Feature.ID.Clone, adapter, sources, destinations);
		}

		#endregion

		#region IsHandleValid

		/// <summary>
		/// Determines whether the specified handle is currently linked to a Clone feature.
		/// </summary>
		/// <param name="adapter">The adapter whose instances of the Clone feature should be queried.</param>
		/// <param name="handle">The handle whose identity is in question.</param> 
		/// <returns> true if the specified handle is linked to a Clone feature, false otherwise.</returns> 
		public static new bool IsHandleValid(AttachedAdapter adapter, int handle) {
			bool bValid = false;
			// The base check accepts a handle of any feature. The ID then narrows it to Clone.
			if (Feature.IsHandleValid(adapter, handle)) {
				Feature feature = new Feature(adapter, handle);
				bValid = feature.Feature_ID == (int)Core.Feature.ID.Clone;
			}

			return bValid;
		}

		#endregion

		#region IsRunningInstanceHandle

		/// <summary> 
		/// Determines whether the specified handle identifies a running instance of the Clone feature. 
		/// </summary>
		/// <param name="adapter">The adapter whose instances of Clone feature should be queried.</param> 
		/// <param name="handle">The handle to the instance in question.</param> 
		/// <returns> true if the specified handle identifies a running instance of the Clone feature, false otherwise.</returns> 
		/// <exception cref="System.ArgumentException"> If the handle is not a currently valid handle to an instance of the Clone feature. </exception> 
		public static new bool IsRunningInstanceHandle(AttachedAdapter adapter, int handle) {
			// A handle that exists but belongs to another feature is rejected too, not only one
			// that is unknown.
			if (!Clone.IsHandleValid(adapter, handle)) 
				throw new ArgumentException("Invalid handle", "handle");

			return Feature.IsRunningInstanceHandle(adapter, handle);
		}

		#endregion

		#region List Instances

		/// <summary> 
		/// Returns all instances of the Clone feature
		/// </summary>
		/// <remarks>It will include dead instances</remarks> 
		/// <returns> An array containing all instances of the Clone feature.</returns> 
		public static new Clone[] GetAllInstances() {
			ArrayList instances = new ArrayList();

			// Each base instance is wrapped again as a Clone. The wrapping constructor checks the
			// ID again.
			foreach (Feature instance in Feature.GetAllInstances((int)Core.Feature.ID.Clone))
				instances.Add(new Clone(instance.Adapter, instance.Handle));

			return (Clone[]) instances.ToArray(typeof(Clone));
		}

		/// <summary>
		/// Returns all the instances of the Clone feature present on the specified adapter
		/// </summary>
		/// <remarks>It will include dead instances</remarks> 
		/// <param name="adapter">The adapter whose instances will be returned.</param>
		/// <returns> An array containing all instances of the Clone feature.</returns> 
		public static new Clone[] GetAllInstances(AttachedAdapter adapter) {
			ArrayList instances = new ArrayList();

			foreach (Feature instance in Feature.GetAllInstances((int)Core.Feature.ID.Clone, adapter))
				instances.Add(new Clone(instance.Adapter, instance.Handle));

			return (Clone[]) instances.ToArray(typeof(Clone));
		}

		/// <summary> 
		/// Returns all running instances of the Clone feature
		/// </summary>
		/// <remarks>It will NOT include dead instances </remarks>
		/// <returns> An array containing running instances of the Clone feature.</returns> 
		public static new Clone[] GetAllRunningInstances() {
			ArrayList instances = new ArrayList();

			foreach (Feature instance in Feature.GetAllRunningInstances((int)Core.Feature.ID.Clone))
				instances.Add(new Clone(instance.Adapter, instance.Handle));

			return (Clone[]) instances.ToArray(typeof(Clone));
		}

		/// <summary>
		/// Returns all running instances of the Clone feature on the specified adapter
		/// </summary>
		/// <remarks>It will NOT include dead instances</remarks> 
		/// <param name="adapter">The adapter whose instances will be returned.</param>
		/// <returns> An array containing running instances of the Clone feature.</returns> 
		public static new Clone[] GetAllRunningInstances(AttachedAdapter adapter) {
			ArrayList instances = new ArrayList();

			foreach (Feature instance in Feature.GetAllRunningInstances((int)Core.Feature.ID.Clone, adapter))
				instances.Add(new Clone(instance.Adapter, instance.Handle));

			return (Clone[]) instances.ToArray(typeof(Clone));
		}

		#endregion

		#endregion

		#region Constructors

		/// <summary>
		/// Creates a new instance object for an existing feature, or, reinstanciates an object
		/// around an existing instance.
		/// </summary>
		/// <param name="adapter">The adapter the feature belongs to.</param>
		/// <param name="handle">The handle of the feature being accessed.</param>
		public Clone(AttachedAdapter adapter, int handle) : base(adapter, handle) {
			// Wrapping a handle of another feature type is refused, so a Clone object always
			// refers to a Clone instance.
			if (Feature_ID != (int) Core.Feature.ID.Clone) 
				throw new ArgumentException("Invalid handle");
		}

		/// <summary>
		/// Creates a new instance of the Clone feature and assigns the specified destinations.
		/// </summary>
		/// <param name="adapter">The adapter to reate the new feature instance on.</param>
		/// <param name="sources">The clone feature source selection.</param>
		/// <param name="destinations">The clone feature destination selection.</param>
		public Clone(AttachedAdapter adapter, SourceCombination sources, DestinationCombination destinations) 
			: base ((int)Core.Feature.ID.Clone, adapter, sources, destinations) {}

		#endregion

		#region Methods 

		#region GetDestinationAttributes

		/// <summary>
		/// Returns an object through which the individual clone attributes can be set.
		/// </summary>
		/// <param name="destination">The feature destination whose attributes are to be adjusted.</param>
		public DestinationAttributes GetDestinationAttributes(Output destination) {
			return DestinationAttributes.FromCloneDestination(this, destination);
		}

		/// <summary>
		/// Returns an object through which the individual clone attributes can be set.
		/// </summary>
		/// <param name="destinations">The feature destinations whose attributes are to be adjusted.</param>
		public MultipleDestinationsAttributes GetMultipleDestinationsAttributes(Output[] destinations) {
			return MultipleDestinationsAttributes.FromCloneDestinations(this, destinations);
		}

		#endregion

		#region DestinationAttributes

		/// <summary>
		/// Exposes the clone feature destination control attributes at the output level.
		/// </summary>
		public class DestinationAttributes : IAttributesApplier {
			private Output _output;
			private Clone _clone;
			private Escapes.SetCloneDestinationsAttributes _data;

			#region Static

			/// <summary>
			/// Gets a set of destination attributes of the specified clone feature. 
			/// </summary>
			/// <param name="clone">The clone feature instance whose destination attributes are to be exposed.</param>
			/// <param name="destination">The destination in question.</param>
			public static DestinationAttributes FromCloneDestination(Clone clone, Output destination) {
				if (clone == null) throw new ArgumentNullException("clone");
				if (destination == null) throw new ArgumentNullException("destination");

				DestinationAttributes attrib = new DestinationAttributes();
				attrib._clone = clone;
				attrib._output = destination;
				// The setter escape is built once, here, for this one output's bit. Staged values
				// for this output all go through this object.
				attrib._data = new Escapes.SetCloneDestinationsAttributes(clone.Adapter.SafeDisplay.Name, (uint)clone.Handle, DestinationCombination.GetIndexFlagsFromOutputs(new Output[] {destination}));

				return attrib;
			}

			#endregion

			#region Properties
			#region Adjustables/Supported

			/// <summary>
			/// Gets the list of supported attributes.
			/// </summary>
			public CloneDestinationAttribute[] Supported {
				get {
					Escapes.FindFeatureDestinationSupportedAttributes feature_info = new Escapes.FindFeatureDestinationSupportedAttributes(_clone.Adapter.SafeDisplay.Name, (uint)_clone.Handle, DestinationCombination.GetIndexFlagsFromOutputs(new Output[] {_output}));
					ArrayList list = new ArrayList();
					// Each flag returned for this output maps to one attribute. The order here
					// decides the order of the array.
					if((feature_info.SupportedAttributes & Escapes.FindFeatureDestinationSupportedAttributes.SupportedAttributesFlags.AllowPreScale) == Escapes.FindFeatureDestinationSupportedAttributes.SupportedAttributesFlags.AllowPreScale)
						list.Add(CloneDestinationAttribute.AllowPrescale);
					if((feature_info.SupportedAttributes & Escapes.FindFeatureDestinationSupportedAttributes.SupportedAttributesFlags.CloneMethod) == Escapes.FindFeatureDestinationSupportedAttributes.SupportedAttributesFlags.CloneMethod)
						list.Add(CloneDestinationAttribute.Method);

					return (CloneDestinationAttribute[]) list.ToArray(typeof(CloneDestinationAttribute));
					}
				}

			/// <summary>
			/// Gets the list of adjustable attributes.
			/// </summary>
			public CloneDestinationAttribute[] Adjustables {
				get {
					Escapes.FindFeatureDestinationsAdjustableAttributes feature_info = new Escapes.FindFeatureDestinationsAdjustableAttributes(_clone.Adapter.SafeDisplay.Name, (uint)_clone.Handle, DestinationCombination.GetIndexFlagsFromOutputs(new Output[] {_output}));
					ArrayList list = new ArrayList();
					if((feature_info.AdjustableAttributes & Escapes.FindFeatureDestinationsAdjustableAttributes.AdjustableAttributesFlags.CloneMethod) == Escapes.FindFeatureDestinationsAdjustableAttributes.AdjustableAttributesFlags.CloneMethod) 
						list.Add(CloneDestinationAttribute.Method);
					if((feature_info.AdjustableAttributes & Escapes.FindFeatureDestinationsAdjustableAttributes.AdjustableAttributesFlags.AllowPreScale) == Escapes.FindFeatureDestinationsAdjustableAttributes.AdjustableAttributesFlags.AllowPreScale) 
						list.Add(CloneDestinationAttribute.AllowPrescale);

					return (CloneDestinationAttribute[]) list.ToArray(typeof(CloneDestinationAttribute));
					}
				}

			#endregion

			/// <summary>
			/// Gets / sets the clone method.
			/// </summary>
			public CloneMethod Method {
				get {
					// Reading is refused when the hardware does not report the attribute as
					// supported, so the escape is only queried for a readable attribute.
					if (!IsSupported(CloneDestinationAttribute.Method)) throw new InvalidOperationException("CloneMethod not supported");

					// The current value is read back from the driver each time, not from _data.
					// Values that have been set but not yet applied are not seen here.
					Escapes.GetCloneDestinationAttributes attribs = new Escapes.GetCloneDestinationAttributes(_clone.Adapter.SafeDisplay.Name, (uint)_clone.Handle, _output.Index);
					return (CloneMethod)attribs.Method;
				}

				set {
					// Checks adjustability against the driver on every set. This costs one escape
					// query each time.
					if (!IsAdjustable(CloneDestinationAttribute.Method)) throw new InvalidOperationException("CloneMethod not adjustable");

					// Only stages the value in _data and marks it dirty. Nothing reaches the
					// hardware until Apply is called through IAttributesApplier.
					_data.Method = (int)value;

					dirty = true;
				}
			}

			/// <summary>
			/// Gets / sets the allow prescale attribute for the feature destination. 
			/// </summary>
			public bool AllowPrescale {
				get {
					if (!IsSupported(CloneDestinationAttribute.AllowPrescale)) throw new InvalidOperationException("AllowPreScale not supported");

					Escapes.GetCloneDestinationAttributes attribs = new Escapes.GetCloneDestinationAttributes(_clone.Adapter.SafeDisplay.Name, (uint)_clone.Handle, _output.Index);
					return attribs.AllowPreScale;
				}

				set {
					if (!IsAdjustable(CloneDestinationAttribute.AllowPrescale))  throw new InvalidOperationException("AllowPrescale not adjustable");

					_data.AllowPreScale = value;

					dirty = true;
				}
			}

			/// <summary>
			/// Gets / sets whether the feature is on top of the feature stack for the feature
			/// destination specified.
			/// </summary>
			public bool OnTop {
				get {
					Escapes.GetFeatureDestinationStack stack = new Escapes.GetFeatureDestinationStack(_clone.Adapter.SafeDisplay.Name, _output.Index);
					ArrayList list = stack.Features;

					// True only when this instance's handle is first in the output's feature
					// stack. A handle that is not in the stack gives -1, which reads as false.
					return list.IndexOf(_clone.Handle) == 0;
					}

				set {
					// Setting false does nothing, because only bringing a feature to the top is
					// supported. Pushing a feature down has no call here.
					if (value == false) return;

					Escapes.BringFeatureToTop bring = new Escapes.BringFeatureToTop(_clone.Adapter.SafeDisplay.Name, (uint)_clone.Handle, DestinationCombination.GetIndexFlagFromOutput(_output));	
					// The call reports which destinations it actually raised. Anything other than
					// exactly this output's bit counts as failure.
					if (bring.DestinationsBroughtToTop != DestinationCombination.GetIndexFlagFromOutput(_output))
						throw new ApplicationException("Bringing feature to the top of the feature stack failed.");
					}
				}
			#endregion	

			#region Methods

			/// <summary>
			/// Determines whether the attribute is adjustable.
			/// </summary>
			/// <param name="attrib">The attribute to test.</param>
			public bool IsAdjustable(CloneDestinationAttribute attrib) {
				// Queries the driver again on each call, because Adjustables is not cached.
				foreach (CloneDestinationAttribute att in Adjustables) {
					if (att == attrib) return true;
					}	

				return false;	
				}

			/// <summary>
			/// Determines whether the attribute is supported (readable).
			/// </summary>
			/// <param name="attrib">The attribute to test.</param>
			public bool IsSupported(CloneDestinationAttribute attrib) {
				foreach (CloneDestinationAttribute att in Supported) {
					if (att == attrib) return true;
					}	

				return false;	
				}

			#region IAttributesApplier

			private bool dirty = false;
			bool IAttributesApplier.Dirty { get { return dirty; }}

			bool IAttributesApplier.Test(out CompletionTask[] tasks) {
				bool bTested = false;

				// Tests the staged values without applying them. Any follow-up work the driver
				// asks for is returned as tasks.
				bTested = _data.Test();
				tasks = CompletionTask.FromTaskData(_clone.Adapter.SafeDisplay, _data.CompletionTasks);

				return bTested;
				}

			bool IAttributesApplier.Reset() {
				return _data.Reset();
				}

			bool IAttributesApplier.Apply(out CompletionTask[] tasks) {
				bool bSet = false;
				bSet = _data.Apply();
				tasks = CompletionTask.FromTaskData (_clone.Adapter.SafeDisplay, _data.CompletionTasks);

				// Cleared after Apply whether or not it succeeded, so a failed apply is no longer
				// reported as dirty.
				dirty = false;
				return bSet;
				}

			#endregion
			#endregion
			}

		#endregion

		#region MultipleDestinationsAttributes

		/// <summary>
		/// Exposes the clone feature destination control attributes for a set of outputs.
		/// </summary>
		public class MultipleDestinationsAttributes : IAttributesApplier {
			private Output[] _outputs;
			private Clone _clone;
			private Escapes.SetCloneDestinationsAttributes _data;

			#region Static

			/// <param name="clone">The clone feature instance whose destination attributes are to be exposed.</param>
			/// <param name="destinations">The destinations in question.</param>
			public static MultipleDestinationsAttributes FromCloneDestinations(Clone clone, Output[] destinations) {
				if (clone == null) throw new ArgumentNullException("clone");
				if (destinations == null) throw new ArgumentNullException("destinations");
				// An empty set would give zero flags, which names no output, so it is refused up
				// front.
				if (destinations.Length == 0) throw new ArgumentException("Empty destinations array");

				MultipleDestinationsAttributes attrib = new MultipleDestinationsAttributes();
				attrib._clone = clone;
				attrib._outputs = destinations;
				// One setter escape covers every output in the set, so each staged value goes to
				// all of them at once.
				attrib._data = new Escapes.SetCloneDestinationsAttributes(clone.Adapter.SafeDisplay.Name, (uint)clone.Handle, DestinationCombination.GetIndexFlagsFromOutputs(destinations));

				return attrib;
			}

			#endregion

			#region Properties

			/// <summary>
			/// Gets the list of adjustable attributes.
			/// </summary>
			public CloneDestinationAttribute[] Adjustables {
				get {
					// The result is for the set as a whole: only attributes adjustable for the
					// combined flags are listed.
					Escapes.FindFeatureDestinationsAdjustableAttributes feature_info = new Escapes.FindFeatureDestinationsAdjustableAttributes(_clone.Adapter.SafeDisplay.Name, (uint)_clone.Handle, DestinationCombination.GetIndexFlagsFromOutputs(_outputs));
					ArrayList list = new ArrayList();
					if((feature_info.AdjustableAttributes & Escapes.FindFeatureDestinationsAdjustableAttributes.AdjustableAttributesFlags.CloneMethod) == Escapes.FindFeatureDestinationsAdjustableAttributes.AdjustableAttributesFlags.CloneMethod) 
						list.Add(CloneDestinationAttribute.Method);
					if((feature_info.AdjustableAttributes & Escapes.FindFeatureDestinationsAdjustableAttributes.AdjustableAttributesFlags.AllowPreScale) == Escapes.FindFeatureDestinationsAdjustableAttributes.AdjustableAttributesFlags.AllowPreScale) 
						list.Add(CloneDestinationAttribute.AllowPrescale);

					return (CloneDestinationAttribute[]) list.ToArray(typeof(CloneDestinationAttribute));
					}
				}

			/// <summary>
			/// Sets the clone method for the set of outputs.
			/// </summary>
			public CloneMethod Method {
				// Write-only, because a set of outputs can hold different methods and there is no
				// single value to return.
				set {
					if (!IsAdjustable(CloneDestinationAttribute.Method)) throw new InvalidOperationException("CloneMethod not adjustable");

					_data.Method = (int)value;

					dirty = true;
					}
				}

			/// <summary>
			/// Sets the allow prescale attribute for all of the set of destinations. 
			/// </summary>
			public bool AllowPrescale {
				set {
					if (!IsAdjustable(CloneDestinationAttribute.AllowPrescale))  throw new InvalidOperationException("AllowPrescale not adjustable");

					_data.AllowPreScale = value;
					dirty = true;
					}
				}

			/// <summary>
			/// Gets / sets whether the feature is on top of the feature stack for all of the set of destinations.
			/// </summary>
			public bool OnTop {
				get {
					bool tops = true;

					foreach (Output output in _outputs) {
						Escapes.GetFeatureDestinationStack stack = new Escapes.GetFeatureDestinationStack(_clone.Adapter.SafeDisplay.Name, output.Index);
						ArrayList list = stack.Features;
						// All outputs must have this handle at the top. One output where it is not
						// first makes the whole result false.
						tops &= (list.IndexOf(_clone.Handle) == 0);
						}

					return tops;
					}

				set {
					if (value == false) return;

					Escapes.BringFeatureToTop bring = new Escapes.BringFeatureToTop(_clone.Adapter.SafeDisplay.Name, (uint)_clone.Handle, DestinationCombination.GetIndexFlagsFromOutputs(_outputs));	
					// Success needs every requested output raised. A partial result throws, even
					// though the outputs that were raised stay on top.
					if (bring.DestinationsBroughtToTop != DestinationCombination.GetIndexFlagsFromOutputs(_outputs))
						throw new ApplicationException("Bringing feature to the top of the feature stack failed.");
					}
				}
			#endregion	

			#region Methods

			/// <summary>
			/// Determines whether the attribute is adjustable.
			/// </summary>
			/// <param name="attrib">The attribute to test.</param>
			public bool IsAdjustable(CloneDestinationAttribute attrib) {
				foreach (CloneDestinationAttribute att in Adjustables) {
					if (att == attrib) return true;
					}	

				return false;	
				}

			#region IAttributesApplier

			private bool dirty = false;
			bool IAttributesApplier.Dirty { get { return dirty; }}
			bool IAttributesApplier.Test(out CompletionTask[] tasks) {
				bool bTested = false;

				bTested = _data.Test();
				tasks = CompletionTask.FromTaskData(_clone.Adapter.SafeDisplay, _data.CompletionTasks);

				return bTested;
				}

			bool IAttributesApplier.Reset() {
				return _data.Reset();
				}

			bool IAttributesApplier.Apply(out CompletionTask[] tasks) {
				bool bSet = false;
				bSet = _data.Apply(); 
				tasks = CompletionTask.FromTaskData (_clone.Adapter.SafeDisplay, _data.CompletionTasks);

				dirty = false;
				return bSet;
				}

			#endregion
			#endregion
			}

		#endregion

		#endregion
		}

	/// <summary>
	/// The Desktop feature.
	/// </summary>
	public class Desktop : Feature {
		#region Static

		#region IsSupported

		/// <summary>
		/// Determines whether the Desktop feature is supported on any or either of the head adapters.
		/// </summary>
		/// <returns>true if the Desktop feature is supported on any or either of the head adapters, false otherwise.</returns>
		public static new bool IsSupported() {
			return Feature.IsSupported((int)Core.Feature.ID.Desktop);
		}

		/// <summary>
		/// Determines whether the Desktop feature is supported on the specified adapter.
		/// </summary>
		/// <param name="adapter">The adapter whose support for the Desktop feature should be queried.</param>
		/// <returns>true if the Desktop feature is supported on the specified adapter, false otherwise.</returns>
		public static new bool IsSupported(AttachedAdapter adapter) {
			return Feature.IsSupported((int)Core.Feature.ID.Desktop, adapter);
		}

		#endregion

		#region IsHandleValid

		/// <summary>
		/// Determines whether the specified handle is currently linked to a Desktop feature.
		/// </summary>
		/// <param name="adapter">The adapter whose instances of the Desktop feature should be queried.</param>
		/// <param name="handle">The handle whose identity is in question.</param> 
		/// <returns> true if the specified handle is linked to a Desktop feature, false otherwise.</returns> 
		public static new bool IsHandleValid(AttachedAdapter adapter, int handle) {
			bool bValid = false;
			// The base check accepts a handle of any feature. The ID then narrows it to Desktop.
			if (Feature.IsHandleValid(adapter, handle)) {
				Feature feature = new Feature(adapter, handle);
				bValid = feature.Feature_ID == (int)Core.Feature.ID.Desktop;
			}

			return bValid;
		}

		#endregion

		#region IsRunningInstanceHandle

		/// <summary> 
		/// Determines whether the specified handle identifies a running instance of the Desktop feature. 
		/// </summary>
		/// <param name="adapter">The adapter whose instances of Desktop feature should be queried.</param> 
		/// <param name="handle">The handle to the instance in question.</param> 
		/// <returns> true if the specified handle identifies a running instance of the Desktop feature, false otherwise.</returns> 
		/// <exception cref="System.ArgumentException"> If the handle is not a currently valid handle to an instance of the Desktop feature. </exception> 
		public static new bool IsRunningInstanceHandle(AttachedAdapter adapter, int handle) {

			// A handle that exists but belongs to another feature is rejected too, not only one
			// that is unknown.
			if (!Desktop.IsHandleValid(adapter, handle)) 
				throw new ArgumentException("Invalid handle", "handle");

			return Feature.IsRunningInstanceHandle(adapter, handle);
		}

		#endregion

		#region List Instances

		/// <summary> 
		/// Returns all instances of the Desktop feature
		/// </summary>
		/// <remarks>It will include dead instances</remarks> 
		/// <returns> An array containing all instances of the Desktop feature.</returns> 
		public static new Desktop[] GetAllInstances() {
			ArrayList instances = new ArrayList();

			foreach (Feature instance in Feature.GetAllInstances((int)Core.Feature.ID.Desktop))
				instances.Add(new Desktop(instance.Adapter, instance.Handle));

			return (Desktop[]) instances.ToArray(typeof(Desktop));
		}

		/// <summary>
		/// Returns all the instances of the Desktop feature present on the specified adapter
		/// </summary>
		/// <remarks>It will include dead instances</remarks> 
		/// <param name="adapter">The adapter whose instances will be returned.</param>
		/// <returns> An array containing all instances of the Desktop feature.</returns> 
		public static new Desktop[] GetAllInstances(AttachedAdapter adapter) {
			ArrayList instances = new ArrayList();

			foreach (Feature instance in Feature.GetAllInstances((int)Core.Feature.ID.Desktop, adapter))
				instances.Add(new Desktop(instance.Adapter, instance.Handle));

			return (Desktop[]) instances.ToArray(typeof(Desktop));
		}

		/// <summary> 
		/// Returns all running instances of the Desktop feature
		/// </summary>
		/// <remarks>It will NOT include dead instances </remarks>
		/// <returns> An array containing running instances of the Desktop feature.</returns> 
		public static new Desktop[] GetAllRunningInstances() {
			ArrayList instances = new ArrayList();

			foreach (Feature instance in Feature.GetAllRunningInstances((int)Core.Feature.ID.Desktop))
				instances.Add(new Desktop(instance.Adapter, instance.Handle));

			return (Desktop[]) instances.ToArray(typeof(Desktop));
		}

		/// <summary>
		/// Returns all running instances of the Desktop feature on the specified adapter
		/// </summary>
		/// <remarks>It will NOT include dead instances</remarks> 
		/// <param name="adapter">The adapter whose instances will be returned.</param>
		/// <returns> An array containing running instances of the Desktop feature.</returns> 
		public static new Desktop[] GetAllRunningInstances(AttachedAdapter adapter) {
			ArrayList instances = new ArrayList();

			foreach (Feature instance in Feature.GetAllRunningInstances((int)Core.Feature.ID.Desktop, adapter))
				instances.Add(new Desktop(instance.Adapter, instance.Handle));

			return (Desktop[]) instances.ToArray(typeof(Desktop));
		}

		#endregion

		#endregion

		#region Constructors

		/// <summary>
		/// Creates a new instance object for an existing feature, or, reinstanciates an object
		/// around an existing instance.
		/// </summary>
		/// <param name="adapter">The adapter the feature belongs to.</param>
		/// <param name="handle">The handle of the feature being accessed.</param>
		public Desktop(AttachedAdapter adapter, int handle) : base(adapter, handle) {
			// Wrapping a handle of another feature type is refused, so a Desktop object always
			// refers to a Desktop instance.
			if (Feature_ID != (int) Core.Feature.ID.Desktop) 
				throw new ArgumentException("Invalid handle");
		}

		/// <summary>
		/// Creates a new instance of the Desktop feature and assigns the specified destinations.
		/// </summary>
		/// <param name="adapter">The adapter to reate the new feature instance on.</param>
		/// <param name="sources">The Desktop feature source selection.</param>
		/// <param name="destinations">The Desktop feature destination selection.</param>
		public Desktop(AttachedAdapter adapter, SourceCombination sources, DestinationCombination destinations) 
			: base ((int)Core.Feature.ID.Desktop, adapter, sources, destinations) {}

		#endregion

		#region Methods 

		#region GetDestinationAttributesXXX

		/// <summary>
		/// Returns an object through which the individual desktop attributes can be set.
		/// </summary>
		/// <param name="destination">The feature destination whose attributes are to be adjusted.</param>
		public DestinationAttributes GetDestinationAttributes(Output destination) {
			return DestinationAttributes.FromDesktopDestination(this, destination);
		}

		/// <summary>
		/// Returns an object through which the individual desktop attributes can be set.
		/// </summary>
		/// <param name="destinations">The feature destinations whose attributes are to be adjusted.</param>
		public MultipleDestinationsAttributes GetMultipleDestinationsAttributes(Output[] destinations) {
			return MultipleDestinationsAttributes.FromDesktopDestinations(this, destinations);
		}

		#endregion

		#region DestinationAttributes

		/// <summary>
		/// Exposes the Desktop feature destination control attributes at the output level.
		/// </summary>
		public class DestinationAttributes : IDesktop {
			private Output _output;
			private Desktop _desktop;

			#region Constructors

			/// <summary>
			/// Gets a set of destination attributes of the specified Desktop feature. 
			/// </summary>
			/// <param name="desktop">The Desktop feature instance whose destination attributes are to be exposed.</param>
			/// <param name="destination">The destination in question.</param>
			public static DestinationAttributes FromDesktopDestination(Desktop desktop, Output destination) {
				if (desktop == null) throw new ArgumentNullException("desktop");
				if (destination == null) throw new ArgumentNullException("destination");

				DestinationAttributes attrib = new DestinationAttributes();
				attrib._desktop = desktop;
				attrib._output = destination;

				return attrib;
			}

			#endregion

			#region Properties

			/// <summary>
			/// Gets / sets whether the feature is on top of the feature stack for the feature
			/// destination specified.
			/// </summary>
			public bool OnTop {
				get {
					Escapes.GetFeatureDestinationStack stack = new Escapes.GetFeatureDestinationStack(_desktop.Adapter.SafeDisplay.Name, _output.Index);
					ArrayList list = stack.Features;

					// True only when this desktop's handle is first in this output's feature
					// stack.
					return list.IndexOf(_desktop.Handle) == 0;
					}

				set {
					// Setting false does nothing, because only bringing a feature to the top is
					// supported.
					if (value == false) return;

					Escapes.BringFeatureToTop bring = new Escapes.BringFeatureToTop(_desktop.Adapter.SafeDisplay.Name, (uint)_desktop.Handle, DestinationCombination.GetIndexFlagFromOutput(_output));	
					// Any result other than exactly this output's bit counts as failure.
					if (bring.DestinationsBroughtToTop != DestinationCombination.GetIndexFlagFromOutput(_output))
						throw new ApplicationException("Bringing feature to the top of the feature stack failed.");
					}
				}
			#endregion	
			}

		#endregion

		#region MultipleDestinationsAttributes

		/// <summary>
		/// Exposes the Desktop feature destination control attributes for a set of outputs.
		/// </summary>
		public class MultipleDestinationsAttributes {
			private Output[] _outputs;
			private Desktop _desktop;

			#region Constructors

			/// <param name="desktop">The Desktop feature instance whose destination attributes are to be exposed.</param>
			/// <param name="destinations">The destinations in question.</param>
			public static MultipleDestinationsAttributes FromDesktopDestinations(Desktop desktop, Output[] destinations) {
				if (desktop == null) throw new ArgumentNullException("desktop");
				if (destinations == null) throw new ArgumentNullException("destinations");
				// An empty set would give zero flags, which names no output, so it is refused up
				// front.
				if (destinations.Length == 0) throw new ArgumentException("Empty destinations array");

				MultipleDestinationsAttributes attrib = new MultipleDestinationsAttributes();
				attrib._desktop = desktop;
				attrib._outputs = destinations;

				return attrib;
			}

			#endregion

			#region Properties

			/// <summary>
			/// Gets / sets whether the feature is on top of the feature stack for all of the set of destinations.
			/// </summary>
			public bool OnTop {
				get {
					bool tops = true;

					foreach (Output output in _outputs) {
						Escapes.GetFeatureDestinationStack stack = new Escapes.GetFeatureDestinationStack(_desktop.Adapter.SafeDisplay.Name, output.Index);
						ArrayList list = stack.Features;
						// All outputs must have this handle at the top. One output where it is not
						// first makes the whole result false.
						tops &= (list.IndexOf(_desktop.Handle) == 0);
						}

					return tops;
					}

				set {
					if (value == false) return;

					Escapes.BringFeatureToTop bring = new Escapes.BringFeatureToTop(_desktop.Adapter.SafeDisplay.Name, (uint)_desktop.Handle, DestinationCombination.GetIndexFlagsFromOutputs(_outputs));	
					// Success needs every requested output raised. A partial result throws.
					if (bring.DestinationsBroughtToTop != DestinationCombination.GetIndexFlagsFromOutputs(_outputs))
						throw new ApplicationException("Bringing feature to the top of the feature stack failed.");
					}
				}
			#endregion	
			}
		#endregion

		#endregion
		}

	/// <summary>
	/// A class to represent a list of outputs.
	/// </summary>
	public class DestinationCombination {
		#region Static

		private int Outputs = 0;
		private AttachedAdapter _adapter = null;

		/// <summary>
		/// Returns the index-wise bit combination (through |)
		/// </summary>
		/// <param name="outputs">Outputs to retrieve indexes from</param>
		/// <returns>Return index set</returns>
		public static int GetIndexFlagsFromOutputs(Output[] outputs) {
			int flags = 0;

			foreach (Output output in outputs) {
				// Each output sets the bit at its index, so outputs 0 and 2 give 0x01 | 0x04 = 5.
				// A repeated output sets the same bit again and changes nothing, and an empty
				// array gives 0. Because the shift count on an int is masked to five bits, index
				// 32 wraps to bit 0, so only indexes 0 to 31 map to distinct flags.
				flags |= (0x01 << output.Index);
				}

			return flags;
			}

		/// <summary>
		/// Creates a single flag value for an output.
		/// </summary>
		/// <param name="output">The equivalent output.</param>
		public static int GetIndexFlagFromOutput(Output output) {
			return (1 << output.Index);
			}

		/// <summary>
		/// Returns list of outputs from flagged index
		/// </summary>
		/// <param name="adapter">The adapter to query.</param>
		/// <param name="iOutputFlags">Flagged indexes</param>
		/// <returns>Outputs</returns>
		public static Output[] GetOutputsFromIndexFlags(AttachedAdapter adapter, int iOutputFlags) {
			if (adapter == null) throw new ArgumentNullException("adapter");

			ArrayList outputs = new ArrayList();
			// Walks all 32 bits of the flag word, lowest first, so output i comes from bit i. The
			// flags 5 give outputs 0 and 2, in that order.
			for (int i = 0 ; i < 32 ; i++) {
				if ((iOutputFlags & 0x01) != 0) {
					try {
						outputs.Add(Output.FromAdapter(adapter, i));
						}
					catch {
						throw new ArgumentException("Invalid output flag specified", "iOutputFlags");
						}
					}

				// The shift is arithmetic on an int, so a set sign bit is copied down. The loop
				// still stops after 32 steps, so only the original bits are ever tested.
				iOutputFlags >>= 1;
				}
	
			return (Output[]) outputs.ToArray(typeof(Output));
			}

		/// <param name="adapter">The reference adapter for the destination combination.</param>
		/// <param name="destination">An output from the reference adapter.</param>
		public static DestinationCombination FromOutput(AttachedAdapter adapter, Output destination) {
			if (adapter == null) throw new ArgumentNullException("adapter");
			if (destination == null) throw new ArgumentNullException("destination");

			return FromOutputs(adapter, new Output[] {destination});
			}

		/// <param name="adapter">The reference adapter for the destination combination.</param>
		/// <param name="destinations">The list of outputs from the reference adapter that make up the desired destination combination.</param>
		public static DestinationCombination FromOutputs(AttachedAdapter adapter, Output[] destinations) {
			if (adapter == null) throw new ArgumentNullException("adapter");
			if (destinations == null) throw new ArgumentNullException("destinations");

			// Every output must belong to the reference adapter, because the flags keep only
			// indexes and are resolved against that adapter later. A null element in the array
			// would fail here, on its adapter access.
			foreach (Output o in destinations) {
				if (o.AttachedAdapter.Equals(adapter) == false) throw new ArgumentException("Destinations must all originate from the same adapter.");	
				}

			DestinationCombination dest = new DestinationCombination();
			// Only the bit set is stored, so duplicates and order in the input are lost. Two
			// arrays holding the same outputs give equal combinations.
			dest.Outputs = GetIndexFlagsFromOutputs(destinations);
			dest._adapter = adapter;

			return dest;
			}

		/// <param name="adapter">The reference adapter for the destination combination.</param>
		/// <param name="destinations">The list of output flags from the reference adapter that make up the desired destination combination.</param>
		public static DestinationCombination FromIndexFlags(AttachedAdapter adapter, int destinations) { 	
			// The flags are first turned back into outputs, so an index the adapter does not have
			// throws an ArgumentException here.
			return FromOutputs(adapter, GetOutputsFromIndexFlags(adapter, destinations));
			}

		#endregion

		#region Properties
		/// <summary>
		/// Gets the actual output collection behind the combination.
		/// </summary>
		public Output[] Destinations {
			get {
				// An empty combination gives an empty array without querying the adapter.
				if (Outputs == 0) return new Output[] {};
				return GetOutputsFromIndexFlags(_adapter, Outputs);
				}
			}

		/// <summary>
		/// Gets the flags making up the collection.
		/// </summary> 
		public int IndexFlags {
			get {
				return Outputs;
				}
			}

		/// <summary>
		/// Gets the reference adapter for this combination.
		/// </summary>
		public AttachedAdapter Adapter {
			get {
				return _adapter;
				}
			}
		#endregion

		#region Methods

		public override bool Equals(object src) {
			if (src == null || GetType() != src.GetType())
				return false;

			DestinationCombination dest = (DestinationCombination) src;
			// Two combinations are equal only when they share the adapter and the same bit set. A
			// combination whose adapter was never set throws here.
			return dest._adapter.Equals(_adapter) && (dest.Outputs == this.Outputs);
			}

		public override int GetHashCode() {
			// Built from the same two fields that Equals compares, so equal combinations hash
			// alike.
			return this._adapter.GetHashCode() + this.Outputs.GetHashCode();
			}

		#endregion
		}
	}
