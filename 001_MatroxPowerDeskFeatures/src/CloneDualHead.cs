/*
 * Wraps a Clone that copies output 0 of an adapter onto output 1, and adds support checks,
 * instance lookup and a change event around it. An adapter is supported when output 0 is on the
 * desktop, Clone lists output 0 as a source combination, and Clone lists output 1 among the
 * destinations for that source. Lookups take Clone's own instances and keep only those whose
 * handle passes IsHandleValid, meaning the layout is exactly output 0 to output 1. GetSafeInstance
 * returns an existing instance when there is one and otherwise builds one with FromAdapter. The
 * wrapped Clone is the state applier, and there are no attribute appliers.
 */
using System;
using System.Collections;
using Matrox.PowerDesk;
using Matrox.PowerDesk.Settings;

namespace Matrox.PowerDesk.Features
{
	public class CloneDualHead : IApplicable, ICloneDualHead, IFeatureChangeSource
	{
        public static bool IsSupported()
		{
			foreach (AttachedAdapter attachedAdapter in AttachedAdapter.AllPowerDeskCompatibleAttachedAdapters)
			{
                if (IsSupported(attachedAdapter))
					return true;
            }
            return false;
		}

        /// <summary>
        /// The checks run in order: Clone support, then output 0 attached to the desktop, then
        /// output 0 as a supported source, then output 1 as a destination for that source. Each
        /// check runs only if the earlier ones passed.
        /// </summary>
        public static bool IsSupported(AttachedAdapter adapter)
        {
			bool bValidSource = false;
			bool bValidDest = false;
			if (Clone.IsSupported(adapter) && Output.FromAdapter(adapter, 0).AttachedToDesktop)
			{
				AttachedOutput pOutput1;
				Output pOutput2;

				pOutput1 = AttachedOutput.FromAdapter(adapter, 0);
				pOutput2 = Output.FromAdapter(adapter, 1);
				foreach (SourceCombination srcCombi in Clone.GetAllSupportedSourceCombinations(adapter))
				{
					if (srcCombi.Equals(SourceCombination.FromOutput(adapter, pOutput1)))
					{
						bValidSource = true;
						break;
					}
				}
				if (bValidSource)
				{
					SourceCombination sourceSetup =
						SourceCombination.FromOutput(adapter, pOutput1);
					// This loop has no break, so it scans every destination combination, but the
					// result is the same once a match sets the flag.
					foreach (DestinationCombination dstCombi in Clone.GetAllSupportedDestinationCombinations(adapter, sourceSetup))
					{
						if (dstCombi.Equals(DestinationCombination.FromOutput(adapter, pOutput2)))
							bValidDest = true;
					}
				}
			}
			// This is the same as bValidSource && bValidDest.
			return (bValidSource) ? bValidDest : false;
		}

		/// <summary>
		/// Clone must accept the handle, and its sources and destinations must equal output 0 and
		/// output 1 exactly. A Clone with any other layout gives false, so it is never wrapped.
		/// </summary>
		public static bool IsHandleValid(AttachedAdapter adapter, int handle)
		{
			if (Clone.IsHandleValid(adapter, handle))
			{
				Clone clone = new Clone(adapter, handle);

				return clone.Sources.Equals(SourceCombination.FromOutput(adapter, AttachedOutput.FromAdapter(adapter, 0))) &&
					clone.Destinations.Equals(DestinationCombination.FromOutput(adapter, Output.FromAdapter(adapter, 1)));
			}
			return false;
		}

		/// <summary>
		/// Returns the first dual-head instance already on the adapter. If there is none and the
		/// adapter is supported, it returns a new one from FromAdapter; otherwise it returns null.
		/// A null adapter throws ArgumentNullException.
		/// </summary>
		public static CloneDualHead GetSafeInstance(AttachedAdapter adapter)
		{
			if (adapter == null)
				throw new System.ArgumentNullException("adapter");
			CloneDualHead cloneDualHead = null;
			CloneDualHead[] cloneDualHeads = GetAllInstances(adapter);
			if (cloneDualHeads.Length > 0)
			{
				cloneDualHead = cloneDualHeads[0];
			}
			else if (IsSupported(adapter))
			{
				cloneDualHead = FromAdapter(adapter);
			}
			return cloneDualHead;
		}

		/// <summary>
		/// Uses only the first compatible adapter that supports the feature and stops there.
		/// Returns null when no adapter qualifies.
		/// </summary>
		public static CloneDualHead GetSafeInstance()
		{
			CloneDualHead dualHead = null;
			foreach (AttachedAdapter adapter in AttachedAdapter.AllPowerDeskCompatibleAttachedAdapters)
			{
                if (IsSupported(adapter))
                {
                    dualHead = CloneDualHead.GetSafeInstance(adapter);
					break;
				}
			}
            return dualHead;
		}

		/// <summary>
		/// Accepts any attached output as the source, not only output 0.
		/// </summary>
		public static bool IsValidSource(AttachedOutput source)
		{
			SourceCombination srcCombi = SourceCombination.FromOutput(source.AttachedAdapter, source);
			return Clone.IsSourceCombinationValid(source.AttachedAdapter, srcCombi);
		}

