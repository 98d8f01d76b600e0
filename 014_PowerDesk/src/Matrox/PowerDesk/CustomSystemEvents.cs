namespace Matrox.PowerDesk
{
	using System;
	using Microsoft.Win32;
	using Matrox.PowerDesk.Devices;

	/// <summary>
	/// Display change notification for the program: raised on the main thread when the system
	/// reports changed display settings, and when the adapter reports a changed desktop.
	/// </summary>
	public class CustomSystemEvents
	{
		public static event EventHandler DisplayChanged;

		static CustomSystemEvents()
		{
			SystemEvents.DisplaySettingsChanged += new EventHandler(OnDisplayChanged);
			DisplayNotification.DisplayChanged += new EventHandler(OnDisplayChanged);
		}

		private static void OnDisplayChanged(object sender, EventArgs e)
		{
			SingletonThread.Invoke(new EventHandler(RaiseDisplayChanged), new object[] {sender, e});
		}

		private static void RaiseDisplayChanged(object sender, EventArgs e)
		{
			EventHandler handler = DisplayChanged;
			if(handler != null)
				handler(sender, e);
		}
	}
}
