using System;
using System.Collections;
using Matrox.PowerDesk.Devices;

namespace Matrox.PowerDesk.Features
{
	/// <summary>
	/// Activation state of a feature instance, staged until the Applier commits it.
	/// </summary>
	public interface IStateApplier
	{
		bool Dirty { get; }
		bool State { get; }
		bool Test(out CompletionTask[] tasks);
		bool Apply(out CompletionTask[] tasks);
	}

	/// <summary>
	/// Attribute values of a feature instance, staged until the Applier commits or resets them.
	/// </summary>
	public interface IAttributesApplier
	{
		bool Dirty { get; }
		bool Test(out CompletionTask[] tasks);
		bool Reset();
		bool Apply(out CompletionTask[] tasks);
	}

	/// <summary>
	/// A feature made of one state applier and its attribute appliers, applied together.
	/// </summary>
	public interface IApplicable
	{
		IStateApplier StateApplier { get; }
		IAttributesApplier[] AttributesAppliers { get; }
	}

	/// <summary>
	/// What changed in a feature; each value is its own bit.
	/// </summary>
	[Flags]
	public enum FeatureChanges
	{
		AdapterFeatures = 0x1,
		AdapterSelection = 0x2,
		Adjustability = 0x4,
		DestinationChanges = 0x8,
		Plugged = 0x10,
		GroupReconfiguration = 0x20,
		DisplayChanged = 0x40,
		MonitorAdjusted = 0x80,
		SelectionConfiguration = 0x100,
		LogicalRectanglesSize = 0x200,
		PhysicalRectanglePosition = 0x400,
		NonAdjustable = 0x800,
		TakeControl = 0x1000,
		ParametersChanged = 0x2000,
		CapabilitiesChanged = 0x4000,
		ReCheckNeeded = 0x8000,
		Disabled = 0x10000,
		TVAdjust = 0x20000,
		TVCapability = 0x40000,
		PanelConnected = 0x80000,
		FeatureSupport = 0x100000
	}

	/// <summary>
	/// The sender is the object that asked for the change (the owner given to the Applier).
	/// </summary>
	public delegate void FeatureChangeHandler(object sender, FeatureChanges changes);

	/// <summary>
	/// Implemented by the feature objects whose change event the Applier raises after a commit.
	/// </summary>
	internal interface IFeatureChangeSource
	{
		void RaiseChanged(object sender, FeatureChanges changes);
	}

	public interface IZoomDualHead : IApplicable
	{
		bool Active { get; set; }
		Zoom.SourceAttributes SourceAttributes { get; }
		Zoom.DestinationAttributes DestinationAttributes { get; }
		event FeatureChangeHandler ZoomChanged;
	}

	[Flags]
	public enum PixelTouchAttribute
	{
		ZoomFactor = 1,
		PanningStyle = 2,
		All = ZoomFactor | PanningStyle
	}

	/// <summary>
	/// Same values as PixelTouchZoomFactors, so a cast converts.
	/// </summary>
	public enum PixelTouchZoomFactor
	{
		x2 = 2, x4 = 4, Percent200 = x2, Percent400 = x4
	}

	public interface IPixelTouch : IApplicable
	{
		bool IsSupported(PixelTouchAttribute attribute);
		bool IsAdjustable(PixelTouchAttribute attribute);
		IAttachedOutput Output { get; }
		bool Active { get; set; }
		PixelTouchZoomFactor CurrentZoom { get; set; }
		PixelTouchPanningStyle PanningStyle { get; set; }
		event FeatureChangeHandler PixelTouchChanged;
	}

	public interface IDVDMaxDualHead : IApplicable
	{
		bool Active { get; set; }
		DVDMax.SourceAttributes SourceAttributes { get; }
		DVDMax.DestinationAttributes DestinationAttributes { get; }
		AttachedOutput Source { get; }
		event FeatureChangeHandler DVDMaxChanged;
	}

	public interface ICloneDualHead : IApplicable
	{
		bool Active { get; set; }
		event FeatureChangeHandler CloneChanged;
	}

	public interface IDesktop
	{
		bool OnTop { get; set; }
	}

	/// <summary>
	/// One feature object per adapter (or output), so every caller shares its staged values and
	/// its change event. Null is not kept: an unsupported feature is asked for again next time.
	/// </summary>
	public class ZoomDualHeadSingleton
	{
		private static Hashtable sInstances = new Hashtable();

