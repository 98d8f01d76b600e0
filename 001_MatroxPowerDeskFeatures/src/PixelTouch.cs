/*
 * Exposes one driver feature type, with the fixed feature id 5, as a typed wrapper over Feature,
 * and adds per-output attribute editors for zoom factor, origin, zoom type, panning style and
 * stacking order. The static members pass id 5 to the matching Feature statics or keep only
 * handles whose Feature_ID is 5. An instance hands out nested attribute objects built from its
 * adapter's display name, its handle and the output index flags. Their properties query supported
 * or adjustable bitmasks and current values; their setters stage values in a Set* applier and mark
 * the object dirty. Nothing staged reaches the driver until the caller runs Test or Apply through
 * IAttributesApplier, while OnTop acts at once.
 */
using System;

using System.Drawing;

using System.Collections;


using Matrox.PowerDesk;
using Matrox.PowerDesk.Escapes;


namespace Matrox.PowerDesk.Features
{
	/// <summary>
	/// Every instance is a Feature whose Feature_ID is 5: the handle constructor checks this after
	/// the base runs, and the combination constructor passes 5 to the base itself.
	/// </summary>
	public class PixelTouch: Feature
	{
		/// <summary>
		/// Hides Feature.IsSupported with the feature id fixed at 5; the other static members
		/// marked new follow the same pattern of a base call plus the constant 5.
		/// </summary>
		public static new Boolean IsSupported()
		{
			return Feature.IsSupported(5);
		}


		/// <summary>
		/// Same id-5 check, limited to the given adapter.
		/// </summary>
		public static new Boolean IsSupported(AttachedAdapter adapter)
		{
			return Feature.IsSupported(5, adapter);
		}

		/// <summary>
		/// Whether pixel touch can run on this output (false for null).
		/// </summary>
		public static Boolean IsOutputValid(Devices.IAttachedOutput output)
		{
			// A null output short-circuits to false before the cast; a non-null IAttachedOutput
			// that is not an AttachedOutput makes the cast throw InvalidCastException instead of
			// returning false.
			return output != null && PixelTouchDualHead.IsSupported((AttachedOutput)output);
		}


		/// <summary>
		/// Lists source combinations for id 5 across every adapter the base call covers.
		/// </summary>
		public static new SourceCombination[] GetAllSupportedSourceCombinations()
		{
			return Feature.GetAllSupportedSourceCombinations(5);
		}


		public static new SourceCombination[] GetAllSupportedSourceCombinations(AttachedAdapter adapter)
		{
			return Feature.GetAllSupportedSourceCombinations(5, adapter);
		}


		/// <summary>
		/// Destination combinations are listed relative to the given source combination, so a
		/// caller picks sources first and then chooses among these.
		/// </summary>
		public static new DestinationCombination[] GetAllSupportedDestinationCombinations(AttachedAdapter adapter, SourceCombination sources)
		{
			return Feature.GetAllSupportedDestinationCombinations(5, adapter, sources);
		}


		public static new Boolean IsSourceCombinationValid(AttachedAdapter adapter, SourceCombination sources)
		{
			return Feature.IsSourceCombinationValid(5, adapter, sources);
		}


		/// <summary>
		/// Both combinations are checked together, since valid destinations are tied to the sources
		/// passed alongside them.
		/// </summary>
		public static new Boolean IsDestinationCombinationValid(AttachedAdapter adapter, SourceCombination sources, DestinationCombination destinations)
		{
			return Feature.IsDestinationCombinationValid(5, adapter, sources, destinations);
		}


		/// <summary>
		/// Returns false rather than throwing for a handle that is invalid or belongs to another
		/// feature type.
		/// </summary>
		public static Boolean IsHandleValid(AttachedAdapter adapter, Int32 handle)
		{
			bool isValid = false;
			if (Feature.IsHandleValid(adapter, handle))
			{
				// A temporary Feature is built only after the base check passes, and only to read
				// its Feature_ID.
				Feature feature = new Feature(adapter, handle);
				isValid = feature.Feature_ID == 5;
			}
			return isValid;
		}


		/// <summary>
		/// Unlike IsHandleValid, a handle that is invalid or not of id 5 throws ArgumentException
		/// here rather than yielding false.
		/// </summary>
		public static Boolean IsRunningInstanceHandle(AttachedAdapter adapter, int handle)
		{
			if (!IsHandleValid(adapter, handle))
				throw new System.ArgumentException("Invalid handle", "handle");
			return Feature.IsRunningInstanceHandle(adapter, handle);
		}


		/// <summary>
		/// Wraps each id-5 Feature from the base in a PixelTouch, and the wrapper constructor
		/// re-reads Feature_ID. With no instances the result is a zero-length typed array, not
		/// null.
		/// </summary>
		public static new PixelTouch[] GetAllInstances()
		{
			ArrayList instanceArray = new ArrayList();
			foreach (Feature feature in Feature.GetAllInstances(5))
			{
				instanceArray.Add(new PixelTouch(feature.Adapter, feature.Handle));
			}
			return (PixelTouch[])instanceArray.ToArray(typeof(PixelTouch));
		}


