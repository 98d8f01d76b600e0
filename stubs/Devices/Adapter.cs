// Simulates the display adapter and its driver: the one adapter in the machine, what it reports about
// itself and the state of its desktop (mode, the outputs each display uses, their areas).
namespace Matrox.PowerDesk
{
	using System;
	using System.Collections;
	using System.Drawing;
	using System.Windows.Forms;
	using Matrox.PowerDesk.Devices;
	using Matrox.PowerDesk.Escapes;

	/// <summary>
	/// The simulated adapter: three outputs (0 a CRT monitor, 1 a flat panel, 2 a TV) and up to two
	/// Windows displays; it starts with the two monitors as two displays and the TV driven for
	/// features. The desktop fills the real screen: its width is shared equally by the outputs on the
	/// desktop, left to right, display after display (until a display's mode is set).
	/// </summary>
	public class AttachedAdapter : IPowerDeskCompatibleAdapter, IAdapter, IMatroxAdapter
	{
		static readonly AttachedAdapter[] sAll = new AttachedAdapter[] { new AttachedAdapter() };

		readonly Output[] mOutputs;
		readonly AttachedOutput[] mAttachedOutputs;
		readonly Monitor[] mMonitors;
		readonly Display[] mDisplays;

		DesktopMode mDesktopMode = DesktopMode.MultiDisplayFeaturesOnThird;
		byte[][] mLayout;
		Size mOutputSize;
		int mPixelDepth = 32;
		int mTaskBarTop;
		int mTaskBarBottom;

		internal readonly Hashtable Settings = PowerDeskCompatibleAdapterSettings.FactorySettings();
		internal AdapterSettingsChangeHandler SettingsChanged;
		internal readonly Hashtable[] OutputValues = new Hashtable[] { new Hashtable(), new Hashtable(), new Hashtable() };
		internal readonly OutputSettingsChangeHandler[] OutputSettingsChanged = new OutputSettingsChangeHandler[3];
		internal readonly Hashtable ProcAmps = new Hashtable();

		AttachedAdapter()
		{
			mOutputs = new Output[] { new Output(this, 0), new Output(this, 1), new Output(this, 2) };
			mAttachedOutputs = new AttachedOutput[] { new AttachedOutput(this, 0), new AttachedOutput(this, 1), new AttachedOutput(this, 2) };
			mMonitors = new Monitor[] {
				new Monitor(this, 0, MonitorType.CathodeRayTube, true, true, true, "Generic", "19-inch colour monitor", "CRT-0419-2207"),
				new Monitor(this, 1, MonitorType.FlatPanel, false, true, false, "Generic", "17-inch flat panel", "LCD-1705-0316"),
				new Monitor(this, 2, MonitorType.Television, false, false, false, "", "", "") };
			mDisplays = new Display[] { new Display(this, 0), new Display(this, 1) };
			OutputValues[2]["TVStandard"] = TVStandard.NTSC;
			mLayout = LayoutOf(mDesktopMode);
			FitToScreen();
		}

		public static AttachedAdapter[] AllPowerDeskCompatibleAttachedAdapters
		{
			get { return (AttachedAdapter[])sAll.Clone(); }
		}

		#region What the adapter reports

		public string Description
		{
			get { return "Triple-output display adapter (simulated)"; }
		}

		public AdapterFamily AdapterFamily
		{
			get { return AdapterFamily.Parhelia; }
		}

		public AdapterMemory Memory
		{
			get { return new AdapterMemory(MemoryType.DDR_SGRAM, 128L * 1048576); }
		}

		public AdapterBios Bios
		{
			get { return new AdapterBios("1.1.0.21"); }
		}

		public string PackageVersion
		{
			get { return "8.0.0.0"; }
		}

		public string SerialNumber
		{
			get { return "A7F0412-0073"; }
		}

		public bool Valid
		{
			get { return true; }
		}

		/// <summary>
		/// The display through which the driver is reached.
		/// </summary>
		public Display SafeDisplay
		{
			get { return mDisplays[0]; }
		}

		public Display[] Displays
		{
			get { return (Display[])mDisplays.Clone(); }
		}

