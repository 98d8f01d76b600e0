// Simulates the display adapter and its driver: the adapter's settings, staged by the control panel and
// committed to the driver when applied, and the desktop modes the adapter offers.
//
// How staged settings are applied (for the program's Applier): every settings object - the adapter,
// display and output settings, and AttachedAdapterAttributesDualHead - implements ISettingsApplier
// (declared below):
//   bool Dirty                  whether a value is staged;
//   bool Test()                 checks the staged values without committing them;
//   bool Apply(object sender)   commits them (false, and nothing committed, when Test fails); when the
//                               desktop changed it sends DisplayNotification.DisplayChanged and the
//                               driver's request for the new desktop's follow-up tasks, then it
//                               raises the object's change event with sender (the owner) as sender;
//   void Reset()                discards the staged values.
namespace Matrox.PowerDesk.Devices
{
	using System;
	using System.Collections;
	using Matrox.PowerDesk;
	using Matrox.PowerDesk.Escapes;

	public interface ISettingsApplier
	{
		bool Dirty { get; }
		bool Test();
		bool Apply(object sender);
		void Reset();
	}

	/// <summary>
	/// Values staged by name over the committed ones: a getter returns the staged value while one is
	/// pending, the committed one otherwise.
	/// </summary>
	internal abstract class StagedSettings : ISettingsApplier
	{
		readonly Hashtable mCommitted;
		readonly Hashtable mStaged = new Hashtable();

		protected StagedSettings(Hashtable committed)
		{
			mCommitted = committed;
		}

		protected object Get(string name)
		{
			return mStaged.ContainsKey(name) ? mStaged[name] : mCommitted[name];
		}

		protected void Set(string name, object value)
		{
			mStaged[name] = value;
		}

		protected bool IsStaged(string name)
		{
			return mStaged.ContainsKey(name);
		}

		public bool Dirty
		{
			get { return mStaged.Count > 0; }
		}

		public virtual bool Test()
		{
			return true;
		}

		public bool Apply(object sender)
		{
			if (!Test())
			{
				return false;
			}
			if (mStaged.Count > 0)
			{
				Hashtable staged = (Hashtable)mStaged.Clone();
				mStaged.Clear();
				if (Commit(staged))
				{
					DisplayNotification.SendDesktopChange();
				}
				RaiseChanged(sender);
			}
			return true;
		}

		public void Reset()
		{
			mStaged.Clear();
		}

		/// <summary>
		/// Commits the values; returns whether the desktop changed.
		/// </summary>
		protected virtual bool Commit(Hashtable staged)
		{
			foreach (DictionaryEntry value in staged)
			{
				mCommitted[value.Key] = value.Value;
			}
			return false;
		}

		protected abstract void RaiseChanged(object sender);
	}

	public delegate void AdapterSettingsChangeHandler(object sender);

	public interface IPowerDeskCompatibleAdapterSettings : ISettingsApplier
	{
		event AdapterSettingsChangeHandler AdapterSettingsChanged;
		bool IsAdjustable(PowerDeskCompatibleAdapterSettingsId id);
		IPowerDeskCompatibleAdapter Adapter { get; }
		DesktopMode[] SupportedDesktopModes { get; }
		DesktopMode DesktopMode { get; set; }
		DisplaySetup DisplaySetup { get; set; }
		int DesktopTextAntiAliasingGamma { get; set; }
		bool Registration { get; set; }
		bool BusMastering { get; set; }
		Desktop10bits Desktop10bits { get; set; }
		DXFlipOnVBlank DXFlipOnVBlank { get; set; }
		DXFlipOnVBlank DefaultDXFlipOnVBlank { get; }
		DX10BitsFrameBuffer DX10BitsFrameBuffer { get; set; }
		DX10BitsFrameBuffer DefaultDX10BitsFrameBuffer { get; }
		DXFullScreenAntiAliasing DXFullScreenAntiAliasing { get; set; }
		DXFullScreenAntiAliasing DefaultDXFullScreenAntiAliasing { get; }
		DXTextureFiltering DXTextureFiltering { get; set; }
		DXTextureFiltering DefaultDXTextureFiltering { get; }
		MotionCompensation MotionCompensation { get; set; }
		OverlaySupport OverlaySupport { get; set; }
	}

	public static class PowerDeskCompatibleAdapterSettings
	{
		static readonly Hashtable sFactory = new Hashtable();

