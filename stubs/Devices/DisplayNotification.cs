// Simulates the display adapter and its driver: the display-change notification the operating system
// sends when the desktop's displays, outputs, areas or modes change.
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
	}
}