		/// <summary>
		/// Every output, each as <see cref="Output.FromAdapter"/> gives it.
		/// </summary>
		public IOutput[] Outputs
		{
			get
			{
				IOutput[] outputs = new IOutput[mOutputs.Length];
				for (int i = 0; i < outputs.Length; i++)
				{
					outputs[i] = OutputAt(i);
				}
				return outputs;
			}
		}

		/// <summary>
		/// The outputs on the desktop, by output index.
		/// </summary>
		public AttachedOutput[] AttachedOutputs
		{
			get
			{
				ArrayList list = new ArrayList();
				foreach (AttachedOutput output in mAttachedOutputs)
				{
					if (output.AttachedToDesktop)
					{
						list.Add(output);
					}
				}
				return (AttachedOutput[])list.ToArray(typeof(AttachedOutput));
			}
		}

		IAttachedOutput[] IPowerDeskCompatibleAdapter.AttachedOutputs
		{
			get { return AttachedOutputs; }
		}

		public IPowerDeskCompatibleDisplay[] PowerDeskCompatibleDisplays
		{
			get
			{
				IPowerDeskCompatibleDisplay[] displays = new IPowerDeskCompatibleDisplay[mLayout.Length];
				for (int i = 0; i < displays.Length; i++)
				{
					displays[i] = mDisplays[i].AttachedDisplay;
				}
				return displays;
			}
		}

		internal Output OutputAt(int index)
		{
			if (index < 0 || index >= mOutputs.Length)
			{
				throw new ArgumentOutOfRangeException("index", index, "The adapter has no such output.");
			}
			return AttachedAt(index) >= 0 ? mAttachedOutputs[index] : mOutputs[index];
		}

		internal AttachedOutput AttachedOutputAt(int index)
		{
			return mAttachedOutputs[index];
		}

		internal Monitor MonitorAt(int index)
		{
			return mMonitors[index];
		}

		/// <summary>
		/// Maximum pixel clocks of each output's converter, in MHz: analog, digital.
		/// </summary>
		internal RamDac RamDacAt(int index)
		{
			switch (index)
			{
				case 0:
					return new RamDac(400, 0);
				case 1:
					return new RamDac(0, 165);
				default:
					return new RamDac(0, 0);
			}
		}

		#endregion

		#region The desktop

		internal DesktopMode DesktopMode
		{
			get { return mDesktopMode; }
		}

		/// <summary>
		/// Outputs driven for features outside the desktop (bit i = output i).
		/// </summary>
		internal int FeatureOutputs
		{
			get { return FeatureOutputsOf(mDesktopMode); }
		}

		/// <summary>
		/// The current layout, as a new copy.
		/// </summary>
		internal DisplaySetup DisplaySetup
		{
			get { return new DisplaySetup(mLayout, FeatureOutputs); }
		}

		internal int DisplayCount
		{
			get { return mLayout.Length; }
		}

		/// <summary>
		/// The outputs of a display, left to right.
		/// </summary>
		internal byte[] OutputsOf(int display)
		{
			return display < mLayout.Length ? mLayout[display] : new byte[0];
		}

		/// <summary>
		/// The display an output belongs to, or -1 when it is off the desktop.
		/// </summary>
		internal int AttachedAt(int output)
		{
			for (int display = 0; display < mLayout.Length; display++)
			{
				if (Array.IndexOf(mLayout[display], (byte)output) >= 0)
				{
					return display;
				}
			}
			return -1;
		}

		internal Rectangle OutputArea(int output)
		{
			int position = 0;
			foreach (byte[] outputs in mLayout)
			{
				foreach (byte o in outputs)
				{
					if (o == output)
					{
						return new Rectangle(new Point(position * mOutputSize.Width, 0), mOutputSize);
					}
					position++;
				}
			}
			return Rectangle.Empty;
		}

		internal Rectangle DisplayArea(int display)
		{
			Rectangle area = Rectangle.Empty;
			foreach (byte output in OutputsOf(display))
			{
				area = area.IsEmpty ? OutputArea(output) : Rectangle.Union(area, OutputArea(output));
			}
			return area;
		}

		internal Rectangle DesktopArea
		{
			get { return Rectangle.Union(DisplayArea(0), DisplayArea(mLayout.Length - 1)); }
		}

