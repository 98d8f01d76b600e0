// Simulates the display adapter's driver: the follow-up tasks carried by a request of the driver
// notification listener.
using System;
using Matrox.PowerDesk;

namespace Matrox.PowerDesk.DrvNotify
{
	public class CompletionTaskEventArgs : EventArgs
	{
		private CompletionTask[] completionTasks;

		internal CompletionTaskEventArgs(CompletionTask[] completionTasks)
		{
			this.completionTasks = completionTasks;
		}

		public CompletionTask[] CompletionTasks
		{
			get { return completionTasks; }
		}
	}
}
