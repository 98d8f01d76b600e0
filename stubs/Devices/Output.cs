// Simulates the display adapter and its driver: the adapter's outputs (connectors), as physical
// outputs and as outputs on the desktop.
namespace Matrox.PowerDesk
{
	using System;
	using System.Drawing;
	using Matrox.PowerDesk.Devices;

	/// <summary>
	/// One output of the adapter, on the desktop or not. Outputs are equal when they are the same
	/// output of the same adapter.
	/// </summary>
	public class Output : IOutput
	{
		readonly AttachedAdapter mAdapter;
		readonly int mIndex;

		internal Output(AttachedAdapter adapter, int index)
		{
			mAdapter = adapter;
			mIndex = index;
		}

		/// <summary>
		/// The output with this index; an attached output is returned as an <see cref="AttachedOutput"/>.
		/// </summary>
		public static Output FromAdapter(AttachedAdapter adapter, int index)
		{
			return adapter.OutputAt(index);
		}

		public int Index
		{
			get { return mIndex; }
		}

		public AttachedAdapter AttachedAdapter
		{
			get { return mAdapter; }
		}

		public bool AttachedToDesktop
		{
			get { return mAdapter.AttachedAt(mIndex) >= 0; }
		}

		public AttachedOutput AttachedOutput
		{
			get { return mAdapter.AttachedOutputAt(mIndex); }
		}

		public bool UsableForDesktop
		{
			get { return true; }
		}

		public bool UsableForFeatures
		{
			get { return (mAdapter.FeatureOutputs & (1 << mIndex)) != 0; }
		}

		public IPowerDeskCompatibleAdapter PowerDeskCompatibleAdapter
		{
			get { return mAdapter; }
		}

		public IPowerDeskCompatibleMonitor PowerDeskCompatibleMonitor
		{
			get { return mAdapter.MonitorAt(mIndex); }
		}

		/// <summary>
		/// Monitors have a gamma ramp for colour calibration; the TV encoder has none.
		/// </summary>
		public bool GammaRampPresent
		{
			get { return mAdapter.MonitorAt(mIndex).Type != MonitorType.Television; }
		}

		public RamDac RamDac
		{
			get { return mAdapter.RamDacAt(mIndex); }
		}

		public override bool Equals(object obj)
		{
			Output output = obj as Output;
			return output != null && output.mAdapter == mAdapter && output.mIndex == mIndex;
		}

		public override int GetHashCode()
		{
			return mIndex;
		}
	}

	/// <summary>
	/// An output while it is part of the desktop.
	/// </summary>
	public class AttachedOutput : Output, IAttachedOutput
	{
		internal AttachedOutput(AttachedAdapter adapter, int index) : base(adapter, index)
		{
		}

		public static new AttachedOutput FromAdapter(AttachedAdapter adapter, int index)
		{
			Output output = Output.FromAdapter(adapter, index);
			if (!output.AttachedToDesktop)
			{
				throw new ArgumentException("The output is not on the desktop.", "index");
			}
			return output.AttachedOutput;
		}

		public Rectangle Area
		{
			get { return AttachedAdapter.OutputArea(Index); }
		}

		public Rectangle WorkArea
		{
			get { return AttachedAdapter.WorkAreaOf(Area); }
		}

		/// <summary>
		/// The adapter's video overlay is on its first output.
		/// </summary>
		public bool OverlayPresent
		{
			get { return Index == 0; }
		}

		public IPowerDeskCompatibleDisplay PowerDeskCompatibleDisplay
		{
			get
			{
				int display = AttachedAdapter.AttachedAt(Index);
				return display < 0 ? null : AttachedAdapter.Displays[display].AttachedDisplay;
			}
		}

		public bool Valid
		{
			get { return AttachedToDesktop; }
		}
	}
}

namespace Matrox.PowerDesk.Devices
{
	using System.Drawing;
	using Matrox.PowerDesk;

	public interface IOutput
	{
		bool AttachedToDesktop { get; }
		bool UsableForDesktop { get; }
		bool UsableForFeatures { get; }
		IPowerDeskCompatibleAdapter PowerDeskCompatibleAdapter { get; }
		IPowerDeskCompatibleMonitor PowerDeskCompatibleMonitor { get; }
		bool GammaRampPresent { get; }
		RamDac RamDac { get; }
	}

	public interface IAttachedOutput : IOutput
	{
		Rectangle Area { get; }
		Rectangle WorkArea { get; }
		int Index { get; }
		bool OverlayPresent { get; }
		IPowerDeskCompatibleDisplay PowerDeskCompatibleDisplay { get; }
		bool Valid { get; }
	}

	/// <summary>
	/// Looks up attached outputs by screen position.
	/// </summary>
	public static class AttachedOutput
	{
		/// <summary>
		/// The attached output under a point of the desktop, or null.
		/// </summary>
		public static IAttachedOutput FromPoint(Point p)
		{
			foreach (AttachedAdapter adapter in AttachedAdapter.AllPowerDeskCompatibleAttachedAdapters)
			{
				foreach (IAttachedOutput output in adapter.AttachedOutputs)
				{
					if (output.Area.Contains(p))
					{
						return output;
					}
				}
			}
			return null;
		}
	}

	/// <summary>
	/// The output's digital-to-analog converter and digital transmitter: maximum pixel clocks in
	/// MHz, 0 where the output has none.
	/// </summary>
	public class RamDac
	{
		readonly int mMaxAnalogFrequency;
		readonly int mMaxDigitalFrequency;

		internal RamDac(int maxAnalogFrequency, int maxDigitalFrequency)
		{
			mMaxAnalogFrequency = maxAnalogFrequency;
			mMaxDigitalFrequency = maxDigitalFrequency;
		}

		public int MaxAnalogFrequency
		{
			get { return mMaxAnalogFrequency; }
		}

		public int MaxDigitalFrequency
		{
			get { return mMaxDigitalFrequency; }
		}
	}
}
