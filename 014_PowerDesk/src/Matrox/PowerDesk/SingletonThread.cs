namespace Matrox.PowerDesk
{
	using System;
	using System.Windows.Forms;

	/// <summary>
	/// Runs delegates on the program's main thread, the one that runs the message loop.
	/// </summary>
	public class SingletonThread
	{
		private static Control sControl = null;

		/// <summary>
		/// Called once on the main thread, before the plug-ins load.
		/// </summary>
		public static void Initialize()
		{
			sControl = new Control();
			// The handle ties the control to the calling thread.
			sControl.CreateControl();
			IntPtr handle = sControl.Handle;
		}

		/// <summary>
		/// Runs the method on the main thread and returns its result; a call from the main thread
		/// (or before Initialize) runs it at once.
		/// </summary>
		public static object Invoke(Delegate method, object[] args)
		{
			if(sControl == null || !sControl.InvokeRequired)
				return method.DynamicInvoke(args);
			return sControl.Invoke(method, args);
		}
	}
}
