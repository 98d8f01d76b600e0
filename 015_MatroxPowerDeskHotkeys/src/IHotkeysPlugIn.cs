namespace Matrox.PowerDesk.Hotkeys
{
	// Implemented by hotkeys plug-in.
	// An hotkeys plug-in is a QD object that manages hotkeys-aware items.
	public interface IHotkeysPlugIn
	{
		string				Caption			{ get;}
		/// <summary>
		/// Part of the settings key, together with the assembly name.
		/// </summary>
		string				PluginDescriptor{ get; }
		IHotkeysItem[]		Items			{ get; }

		// IStartable counterpart.
		bool Start( IHotkeysManager manager );
		/// <summary>
		/// Stop may run even if Start returned false.
		/// </summary>
		bool Stop(); // Can be called without Start() first.
	}	
}