		/// <summary>
		/// An area less the task bar, which spans the desktop as it spans the real screen.
		/// </summary>
		internal Rectangle WorkAreaOf(Rectangle area)
		{
			return Rectangle.FromLTRB(area.Left, area.Top + mTaskBarTop, area.Right, area.Bottom - mTaskBarBottom);
		}

		internal Mode ModeOf(int display)
		{
			return new Mode(DisplayArea(display).Size, mPixelDepth);
		}

		/// <summary>
		/// Sets the desktop mode and, when given, the output order of a layout valid for it.
		/// Returns whether the desktop changed.
		/// </summary>
		internal bool ChangeDesktop(DesktopMode mode, DisplaySetup setup)
		{
			byte[][] layout = LayoutOf(mode);
			if (setup != null)
			{
				for (int display = 0; display < layout.Length; display++)
				{
					Array.Copy(setup.oLayouts[display].aiOutputSequence, layout[display], layout[display].Length);
				}
			}
			bool modeChanged = mode != mDesktopMode;
			bool layoutChanged = false;
			for (int display = 0; display < layout.Length; display++)
			{
				layoutChanged |= display >= mLayout.Length || !((IStructuralEquatable)layout[display]).Equals(mLayout[display], StructuralComparisons.StructuralEqualityComparer);
			}
			layoutChanged |= layout.Length != mLayout.Length;
			mDesktopMode = mode;
			mLayout = layout;
			if (modeChanged)
			{
				FitToScreen();
			}
			return modeChanged || layoutChanged;
		}

		/// <summary>
		/// Attaches a display with the given mode; the second display joins the desktop as an
		/// independent display.
		/// </summary>
		internal void AttachDisplay(int display, ModeChange mode)
		{
			if (display >= mLayout.Length)
			{
				ChangeDesktop((FeatureOutputs & 4) != 0 ? DesktopMode.MultiDisplayFeaturesOnThird : DesktopMode.MultiDisplay, null);
			}
			ChangeMode(display, mode);
		}

		/// <summary>
		/// Sets a display's resolution and depth; every output on the desktop takes the same size.
		/// </summary>
		internal void ChangeMode(int display, ModeChange mode)
		{
			mOutputSize = new Size(mode.Resolution.Width / OutputsOf(display).Length, mode.Resolution.Height);
			mPixelDepth = mode.BitsPerPixel;
			DisplayNotification.Send();
		}

		/// <summary>
		/// Shares the real screen among the outputs on the desktop.
		/// </summary>
		void FitToScreen()
		{
			Rectangle bounds = new Rectangle(0, 0, 1024, 768);
			Rectangle workingArea = bounds;
			try
			{
				bounds = Screen.PrimaryScreen.Bounds;
				workingArea = Screen.PrimaryScreen.WorkingArea;
			}
			catch (Exception)
			{
				// No screen to measure (no X display): the desktop stays 1024 x 768.
			}
			int outputs = 0;
			foreach (byte[] display in mLayout)
			{
				outputs += display.Length;
			}
			mOutputSize = new Size(bounds.Width / outputs, bounds.Height);
			mTaskBarTop = workingArea.Top - bounds.Top;
			mTaskBarBottom = bounds.Bottom - workingArea.Bottom;
		}

		/// <summary>
		/// The outputs of each display in a mode, in the driver's default order.
		/// </summary>
		internal static byte[][] LayoutOf(DesktopMode mode)
		{
			switch (mode)
			{
				case DesktopMode.SingleNoFeature:
				case DesktopMode.SingleFeaturesOnSecond:
					return new byte[][] { new byte[] { 0 } };
				case DesktopMode.MultiDisplay:
				case DesktopMode.MultiDisplayFeaturesOnThird:
					return new byte[][] { new byte[] { 0 }, new byte[] { 1 } };
				case DesktopMode.Merge3:
					return new byte[][] { new byte[] { 0, 1, 2 } };
				default:
					return new byte[][] { new byte[] { 0, 1 } };
			}
		}

		internal static int FeatureOutputsOf(DesktopMode mode)
		{
			switch (mode)
			{
				case DesktopMode.SingleFeaturesOnSecond:
					return 1 << 1;
				case DesktopMode.MultiDisplayFeaturesOnThird:
				case DesktopMode.Merge2FeaturesOnThird:
					return 1 << 2;
				default:
					return 0;
			}
		}

