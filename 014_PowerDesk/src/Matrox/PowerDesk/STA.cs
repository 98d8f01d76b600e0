namespace Matrox.PowerDesk
{
	using System;
	using System.Threading;

	public class STA
	{
		/// <summary>
		/// Runs the method on a new single-threaded apartment thread and waits for it to end.
		/// </summary>
		public static void Invoke(ThreadStart start)
		{
			Thread thread = new Thread(start);
			thread.SetApartmentState(ApartmentState.STA);
			thread.Start();
			thread.Join();
		}
	}
}