		/// <summary>
		/// Same wrapping as the parameterless overload, restricted to one adapter.
		/// </summary>
		public static new PixelTouch[] GetAllInstances(AttachedAdapter adapter)
		{
			ArrayList instanceArray = new ArrayList();
			foreach (Feature feature in Feature.GetAllInstances(5, adapter))
			{
				instanceArray.Add(new PixelTouch(feature.Adapter, feature.Handle));
			}
			return (PixelTouch[])instanceArray.ToArray(typeof(PixelTouch));
		}


		/// <summary>
		/// Running instances only, wrapped the same way as GetAllInstances.
		/// </summary>
		public static new PixelTouch[] GetAllRunningInstances()
		{
			ArrayList instanceArray = new ArrayList();
			foreach (Feature feature in Feature.GetAllRunningInstances(5))
			{
				instanceArray.Add(new PixelTouch(feature.Adapter, feature.Handle));
			}
			return (PixelTouch[])instanceArray.ToArray(typeof(PixelTouch));
		}


		public static new PixelTouch[] GetAllRunningInstances(AttachedAdapter adapter)
		{
			ArrayList instanceArray = new ArrayList();
			foreach (Feature feature in Feature.GetAllRunningInstances(5, adapter))
			{
				instanceArray.Add(new PixelTouch(feature.Adapter, feature.Handle));
			}
			return (PixelTouch[])instanceArray.ToArray(typeof(PixelTouch));
		}


		/// <summary>
		/// Attaches to an existing feature by handle. The base constructor runs first, and only
		/// then is Feature_ID known, so a handle of another feature type throws ArgumentException
		/// after base construction.
		/// </summary>
		public PixelTouch(AttachedAdapter adapter, int handle)
		: base(adapter, handle)
		{
			if (Feature_ID != 5)
				throw new System.ArgumentException("Invalid handle");
		}


		/// <summary>
		/// Creates a new feature of id 5 from a source and destination combination through the base
		/// constructor; this constructor adds no checks of its own.
		/// </summary>
		public PixelTouch(AttachedAdapter adapter, SourceCombination sources, DestinationCombination destinations)
		: base(5, adapter, sources, destinations)
		{
		}


		/// <summary>
		/// Each call returns a fresh attribute object with its own staged applier, so values set on
		/// one object are not seen through another object for the same source.
		/// </summary>
		public SourceAttributes GetSourceAttributes(AttachedOutput source)
		{
			return SourceAttributes.FromPixelTouchSource(this, source);
		}

		
		/// <summary>
		/// The array must be non-null and non-empty, or the factory throws.
		/// </summary>
		public MultipleSourcesAttributes GetMultipleSourcesAttributes(AttachedOutput[] sources)
		{
			return MultipleSourcesAttributes.FromPixelTouchSources(this, sources);
		}


		/// <summary>
		/// Same fresh-object rule as GetSourceAttributes, for one destination output.
		/// </summary>
		public DestinationAttributes GetDestinationAttributes(Output destination)
		{
			return DestinationAttributes.FromPixelTouchDestination(this, destination);
		}
		

		public MultipleDestinationsAttributes GetMultipleDestinationsAttributes(Output[] destinations)
		{
			return MultipleDestinationsAttributes.FromPixelTouchDestinations(this, destinations);
		}



		/// <summary>
		/// Reads and stages attributes for one source output of a pixel touch instance; reads go to
		/// the driver each time, writes wait for Apply.
		/// </summary>
		public class SourceAttributes : IAttributesApplier
		{
			/// <summary>
			/// The single source whose Index and index flags address every query and the staged
			/// applier.
			/// </summary>
			private AttachedOutput _source;
			private PixelTouch _pixelTouch;
			/// <summary>
			/// Holds staged ZoomFactor and Origin values; it is created once in the factory and
			/// targets the source's index flags.
			/// </summary>
			private SetPixelTouchSourcesAttributes _pixelTouchApplier;


			/// <summary>
			/// The only way to build this class, since the constructor takes no arguments and the
			/// fields are set here; both arguments are checked for null first.
			/// </summary>
			public static SourceAttributes FromPixelTouchSource(PixelTouch pixelTouch, AttachedOutput source)
			{
				if (pixelTouch == null)
					throw new ArgumentNullException("pixelTouch");
				if (source == null)
					throw new System.ArgumentNullException("source");

				SourceAttributes sourceAttributes = new SourceAttributes();
				sourceAttributes._pixelTouch = pixelTouch;
				sourceAttributes._source = source;

				// GetIndexFlagsFromOutputs takes an array, so the single source is wrapped in a
				// one-element array to get its flag set.
				AttachedOutput[] outputs = new AttachedOutput[] {source};
				sourceAttributes._pixelTouchApplier = new SetPixelTouchSourcesAttributes(pixelTouch.Adapter.SafeDisplay.Name,
        												                                  (UInt32)pixelTouch.Handle,
        												                                  SourceCombination.GetIndexFlagsFromOutputs(outputs));
				return sourceAttributes;
			}

			
			/// <summary>
			/// Each read issues a new supported-attributes query, so the result reflects the
			/// driver's state at that moment and is not cached.
			/// </summary>
			public PixelTouchSourceAttribute[] Supported
			{
				get
				{
					AttachedOutput[] outputs = new AttachedOutput[] {_source};
					FindFeatureSourceSupportedAttributes result = new FindFeatureSourceSupportedAttributes(_pixelTouch.Adapter.SafeDisplay.Name,
													                                                       (UInt32)_pixelTouch.Handle,
													                                                       SourceCombination.GetIndexFlagsFromOutputs(outputs));
					ArrayList supportedArray = new ArrayList();
					// A flag counts only when all of its bits are set in the mask. For example, a
					// mask holding the SupportedZooms and Origin bits but not CurrentZoom gives
					// {SupportedZooms, Origin}, always in this fixed order.
					if ((result.SupportedAttributes & (int)PixelTouchSourceAttribute.SupportedZooms) == (int)PixelTouchSourceAttribute.SupportedZooms)
					{
						supportedArray.Add(PixelTouchSourceAttribute.SupportedZooms);
					}
					if ((result.SupportedAttributes & (int)PixelTouchSourceAttribute.CurrentZoom) == (int)PixelTouchSourceAttribute.CurrentZoom)
					{
						supportedArray.Add(PixelTouchSourceAttribute.CurrentZoom);
					}
					if ((result.SupportedAttributes & (int)PixelTouchSourceAttribute.Origin) == (int)PixelTouchSourceAttribute.Origin)
					{
						supportedArray.Add(PixelTouchSourceAttribute.Origin);
					}
					return (PixelTouchSourceAttribute[])supportedArray.ToArray(typeof(PixelTouchSourceAttribute));
				}
			}


