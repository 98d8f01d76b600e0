namespace Matrox.PowerDesk.Hotkeys
{
	// Implemented by hotkey-aware objects. These objects are not normally activated by QuickDesk, but can be activated through the hotkeys mechanism.
	// Each plug-in that implements hotkeys around these items has to manage the item commands.
	public interface IHotkeysItem
	{
		string		Name				{ get; }
		string		Description			{ get; }
		/// <summary>
		/// Part of the settings key for the saved hotkey, so it must stay the same across runs.
		/// </summary>
		string		ItemDescriptor		{ get; }
		IHotkeysItem[] SubItems			{ get; }
		
		void Activate();
	}
}
