/*
 * Keeps display-dependent state current as a service component. Start subscribes to display
 * changes and refreshes once. If that fails, it unsubscribes, drops any queued Reset and reports
 * false. On each display change, Refresh runs at once unless deferred actions are pending; in that
 * case Reset is queued and later removes itself before refreshing. Stop unsubscribes and drops the
 * queued Reset.
 */
using System;

internal partial class DisplayChangeListener : MarshalByRefObject, IServiceComponent
{
	//-----------------------------------------------------------------
	// Service component
	//-----------------------------------------------------------------

	bool IServiceComponent.Initialize()
	{
		return true;
	}

	bool IServiceComponent.Start()
	{
		try
		{
			DisplayEvents.AddDisplayChanged( new EventHandler( OnDisplayChanged ) );
			Refresh();
		}
		catch ( Exception ex )
		{
			ErrorLogger.LogException( ex );
			// Undoes the subscription and any queued Reset so that a failed start leaves nothing
			// registered.
			DisplayEvents.RemoveDisplayChanged( new EventHandler( OnDisplayChanged ) );
			DeferredActions.Remove( new ChangeCallback( Reset ) );
			return false;
		}
		return true;
	}

	void IServiceComponent.Stop()
	{
		DisplayEvents.RemoveDisplayChanged( new EventHandler( OnDisplayChanged ) );
		DeferredActions.Remove( new ChangeCallback( Reset ) );
	}

	//-----------------------------------------------------------------
	// Event handling
	//-----------------------------------------------------------------

	public void OnDisplayChanged( object sender, EventArgs ea )
	{
		try
		{
			// While other deferred work is pending, the refresh is postponed by queuing Reset
			// instead.
			if ( DeferredActions.IsPending() )
			{
				DeferredActions.Add( new ChangeCallback( Reset ) );
			}
			else
			{
				Refresh();
			}
		}
		catch ( ComponentException ex )
		{
			// Only ComponentException is logged here; any other exception leaves the handler.
			ErrorLogger.LogException( ex );
		}
	}

	public void Reset()
	{
		// Dequeues itself first so that a pending Reset does not run the refresh a second time.
		DeferredActions.Remove( new ChangeCallback( Reset ) );
		Refresh();
	}
}