			/// <summary>
			/// Same bit-by-bit filtering as Supported, but over the adjustable mask; an attribute
			/// can be supported for reading yet absent here, and then its setter throws.
			/// </summary>
			public PixelTouchSourceAttribute[] Adjustable
			{
				get
				{
					AttachedOutput[] outputs = new AttachedOutput[] {_source};
					FindFeatureSourcesAdjustableAttributes result = new FindFeatureSourcesAdjustableAttributes(_pixelTouch.Adapter.SafeDisplay.Name,
													                                                      (UInt32)_pixelTouch.Handle,
													                                                      SourceCombination.GetIndexFlagsFromOutputs   (outputs));
					ArrayList adjustableArray = new ArrayList();
					if ((result.AdjustableAttributes & (int)PixelTouchSourceAttribute.SupportedZooms) == (int)PixelTouchSourceAttribute.SupportedZooms)
					{
						adjustableArray.Add(PixelTouchSourceAttribute.SupportedZooms);
					}
					if ((result.AdjustableAttributes & (int)PixelTouchSourceAttribute.CurrentZoom) == (int)PixelTouchSourceAttribute.CurrentZoom)
					{
						adjustableArray.Add(PixelTouchSourceAttribute.CurrentZoom);
					}
					if ((result.AdjustableAttributes & (int)PixelTouchSourceAttribute.Origin) == (int)PixelTouchSourceAttribute.Origin)
					{
						adjustableArray.Add(PixelTouchSourceAttribute.Origin);
					}
					return (PixelTouchSourceAttribute[])adjustableArray.ToArray(typeof(PixelTouchSourceAttribute));
				}
			}


			/// <summary>
			/// Throws InvalidOperationException unless SupportedZooms is reported as supported,
			/// which costs one extra query before the attribute read.
			/// </summary>
			public PixelTouchZoomFactors[] SupportedZoomFactors
			{
				get
				{
					if (!IsSupported(PixelTouchSourceAttribute.SupportedZooms))
						throw new System.InvalidOperationException("SupportedZooms not supported");

					// The get query addresses the source by its Index, not by the index flags used
					// for the applier.
					GetPixelTouchSourceAttributes getPixelTouchAttributes = new GetPixelTouchSourceAttributes(_pixelTouch.Adapter.SafeDisplay.Name,
																		   										(UInt32)_pixelTouch.Handle, 
																		   										_source.Index);
					ArrayList supportedZoomFactorsArray = new ArrayList();
					// Only ZoomX2 and ZoomX4 are tested, so any other bit in the driver's mask is
					// dropped from the result.
					if ((getPixelTouchAttributes.SupportedZoomFactors & (int)PixelTouchZoomFactors.ZoomX2) == (int)PixelTouchZoomFactors.ZoomX2)
					{
						supportedZoomFactorsArray.Add(PixelTouchZoomFactors.ZoomX2);
					}
					if ((getPixelTouchAttributes.SupportedZoomFactors & (int)PixelTouchZoomFactors.ZoomX4) == (int)PixelTouchZoomFactors.ZoomX4)
					{
						supportedZoomFactorsArray.Add(PixelTouchZoomFactors.ZoomX4);
					}
					return (PixelTouchZoomFactors[])supportedZoomFactorsArray.ToArray(typeof(PixelTouchZoomFactors));
				} 
			}


			public PixelTouchZoomFactors CurrentZoomFactor
			{
				get
				{
					// Reads the live value from a new query and never looks at the value staged in
					// _pixelTouchApplier, so a zoom set but not yet applied is not returned here.
					if (!IsSupported(PixelTouchSourceAttribute.CurrentZoom))
						throw new System.InvalidOperationException("CurrentZoom not supported");

					GetPixelTouchSourceAttributes getPixelTouchAttributes = new GetPixelTouchSourceAttributes(_pixelTouch.Adapter.SafeDisplay.Name,
																		   										(UInt32)_pixelTouch.Handle, 
																		   										_source.Index);
					// The raw integer is cast directly, so a value with no matching member still
					// comes back as an unnamed PixelTouchZoomFactors value.
					return (PixelTouchZoomFactors)getPixelTouchAttributes.ZoomFactor;
				}
				set
				{
					// Checked against Adjustable, not Supported; staging a value the driver
					// reports as non-adjustable throws before touching the applier.
					if (!IsAdjustable(PixelTouchSourceAttribute.CurrentZoom))
						throw new System.InvalidOperationException("CurrentZoom not adjustable");

					// Only stages the value and marks the object dirty; the driver sees it on the
					// next Test or Apply.
					_pixelTouchApplier.ZoomFactor = (Int32)value;
					_dirty = true;
				}
			}


