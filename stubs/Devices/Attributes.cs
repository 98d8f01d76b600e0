// Simulates the display adapter and its driver: the adapter's dual-head attributes as the set-up tasks
// see them, staged and committed through the adapter's settings.
namespace Matrox.PowerDesk.Devices.Attributes
{
	using Matrox.PowerDesk;
	using Matrox.PowerDesk.Devices;

	public enum AttachedAdapterAttributeID
	{
		DesktopMode
	}

	/// <summary>
	/// DesktopXYDual: two outputs merged into one display; DesktopDual: two independent displays.
	/// </summary>
	public enum DesktopMode
	{
		DesktopXYDual,
		DesktopDual
	}

	public class AttachedAdapterAttributesDualHead : ISettingsApplier
	{
		readonly IPowerDeskCompatibleAdapterSettings mSettings;

		AttachedAdapterAttributesDualHead(AttachedAdapter adapter)
		{
			mSettings = PowerDeskCompatibleAdapterSettings.FromAdapter(adapter);
		}

		public static AttachedAdapterAttributesDualHead FromAttachedAdapter(AttachedAdapter adapter)
		{
			return new AttachedAdapterAttributesDualHead(adapter);
		}

		public AttachedAdapterAttributeID[] Adjustables
		{
			get { return new AttachedAdapterAttributeID[] { AttachedAdapterAttributeID.DesktopMode }; }
		}

		public DesktopMode[] SupportedDesktopMode
		{
			get { return new DesktopMode[] { DesktopMode.DesktopXYDual, DesktopMode.DesktopDual }; }
		}

		public DesktopMode SelectedDesktopMode
		{
			set { mSettings.DesktopMode = value == DesktopMode.DesktopXYDual ? Devices.DesktopMode.Merge2 : Devices.DesktopMode.MultiDisplay; }
		}

		public bool Dirty
		{
			get { return mSettings.Dirty; }
		}

		public bool Test()
		{
			return mSettings.Test();
		}

		public bool Apply(object sender)
		{
			return mSettings.Apply(sender);
		}

		public void Reset()
		{
			mSettings.Reset();
		}
	}
}