		static PowerDeskCompatibleAdapterSettings()
		{
			sFactory["DesktopTextAntiAliasingGamma"] = 14;
			sFactory["Registration"] = false;
			sFactory["BusMastering"] = true;
			sFactory["Desktop10bits"] = Desktop10bits.Disabled;
			sFactory["DXFlipOnVBlank"] = DXFlipOnVBlank.OnVerticalRetrace;
			sFactory["DX10BitsFrameBuffer"] = DX10BitsFrameBuffer.Off;
			sFactory["DXFullScreenAntiAliasing"] = DXFullScreenAntiAliasing.Off;
			sFactory["DXTextureFiltering"] = DXTextureFiltering.TriLinear;
			sFactory["MotionCompensation"] = MotionCompensation.On;
			sFactory["OverlaySupport"] = OverlaySupport.On;
		}

		/// <summary>
		/// A new settings object; what one object committed every later one reads.
		/// </summary>
		public static IPowerDeskCompatibleAdapterSettings FromAdapter(IPowerDeskCompatibleAdapter adapter)
		{
			return new StagedAdapterSettings((AttachedAdapter)adapter);
		}

		internal static Hashtable FactorySettings()
		{
			return (Hashtable)sFactory.Clone();
		}

		internal static object Factory(string name)
		{
			return sFactory[name];
		}
	}

	internal class StagedAdapterSettings : StagedSettings, IPowerDeskCompatibleAdapterSettings
	{
		static readonly DesktopMode[] sSupportedDesktopModes = new DesktopMode[] {
			DesktopMode.SingleNoFeature, DesktopMode.SingleFeaturesOnSecond, DesktopMode.MultiDisplay,
			DesktopMode.MultiDisplayFeaturesOnThird, DesktopMode.Merge2, DesktopMode.Merge2FeaturesOnThird, DesktopMode.Merge3 };

		readonly AttachedAdapter mAdapter;

		internal StagedAdapterSettings(AttachedAdapter adapter) : base(adapter.Settings)
		{
			mAdapter = adapter;
		}

		public event AdapterSettingsChangeHandler AdapterSettingsChanged
		{
			add { mAdapter.SettingsChanged += value; }
			remove { mAdapter.SettingsChanged -= value; }
		}

		protected override void RaiseChanged(object sender)
		{
			if (mAdapter.SettingsChanged != null)
			{
				mAdapter.SettingsChanged(sender);
			}
		}

		/// <summary>
		/// The adapter can change every one of its settings.
		/// </summary>
		public bool IsAdjustable(PowerDeskCompatibleAdapterSettingsId id)
		{
			return true;
		}

		public IPowerDeskCompatibleAdapter Adapter
		{
			get { return mAdapter; }
		}

		public DesktopMode[] SupportedDesktopModes
		{
			get { return (DesktopMode[])sSupportedDesktopModes.Clone(); }
		}

		public DesktopMode DesktopMode
		{
			get { return IsStaged("DesktopMode") ? (DesktopMode)Get("DesktopMode") : mAdapter.DesktopMode; }
			set { Set("DesktopMode", value); }
		}

		/// <summary>
		/// A copy: changing it changes nothing until it is set back.
		/// </summary>
		public DisplaySetup DisplaySetup
		{
			get { return IsStaged("DisplaySetup") ? ((DisplaySetup)Get("DisplaySetup")).Copy() : mAdapter.DisplaySetup; }
			set { Set("DisplaySetup", value.Copy()); }
		}

		/// <summary>
		/// Text anti-aliasing gamma times ten, from 10 to 30.
		/// </summary>
		public int DesktopTextAntiAliasingGamma
		{
			get { return (int)Get("DesktopTextAntiAliasingGamma"); }
			set { Set("DesktopTextAntiAliasingGamma", value); }
		}

		public bool Registration
		{
			get { return (bool)Get("Registration"); }
			set { Set("Registration", value); }
		}

		public bool BusMastering
		{
			get { return (bool)Get("BusMastering"); }
			set { Set("BusMastering", value); }
		}

		public Desktop10bits Desktop10bits
		{
			get { return (Desktop10bits)Get("Desktop10bits"); }
			set { Set("Desktop10bits", value); }
		}

		public DXFlipOnVBlank DXFlipOnVBlank
		{
			get { return (DXFlipOnVBlank)Get("DXFlipOnVBlank"); }
			set { Set("DXFlipOnVBlank", value); }
		}

		public DXFlipOnVBlank DefaultDXFlipOnVBlank
		{
			get { return (DXFlipOnVBlank)PowerDeskCompatibleAdapterSettings.Factory("DXFlipOnVBlank"); }
		}

		public DX10BitsFrameBuffer DX10BitsFrameBuffer
		{
			get { return (DX10BitsFrameBuffer)Get("DX10BitsFrameBuffer"); }
			set { Set("DX10BitsFrameBuffer", value); }
		}

		public DX10BitsFrameBuffer DefaultDX10BitsFrameBuffer
		{
			get { return (DX10BitsFrameBuffer)PowerDeskCompatibleAdapterSettings.Factory("DX10BitsFrameBuffer"); }
		}

