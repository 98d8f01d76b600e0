/*
 * Holds one hotkey's modifier mask and virtual-key code, saved serialized in settings.
 */
namespace Matrox.PowerDesk.Hotkeys
{
	using System;

	[Serializable()]
	public struct HotkeyInfo
	{
		public uint modifiers;
		public uint virtualKey;
	}
}
