// Simulates the display adapter's driver: the listener through which the driver asks the program to
// run follow-up tasks. The simulated driver finishes each change inside the escape that makes it and
// leaves no follow-up tasks, so it never raises this request.
using System;

namespace Matrox.PowerDesk.DrvNotify
{
	public class DriverNotify : MarshalByRefObject
	{
		public delegate void ProcessCompletionTask(object sender, CompletionTaskEventArgs e);

		public event ProcessCompletionTask CompletionTaskProcessingRequested;
	}
}
