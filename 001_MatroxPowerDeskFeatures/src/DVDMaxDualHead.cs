/*
 * Wraps a DVDMax that runs from output 0 to output 1 and adds support checks, instance lookup and
 * user preferences that persist. The constructor fetches the source attributes for output 0 and
 * the destination attributes for output 1 once. These cached objects are the attribute appliers,
 * and DVDMax is the state applier. The four preference properties read UserSettings and fall back
 * to the current attribute value; their setters write both the setting and the attribute.
 * Activation copies the stored preferences into the attributes, and RaiseChanged saves the
 * attribute values back before it fires DVDMaxChanged.
 */
using System;
using System.Collections;
using Matrox.PowerDesk;
using Matrox.PowerDesk.Settings;

namespace Matrox.PowerDesk.Features
{
	public class DVDMaxDualHead : IApplicable, IDVDMaxDualHead, IFeatureChangeSource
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
        /// Checks in order: DVDMax support, output 0 on the desktop, output 0 as a supported source
        /// combination, then output 1 among the destinations for that source. The result is true
        /// only when both the source and the destination matched.
        /// </summary>
        public static bool IsSupported(AttachedAdapter adapter)
        {
			bool bValidSource = false;
			bool bValidDest = false;
			if (DVDMax.IsSupported(adapter) && Output.FromAdapter(adapter, 0).AttachedToDesktop)
			{
				AttachedOutput pOutput1;
				Output pOutput2;

				pOutput1 = AttachedOutput.FromAdapter(adapter, 0);
				pOutput2 = Output.FromAdapter(adapter, 1);
				foreach (SourceCombination srcCombi in DVDMax.GetAllSupportedSourceCombinations(adapter))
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
					foreach (DestinationCombination dstCombi in DVDMax.GetAllSupportedDestinationCombinations(adapter, sourceSetup))
					{
						if (dstCombi.Equals(DestinationCombination.FromOutput(adapter, pOutput2)))
							bValidDest = true;
					}
				}
			}
			return (bValidSource) ? bValidDest : false;
		}

		/// <summary>
		/// DVDMax must accept the handle and its layout must be exactly output 0 to output 1. Other
		/// layouts give false.
		/// </summary>
		public static bool IsHandleValid(AttachedAdapter adapter, int handle)
		{
			if (DVDMax.IsHandleValid(adapter, handle))
			{
				DVDMax dvdmax = new DVDMax(adapter, handle);

				return dvdmax.Sources.Equals(SourceCombination.FromOutput(adapter, AttachedOutput.FromAdapter(adapter, 0))) &&
					dvdmax.Destinations.Equals(DestinationCombination.FromOutput(adapter, Output.FromAdapter(adapter, 1)));
			}
			return false;
		}

		/// <summary>
		/// Prefers the first existing dual-head instance on the adapter. If there is none, it
		/// builds one when the adapter is supported, and otherwise returns null. A null adapter
		/// throws ArgumentNullException.
		/// </summary>
		public static DVDMaxDualHead GetSafeInstance(AttachedAdapter adapter)
		{
			if (adapter == null)
				throw new System.ArgumentNullException("adapter");
			DVDMaxDualHead dualHead = null;
			DVDMaxDualHead[] dualHeads = DVDMaxDualHead.GetAllInstances(adapter);
			if (dualHeads.Length > 0)
			{
				dualHead = dualHeads[0];
			}
			else if (IsSupported(adapter))
			{
				dualHead = DVDMaxDualHead.FromAdapter(adapter);
			}
			return dualHead;
		}

		/// <summary>
		/// Uses the first compatible adapter that supports the feature, and returns null if none
		/// does.
		/// </summary>
		public static DVDMaxDualHead GetSafeInstance()
		{
			DVDMaxDualHead dualHead = null;
			foreach (AttachedAdapter adapter in AttachedAdapter.AllPowerDeskCompatibleAttachedAdapters)
			{
				if (IsSupported(adapter))
				{
					dualHead = DVDMaxDualHead.GetSafeInstance(adapter);
					break;
				}
			}
			return dualHead;
		}

		/// <summary>
		/// Checks any attached output as a DVDMax source, not only output 0.
		/// </summary>
		public static bool IsValidSource(AttachedOutput source)
		{
			SourceCombination srcCombi = SourceCombination.FromOutput(source.AttachedAdapter, source);
			return DVDMax.IsSourceCombinationValid(source.AttachedAdapter, srcCombi);
		}

		public static bool IsRunningInstanceHandle(AttachedAdapter adapter, int handle)
		{
			return DVDMax.IsRunningInstanceHandle(adapter, handle);
		}

		/// <summary>
		/// Keeps only DVDMax instances with the output 0 to output 1 layout. The result is an empty
		/// array when none match.
		/// </summary>
		public static DVDMaxDualHead[] GetAllInstances()
		{
			ArrayList dvdmaxInstances = new ArrayList();

			foreach (DVDMax dvdmax in DVDMax.GetAllInstances())
			{
				if (IsHandleValid(dvdmax.Adapter, dvdmax.Handle))
					dvdmaxInstances.Add(DVDMaxDualHead.FromHandle(dvdmax.Adapter, dvdmax.Handle));
			}
			return (DVDMaxDualHead[])dvdmaxInstances.ToArray(typeof(DVDMaxDualHead));
		}

		public static DVDMaxDualHead[] GetAllInstances(AttachedAdapter adapter)
		{
			ArrayList dvdmaxInstances = new ArrayList();

			foreach (DVDMax dvdmax in DVDMax.GetAllInstances(adapter))
			{
				if (IsHandleValid(dvdmax.Adapter, dvdmax.Handle))
					dvdmaxInstances.Add(DVDMaxDualHead.FromHandle(dvdmax.Adapter, dvdmax.Handle));
			}
			return (DVDMaxDualHead[])dvdmaxInstances.ToArray(typeof(DVDMaxDualHead));
		}

		public static DVDMaxDualHead[] GetAllRunningInstances()
		{
			ArrayList dvdmaxInstances = new ArrayList();

			foreach (DVDMax dvdmax in DVDMax.GetAllRunningInstances())
			{
				if (IsHandleValid(dvdmax.Adapter, dvdmax.Handle))
					dvdmaxInstances.Add(DVDMaxDualHead.FromHandle(dvdmax.Adapter, dvdmax.Handle));
			}
			return (DVDMaxDualHead[])dvdmaxInstances.ToArray(typeof(DVDMaxDualHead));
		}

		public static DVDMaxDualHead[] GetAllRunningInstances(AttachedAdapter adapter)
		{
			ArrayList dvdmaxInstances = new ArrayList();

			foreach (DVDMax dvdmax in DVDMax.GetAllRunningInstances(adapter))
			{
				if (IsHandleValid(dvdmax.Adapter, dvdmax.Handle))
					dvdmaxInstances.Add(DVDMaxDualHead.FromHandle(dvdmax.Adapter, dvdmax.Handle));
			}
			return (DVDMaxDualHead[])dvdmaxInstances.ToArray(typeof(DVDMaxDualHead));
		}

		/// <summary>
		/// Handle validity is not checked here. Because it goes through the private constructor,
		/// the attribute objects are fetched at once.
		/// </summary>
		public static DVDMaxDualHead FromHandle(AttachedAdapter adapter, int handle)
		{
			return new DVDMaxDualHead(new DVDMax(adapter, handle));
		}

		/// <summary>
		/// Builds the same output 0 to output 1 layout that IsHandleValid accepts.
		/// </summary>
		public static DVDMaxDualHead FromAdapter(AttachedAdapter adapter)
		{
			DVDMax dvdmax = new DVDMax(adapter, SourceCombination.FromOutput(adapter, AttachedOutput.FromAdapter(adapter, 0)), DestinationCombination.FromOutput(adapter, Output.FromAdapter(adapter, 1)));
			return new DVDMaxDualHead(dvdmax);
		}

		/// <summary>
		/// The attribute objects are fetched once and kept. The properties, the interface getters
		/// and AttributesAppliers all share these same objects, so what they set is what gets
		/// applied.
		/// </summary>
		private DVDMaxDualHead(DVDMax dvdMax)
		{
			this.mDVDMax = dvdMax;
			this.mDestinationAttributes = this.mDVDMax.GetDestinationAttributes(Output.FromAdapter(this.mDVDMax.Adapter, 1));
			this.mSourceAttributes = this.mDVDMax.GetSourceAttributes(AttachedOutput.FromAdapter(this.mDVDMax.Adapter, 0));
		}

		#region Applicable members implementation
		IStateApplier IApplicable.StateApplier
		{
			get
			{
				return this.mDVDMax;
			}
		}

		/// <summary>
		/// Lists the source attributes before the destination attributes, the same objects the
		/// properties modify.
		/// </summary>
		IAttributesApplier[] IApplicable.AttributesAppliers
		{
			get
			{
				return new IAttributesApplier[2]{this.mSourceAttributes, this.mDestinationAttributes};
			}
		}
		#endregion

		#region Attributes
		public AttachedOutput Source { get { return AttachedOutput.FromAdapter(this.mDVDMax.Adapter, 0); } }
		public Output Destination { get { return Output.FromAdapter(this.mDVDMax.Adapter, 1); } }
		public int Handle { get { return this.mDVDMax.Handle; } }
		public AttachedAdapter Adapter { get { return this.mDVDMax.Adapter; } }
		/// <summary>
		/// On activation, each preference getter returns the stored setting, or the current
		/// attribute value when none is stored. That value is written into the attributes before
		/// Activated is set, so activation begins from the saved preferences. Deactivation changes
		/// only Activated.
		/// </summary>
		public bool Active
		{
			get
			{
				return this.mDVDMax.Activated;
			}
			set
			{
				if (value)
				{
					this.mDestinationAttributes.AspectRatio = this.AspectRatio;
					this.mSourceAttributes.PreserveAspectRatio = this.PreserveAspectRatio;
					this.mSourceAttributes.PreserveCropping = this.PreserveCropping;
					this.mSourceAttributes.SyncMethod = this.SyncMethod;
				}
				this.mDVDMax.Activated = value;
			}
		}

		/// <summary>
		/// Gives direct access to the cached attribute objects. Edits made through them reach
		/// UserSettings only when RaiseChanged copies them there.
		/// </summary>
		DVDMax.SourceAttributes IDVDMaxDualHead.SourceAttributes { get { return this.mSourceAttributes; } }
		DVDMax.DestinationAttributes IDVDMaxDualHead.DestinationAttributes { get { return this.mDestinationAttributes; } }

		public event FeatureChangeHandler DVDMaxChanged;

		void IFeatureChangeSource.RaiseChanged(object sender, FeatureChanges changes)
		{
			// What was applied through the attribute objects is kept as the preferences that the
			// next activation restores.
			UserSettings.GetSettingsEditor().SetSetting(@"Features.DVDMax.AspectRatio", mDestinationAttributes.AspectRatio);
			UserSettings.GetSettingsEditor().SetSetting(@"Features.DVDMax.PreserveAspectRatioMethods", mSourceAttributes.PreserveAspectRatio);
			UserSettings.GetSettingsEditor().SetSetting(@"Features.DVDMax.SyncMethod", mSourceAttributes.SyncMethod);
			UserSettings.GetSettingsEditor().SetSetting(@"Features.DVDMax.PreserveCropping", mSourceAttributes.PreserveCropping);
			// Subscribers are notified only after the four settings have been saved.
			if (DVDMaxChanged != null)
				DVDMaxChanged(sender, changes);
		}

		/// <summary>
		/// The current attribute value is the default for GetSetting, so with nothing stored the
		/// getter returns the attribute's own value. The cast requires the stored object to be a
		/// DVDMaxAspectRatio.
		/// </summary>
		public DVDMaxAspectRatio AspectRatio
		{
			get
			{
				DVDMaxAspectRatio aAspectRatio = mDestinationAttributes.AspectRatio;
				aAspectRatio = (DVDMaxAspectRatio)UserSettings.GetSettingsEditor().GetSetting(@"Features.DVDMax.AspectRatio", aAspectRatio);
				return(aAspectRatio);
			}
			// The setting is stored before the attribute object is updated. Both must use the same
			// key as RaiseChanged.
			set
			{
				UserSettings.GetSettingsEditor().SetSetting(@"Features.DVDMax.AspectRatio", value);

				mDestinationAttributes.AspectRatio = value;
			}
		}

		/// <summary>
		/// The settings key ends in Methods, unlike this property's name. The getter, the setter
		/// and RaiseChanged must all use that exact key.
		/// </summary>
		public DVDMaxPreserveAspectRatioMethod PreserveAspectRatio
		{
			get
			{
				DVDMaxPreserveAspectRatioMethod aPreserveAspectRatioMethods = mSourceAttributes.PreserveAspectRatio;
				aPreserveAspectRatioMethods = (DVDMaxPreserveAspectRatioMethod)UserSettings.GetSettingsEditor().GetSetting(@"Features.DVDMax.PreserveAspectRatioMethods", aPreserveAspectRatioMethods);
				return(aPreserveAspectRatioMethods);
			}
			set
			{
				UserSettings.GetSettingsEditor().SetSetting(@"Features.DVDMax.PreserveAspectRatioMethods", value);

				mSourceAttributes.PreserveAspectRatio = value;
			}
		}

		/// <summary>
		/// Same pattern: the stored setting comes first, and the current source attribute value is
		/// the fallback.
		/// </summary>
		public DVDMaxSyncMethod SyncMethod
		{
			get
			{
				DVDMaxSyncMethod aSyncMethod = mSourceAttributes.SyncMethod;
				aSyncMethod = (DVDMaxSyncMethod)UserSettings.GetSettingsEditor().GetSetting(@"Features.DVDMax.SyncMethod", aSyncMethod);
				return(aSyncMethod);
			}
			set
			{
				UserSettings.GetSettingsEditor().SetSetting(@"Features.DVDMax.SyncMethod", value);

				mSourceAttributes.SyncMethod = value;
			}
		}

		/// <summary>
		/// The stored value is cast to bool, so the setting must hold a boolean.
		/// </summary>
		public bool PreserveCropping
		{
			get
			{
				bool aPreserveCropping = mSourceAttributes.PreserveCropping;
				aPreserveCropping = (bool)UserSettings.GetSettingsEditor().GetSetting(@"Features.DVDMax.PreserveCropping", aPreserveCropping);
				return(aPreserveCropping);
			}
			set
			{
				UserSettings.GetSettingsEditor().SetSetting(@"Features.DVDMax.PreserveCropping", value);

				mSourceAttributes.PreserveCropping = value;
			}
		}

		/// <summary>
		/// The DVDMax and its two attribute objects are all set once in the constructor.
		/// </summary>
		private DVDMax mDVDMax;
		private DVDMax.SourceAttributes mSourceAttributes;
		private DVDMax.DestinationAttributes mDestinationAttributes;
		#endregion
	}
}
