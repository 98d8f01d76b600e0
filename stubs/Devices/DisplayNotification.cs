// Simulates the display adapter and its driver: the display-change notification the operating system
// sends when the desktop's displays, outputs, areas or modes change, and, after a change of the desktop's
// mode or layout, which the driver finishes once the escape has returned, the driver's request for the
// follow-up tasks of the new desktop (the driver notification listener hands it to the program).
namespace Matrox.PowerDesk.Devices
{
	using System;

	/// <summary>
	/// Raised after an applied change altered the simulated desktop.
	/// </summary>
	public static class DisplayNotification
	{
		public static event EventHandler DisplayChanged;

		/// <summary>
		/// Raised after the notification of a change of the desktop's mode or layout.
		/// </summary>
		public static event EventHandler DesktopChangeFinished;

		/// <summary>
		/// Sends the notification; the simulated driver calls it after it changed the desktop.
		/// </summary>
		internal static void Send()
		{
			EventHandler handler = DisplayChanged;
			if (handler != null)
			{
				handler(null, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Sends the notification of a desktop change, then the driver's request for its tasks.
		/// </summary>
		internal static void SendDesktopChange()
		{
			Send();
			EventHandler handler = DesktopChangeFinished;
			if (handler != null)
			{
				handler(null, EventArgs.Empty);
			}
		}
	}
}