		public static IZoomDualHead GetInstance(IPowerDeskCompatibleAdapter adapter)
		{
			lock (sInstances)
			{
				if (sInstances[adapter] == null)
					sInstances[adapter] = ZoomDualHead.GetSafeInstance((AttachedAdapter)adapter);
				return (IZoomDualHead)sInstances[adapter];
			}
		}
	}

	public class PixelTouchSingleton
	{
		private static Hashtable sInstances = new Hashtable();

		public static IPixelTouch GetInstance(IAttachedOutput output)
		{
			lock (sInstances)
			{
				if (sInstances[output] == null)
					sInstances[output] = PixelTouchDualHead.GetSafeInstance((AttachedOutput)output);
				return (IPixelTouch)sInstances[output];
			}
		}
	}

	public class DVDMaxDualHeadSingleton
	{
		private static Hashtable sInstances = new Hashtable();

		public static IDVDMaxDualHead GetInstance(IPowerDeskCompatibleAdapter adapter)
		{
			lock (sInstances)
			{
				if (sInstances[adapter] == null)
					sInstances[adapter] = DVDMaxDualHead.GetSafeInstance((AttachedAdapter)adapter);
				return (IDVDMaxDualHead)sInstances[adapter];
			}
		}
	}

	public class CloneDualHeadSingleton
	{
		private static Hashtable sInstances = new Hashtable();

		public static ICloneDualHead GetInstance(IPowerDeskCompatibleAdapter adapter)
		{
			lock (sInstances)
			{
				if (sInstances[adapter] == null)
					sInstances[adapter] = CloneDualHead.GetSafeInstance((AttachedAdapter)adapter);
				return (ICloneDualHead)sInstances[adapter];
			}
		}
	}

	public class DesktopSingleton
	{
		/// <summary>
		/// The desktop instance that shows on this output; one is created when the driver has
		/// none yet.
		/// </summary>
		public static IDesktop GetInstance(IPowerDeskCompatibleAdapter adapter, IAttachedOutput output)
		{
			AttachedAdapter attachedAdapter = (AttachedAdapter)adapter;
			AttachedOutput attachedOutput = (AttachedOutput)output;
			foreach (Desktop desktop in Desktop.GetAllInstances(attachedAdapter))
				if (Array.IndexOf(desktop.Destinations.Destinations, attachedOutput) >= 0)
					return desktop.GetDestinationAttributes(attachedOutput);
			return new Desktop(attachedAdapter, SourceCombination.FromOutput(attachedAdapter, attachedOutput),
				DestinationCombination.FromOutput(attachedAdapter, attachedOutput)).GetDestinationAttributes(attachedOutput);
		}
	}

	/// <summary>
	/// Driver feature ids not written in the feature classes themselves.
	/// </summary>
	public class FeatureGroup
	{
		public const int DVDMax = 3;
	}

	public class Features
	{
		public const int TVAdjust = 6;
	}

	/// <summary>
	/// Values of MonitorAdjust.DestinationAttributes.ImageCommand (see ImageCommand).
	/// </summary>
	public class DestinationAttributesImageCommand
	{
		public const int MoveLeft = (int)ImageCommand.MoveLeft;
		public const int MoveRight = (int)ImageCommand.MoveRight;
		public const int MoveUp = (int)ImageCommand.MoveUp;
		public const int MoveDown = (int)ImageCommand.MoveDown;
		public const int ShrinkHorizontal = (int)ImageCommand.ShrinkHorizontal;
		public const int ExpandHorizontal = (int)ImageCommand.ExpandHorizontal;
		public const int ShrinkVertical = (int)ImageCommand.ShrinkVertical;
		public const int ExpandVertical = (int)ImageCommand.ExpandVertical;
	}

	/// <summary>
	/// Values of MonitorAdjust.DestinationAttributes.CustomizationCommand (see CustomizationCommand).
	/// </summary>
	public class DestinationAttributesCustomizationCommand
	{
		public const int SaveCurrentModeCustomization = (int)CustomizationCommand.Save;
		public const int DeleteCurrentModeCustomization = (int)CustomizationCommand.Delete;
		public const int RestoreCurrentModeCustomization = (int)CustomizationCommand.Restore;
		public const int ResetCurrentModeCustomization = (int)CustomizationCommand.Reset;
		public const int SaveCurrentAdjustmentState = (int)CustomizationCommand.SaveSnapshot;
		public const int RestoreCurrentAdjustmentState = (int)CustomizationCommand.RestoreSnapshot;
	}
}

namespace Matrox.PowerDesk.Feature
{
	/// <summary>
	/// Driver feature ids of the desktop and clone features.
	/// </summary>
	public enum ID
	{
		Desktop = 1,
		Clone = 2
	}
}
