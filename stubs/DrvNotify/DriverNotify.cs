// Simulates the display adapter's driver: the listener through which the driver asks the program to
// run follow-up tasks. After a change of the desktop's mode or layout, which the simulated driver
// finishes once the escape has returned, it asks for one task for each display of the new desktop.
using System;
using System.Collections;
using Matrox.PowerDesk.Devices;
using Matrox.PowerDesk.Escapes;

namespace Matrox.PowerDesk.DrvNotify
{
	public class DriverNotify : MarshalByRefObject
	{
		public delegate void ProcessCompletionTask(object sender, CompletionTaskEventArgs e);

		public event ProcessCompletionTask CompletionTaskProcessingRequested;

		public DriverNotify()
		{
			DisplayNotification.DesktopChangeFinished += new EventHandler(DesktopChangeFinished);
		}

		private void DesktopChangeFinished(object sender, EventArgs e)
		{
			ProcessCompletionTask handler = CompletionTaskProcessingRequested;
			if (handler == null)
				return;
			ArrayList tasks = new ArrayList();
			foreach (AttachedAdapter adapter in AttachedAdapter.AllPowerDeskCompatibleAttachedAdapters)
				foreach (Display display in adapter.Displays)
					if (display.AttachedToDesktop)
						tasks.AddRange(CompletionTask.FromTaskData(display, new gcDrvCompletionTask[] { new gcDrvCompletionTask() }));
			handler(this, new CompletionTaskEventArgs((CompletionTask[])tasks.ToArray(typeof(CompletionTask))));
		}
	}
}
