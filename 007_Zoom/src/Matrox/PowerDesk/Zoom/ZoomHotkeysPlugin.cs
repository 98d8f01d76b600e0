/*
 * Publishes four zoom hotkey items (enable, disable, filtering, panning) to a hotkeys manager. The
 * items are built once in the constructor and reused for the plugin's life. Start records the
 * manager after rejecting null, and Stop clears it; neither touches the items.
 */
using System;
using System.Windows.Forms;

using Matrox.PowerDesk;
using Matrox.PowerDesk.Devices;
using Matrox.PowerDesk.Features;
using Matrox.PowerDesk.Hotkeys;

namespace Matrox.PowerDesk.Zoom
{
	public class ZoomHotkeysPlugin : MarshalByRefObject, IHotkeysPlugIn
	{
		public ZoomHotkeysPlugin()
		{
			m_rgHotkeysItem = new IHotkeysItem[4];

			m_rgHotkeysItem[0] = new ZoomEnableItem();
			m_rgHotkeysItem[1] = new ZoomDisableItem();
			m_rgHotkeysItem[2] = new ZoomFilteringItem();
			m_rgHotkeysItem[3] = new ZoomPanningItem();
		}

		bool IHotkeysPlugIn.Start(IHotkeysManager manager)
		{
			if (manager == null)
			{
				throw new ArgumentNullException("manager");
			}

			m_manager = manager;

			return true;
		}

		bool IHotkeysPlugIn.Stop()
		{
			m_manager = null;

			return true;
		}

		IHotkeysItem[] IHotkeysPlugIn.Items
		{
			get
			{
				// Returns a shallow copy, so callers can reorder or replace entries without
				// altering the plugin's own array, while the item objects themselves stay shared.
				return (IHotkeysItem[])m_rgHotkeysItem.Clone();
			}
		}

		string IHotkeysPlugIn.Caption
		{
			get
			{
				return StringResources.Strings.GetString("HotkeysPlugin.Caption");
			}
		}

		string IHotkeysPlugIn.PluginDescriptor
		{
			get
			{
				return "Zoom";
			}
		}

		IHotkeysItem[] m_rgHotkeysItem;
		IHotkeysManager m_manager = null;
	}
}
