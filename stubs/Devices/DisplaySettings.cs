// Simulates the display adapter and its driver: the settings of each display (drawing and cursor
// options) and of each output (the TV standard), staged and committed like the adapter's settings.
namespace Matrox.PowerDesk.Devices
{
	using System;
	using System.Collections;
	using Matrox.PowerDesk;

	public delegate void DisplaySettingsChangeHandler(object sender);

	public interface IPowerDeskCompatibleDisplaySettings : ISettingsApplier
	{
		event DisplaySettingsChangeHandler DisplaySettingsChanged;
		bool IsAdjustable(PowerDeskCompatibleDisplaySettingsId id);
		bool DeviceBitmapCaching { get; set; }
		bool AlternateFillPolygons { get; set; }
		bool LargeCursor { get; set; }
		bool AlphaCursor { get; set; }
		bool ColorCursor { get; set; }
	}

	public enum PowerDeskCompatibleDisplaySettingsId
	{
		DeviceBitmapCaching,
		AlternateFillPolygons,
		LargeCursor,
		AlphaCursor,
		ColorCursor
	}

	public static class PowerDeskCompatibleDisplaySettings
	{
		public static IPowerDeskCompatibleDisplaySettings FromDisplay(IPowerDeskCompatibleDisplay display)
		{
			return new StagedDisplaySettings((AttachedDisplay)display);
		}

		internal static Hashtable FactorySettings()
		{
			Hashtable settings = new Hashtable();
			settings["DeviceBitmapCaching"] = true;
			settings["AlternateFillPolygons"] = false;
			settings["LargeCursor"] = false;
			settings["AlphaCursor"] = true;
			settings["ColorCursor"] = true;
			return settings;
		}
	}

	internal class StagedDisplaySettings : StagedSettings, IPowerDeskCompatibleDisplaySettings
	{
		readonly AttachedDisplay mDisplay;

		internal StagedDisplaySettings(AttachedDisplay display) : base(display.Settings)
		{
			mDisplay = display;
		}

		public event DisplaySettingsChangeHandler DisplaySettingsChanged
		{
			add { mDisplay.SettingsChanged += value; }
			remove { mDisplay.SettingsChanged -= value; }
		}

		protected override void RaiseChanged(object sender)
		{
			if (mDisplay.SettingsChanged != null)
			{
				mDisplay.SettingsChanged(sender);
			}
		}

		/// <summary>
		/// Every display setting can be changed.
		/// </summary>
		public bool IsAdjustable(PowerDeskCompatibleDisplaySettingsId id)
		{
			return true;
		}

		public bool DeviceBitmapCaching
		{
			get { return (bool)Get("DeviceBitmapCaching"); }
			set { Set("DeviceBitmapCaching", value); }
		}

		public bool AlternateFillPolygons
		{
			get { return (bool)Get("AlternateFillPolygons"); }
			set { Set("AlternateFillPolygons", value); }
		}

		public bool LargeCursor
		{
			get { return (bool)Get("LargeCursor"); }
			set { Set("LargeCursor", value); }
		}

		public bool AlphaCursor
		{
			get { return (bool)Get("AlphaCursor"); }
			set { Set("AlphaCursor", value); }
		}

		public bool ColorCursor
		{
			get { return (bool)Get("ColorCursor"); }
			set { Set("ColorCursor", value); }
		}
	}

	public delegate void OutputSettingsChangeHandler(object sender);

	public interface IOutputSettings : ISettingsApplier
	{
		event OutputSettingsChangeHandler OutputSettingsChanged;
		bool IsSupported(OutputSettingsId id);
		bool IsAdjustable(OutputSettingsId id);
		TVStandard[] SupportedTVStandards { get; }
		TVStandard TVStandard { get; set; }
	}

	public enum OutputSettingsId
	{
		TVStandard
	}

	public enum TVStandard
	{
		NTSC,
		PAL,
		PAL60
	}

	public static class OutputSettings
	{
		public static IOutputSettings FromOutput(IOutput output)
		{
			return new StagedOutputSettings((Output)output);
		}
	}

	internal class StagedOutputSettings : StagedSettings, IOutputSettings
	{
		static readonly TVStandard[] sTVStandards = new TVStandard[] { TVStandard.NTSC, TVStandard.PAL, TVStandard.PAL60 };

		readonly Output mOutput;

		internal StagedOutputSettings(Output output) : base(output.AttachedAdapter.OutputValues[output.Index])
		{
			mOutput = output;
		}

		public event OutputSettingsChangeHandler OutputSettingsChanged
		{
			add { mOutput.AttachedAdapter.OutputSettingsChanged[mOutput.Index] += value; }
			remove { mOutput.AttachedAdapter.OutputSettingsChanged[mOutput.Index] -= value; }
		}

		protected override void RaiseChanged(object sender)
		{
			OutputSettingsChangeHandler handler = mOutput.AttachedAdapter.OutputSettingsChanged[mOutput.Index];
			if (handler != null)
			{
				handler(sender);
			}
		}

		/// <summary>
		/// Only the TV encoder's output has a TV standard.
		/// </summary>
		public bool IsSupported(OutputSettingsId id)
		{
			return mOutput.PowerDeskCompatibleMonitor.Type == MonitorType.Television;
		}

		public bool IsAdjustable(OutputSettingsId id)
		{
			return IsSupported(id);
		}

		public TVStandard[] SupportedTVStandards
		{
			get { return IsSupported(OutputSettingsId.TVStandard) ? (TVStandard[])sTVStandards.Clone() : new TVStandard[0]; }
		}

		public TVStandard TVStandard
		{
			get { return (TVStandard)Get("TVStandard"); }
			set { Set("TVStandard", value); }
		}

		public override bool Test()
		{
			return !IsStaged("TVStandard") || Array.IndexOf(SupportedTVStandards, TVStandard) >= 0;
		}
	}
}
