/*
 * Binds the generic Feature machinery to the TVAdjust feature ID. Its static checks, enumerations
 * and validations pass Features.TVAdjust to the Feature base, and it wraps each returned Feature
 * as a TVAdjust using the same adapter and handle. The nested DestinationAttributes class reads
 * and writes per-output attributes through escape objects keyed by the display name, the feature
 * handle and an output mask. Reads query the driver each time. Writes to DisplayRect and Overscan
 * are buffered in one SetTVAdjustDestinationsAttributes object until IAttributesApplier.Apply
 * sends them.
 */
using System;
using System.Collections;
using System.Drawing;
using Matrox.PowerDesk.Escapes;
using Matrox.PowerDesk.Settings;

namespace Matrox.PowerDesk.Features
{
	public class TVAdjust : Feature
	{
		// Public static checking functions

		public static bool IsSupported()
		{
			return IsSupported(Features.TVAdjust);
		}

		public static bool IsSupported(AttachedAdapter adapter)
		{
			return IsSupported(Features.TVAdjust, adapter);
		}

		public static bool IsSupported(Devices.IPowerDeskCompatibleAdapter adapter)
		{
			// The explicit cast throws InvalidCastException if the object is not an
			// AttachedAdapter.
			return IsSupported((AttachedAdapter)adapter);
		}

		public static SourceCombination[] GetAllSupportedSourceCombinations()
		{
			return GetAllSupportedSourceCombinations(Features.TVAdjust);
		}

		public static SourceCombination[] GetAllSupportedSourceCombinations(AttachedAdapter adapter)
		{
			return GetAllSupportedSourceCombinations(Features.TVAdjust, adapter);
		}

		public static DestinationCombination[] GetAllSupportedDestinationCombinations(AttachedAdapter adapter, SourceCombination sources)
		{
			return GetAllSupportedDestinationCombinations(Features.TVAdjust, adapter, sources);
		}

		public static bool IsSourceCombinationValid(AttachedAdapter adapter, SourceCombination sources)
		{
			return IsSourceCombinationValid(Features.TVAdjust, adapter, sources);
		}

		public static bool IsDestinationCombinationValid(AttachedAdapter adapter, SourceCombination sources, DestinationCombination destinations)
		{
			return IsDestinationCombinationValid(Features.TVAdjust, adapter, sources, destinations);
		}

		public static bool IsHandleValid(AttachedAdapter adapter, int handle)
		{
			bool bValid = false;

			if (Feature.IsHandleValid(adapter, handle))
			{
				// Builds a Feature only to read its ID, so a valid handle that belongs to a
				// different feature gives false instead of throwing.
				Feature feature = new Feature(adapter, handle);
				bValid = feature.Feature_ID == Features.TVAdjust;
			}

			return bValid;
		}

		public static bool IsRunningInstanceHandle(AttachedAdapter adapter, int handle)
		{
			// Unlike the base check, a valid handle of another feature type is rejected here with
			// an exception.
			if (!IsHandleValid(adapter, handle))
			{
				throw new ArgumentException("Invalid handle", "handle");
			}

			return Feature.IsRunningInstanceHandle(adapter, handle);
		}

		// Public static instances generator

		public static TVAdjust[] GetAllInstances()
		{
			// Create our container
			ArrayList all = new ArrayList();
			// Put features in the container
			foreach (Feature adjust in Feature.GetAllInstances(Features.TVAdjust))
			{
				// Passing through the TVAdjust constructor checks the feature ID of each handle
				// again.
				all.Add(new TVAdjust(adjust.Adapter, adjust.Handle));
			}
			// Return an array
			return (TVAdjust[])all.ToArray(typeof(TVAdjust));
		}
		
		public static TVAdjust[] GetAllInstances(AttachedAdapter adapter)
		{
			// Create our container
			ArrayList all = new ArrayList();
			// Put features in the container
			foreach (Feature adjust in Feature.GetAllInstances(Features.TVAdjust, adapter))
			{
				all.Add(new TVAdjust(adjust.Adapter, adjust.Handle));
			}
			// Return an array
			return (TVAdjust[])all.ToArray(typeof(TVAdjust));
		}

		public static TVAdjust[] GetAllRunningInstances()
		{
			// Create our container
			ArrayList all = new ArrayList();
			// Put features in the container
			foreach (Feature adjust in Feature.GetAllRunningInstances(Features.TVAdjust))
			{
				all.Add(new TVAdjust(adjust.Adapter, adjust.Handle));
			}
			// Return an array
			return (TVAdjust[])all.ToArray(typeof(TVAdjust));
		}
		
		public static TVAdjust[] GetAllRunningInstances(AttachedAdapter adapter)
		{
			// Create our container
			ArrayList all = new ArrayList();
			// Put features in the container
			foreach (Feature adjust in Feature.GetAllRunningInstances(Features.TVAdjust, adapter))
			{
				all.Add(new TVAdjust(adjust.Adapter, adjust.Handle));
			}
			// Return an array
			return (TVAdjust[])all.ToArray(typeof(TVAdjust));
		}

