namespace Matrox.PowerDesk.Hotkeys
{
	// Implemented by the QuickDesk hotkeys manager. Hotkeys-aware items need a reference to this interface
	// in order to let the manager know that they have registered hotkeys.
	public interface IHotkeysManager
	{
		// Returns the hotkey assigned to the provided item, if any.
		bool GetItemHotkey( IHotkeysItem item, out HotkeyInfo returnedHotkey );
		/// <summary>
		/// Throws if the item has no hotkey.
		/// </summary>
		void DeleteItemHotkey( IHotkeysItem item );
		void DeleteAllHotkeys();

		// Called when the hotkey is activated by the user.
		void ProcessHotkey( int id );

		// These methods should be used when a window in QD wants to be able to handle
		// the hotkey. These method should be called in the activation and deactivation
		// of the window.
		bool Suspend();
		/// <summary>
		/// Returns false if any hotkey could not be registered again.
		/// </summary>
		bool Resume();
	}

}