			public Point Origin
			{
				get
				{
					// Like CurrentZoomFactor, the getter returns the driver's current origin, not
					// any staged one.
					if (!IsSupported(PixelTouchSourceAttribute.Origin))
						throw new System.InvalidOperationException("Origin not supported");

					GetPixelTouchSourceAttributes getPixelTouchAttributes = new GetPixelTouchSourceAttributes(_pixelTouch.Adapter.SafeDisplay.Name,
																		   										(UInt32)_pixelTouch.Handle, 
																		   										_source.Index);
					return getPixelTouchAttributes.Origin;
				}
				set
				{
					if (!IsAdjustable(PixelTouchSourceAttribute.Origin))
						throw new System.InvalidOperationException("Origin not adjustable");

					_pixelTouchApplier.Origin = value;
					_dirty = true;
				}
			}


			/// <summary>
			/// Linear search over a freshly queried Supported array, so every call costs one driver
			/// query; callers that check many attributes pay that query each time.
			/// </summary>
			public bool IsSupported(PixelTouchSourceAttribute attribute)
			{
				foreach (PixelTouchSourceAttribute pixelTouchAttribute in this.Supported)
				{
					if (pixelTouchAttribute == attribute)
						return true;
				}
				return false;
			}


			/// <summary>
			/// Same search over Adjustable, which the setters call before staging any value.
			/// </summary>
			public bool IsAdjustable(PixelTouchSourceAttribute attribute)
			{
				foreach (PixelTouchSourceAttribute pixelTouchAttribute in this.Adjustable)
				{
					if (pixelTouchAttribute == attribute)
						return true;
				}
				return false;
			}


			/// <summary>
			/// True once any setter has staged a value, and reset only by Apply.
			/// </summary>
			bool IAttributesApplier.Dirty
			{
				get
				{
					return _dirty;
				}
			}


			/// <summary>
			/// Runs the applier's Test without clearing _dirty and converts its completion task
			/// data into CompletionTask objects for the adapter's display.
			/// </summary>
			bool IAttributesApplier.Test(out CompletionTask[] tasks)
			{
				bool result = false;
				result = _pixelTouchApplier.Test();
				tasks = CompletionTask.FromTaskData(_pixelTouch.Adapter.SafeDisplay, _pixelTouchApplier.CompletionTasks);
				return result;
			}


			/// <summary>
			/// Delegates entirely to the applier's Reset and returns its result.
			/// </summary>
			bool IAttributesApplier.Reset()
			{
				return _pixelTouchApplier.Reset();
			}


			/// <summary>
			/// Clears _dirty after the apply call whatever result it returns, and converts
			/// completion data the same way as Test.
			/// </summary>
			bool IAttributesApplier.Apply(out CompletionTask[] tasks)
			{
				bool result = false;
				result = _pixelTouchApplier.Apply();
				tasks = CompletionTask.FromTaskData(_pixelTouch.Adapter.SafeDisplay, _pixelTouchApplier.CompletionTasks);
				_dirty = false;
				return result;
			}

			/// <summary>
			/// Set only by the property setters and cleared only in Apply.
			/// </summary>
			Boolean _dirty = false;
		}


		/// <summary>
		/// Stages zoom and origin for several sources at once through one applier addressed by
		/// their combined index flags. It exposes no supported list and no getters, so current
		/// values must be read per source through SourceAttributes.
		/// </summary>
		public class MultipleSourcesAttributes : IAttributesApplier
		{
			private AttachedOutput[] _sources;
			private PixelTouch _pixelTouch;
			private SetPixelTouchSourcesAttributes _pixelTouchApplier;


			/// <summary>
			/// Unlike the single-source factory, this one also rejects an empty array, because one
			/// applier must target at least one source.
			/// </summary>
			public static MultipleSourcesAttributes FromPixelTouchSources(PixelTouch pixelTouch, AttachedOutput[] sources)
			{
				if (pixelTouch == null)
					throw new ArgumentNullException("pixelTouch");
				if (sources == null)
					throw new System.ArgumentNullException("sources");
				if (sources.Length == 0)
					throw new System.ArgumentException("Empty sources array");

				MultipleSourcesAttributes multipleSourcesAttributes = new MultipleSourcesAttributes();
				multipleSourcesAttributes._pixelTouch = pixelTouch;
				// The caller's array is kept by reference, so later changes to its elements change
				// what Adjustable queries.
				multipleSourcesAttributes._sources = sources;

				multipleSourcesAttributes._pixelTouchApplier = new SetPixelTouchSourcesAttributes(pixelTouch.Adapter.SafeDisplay.Name,
        												                                          (UInt32)pixelTouch.Handle,
        												                                          SourceCombination.GetIndexFlagsFromOutputs(sources));
				return multipleSourcesAttributes;
			}


