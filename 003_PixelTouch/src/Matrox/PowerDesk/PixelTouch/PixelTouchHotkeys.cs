/*
 * Exposes the PixelTouch hotkeys to the hotkeys manager. The constructor builds a fixed two-entry
 * list holding the zoom-factor item and the panning-style item. Start keeps the manager and Stop
 * clears it, while the caption, descriptor and items are read through the explicit interface
 * members.
 */
namespace Matrox.PowerDesk.PixelTouch
{
	using System;
	using Matrox.PowerDesk.Devices;
	using Matrox.PowerDesk.Features;
	using Matrox.PowerDesk.Hotkeys;

	/// <summary>
	/// Provides the PixelTouch Hotkeys.
	/// </summary>
	public class PixelTouchHotKeys : MarshalByRefObject, IHotkeysPlugIn
	{
		private IHotkeysManager _manager = null;
		private IHotkeysItem[] _hotkeys = null;

		/// <summary>
		/// Initializes a new instance of the <see cref="PixelTouchHotKeys"/> class.
		/// </summary>
		public PixelTouchHotKeys()
			: base()
		{
			_hotkeys = new IHotkeysItem[2];

			_hotkeys[0] = new global::ZoomFactorHotkey();
			_hotkeys[1] = new global::PanningStyleHotkey();
		}

		#region IHotkeysPlugIn Members

		bool IHotkeysPlugIn.Start(IHotkeysManager manager)
		{
			if (null == manager)
				throw new ArgumentNullException("manager");

			_manager = manager;

			return true;
		}

		bool IHotkeysPlugIn.Stop()
		{
			_manager = null;

			return true;
		}

		IHotkeysItem[] IHotkeysPlugIn.Items
		{
			// Returns a shallow copy so that callers cannot replace entries in this plug-in's own
			// array. The item objects themselves are shared.
			get { return (IHotkeysItem[])_hotkeys.Clone(); }
		}

		string IHotkeysPlugIn.Caption
		{
			get { return global::Strings.StringResources.GetString("HotkeysPlugin.Caption"); }
		}

		string IHotkeysPlugIn.PluginDescriptor
		{
			get { return "PixelTouch"; }
		}

		#endregion
	}
}
