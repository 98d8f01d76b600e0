// Simulates the display adapter and its driver: the Windows displays the adapter drives, their modes
// and their areas on the desktop.
namespace Matrox.PowerDesk
{
	using System;
	using System.Drawing;
	using Matrox.PowerDesk.Devices;

	/// <summary>
	/// One Windows display of the adapter (\\.\DISPLAYn), on the desktop or not.
	/// </summary>
	public class Display : IDisplay
	{
		readonly AttachedAdapter mAdapter;
		readonly int mNumber;
		readonly AttachedDisplay mAttachedDisplay;

		internal Display(AttachedAdapter adapter, int number)
		{
			mAdapter = adapter;
			mNumber = number;
			mAttachedDisplay = new AttachedDisplay(adapter, number, this);
		}

		public static bool IsValid(string name)
		{
			return Find(name) != null;
		}

		public static IDisplay FromName(string name)
		{
			Display display = Find(name);
			if (display == null)
			{
				throw new ArgumentException("There is no display of that name.", "name");
			}
			return display;
		}

		internal static Display Find(string name)
		{
			foreach (AttachedAdapter adapter in AttachedAdapter.AllPowerDeskCompatibleAttachedAdapters)
			{
				foreach (Display display in adapter.Displays)
				{
					if (display.Name == name)
					{
						return display;
					}
				}
			}
			return null;
		}

		public string Name
		{
			get { return @"\\.\DISPLAY" + (mNumber + 1); }
		}

		public bool AttachedToDesktop
		{
			get { return mNumber < mAdapter.DisplayCount; }
		}

		public AttachedDisplay AttachedDisplay
		{
			get { return mAttachedDisplay; }
		}

		/// <summary>
		/// Puts the display on the desktop with the given resolution and depth.
		/// </summary>
		public void AttachToDesktop(ModeChange mode)
		{
			mAdapter.AttachDisplay(mNumber, mode);
		}
	}

	/// <summary>
	/// A display mode to set.
	/// </summary>
	public class ModeChange
	{
		readonly Size mResolution;
		readonly int mBitsPerPixel;

		public ModeChange(Size resolution, int bitsPerPixel)
		{
			mResolution = resolution;
			mBitsPerPixel = bitsPerPixel;
		}

		internal Size Resolution
		{
			get { return mResolution; }
		}

		internal int BitsPerPixel
		{
			get { return mBitsPerPixel; }
		}
	}
}

namespace Matrox.PowerDesk.Devices
{
	using System.Collections;
	using System.Drawing;
	using Matrox.PowerDesk;

	public interface IDisplay
	{
		bool AttachedToDesktop { get; }
	}

	public interface IAttachedDisplay : IDisplay
	{
		IAdapter Adapter { get; }
		Rectangle Area { get; }
		Rectangle WorkArea { get; }
		string Name { get; }
	}

	public interface IPowerDeskCompatibleDisplay
	{
		IAttachedOutput[] AttachedOutputs { get; }
		Rectangle Area { get; }
		IPowerDeskCompatibleAdapter PowerDeskCompatibleAdapter { get; }
		bool Valid { get; }
		Mode Mode { get; }
	}

	/// <summary>
	/// Resolution and depth of a display.
	/// </summary>
	public struct Mode
	{
		readonly Size mSize;
		readonly int mPixelDepth;

		internal Mode(Size size, int pixelDepth)
		{
			mSize = size;
			mPixelDepth = pixelDepth;
		}

		public Size Size
		{
			get { return mSize; }
		}

		public int PixelDepth
		{
			get { return mPixelDepth; }
		}
	}

	/// <summary>
	/// A display while it is on the desktop; in merged modes it spans several outputs.
	/// </summary>
	public class AttachedDisplay : IAttachedDisplay, IPowerDeskCompatibleDisplay
	{
		readonly AttachedAdapter mAdapter;
		readonly int mNumber;
		readonly Display mDisplay;

		internal readonly Hashtable Settings = PowerDeskCompatibleDisplaySettings.FactorySettings();
		internal DisplaySettingsChangeHandler SettingsChanged;

		internal AttachedDisplay(AttachedAdapter adapter, int number, Display display)
		{
			mAdapter = adapter;
			mNumber = number;
			mDisplay = display;
		}