			/// <summary>
			/// Asks for adjustability of the whole source set in one query, so the answer covers
			/// the combination and may differ from the answer for any single source.
			/// </summary>
			public PixelTouchSourceAttribute[] Adjustable
			{
				get
				{
					FindFeatureSourcesAdjustableAttributes result = new FindFeatureSourcesAdjustableAttributes(_pixelTouch.Adapter.SafeDisplay.Name,
													                                                      (UInt32)_pixelTouch.Handle,
													                                                      SourceCombination.GetIndexFlagsFromOutputs(_sources));
					ArrayList adjustableArray = new ArrayList();
					if ((result.AdjustableAttributes & (int)PixelTouchSourceAttribute.SupportedZooms) == (int)PixelTouchSourceAttribute.SupportedZooms)
					{
						adjustableArray.Add(PixelTouchSourceAttribute.SupportedZooms);
					}
					if ((result.AdjustableAttributes & (int)PixelTouchSourceAttribute.CurrentZoom) == (int)PixelTouchSourceAttribute.CurrentZoom)
					{
						adjustableArray.Add(PixelTouchSourceAttribute.CurrentZoom);
					}
					if ((result.AdjustableAttributes & (int)PixelTouchSourceAttribute.Origin) == (int)PixelTouchSourceAttribute.Origin)
					{
						adjustableArray.Add(PixelTouchSourceAttribute.Origin);
					}
					return (PixelTouchSourceAttribute[])adjustableArray.ToArray(typeof(PixelTouchSourceAttribute));
				}
			}


			/// <summary>
			/// Write-only: it checks adjustability for the whole set, then stages one zoom factor
			/// for every source in the combination.
			/// </summary>
			public PixelTouchZoomFactors CurrentZoomFactor
			{
				set
				{
					if (!IsAdjustable(PixelTouchSourceAttribute.CurrentZoom))
						throw new System.InvalidOperationException("CurrentZoom not adjustable");

					_pixelTouchApplier.ZoomFactor = (Int32)value;
					_dirty = true;
				}
			}


			/// <summary>
			/// Write-only, staging one origin that the applier sends for every source in the
			/// combination.
			/// </summary>
			public Point Origin
			{
				set
				{
					if (!IsAdjustable(PixelTouchSourceAttribute.Origin))
						throw new System.InvalidOperationException("Origin not adjustable");

					_pixelTouchApplier.Origin = value;
					_dirty = true;
				}
			}


			/// <summary>
			/// Re-queries Adjustable for the combination on every call.
			/// </summary>
			public bool IsAdjustable(PixelTouchSourceAttribute attribute)
			{
				foreach (PixelTouchSourceAttribute pixelTouchAttribute in this.Adjustable)
				{
					if (pixelTouchAttribute == attribute)
						return true;
				}
				return false;
			}


			bool IAttributesApplier.Dirty
			{
				get
				{
					return _dirty;
				}
			}


			bool IAttributesApplier.Test(out CompletionTask[] tasks)
			{
				bool result = false;
				result = _pixelTouchApplier.Test();
				tasks = CompletionTask.FromTaskData(_pixelTouch.Adapter.SafeDisplay, _pixelTouchApplier.CompletionTasks);
				return result;
			}


			bool IAttributesApplier.Reset()
			{
				return _pixelTouchApplier.Reset();
			}


			/// <summary>
			/// As for a single source, _dirty is cleared whatever result Apply returns.
			/// </summary>
			bool IAttributesApplier.Apply(out CompletionTask[] tasks)
			{
				bool result = false;
				result = _pixelTouchApplier.Apply();
				tasks = CompletionTask.FromTaskData(_pixelTouch.Adapter.SafeDisplay, _pixelTouchApplier.CompletionTasks);
				_dirty = false;
				return result;
			}

			Boolean _dirty = false;
		}


		/// <summary>
		/// Reads and stages zoom type and panning style for one destination output, and controls
		/// whether this feature is on top of that destination's feature stack.
		/// </summary>
		public class DestinationAttributes : IAttributesApplier
		{
			private Output _destination;
			private PixelTouch _pixelTouch;
			/// <summary>
			/// Staged ZoomType and PanningStyle values, addressed by the destination's index flags.
			/// </summary>
			private SetPixelTouchDestinationsAttributes _pixelTouchApplier;