		public static bool IsRunningInstanceHandle(AttachedAdapter adapter, int handle)
		{
			return Clone.IsRunningInstanceHandle(adapter, handle);
		}

		public static CloneDualHead[] GetAllInstances()
		{
			ArrayList cloneDualHeads = new ArrayList();

			// Wraps only Clone instances on output 0 to 1, as the handle is checked with
			// IsHandleValid.
			foreach (Clone clone in Clone.GetAllInstances())
			{
				if (IsHandleValid(clone.Adapter, clone.Handle))
					cloneDualHeads.Add(CloneDualHead.FromHandle(clone.Adapter, clone.Handle));
			}
			// Returns an empty typed array when no Clone instance has the dual-head layout.
			return (CloneDualHead[])cloneDualHeads.ToArray(typeof(CloneDualHead));
		}

		public static CloneDualHead[] GetAllInstances(AttachedAdapter adapter)
		{
			ArrayList cloneDualHeads = new ArrayList();

			foreach (Clone clone in Clone.GetAllInstances(adapter))
			{
				if (IsHandleValid(clone.Adapter, clone.Handle))
					cloneDualHeads.Add(CloneDualHead.FromHandle(clone.Adapter, clone.Handle));
			}
			return (CloneDualHead[])cloneDualHeads.ToArray(typeof(CloneDualHead));
		}

		/// <summary>
		/// Running instances are filtered the same way, so a running Clone with another layout is
		/// left out.
		/// </summary>
		public static CloneDualHead[] GetAllRunningInstances()
		{
			ArrayList cloneDualHeads = new ArrayList();

			foreach (Clone clone in Clone.GetAllRunningInstances())
			{
				if (IsHandleValid(clone.Adapter, clone.Handle))
					cloneDualHeads.Add(CloneDualHead.FromHandle(clone.Adapter, clone.Handle));
			}
			return (CloneDualHead[])cloneDualHeads.ToArray(typeof(CloneDualHead));
		}

		public static CloneDualHead[] GetAllRunningInstances(AttachedAdapter adapter)
		{
			ArrayList cloneDualHeads = new ArrayList();

			foreach (Clone clone in Clone.GetAllRunningInstances(adapter))
			{
				if (IsHandleValid(clone.Adapter, clone.Handle))
					cloneDualHeads.Add(CloneDualHead.FromHandle(clone.Adapter, clone.Handle));
			}
			return (CloneDualHead[])cloneDualHeads.ToArray(typeof(CloneDualHead));
		}

		/// <summary>
		/// No handle check is made here. The lookup methods filter with IsHandleValid before they
		/// call it.
		/// </summary>
		public static CloneDualHead FromHandle(AttachedAdapter adapter, int handle)
		{
			CloneDualHead cloneDualHead = new CloneDualHead();
			cloneDualHead.mClone = new Clone(adapter, handle);
			return cloneDualHead;
		}

		/// <summary>
		/// Builds the same output 0 to output 1 layout that IsHandleValid accepts, so
		/// GetAllInstances can find it later.
		/// </summary>
		public static CloneDualHead FromAdapter(AttachedAdapter adapter)
		{
			CloneDualHead cloneDualHead = new CloneDualHead();
			cloneDualHead.mClone = new Clone(adapter, SourceCombination.FromOutput(adapter, AttachedOutput.FromAdapter(adapter, 0)), DestinationCombination.FromOutput(adapter, Output.FromAdapter(adapter, 1)));
			return cloneDualHead;
		}

		#region Applicable members implementation
		/// <summary>
		/// Since the attribute list is empty, the Clone's own state is the only thing applied for
		/// this feature.
		/// </summary>
		IStateApplier IApplicable.StateApplier
		{
			get
			{
				return this.mClone;
			}
		}

		IAttributesApplier[] IApplicable.AttributesAppliers
		{
			get
			{
				return new IAttributesApplier[0];
			}
		}
		#endregion

		#region Attributes
		/// <summary>
		/// Source and Destination are worked out again from the adapter on each read, fixed at
		/// indexes 0 and 1, instead of being read from the Clone.
		/// </summary>
		public AttachedOutput Source { get { return AttachedOutput.FromAdapter(this.mClone.Adapter, 0); } }
		public Output Destination { get { return Output.FromAdapter(this.mClone.Adapter, 1); } }
		public int Handle { get { return this.mClone.Handle; } }
		public AttachedAdapter Adapter { get { return this.mClone.Adapter; } }
		public bool Active
		{
			get
			{
				return this.mClone.Activated;
			}
			set
			{
				this.mClone.Activated = value;
			}
		}
		public Clone.DestinationAttributes DestinationAttributes
		{
			get
			{
				return this.mClone.GetDestinationAttributes(this.Destination);
			}
		}

		public event FeatureChangeHandler CloneChanged;

		/// <summary>
		/// Reached only through the interface. It passes sender and changes on unchanged and does
		/// nothing when there are no subscribers.
		/// </summary>
		void IFeatureChangeSource.RaiseChanged(object sender, FeatureChanges changes)
		{
			if (CloneChanged != null)
				CloneChanged(sender, changes);
		}

		/// <summary>
		/// Set by FromHandle or FromAdapter right after construction. Every property reads through
		/// it.
		/// </summary>
		private Clone mClone;
		#endregion
	}
}