		// Constructors

		public TVAdjust(AttachedAdapter adapter, int handle) : base(adapter, handle)
		{
			// The base constructor resolves the handle, and this check rejects handles that belong
			// to any other feature.
			if (Feature_ID != Features.TVAdjust)
			{
				throw new ArgumentException("Invalid handle");
			}
		}

		/// <summary>
		/// Creates a new TVAdjust instance for the given sources and destinations, instead of
		/// wrapping an existing handle.
		/// </summary>
		public TVAdjust(AttachedAdapter adapter, SourceCombination sources, DestinationCombination destinations) : base(Features.TVAdjust, adapter, sources, destinations)
		{
		}

		// Public functions

		public DestinationAttributes GetDestinationAttributes(Output destination)
		{
			return DestinationAttributes.FromTVAdjustDestination(this, destination);
		}

		// Inner Class

		public class DestinationAttributes : IAttributesApplier
		{
			// Private data members
			private Output destination = null;
			private TVAdjust tvAdjust = null;
			/// <summary>
			/// Holds pending writes for this one destination. It is created once in
			/// FromTVAdjustDestination and reused by every setter and by Test, Reset and Apply.
			/// </summary>
			private SetTVAdjustDestinationsAttributes setAttributes;
			/// <summary>
			/// Set by the DisplayRect and Overscan setters and cleared only by Apply. Test and
			/// Reset leave it as it is.
			/// </summary>
			private bool bDirty = false;

			// Public static functions

			public static DestinationAttributes FromTVAdjustDestination(TVAdjust tvAdjust, Output destination)
			{
				if (tvAdjust == null)
				{
					throw new ArgumentNullException("tvAdjust");
				}

				if (destination == null)
				{
					throw new ArgumentNullException("destination");
				}

				DestinationAttributes attributes = new DestinationAttributes();
				attributes.tvAdjust = tvAdjust;
				attributes.destination = destination;

				Output[] destinations = {destination};
				// The destination mask has a single bit, for this output only.
				attributes.setAttributes = new SetTVAdjustDestinationsAttributes(tvAdjust.Adapter.SafeDisplay.Name, (uint)tvAdjust.Handle, DestinationCombination.GetIndexFlagsFromOutputs(destinations));

				return attributes;
			}

			// Public properties

			public TVAdjustDestinationAttribute[] Supported
			{
				get
				{
					Output[] destinations = {destination};
					// Queries the driver on every read, with nothing cached, so each IsSupported
					// call and each attribute getter costs another query.
					FindFeatureDestinationSupportedAttributes supported = new FindFeatureDestinationSupportedAttributes(tvAdjust.Adapter.SafeDisplay.Name, (uint)tvAdjust.Handle, DestinationCombination.GetIndexFlagsFromOutputs(destinations));

					ArrayList attributes = new ArrayList();
					// Each attribute is tested as a whole mask. Only these three are reported, and
					// any other bits the driver sets are ignored.
					if ((supported.SupportedAttributes & (int)TVAdjustDestinationAttribute.BoundingRect) == (int)TVAdjustDestinationAttribute.BoundingRect)
					{
						attributes.Add(TVAdjustDestinationAttribute.BoundingRect);
					}
					if ((supported.SupportedAttributes & (int)TVAdjustDestinationAttribute.DisplayRect) == (int)TVAdjustDestinationAttribute.DisplayRect)
					{
						attributes.Add(TVAdjustDestinationAttribute.DisplayRect);
					}
					if ((supported.SupportedAttributes & (int)TVAdjustDestinationAttribute.Overscan) == (int)TVAdjustDestinationAttribute.Overscan)
					{
						attributes.Add(TVAdjustDestinationAttribute.Overscan);
					}

					return (TVAdjustDestinationAttribute[])attributes.ToArray(typeof(TVAdjustDestinationAttribute));
				}
			}

			public TVAdjustDestinationAttribute[] Adjustables
			{
				get
				{
					Output[] destinations = {destination};
					// Like Supported, this is recomputed on every read. Setters use it through
					// IsAdjustable.
					FindFeatureDestinationsAdjustableAttributes adjustable = new FindFeatureDestinationsAdjustableAttributes(tvAdjust.Adapter.SafeDisplay.Name, (uint)tvAdjust.Handle, DestinationCombination.GetIndexFlagsFromOutputs(destinations));

					ArrayList attributes = new ArrayList();
					if ((adjustable.AdjustableAttributes & (int)TVAdjustDestinationAttribute.BoundingRect) == (int)TVAdjustDestinationAttribute.BoundingRect)
					{
						attributes.Add(TVAdjustDestinationAttribute.BoundingRect);
					}
					if ((adjustable.AdjustableAttributes & (int)TVAdjustDestinationAttribute.DisplayRect) == (int)TVAdjustDestinationAttribute.DisplayRect)
					{
						attributes.Add(TVAdjustDestinationAttribute.DisplayRect);
					}
					if ((adjustable.AdjustableAttributes & (int)TVAdjustDestinationAttribute.Overscan) == (int)TVAdjustDestinationAttribute.Overscan)
					{
						attributes.Add(TVAdjustDestinationAttribute.Overscan);
					}

					return (TVAdjustDestinationAttribute[])attributes.ToArray(typeof(TVAdjustDestinationAttribute));
				}
			}
			public Rectangle BoundingRect
			{
				get
				{
					// BoundingRect has no setter, so it can only be read.
					if (!IsSupported(TVAdjustDestinationAttribute.BoundingRect))
					{
						throw new InvalidOperationException("BoundingRect not supported");
					}

					// Reads the values currently held by the driver, not the buffered
					// setAttributes. A value set here therefore reads back unchanged until Apply
					// runs.
					GetTVAdjustDestinationAttributes set = new GetTVAdjustDestinationAttributes(tvAdjust.Adapter.SafeDisplay.Name, (uint)tvAdjust.Handle, destination.Index);
					return set.BoundingRect;
				}
			}

