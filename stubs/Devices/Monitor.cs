// Simulates the display adapter and its driver: the monitors plugged into the adapter's outputs, as
// they describe themselves to it.
namespace Matrox.PowerDesk
{
	using Matrox.PowerDesk.Devices;

	/// <summary>
	/// The monitor (or TV) on one output.
	/// </summary>
	public class Monitor : IPowerDeskCompatibleMonitor
	{
		readonly AttachedAdapter mAdapter;
		readonly int mIndex;
		readonly MonitorType mType;
		readonly bool mAdjustable;
		readonly bool mDDCCompliant;
		readonly bool mGTFCompliant;
		readonly string mManufacturer;
		readonly string mModel;
		readonly string mSerialNumber;

		internal Monitor(AttachedAdapter adapter, int index, MonitorType type, bool adjustable, bool ddcCompliant, bool gtfCompliant, string manufacturer, string model, string serialNumber)
		{
			mAdapter = adapter;
			mIndex = index;
			mType = type;
			mAdjustable = adjustable;
			mDDCCompliant = ddcCompliant;
			mGTFCompliant = gtfCompliant;
			mManufacturer = manufacturer;
			mModel = model;
			mSerialNumber = serialNumber;
		}

		public Output Output
		{
			get { return Output.FromAdapter(mAdapter, mIndex); }
		}

		IOutput IPowerDeskCompatibleMonitor.Output
		{
			get { return Output; }
		}

		public MonitorType Type
		{
			get { return mType; }
		}

		/// <summary>
		/// Whether the picture's geometry and refresh rate can be adjusted.
		/// </summary>
		public bool Adjustable
		{
			get { return mAdjustable; }
		}

		public bool DDCCompliant
		{
			get { return mDDCCompliant; }
		}

		public bool GTFCompliant
		{
			get { return mGTFCompliant; }
		}

		public string Manufacturer
		{
			get { return mManufacturer; }
		}

		public string Model
		{
			get { return mModel; }
		}

		public string SerialNumber
		{
			get { return mSerialNumber; }
		}
	}
}

namespace Matrox.PowerDesk.Devices
{
	using Matrox.PowerDesk;

	public interface IPowerDeskCompatibleMonitor
	{
		MonitorType Type { get; }
		bool Adjustable { get; }
		IOutput Output { get; }
		bool DDCCompliant { get; }
		bool GTFCompliant { get; }
		string Manufacturer { get; }
		string Model { get; }
		string SerialNumber { get; }
	}

	public static class PowerDeskCompatibleMonitor
	{
		/// <summary>
		/// The monitor on an output, attached or not.
		/// </summary>
		public static IPowerDeskCompatibleMonitor FromOutput(IOutput output)
		{
			Output o = (Output)output;
			return o.AttachedAdapter.MonitorAt(o.Index);
		}
	}

	/// <summary>
	/// The short names are other spellings of the same kinds.
	/// </summary>
	public enum MonitorType
	{
		CathodeRayTube,
		FlatPanel,
		Projector,
		Television,
		CRT = CathodeRayTube,
		LCD = FlatPanel,
		TV = Television
	}
}