			/// <summary>
			/// Builds the object and its applier; only null is rejected, since a single output
			/// cannot be empty.
			/// </summary>
			public static DestinationAttributes FromPixelTouchDestination(PixelTouch pixelTouch, Output destination)
			{
				if (pixelTouch == null)
					throw new ArgumentNullException("pixelTouch");
				if (destination == null)
					throw new System.ArgumentNullException("destination");

				DestinationAttributes destinationAttributes = new DestinationAttributes();
				destinationAttributes._pixelTouch = pixelTouch;
				destinationAttributes._destination = destination;

				Output[] outputs = new Output[] {destination};
				destinationAttributes._pixelTouchApplier = new SetPixelTouchDestinationsAttributes(pixelTouch.Adapter.SafeDisplay.Name,
        												                                         	   (UInt32)pixelTouch.Handle,
        												                                         	   DestinationCombination.GetIndexFlagsFromOutputs  (outputs));
				return destinationAttributes;
			}
			
			
			/// <summary>
			/// Fresh supported-attributes query for the one destination, filtered bit by bit into
			/// SupportedTypes, CurrentType and PanningStyle in that order.
			/// </summary>
			public PixelTouchDestinationAttribute[] Supported
			{
				get
				{
					Output[] outputs = new Output[] {_destination};
					FindFeatureDestinationSupportedAttributes result = new FindFeatureDestinationSupportedAttributes(_pixelTouch.Adapter.SafeDisplay.Name,
													                                                               (UInt32)_pixelTouch.Handle,
													                                                               DestinationCombination.GetIndexFlagsFromOutputs(outputs));
					ArrayList supportedArray = new ArrayList();
					if ((result.SupportedAttributes & (int)PixelTouchDestinationAttribute.SupportedTypes) == (int)PixelTouchDestinationAttribute.SupportedTypes)
					{
						supportedArray.Add(PixelTouchDestinationAttribute.SupportedTypes);
					}
					if ((result.SupportedAttributes & (int)PixelTouchDestinationAttribute.CurrentType) == (int)PixelTouchDestinationAttribute.CurrentType)
					{
						supportedArray.Add(PixelTouchDestinationAttribute.CurrentType);
					}
					if ((result.SupportedAttributes & (int)PixelTouchDestinationAttribute.PanningStyle) == (int)PixelTouchDestinationAttribute.PanningStyle)
					{
						supportedArray.Add(PixelTouchDestinationAttribute.PanningStyle);
					}
					return (PixelTouchDestinationAttribute[])supportedArray.ToArray(typeof(PixelTouchDestinationAttribute));
				}
			}


			/// <summary>
			/// Adjustable counterpart of Supported; both CurrentType and PanningStyle setters
			/// consult it before staging.
			/// </summary>
			public PixelTouchDestinationAttribute[] Adjustables
			{
				get
				{
					Output[] outputs = new Output[] {_destination};
					FindFeatureDestinationsAdjustableAttributes result = new FindFeatureDestinationsAdjustableAttributes(_pixelTouch.Adapter.SafeDisplay.Name,
													                                                               (UInt32)_pixelTouch.Handle,
													                                                               DestinationCombination.GetIndexFlagsFromOutputs(outputs));
					ArrayList adjustableArray = new ArrayList();
					if ((result.AdjustableAttributes & (int)PixelTouchDestinationAttribute.SupportedTypes) == (int)PixelTouchDestinationAttribute.SupportedTypes)
					{
						adjustableArray.Add(PixelTouchDestinationAttribute.SupportedTypes);
					}
					if ((result.AdjustableAttributes & (int)PixelTouchDestinationAttribute.CurrentType) == (int)PixelTouchDestinationAttribute.CurrentType)
					{
						adjustableArray.Add(PixelTouchDestinationAttribute.CurrentType);
					}
					if ((result.AdjustableAttributes & (int)PixelTouchDestinationAttribute.PanningStyle) == (int)PixelTouchDestinationAttribute.PanningStyle)
					{
						adjustableArray.Add(PixelTouchDestinationAttribute.PanningStyle);
					}
					return (PixelTouchDestinationAttribute[])adjustableArray.ToArray(typeof(PixelTouchDestinationAttribute));
				}
			}


			public PixelTouchZoomTypes[] SupportedTypes
			{
				get
				{
					// Throws InvalidOperationException unless SupportedTypes is reported as
					// supported.
					if (!IsSupported(PixelTouchDestinationAttribute.SupportedTypes))
						throw new System.InvalidOperationException("SupportedTypes not supported");

					GetPixelTouchDestinationAttributes getPixelTouchAttributes = new GetPixelTouchDestinationAttributes(_pixelTouch.Adapter.SafeDisplay.Name,
																		   										  (UInt32)_pixelTouch.Handle, 
																		   										  _destination.Index);
					ArrayList supportedZoomTypesArray = new ArrayList();
					// Only the Hardware bit is tested, so the result has zero or one element.
					if ((getPixelTouchAttributes.SupportedZoomTypes & (int)PixelTouchZoomTypes.Hardware) == (int)PixelTouchZoomTypes.Hardware)
					{
						supportedZoomTypesArray.Add(PixelTouchZoomTypes.Hardware);
					}
					return (PixelTouchZoomTypes[])supportedZoomTypesArray.ToArray(typeof(PixelTouchZoomTypes));
				} 
			}


			public PixelTouchZoomTypes CurrentType
			{
				get
				{
					// Like the source getters, this reads the driver's value through the
					// destination Index and ignores any staged type.
					if (!IsSupported(PixelTouchDestinationAttribute.CurrentType))
						throw new System.InvalidOperationException("CurrentType not supported");

					GetPixelTouchDestinationAttributes getPixelTouchAttributes = new GetPixelTouchDestinationAttributes(_pixelTouch.Adapter.SafeDisplay.Name,
																		   										  (UInt32)_pixelTouch.Handle, 
																		   										  _destination.Index);
					// Casts the raw integer without checking that it names a PixelTouchZoomTypes
					// member.
					return (PixelTouchZoomTypes)getPixelTouchAttributes.ZoomType;
				}
				set
				{
					if (!IsAdjustable(PixelTouchDestinationAttribute.CurrentType))
						throw new System.InvalidOperationException("CurrentType not adjustable");

					// Staged only; it takes effect on the next Test or Apply.
					_pixelTouchApplier.ZoomType = (Int32)value;
					_dirty = true;
				}
			}