			public Rectangle DisplayRect
			{
				get
				{
					if (!IsSupported(TVAdjustDestinationAttribute.DisplayRect))
					{
						throw new InvalidOperationException("DisplayRect not supported");
					}

					GetTVAdjustDestinationAttributes set = new GetTVAdjustDestinationAttributes(tvAdjust.Adapter.SafeDisplay.Name, (uint)tvAdjust.Handle, destination.Index);
					return set.DisplayRect;
				}
				set
				{
					if (!IsAdjustable(TVAdjustDestinationAttribute.DisplayRect))
					{
						throw new InvalidOperationException("DisplayRect not adjustable");
					}

					// Only buffered; nothing reaches the driver until Apply.
					setAttributes.DisplayRect = value;
					bDirty = true;
				}
			}

			public bool Overscan
			{
				get
				{
					if (!IsSupported(TVAdjustDestinationAttribute.Overscan))
					{
						throw new InvalidOperationException("Overscan not supported");
					}

					GetTVAdjustDestinationAttributes set = new GetTVAdjustDestinationAttributes(tvAdjust.Adapter.SafeDisplay.Name, (uint)tvAdjust.Handle, destination.Index);
					return set.Overscan;
				}
				set
				{
					if (!IsAdjustable(TVAdjustDestinationAttribute.Overscan))
					{
						throw new InvalidOperationException("Overscan not adjustable");
					}

					setAttributes.Overscan = value;
					bDirty = true;
				}
			}

			public bool OnTop
			{
				get
				{
					GetFeatureDestinationStack getStack = new GetFeatureDestinationStack(tvAdjust.Adapter.SafeDisplay.Name, destination.Index);

					// Our feature is on top if we're the first feature in the list
					IList stack = getStack.Features;
					// A handle missing from the stack gives -1 and therefore false.
					return stack.IndexOf(tvAdjust.Handle) == 0;
				}
				set
				{
					// Well, you can't take a feature off top, of stack
					// so ignore if false
					if (value == false)
					{
						// Setting false does nothing and raises no error.
						return;
					}

					BringFeatureToTop bringTop = new BringFeatureToTop(tvAdjust.Adapter.SafeDisplay.Name, (uint)tvAdjust.Handle, DestinationCombination.GetIndexFlagFromOutput(destination));

					// Check if the desired destination has actually been brought on top
					if (bringTop.DestinationsBroughtToTop != DestinationCombination.GetIndexFlagFromOutput(destination))
					{
						throw new ApplicationException("Bringing feature to the top of the feature stack failed");
					}
				}
			}

			// Public functions

			public bool IsSupported(TVAdjustDestinationAttribute attrib)
			{
				// Linear search over a freshly queried Supported array.
				foreach (TVAdjustDestinationAttribute each in Supported)
				{
					if (each == attrib)
					{
						return true;
					}
				}

				return false;
			}

			public bool IsAdjustable(TVAdjustDestinationAttribute attrib)
			{
				foreach (TVAdjustDestinationAttribute each in Adjustables)
				{
					if (each == attrib)
					{
						return true;
					}
				}

				return false;
			}

			// Explicit implementation of IAttributesApplier

			bool IAttributesApplier.Dirty
			{
				get
				{
					return bDirty;
				}
			}

			bool IAttributesApplier.Test(out CompletionTask[] tasks)
			{
				bool result = false;

				// The tasks are built from the completion data left after the test.
				result = setAttributes.Test();
				tasks = CompletionTask.FromTaskData(tvAdjust.Adapter.SafeDisplay, setAttributes.CompletionTasks);

				return result;
			}

			bool IAttributesApplier.Reset()
			{
				// Clears the buffered values but leaves the Dirty flag set.
				return setAttributes.Reset();
			}

			bool IAttributesApplier.Apply(out CompletionTask[] tasks)
			{
				bool result = false;

				result = setAttributes.Apply();
				tasks = CompletionTask.FromTaskData(tvAdjust.Adapter.SafeDisplay, setAttributes.CompletionTasks);

				// Dirty is cleared even when Apply returns false.
				bDirty = false;

				return result;
			}
		}
	}
}
