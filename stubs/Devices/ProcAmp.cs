// Simulates the display adapter and its driver: the picture controls (proc amps) of the TV encoder and
// of the video overlay, whose values the driver takes at once.
namespace Matrox.PowerDesk.Devices
{
	using System;
	using Matrox.PowerDesk;

	public enum ProcAmpType
	{
		AntiFlicker,
		Brightness,
		Contrast,
		Gamma,
		Hue,
		Saturation,
		BlackAndWhite,
		ColorKill = BlackAndWhite
	}

	/// <summary>
	/// Output: the TV encoder's picture; Video: the video overlay on the TV; VideoPlayback: the video
	/// overlay on a monitor.
	/// </summary>
	public enum ProcAmpCategory
	{
		Output,
		Video,
		VideoPlayback
	}

	public interface IProcAmp
	{
		ProcAmpType Type { get; }
		int Minimum { get; }
		int Maximum { get; }
		int Increment { get; }
		int Default { get; }
		int Current { get; set; }
	}

	/// <summary>
	/// One picture control. Gamma is in hundredths; the black-and-white control is 0 for black and
	/// white, 1 for colour.
	/// </summary>
	public class ProcAmp : IProcAmp
	{
		readonly ProcAmpType mType;
		readonly int mMinimum;
		readonly int mMaximum;
		readonly int mIncrement;
		readonly int mDefault;
		int mCurrent;

		ProcAmp(ProcAmpType type, int minimum, int maximum, int increment, int defaultValue)
		{
			mType = type;
			mMinimum = minimum;
			mMaximum = maximum;
			mIncrement = increment;
			mDefault = defaultValue;
			mCurrent = defaultValue;
		}

		/// <summary>
		/// The controls of one category; the same objects every time, so values written stay.
		/// </summary>
		public static IProcAmp[] GetAdjustable(IPowerDeskCompatibleAdapter adapter, ProcAmpCategory category)
		{
			AttachedAdapter attachedAdapter = (AttachedAdapter)adapter;
			IProcAmp[] procAmps = (IProcAmp[])attachedAdapter.ProcAmps[category];
			if (procAmps == null)
			{
				procAmps = new IProcAmp[] {
					new ProcAmp(ProcAmpType.Brightness, 0, 100, 1, 50),
					new ProcAmp(ProcAmpType.Contrast, 0, 100, 1, 50),
					new ProcAmp(ProcAmpType.Hue, -180, 180, 1, 0),
					new ProcAmp(ProcAmpType.Saturation, 0, 100, 1, 50),
					new ProcAmp(ProcAmpType.Gamma, 50, 250, 10, 100),
					new ProcAmp(ProcAmpType.BlackAndWhite, 0, 1, 1, 1),
					new ProcAmp(ProcAmpType.AntiFlicker, 0, 4, 1, 2) };
				if (category == ProcAmpCategory.VideoPlayback)
				{
					// No flicker filter on a monitor.
					Array.Resize(ref procAmps, procAmps.Length - 1);
				}
				attachedAdapter.ProcAmps[category] = procAmps;
			}
			return (IProcAmp[])procAmps.Clone();
		}

		public ProcAmpType Type
		{
			get { return mType; }
		}

		public int Minimum
		{
			get { return mMinimum; }
		}

		public int Maximum
		{
			get { return mMaximum; }
		}

		public int Increment
		{
			get { return mIncrement; }
		}

		public int Default
		{
			get { return mDefault; }
		}

		/// <summary>
		/// Written to the hardware at once, within the control's range.
		/// </summary>
		public int Current
		{
			get { return mCurrent; }
			set { mCurrent = Math.Max(mMinimum, Math.Min(mMaximum, value)); }
		}
	}
}