		public DXFullScreenAntiAliasing DXFullScreenAntiAliasing
		{
			get { return (DXFullScreenAntiAliasing)Get("DXFullScreenAntiAliasing"); }
			set { Set("DXFullScreenAntiAliasing", value); }
		}

		public DXFullScreenAntiAliasing DefaultDXFullScreenAntiAliasing
		{
			get { return (DXFullScreenAntiAliasing)PowerDeskCompatibleAdapterSettings.Factory("DXFullScreenAntiAliasing"); }
		}

		public DXTextureFiltering DXTextureFiltering
		{
			get { return (DXTextureFiltering)Get("DXTextureFiltering"); }
			set { Set("DXTextureFiltering", value); }
		}

		public DXTextureFiltering DefaultDXTextureFiltering
		{
			get { return (DXTextureFiltering)PowerDeskCompatibleAdapterSettings.Factory("DXTextureFiltering"); }
		}

		public MotionCompensation MotionCompensation
		{
			get { return (MotionCompensation)Get("MotionCompensation"); }
			set { Set("MotionCompensation", value); }
		}

		public OverlaySupport OverlaySupport
		{
			get { return (OverlaySupport)Get("OverlaySupport"); }
			set { Set("OverlaySupport", value); }
		}

		/// <summary>
		/// The mode must be one the adapter offers, a staged layout must suit it, and the gamma
		/// must lie from 10 to 30.
		/// </summary>
		public override bool Test()
		{
			DesktopMode mode = DesktopMode;
			if (Array.IndexOf(sSupportedDesktopModes, mode) < 0)
			{
				return false;
			}
			if (IsStaged("DisplaySetup") && !AttachedAdapter.IsLayoutOf(mode, (DisplaySetup)Get("DisplaySetup")))
			{
				return false;
			}
			return DesktopTextAntiAliasingGamma >= 10 && DesktopTextAntiAliasingGamma <= 30;
		}

		protected override bool Commit(Hashtable staged)
		{
			bool desktopChanged = false;
			if (staged.ContainsKey("DesktopMode") || staged.ContainsKey("DisplaySetup"))
			{
				desktopChanged = mAdapter.ChangeDesktop(DesktopModeOf(staged), (DisplaySetup)staged["DisplaySetup"]);
				staged.Remove("DesktopMode");
				staged.Remove("DisplaySetup");
			}
			base.Commit(staged);
			return desktopChanged;
		}

		DesktopMode DesktopModeOf(Hashtable staged)
		{
			return staged.ContainsKey("DesktopMode") ? (DesktopMode)staged["DesktopMode"] : mAdapter.DesktopMode;
		}
	}

	public enum PowerDeskCompatibleAdapterSettingsId
	{
		BusMastering,
		TextAntiAliasing,
		Desktop10bits,
		DXFlipOnVBlank,
		DXTextureFiltering,
		DXFullScreenAntiAliasing,
		DX10BitsFrameBuffer,
		MotionComp,
		OverlaySupport
	}

	/// <summary>
	/// How the adapter uses its outputs. The later names are other spellings of the same modes.
	/// </summary>
	public enum DesktopMode
	{
		SingleNoFeature,
		SingleFeaturesOnSecond,
		MultiDisplay,
		MultiDisplayFeaturesOnThird,
		Merge2,
		Merge2FeaturesOnThird,
		Merge3,
		Merge2Secondary = Merge2,
		Merge2FeatureOnThird = Merge2FeaturesOnThird,
		Merge2FeatureOnThirdDevice = Merge2FeaturesOnThird,
		FlexDesktop = Merge3,
		ClonedHDesktop = Merge2,
		ClonedVDesktop = Merge3,
		ClonedCloneDualAdapterMode = Merge2FeaturesOnThird
	}

	public static class DesktopModeConverter
	{
		/// <summary>
		/// The layout a mode would give, without applying it.
		/// </summary>
		public static DisplaySetup FromDesktopMode(DesktopMode mode)
		{
			return new DisplaySetup(AttachedAdapter.LayoutOf(mode), AttachedAdapter.FeatureOutputsOf(mode));
		}
	}

	public enum Desktop10bits
	{
		Enabled,
		Disabled
	}

	public enum DXFlipOnVBlank
	{
		No,
		OnVerticalRetrace,
		AutoDetectSyncSource
	}

	public enum DX10BitsFrameBuffer
	{
		On,
		Off
	}

	public enum DXFullScreenAntiAliasing
	{
		Off,
		GammaCorrect2x,
		TwoSquareSamples,
		TwoSquareSamplesGammaCorrect,
		FourSamples
	}

	public enum DXTextureFiltering
	{
		Off,
		Anisotropic,
		TriLinear
	}

	public enum MotionCompensation
	{
		On,
		Off
	}

	public enum OverlaySupport
	{
		On,
		Off
	}
}
