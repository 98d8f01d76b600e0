/*
 * Runs the applier's serialized tasks once, during Initialize, so they have run before Start is
 * called.
 */
using System;

using Matrox.PowerDesk;

internal class SerializedTaskRunner:MarshalByRefObject,IStartable
{

    #region IStartable Members

    bool IStartable.Initialize()
    {
        Applier.ExecuteSerializedTasks();           
        return true;
    }

    bool IStartable.Start()
    {
        return true;
    }

    void IStartable.Stop()
    {
        
    }
    #endregion
}
