/*
 * Drives a MonitorAdjust on one attached output, used as both source and destination, through its
 * destination attributes: image moves and resizes, refresh rate, and customization commands. Each
 * operation writes a command or value to the shared attribute object and hands it to
 * Applier.Apply. Adjusted raises AdjustmentChanged, with the owner as sender, only when the apply
 * succeeds. The Can properties set the same command but call Applier.Test, so they change nothing
 * and raise no event. When the adapter does not support MonitorAdjust, both fields stay null, so
 * other members should be used only where MonitorAdjust.IsSupported holds.
 */
using System;
using Matrox.PowerDesk;

namespace Matrox.PowerDesk.Features
{
	[Serializable()]
	public class MonitorAdjuster
	{
		/// <summary>
		/// Shared by every operation below. Each one writes its command or value to this object
		/// just before Apply or Test.
		/// </summary>
		MonitorAdjust.DestinationAttributes _pDestCaps = null;

		MonitorAdjust _pMonitorAdjust = null;

		#region Constructors

		/// <summary>
		/// A null output throws ArgumentNullException. The MonitorAdjust uses the same output as
		/// its single source and destination.
		/// </summary>
		public MonitorAdjuster(AttachedOutput attachedOutput)
		{
			if (attachedOutput == null)
				throw new System.ArgumentNullException("attachedOutput");
            var attachedAdapter = attachedOutput.AttachedAdapter;
			if (MonitorAdjust.IsSupported(attachedAdapter) && attachedOutput != null)
			{
				_pMonitorAdjust = new MonitorAdjust(attachedAdapter,
					SourceCombination.FromOutput(attachedAdapter, attachedOutput),
					DestinationCombination.FromOutput(attachedAdapter, attachedOutput));
				_pDestCaps = _pMonitorAdjust.GetDestinationAttributes(attachedOutput);
			}
		}

		/// <summary>
		/// The owner is the sender of AdjustmentChanged.
		/// </summary>
		public MonitorAdjuster(object owner, Devices.IAttachedOutput attachedOutput) : this((AttachedOutput)attachedOutput)
		{
			mOwner = owner;
		}
		#endregion

		/// <summary>
		/// Null when the first constructor is used, so AdjustmentChanged is then raised with a null
		/// sender.
		/// </summary>
		object mOwner;

		public event FeatureChangeHandler AdjustmentChanged;

		/// <summary>
		/// Raises AdjustmentChanged after an applied adjustment and passes the apply result on.
		/// </summary>
		private bool Adjusted(bool applied)
		{
			if (applied && AdjustmentChanged != null)
				AdjustmentChanged(mOwner, FeatureChanges.MonitorAdjusted);
			return applied;
		}

		#region Properties
		/// <summary>
		/// Sets Activated and applies the MonitorAdjust state itself. If the apply fails, nothing
		/// reports it and no event is raised.
		/// </summary>
		public bool Adjusting
		{
			get
			{
				return _pMonitorAdjust.Activated;
			}
			set
			{
				_pMonitorAdjust.Activated = value;
				Adjusted(Applier.Apply(_pMonitorAdjust));
			}
		}

		public bool UseCustomizations
		{
			get
			{
				return _pDestCaps.CustomizationsInUse;
			}
			// Throws InvalidOperationException before any change when the attribute is not
			// adjustable. The apply result only decides whether the event fires.
			set
			{
				if (!_pDestCaps.IsAdjustable(MonitorAdjustDestinationAttribute.CustomizationsInUse))
					throw new System.InvalidOperationException("CustomizationsInUse not adjustable");
				_pDestCaps.CustomizationsInUse = value;
				Adjusted(Applier.Apply(_pDestCaps));
			}
		}

		public int RefreshRate
		{
			get
			{
				return _pDestCaps.RefreshRate;
			}
			// Unlike the other setters, this one throws ApplicationException when the apply fails.
			// By then the new rate has already been written to _pDestCaps.
			set
			{
				if (!_pDestCaps.IsAdjustable(MonitorAdjustDestinationAttribute.Refresh))
					throw new System.InvalidOperationException("Refresh not adjustable");
				_pDestCaps.RefreshRate = value;
				if (!Adjusted(Applier.Apply(_pDestCaps)))
					throw new System.ApplicationException();
			}
		}

		public bool CurrentModeCustomized
		{
			get
			{
				return _pDestCaps.CurrentModeCustomized;
			}
		}

		public bool OutsideWindowsPruning
		{
			get
			{
				return _pDestCaps.OutsideWindowsPruning;
			}
		}

		/// <summary>
		/// Reading this property changes ImageCommand on the shared attributes. It runs
		/// Applier.Test rather than Apply, so no event follows.
		/// </summary>
		public bool CanMoveLeft
		{
			get
			{
				_pDestCaps.ImageCommand = DestinationAttributesImageCommand.MoveLeft;
				return Applier.Test(_pDestCaps);
			}
		}