			public PixelTouchPanningStyle PanningStyle
			{
				get
				{
					if (!IsSupported(PixelTouchDestinationAttribute.PanningStyle))
						throw new System.InvalidOperationException("PanningStyle not supported");

					GetPixelTouchDestinationAttributes getPixelTouchAttributes = new GetPixelTouchDestinationAttributes(_pixelTouch.Adapter.SafeDisplay.Name,
																		   										  (UInt32)_pixelTouch.Handle, 
																		   										  _destination.Index);
					// Casts the raw integer without checking it against the enum.
					return (PixelTouchPanningStyle)getPixelTouchAttributes.PanningStyle;
				} 
				set
				{
					if (!IsAdjustable(PixelTouchDestinationAttribute.PanningStyle))
						throw new System.InvalidOperationException("PanningStyle not adjustable");

					_pixelTouchApplier.PanningStyle = (Int32)value;
					_dirty = true;
				}
			}


			/// <summary>
			/// Unlike the other setters, this one is not staged and acts on the driver at once, so
			/// Dirty, Test and Apply do not cover it.
			/// </summary>
			public Boolean OnTop
			{
				get
				{
					GetFeatureDestinationStack applier = new GetFeatureDestinationStack(_pixelTouch.Adapter.SafeDisplay.Name, _destination.Index);
					ArrayList features = applier.Features;
					// True only when this handle is first in the destination's feature stack; a
					// handle missing from the stack gives IndexOf -1 and so false.
					return features.IndexOf(_pixelTouch.Handle) == 0;
				}
				set
				{
					// Setting false does nothing and returns, because the stack can be raised here
					// but never lowered.
					if (!value)
						return;

					BringFeatureToTop applier = new BringFeatureToTop(_pixelTouch.Adapter.SafeDisplay.Name, (UInt32)_pixelTouch.Handle, 
															  DestinationCombination.GetIndexFlagFromOutput(_destination));
					// The driver reports which destinations it raised; if that flag set differs
					// from the one requested, ApplicationException is thrown.
					if (applier.DestinationsBroughtToTop != DestinationCombination.GetIndexFlagFromOutput(_destination))
						throw new System.ApplicationException("Bringing feature to the top of the feature stack failed");
				}
			}


			/// <summary>
			/// Each call re-queries Supported for the destination.
			/// </summary>
			public bool IsSupported(PixelTouchDestinationAttribute attrib)
			{
				foreach (PixelTouchDestinationAttribute pixelTouchAttribute in this.Supported)
				{
					if (pixelTouchAttribute == attrib)
						return true;
				}
				return false;
			}


			public bool IsAdjustable(PixelTouchDestinationAttribute attrib)
			{
				foreach (PixelTouchDestinationAttribute pixelTouchAttribute in this.Adjustables)
				{
					if (pixelTouchAttribute == attrib)
						return true;
				}
				return false;
			}


			bool IAttributesApplier.Dirty
			{
				get
				{
					return _dirty;
				}
			}


			bool IAttributesApplier.Test(out CompletionTask[] tasks)
			{
				bool result = false;
				result = _pixelTouchApplier.Test();
				tasks = CompletionTask.FromTaskData(_pixelTouch.Adapter.SafeDisplay, _pixelTouchApplier.CompletionTasks);
				return result;
			}


			bool IAttributesApplier.Reset()
			{
				return _pixelTouchApplier.Reset();
			}


			/// <summary>
			/// Clears _dirty after applying, whatever the result, and converts completion data for
			/// the adapter's display.
			/// </summary>
			bool IAttributesApplier.Apply(out CompletionTask[] tasks)
			{
				bool result = false;
				result = _pixelTouchApplier.Apply();
				tasks = CompletionTask.FromTaskData(_pixelTouch.Adapter.SafeDisplay, _pixelTouchApplier.CompletionTasks);
				_dirty = false;
				return result;
			}

			Boolean _dirty = false;
		}


		/// <summary>
		/// Stages zoom type and panning style for several destinations through one applier, and
		/// raises the feature on all of them at once; it has no getters except OnTop.
		/// </summary>
		public class MultipleDestinationsAttributes : IAttributesApplier
		{
			private Output[] _destinations;
			private PixelTouch _pixelTouch;
			private SetPixelTouchDestinationsAttributes _pixelTouchApplier;


			public static MultipleDestinationsAttributes FromPixelTouchDestinations(PixelTouch pixelTouch, Output[] destinations)
			{
				if (pixelTouch == null)
					throw new ArgumentNullException("pixelTouch");
				if (destinations == null)
					throw new System.ArgumentNullException("destinations");
				// An empty array is rejected, since neither the applier nor the OnTop loop would
				// have a destination to act on.
				if (destinations.Length == 0)
					throw new System.ArgumentException("Empty destinations array");

				MultipleDestinationsAttributes multipleDestinationsAttributes = new MultipleDestinationsAttributes();
				multipleDestinationsAttributes._pixelTouch = pixelTouch;
				multipleDestinationsAttributes._destinations = destinations;

				multipleDestinationsAttributes._pixelTouchApplier = new SetPixelTouchDestinationsAttributes(pixelTouch.Adapter.SafeDisplay.Name,
        												                                         	   		(UInt32)pixelTouch.Handle,
        												                                         	   		DestinationCombination.GetIndexFlagsFromOutputs(destinations));
				return multipleDestinationsAttributes;
			}
			