		/// <summary>
		/// The displays on the desktop, the primary one first.
		/// </summary>
		public static IAttachedDisplay[] All
		{
			get
			{
				ArrayList list = new ArrayList();
				foreach (AttachedAdapter adapter in AttachedAdapter.AllPowerDeskCompatibleAttachedAdapters)
				{
					list.AddRange(adapter.PowerDeskCompatibleDisplays);
				}
				return (IAttachedDisplay[])list.ToArray(typeof(IAttachedDisplay));
			}
		}

		public static IAttachedDisplay PrimaryDisplay
		{
			get { return AttachedAdapter.AllPowerDeskCompatibleAttachedAdapters[0].SafeDisplay.AttachedDisplay; }
		}

		public static IAttachedDisplay FromDisplay(IDisplay display)
		{
			Display d = display as Display;
			return d != null ? d.AttachedDisplay : (IAttachedDisplay)display;
		}

		/// <summary>
		/// The display holding most of a rectangle, or the one nearest to it.
		/// </summary>
		public static IAttachedDisplay FromRectNearest(Rectangle rect)
		{
			IAttachedDisplay best = PrimaryDisplay;
			long bestScore = long.MinValue;
			foreach (IAttachedDisplay display in All)
			{
				Rectangle common = Rectangle.Intersect(display.Area, rect);
				long score = (long)common.Width * common.Height;
				if (score == 0)
				{
					Point c = new Point(rect.Left + rect.Width / 2, rect.Top + rect.Height / 2);
					int dx = c.X < display.Area.Left ? display.Area.Left - c.X : c.X > display.Area.Right ? c.X - display.Area.Right : 0;
					int dy = c.Y < display.Area.Top ? display.Area.Top - c.Y : c.Y > display.Area.Bottom ? c.Y - display.Area.Bottom : 0;
					score = -((long)dx * dx + (long)dy * dy);
				}
				if (score > bestScore)
				{
					best = display;
					bestScore = score;
				}
			}
			return best;
		}

		public string Name
		{
			get { return mDisplay.Name; }
		}

		public bool AttachedToDesktop
		{
			get { return mDisplay.AttachedToDesktop; }
		}

		public bool Valid
		{
			get { return mDisplay.AttachedToDesktop; }
		}

		public IAdapter Adapter
		{
			get { return mAdapter; }
		}

		public IPowerDeskCompatibleAdapter PowerDeskCompatibleAdapter
		{
			get { return mAdapter; }
		}

		public Rectangle Area
		{
			get { return mAdapter.DisplayArea(mNumber); }
		}

		public Rectangle WorkArea
		{
			get { return mAdapter.WorkAreaOf(Area); }
		}

		public Mode Mode
		{
			get { return mAdapter.ModeOf(mNumber); }
		}

		/// <summary>
		/// The display's outputs, left to right.
		/// </summary>
		public IAttachedOutput[] AttachedOutputs
		{
			get
			{
				byte[] outputs = mAdapter.OutputsOf(mNumber);
				IAttachedOutput[] list = new IAttachedOutput[outputs.Length];
				for (int i = 0; i < outputs.Length; i++)
				{
					list[i] = mAdapter.AttachedOutputAt(outputs[i]);
				}
				return list;
			}
		}

		public void ChangeMode(ModeChange mode)
		{
			mAdapter.ChangeMode(mNumber, mode);
		}
	}

	public static class PowerDeskCompatibleDisplay
	{
		/// <summary>
		/// The displays of compatible adapters on the desktop.
		/// </summary>
		public static IPowerDeskCompatibleDisplay[] All
		{
			get
			{
				ArrayList list = new ArrayList();
				foreach (AttachedAdapter adapter in AttachedAdapter.AllPowerDeskCompatibleAttachedAdapters)
				{
					list.AddRange(adapter.PowerDeskCompatibleDisplays);
				}
				return (IPowerDeskCompatibleDisplay[])list.ToArray(typeof(IPowerDeskCompatibleDisplay));
			}
		}

		public static bool IsCompatible(IDisplay display)
		{
			return display is Display || display is AttachedDisplay;
		}

		public static IPowerDeskCompatibleDisplay FromDisplay(IDisplay display)
		{
			return (AttachedDisplay)AttachedDisplay.FromDisplay(display);
		}
	}
}