		public bool CanMoveRight
		{
			get
			{
				_pDestCaps.ImageCommand = DestinationAttributesImageCommand.MoveRight;
				return Applier.Test(_pDestCaps);
			}
		}

		public bool CanMoveUp
		{
			get
			{
				_pDestCaps.ImageCommand = DestinationAttributesImageCommand.MoveUp;
				return Applier.Test(_pDestCaps);
			}
		}

		public bool CanMoveDown
		{
			get
			{
				_pDestCaps.ImageCommand = DestinationAttributesImageCommand.MoveDown;
				return Applier.Test(_pDestCaps);
			}
		}

		public bool CanShrinkHorizontal
		{
			get
			{
				_pDestCaps.ImageCommand = DestinationAttributesImageCommand.ShrinkHorizontal;
				return Applier.Test(_pDestCaps);
			}
		}

		public bool CanExpandHorizontal
		{
			get
			{
				_pDestCaps.ImageCommand = DestinationAttributesImageCommand.ExpandHorizontal;
				return Applier.Test(_pDestCaps);
			}
		}

		public bool CanShrinkVertical
		{
			get
			{
				_pDestCaps.ImageCommand = DestinationAttributesImageCommand.ShrinkVertical;
				return Applier.Test(_pDestCaps);
			}
		}

		public bool CanExpandVertical
		{
			get
			{
				_pDestCaps.ImageCommand = DestinationAttributesImageCommand.ExpandVertical;
				return Applier.Test(_pDestCaps);
			}
		}
		#endregion

		#region Operators
		/// <summary>
		/// Each customization operation returns the apply result and raises AdjustmentChanged only
		/// when it is true.
		/// </summary>
		public bool SaveCurrentModeCustomization()
		{
			_pDestCaps.CustomizationCommand = DestinationAttributesCustomizationCommand.SaveCurrentModeCustomization;
			return Adjusted(Applier.Apply(_pDestCaps));
		}

		public bool DeleteCurrentModeCustomization()
		{
			_pDestCaps.CustomizationCommand = DestinationAttributesCustomizationCommand.DeleteCurrentModeCustomization;
			return Adjusted(Applier.Apply(_pDestCaps));
		}

		public bool RestoreCurrentModeCustomization()
		{
			_pDestCaps.CustomizationCommand = DestinationAttributesCustomizationCommand.RestoreCurrentModeCustomization;
			return Adjusted(Applier.Apply(_pDestCaps));
		}
		
		public bool ResetCurrentModeCustomization()
		{
			_pDestCaps.CustomizationCommand = DestinationAttributesCustomizationCommand.ResetCurrentModeCustomization;
			return Adjusted(Applier.Apply(_pDestCaps));
		}

		public bool SaveCurrentAdjustmentState()
		{
			_pDestCaps.CustomizationCommand = DestinationAttributesCustomizationCommand.SaveCurrentAdjustmentState;
			return Adjusted(Applier.Apply(_pDestCaps));
		}

		public bool RestoreCurrentAdjustmentState()
		{
			_pDestCaps.CustomizationCommand = DestinationAttributesCustomizationCommand.RestoreCurrentAdjustmentState;
			return Adjusted(Applier.Apply(_pDestCaps));
		}

		/// <summary>
		/// Each image step returns the apply result. Calling the matching Can property first tests
		/// the same command without applying it.
		/// </summary>
		public bool MoveLeft()
		{
			_pDestCaps.ImageCommand = DestinationAttributesImageCommand.MoveLeft;
			return Adjusted(Applier.Apply(_pDestCaps));
		}

		public bool MoveRight()
		{
			_pDestCaps.ImageCommand = DestinationAttributesImageCommand.MoveRight;
			return Adjusted(Applier.Apply(_pDestCaps));
		}

		public bool MoveUp()
		{
			_pDestCaps.ImageCommand = DestinationAttributesImageCommand.MoveUp;
			return Adjusted(Applier.Apply(_pDestCaps));
		}

		public bool MoveDown()
		{
			_pDestCaps.ImageCommand = DestinationAttributesImageCommand.MoveDown;
			return Adjusted(Applier.Apply(_pDestCaps));
		}

		public bool ShrinkHorizontal()
		{
			_pDestCaps.ImageCommand = DestinationAttributesImageCommand.ShrinkHorizontal;
			return Adjusted(Applier.Apply(_pDestCaps));
		}

		public bool ExpandHorizontal()
		{
			_pDestCaps.ImageCommand = DestinationAttributesImageCommand.ExpandHorizontal;
			return Adjusted(Applier.Apply(_pDestCaps));
		}

		public bool ShrinkVertical()
		{
			_pDestCaps.ImageCommand = DestinationAttributesImageCommand.ShrinkVertical;
			return Adjusted(Applier.Apply(_pDestCaps));
		}

		public bool ExpandVertical()
		{
			_pDestCaps.ImageCommand = DestinationAttributesImageCommand.ExpandVertical;
			return Adjusted(Applier.Apply(_pDestCaps));
		}
		#endregion
	}
}