		/// <summary>
		/// Whether a layout suits a mode: each display lists its outputs once, in any order, and
		/// marks the other positions 255.
		/// </summary>
		internal static bool IsLayoutOf(DesktopMode mode, DisplaySetup setup)
		{
			byte[][] layout = LayoutOf(mode);
			if (setup.oLayouts == null || setup.oLayouts.Length != layout.Length)
			{
				return false;
			}
			for (int display = 0; display < layout.Length; display++)
			{
				byte[] sequence = setup.oLayouts[display].aiOutputSequence;
				int expected = 0;
				int found = 0;
				foreach (byte output in layout[display])
				{
					expected |= 1 << output;
				}
				for (int i = 0; i < sequence.Length; i++)
				{
					if (i < layout[display].Length)
					{
						found |= 1 << sequence[i];
					}
					else if (sequence[i] != 255)
					{
						return false;
					}
				}
				if (found != expected)
				{
					return false;
				}
			}
			return true;
		}

		#endregion
	}

	/// <summary>
	/// The desktop spanning every display.
	/// </summary>
	public static class Desktop
	{
		public static Rectangle Area
		{
			get
			{
				Rectangle area = Rectangle.Empty;
				foreach (AttachedAdapter adapter in AttachedAdapter.AllPowerDeskCompatibleAttachedAdapters)
				{
					area = area.IsEmpty ? adapter.DesktopArea : Rectangle.Union(area, adapter.DesktopArea);
				}
				return area;
			}
		}
	}
}

namespace Matrox.PowerDesk.Devices
{
	using Matrox.PowerDesk;

	public interface IAdapter
	{
		string Description { get; }
	}

	public interface IPowerDeskCompatibleAdapter : IAdapter
	{
		IAttachedOutput[] AttachedOutputs { get; }
		IOutput[] Outputs { get; }
		bool Valid { get; }
		IPowerDeskCompatibleDisplay[] PowerDeskCompatibleDisplays { get; }
		AdapterMemory Memory { get; }
		string SerialNumber { get; }
		string PackageVersion { get; }
		AdapterBios Bios { get; }
	}

	public interface IMatroxAdapter
	{
		AdapterFamily AdapterFamily { get; }
	}

	public enum AdapterFamily
	{
		Parhelia
	}

	public enum MemoryType
	{
		WRAM,
		SDRAM,
		SGRAM_SDR,
		SGRAM_DDR2,
		SGRAM_DDR3,
		SGRAM_SDR_DDR,
		SGRAM_SDR_DDR2,
		SGRAM_SDR_DDR3,
		DDR_SGRAM,
		DDR2_SGRAM,
		FCRAM,
		DDR_FCRAM
	}

	public class AdapterMemory
	{
		readonly MemoryType mType;
		readonly long mSize;

		internal AdapterMemory(MemoryType type, long size)
		{
			mType = type;
			mSize = size;
		}

		public MemoryType Type
		{
			get { return mType; }
		}

		/// <summary>
		/// In bytes.
		/// </summary>
		public long Size
		{
			get { return mSize; }
		}
	}

	public class AdapterBios
	{
		readonly string mVersion;

		internal AdapterBios(string version)
		{
			mVersion = version;
		}

		public string Version
		{
			get { return mVersion; }
		}
	}

	/// <summary>
	/// Every display adapter in the machine.
	/// </summary>
	public static class Adapter
	{
		public static IAdapter[] All
		{
			get { return AttachedAdapter.AllPowerDeskCompatibleAttachedAdapters; }
		}
	}

	public static class PowerDeskCompatibleAdapter
	{
		public static IPowerDeskCompatibleAdapter[] All
		{
			get { return AttachedAdapter.AllPowerDeskCompatibleAttachedAdapters; }
		}

		public static bool IsCompatible(IAdapter adapter)
		{
			return adapter is AttachedAdapter;
		}

		public static IPowerDeskCompatibleAdapter FromAdapter(IAdapter adapter)
		{
			return (AttachedAdapter)adapter;
		}
	}

	public static class MatroxAdapter
	{
		public static IMatroxAdapter[] All
		{
			get { return AttachedAdapter.AllPowerDeskCompatibleAttachedAdapters; }
		}
	}
}
