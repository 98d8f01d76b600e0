/*
 * Hooks into driver notifications so that completion tasks delivered by the driver are run in this
 * process. Once Start has subscribed, each event runs its tasks inside the handler.
 */
using System;

using Matrox.PowerDesk;
using Matrox.PowerDesk.Settings;
using Matrox.PowerDesk.DrvNotify;
using Matrox.PowerDesk.PlugIns;

internal class CompletionTaskRunner : MarshalByRefObject, IStartable
{
    #region IStartable Members

    bool IStartable.Initialize()
    {
        return true;
    }

    bool IStartable.Start()
    {
        DriverNotify driverNotification = (DriverNotify)PlugInActivator.Activate(typeof(DriverNotify));
        driverNotification.CompletionTaskProcessingRequested += new DriverNotify.ProcessCompletionTask(driverNotification_CompletionTaskProcessingRequested);
        return true;
    }

    void IStartable.Stop()
    {

    }

    private void driverNotification_CompletionTaskProcessingRequested(object sender, CompletionTaskEventArgs e)
    {
        // Tasks run one after another in the order the event arguments list them, on whichever
        // thread raises the event.
        foreach (CompletionTask task in e.CompletionTasks)
        {
            task.Execute();
        }
    }
    #endregion
}
