/*
 * Binds a menu item's Click event to a single plugin item's Activate call.
 */
using System;
using Matrox.PowerDesk.QuickDesk;

class MenuItemActivator
{
	public MenuItemActivator(IQuickDeskItem item)
	{
		m_item = item;
	}

	public void OnClick(Object sender, EventArgs e)
	{
		m_item.Activate();
	}

	private IQuickDeskItem m_item;
}
