namespace Matrox.PowerDesk.Hotkeys
{
	// Implemented by the hotkeys manager. Called when an IHotkeysItem
	// needs to be assigned to a hotkey.
	public interface IHotkeysAssigner
	{
		/// <summary>
		/// An all-zero HotkeyInfo clears the item's hotkey.
		/// </summary>
		void SetItemHotkey( HotkeyInfo hotkey, IHotkeysItem item );
	}
}