			/// <summary>
			/// One adjustability query for the combined destination flags, which may differ from
			/// the answers for single destinations.
			/// </summary>
			public PixelTouchDestinationAttribute[] Adjustables
			{
				get
				{
					FindFeatureDestinationsAdjustableAttributes result = new FindFeatureDestinationsAdjustableAttributes(_pixelTouch.Adapter.SafeDisplay.Name,
													                                                               (UInt32)_pixelTouch.Handle,
													                                                               DestinationCombination.GetIndexFlagsFromOutputs(_destinations));
					ArrayList adjustableArray = new ArrayList();
					if ((result.AdjustableAttributes & (int)PixelTouchDestinationAttribute.SupportedTypes) == (int)PixelTouchDestinationAttribute.SupportedTypes)
					{
						adjustableArray.Add(PixelTouchDestinationAttribute.SupportedTypes);
					}
					if ((result.AdjustableAttributes & (int)PixelTouchDestinationAttribute.CurrentType) == (int)PixelTouchDestinationAttribute.CurrentType)
					{
						adjustableArray.Add(PixelTouchDestinationAttribute.CurrentType);
					}
					if ((result.AdjustableAttributes & (int)PixelTouchDestinationAttribute.PanningStyle) == (int)PixelTouchDestinationAttribute.PanningStyle)
					{
						adjustableArray.Add(PixelTouchDestinationAttribute.PanningStyle);
					}
					return (PixelTouchDestinationAttribute[])adjustableArray.ToArray(typeof(PixelTouchDestinationAttribute));
				}
			}


			public bool IsAdjustable(PixelTouchDestinationAttribute attrib)
			{
				foreach (PixelTouchDestinationAttribute pixelTouchAttribute in this.Adjustables)
				{
					if (pixelTouchAttribute == attrib)
						return true;
				}
				return false;
			}


			/// <summary>
			/// Write-only: it stages one zoom type for every destination in the set after the
			/// combination-wide adjustability check.
			/// </summary>
			public PixelTouchZoomTypes CurrentType
			{
				set
				{
					if (!IsAdjustable(PixelTouchDestinationAttribute.CurrentType))
						throw new System.InvalidOperationException("CurrentType not adjustable");

					_pixelTouchApplier.ZoomType = (Int32)value;
					_dirty = true;
				}
			}


			public PixelTouchPanningStyle PanningStyle
			{
				set
				{
					if (!IsAdjustable(PixelTouchDestinationAttribute.PanningStyle))
						throw new System.InvalidOperationException("PanningStyle not adjustable");

					_pixelTouchApplier.PanningStyle = (Int32)value;
					_dirty = true;
				}
			}


			/// <summary>
			/// Acts on the driver at once, like the single-destination OnTop, and is not staged.
			/// </summary>
			public Boolean OnTop
			{
				get
				{
					// Starts true and is ANDed for each destination, so the result is true only if
					// the feature is first in every stack. The loop still builds a stack query for
					// each destination after a false result.
					bool result = true;
					foreach (Output destination in _destinations)
					{
						GetFeatureDestinationStack applier = new GetFeatureDestinationStack(this._pixelTouch.Adapter.SafeDisplay.Name, destination.Index);
						ArrayList features = applier.Features;
						// Short-circuit evaluation skips IndexOf once result is false, but the
						// stack query above it has already been made.
						result = result && features.IndexOf(_pixelTouch.Handle) == 0;
					}
					return result;
				}
				set
				{
					// False is a no-op here too.
					if (!value)
						return;

					BringFeatureToTop applier = new BringFeatureToTop(_pixelTouch.Adapter.SafeDisplay.Name, (UInt32)_pixelTouch.Handle, 
															  DestinationCombination.GetIndexFlagsFromOutputs(_destinations));
					// Succeeds only when the flags reported as raised equal the full requested
					// set. For example, requesting two destinations and getting one back throws,
					// even though one stack did change.
					if (applier.DestinationsBroughtToTop != DestinationCombination.GetIndexFlagsFromOutputs(_destinations))
						throw new System.ApplicationException("Bringing feature to the top of the feature stack failed");
				}
			}


			bool IAttributesApplier.Dirty
			{
				get
				{
					return _dirty;
				}
			}


			bool IAttributesApplier.Test(out CompletionTask[] tasks)
			{
				bool result = false;
				result = _pixelTouchApplier.Test();
				tasks = CompletionTask.FromTaskData(_pixelTouch.Adapter.SafeDisplay, _pixelTouchApplier.CompletionTasks);
				return result;
			}


			bool IAttributesApplier.Reset()
			{
				return _pixelTouchApplier.Reset();
			}


			/// <summary>
			/// Same apply path as the other attribute classes, clearing _dirty after the applier
			/// call.
			/// </summary>
			bool IAttributesApplier.Apply(out CompletionTask[] tasks)
			{
				bool result = false;
				result = _pixelTouchApplier.Apply();
				tasks = CompletionTask.FromTaskData(_pixelTouch.Adapter.SafeDisplay, _pixelTouchApplier.CompletionTasks);
				_dirty = false;
				return result;
			}

			Boolean _dirty = false;
		}

	};
}
