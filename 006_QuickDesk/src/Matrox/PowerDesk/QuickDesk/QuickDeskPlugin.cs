/*
 * Puts an icon in the notification area whose context menu is built from plugin objects found in
 * the loaded assemblies. Initialize subscribes to display changes, and Start sets up the icon,
 * applies the saved visibility and hooks the mouse events, so the icon does nothing until Start
 * has run. Each mouse-down rebuilds the whole menu: plugins are sorted by their Order attribute,
 * grouped by Family with separators between groups, and their item trees become menu items whose
 * clicks call Activate. A double-click activates the item of type PanelEntryPoint found during the
 * latest rebuild.
 */
namespace Matrox.PowerDesk.QuickDesk
{
	using System;
	using System.Drawing;
	using System.Reflection;
	using System.Windows.Forms;
	using Matrox.ResourceManagement;
	using Matrox.PowerDesk.Devices;
	using Matrox.PowerDesk.Plugins;
	using Matrox.PowerDesk.Settings;

	//
	// Attribute declaration
	//
	[AttributeUsage(
        AttributeTargets.Class |
        AttributeTargets.Interface)]
    public class Order : System.Attribute
    {
        /// <summary>
        /// Sort key for plugins. Lower values are placed earlier in the menu, and a plugin without
        /// this attribute is sorted as 0.
        /// </summary>
        public Order(float order)
        {
            o = order;
        }

        public float GetOrder()
        {
            return o;
        }

        float o;
    }

    [AttributeUsage(
        AttributeTargets.Class |
        AttributeTargets.Interface)]
    public class Family : System.Attribute
    {
        /// <summary>
        /// Groups plugins: a separator is inserted between adjacent menu groups whose family
        /// strings differ.
        /// </summary>
        public Family(string family)
        {
            string_family = family;
        }

        public string GetFamily()
        {
            return string_family;
        }

        string string_family;
    }

    /// <summary>
    /// Marks the default tray item, the one a double-click on the icon opens. The icon finds that
    /// item by its type name, so the value is not read.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class DefaultItem : System.Attribute
    {
        public DefaultItem(bool isDefault)
        {
        }
    }

	//
	// Entry Points
	//

	public class QuickDeskPlugin : System.MarshalByRefObject, IStartable, IQuickDeskIcon
	{
        /// <summary>
        /// Cleared and refilled on every mouse-down on the icon.
        /// </summary>
        ContextMenu contextMenu = new ContextMenu();
        NotifyIcon notifyIcon = new NotifyIcon();
		IQuickDeskPlugIn[] m_plugins;
		/// <summary>
		/// Set by AddItems when an item of type PanelEntryPoint is built. It stays null until the
		/// first menu rebuild, so double-clicks before then do nothing.
		/// </summary>
		IQuickDeskItem panelEntryPoint = null;

		bool IStartable.Initialize()
		{
			CustomSystemEvents.DisplayChanged += new EventHandler(this.OnDisplayChanged);
			return true;
		}

		#region IStartable members

		bool IStartable.Start()
		{
			this.notifyIcon.Icon = SolvitraResourceReader.ReadIcon(Assembly.GetExecutingAssembly(), "Matrox.ico");
			this.notifyIcon.Text = StringResources.StringResourceManager.GetString("QuickDesk.Icon.Caption");
			this.notifyIcon.ContextMenu = contextMenu;
			((IQuickDeskIcon)this).Visible = (bool)UserSettings.GetSettingsEditor().GetSetting("QuickDesk.ShowIcon", true);

			this.notifyIcon.MouseDown += new MouseEventHandler(this.OnIconMouseDown);
			this.notifyIcon.DoubleClick += new EventHandler(this.OnIconDoubleClick);

			return (true);
		}
		
		void IStartable.Stop()
		{
			this.notifyIcon.Visible = false;
			CustomSystemEvents.DisplayChanged -= new EventHandler(this.OnDisplayChanged);
		}
		#endregion
		
		#region IQuickDeskIcon members

		bool IQuickDeskIcon.Visible
		{
			get
			{
				return (notifyIcon.Visible);
			}
			set
			{
				bool b = value;
				if (b)
				{
					// Showing the icon needs at least one compatible adapter. Otherwise the icon
					// stays hidden while the requested value is still saved, so a later display
					// change can show it.
					b = PowerDeskCompatibleAdapter.All.Length > 0;
				}
				UserSettings.GetSettingsEditor().SetSetting("QuickDesk.ShowIcon", value);
				this.notifyIcon.Visible = b;
			}
		}
		#endregion

		/// <summary>
		/// Re-applies the saved preference so the adapter check is evaluated again after a display
		/// change.
		/// </summary>
		private void OnDisplayChanged(object sender, EventArgs e)
		{
			((IQuickDeskIcon)this).Visible = (bool)UserSettings.GetSettingsEditor().GetSetting("QuickDesk.ShowIcon", true);
		}

		#region private

		private void OnIconMouseDown(object sender, MouseEventArgs e)
		{
			// Clearing first keeps repeated clicks from appending duplicate entries.
			contextMenu.MenuItems.Clear();
			m_plugins = AddPlugins(PowerDeskPlugins.Plugins);
		}

		private void OnIconDoubleClick(object sender, EventArgs e)
		{
			if (panelEntryPoint != null)
			{
				panelEntryPoint.Activate();
			}
		}

		private IQuickDeskPlugIn[] AddPlugins(Assembly[] assemblies)
		{
			System.Collections.ArrayList probablyEnabledPlugins = new System.Collections.ArrayList();

			// With no assemblies the menu stays empty and an empty array is returned.
			if (assemblies.Length != 0)
			{
				Type[] foundTypes = PluginFinder.GetTypesByInterface(assemblies, typeof(IQuickDeskPlugIn));
				object[] objects = PluginInstances.GetPlugins(foundTypes);
			
				IQuickDeskPlugIn[] ordered_list = OrderList(objects);

				string new_family = "";
				string current_family = new_family;

				foreach(IQuickDeskPlugIn p in ordered_list)
				{
					new_family = GetFamilyAttribute(p);
					// Plugins with no items add nothing to the menu and leave the current family
					// unchanged.
					if (p.Items.Length != 0)
					{
						// No separator goes before the first group added, nor after a group whose
						// family is empty, which is the default when the attribute is missing.
						if (current_family != "")
						{
							if (new_family != current_family)
							{
								contextMenu.MenuItems.Add(new MenuItem("-"));
							}
						}

						probablyEnabledPlugins.Add(p);

						MenuItem[] items = AddItems(p.Items);

						contextMenu.MenuItems.AddRange(items);
						current_family = new_family;
					}
				}
			}

			return (IQuickDeskPlugIn[])probablyEnabledPlugins.ToArray(typeof(IQuickDeskPlugIn));
		}

		public MenuItem[] AddItems(IQuickDeskItem[] items)
		{
			MenuItem[] m;
			System.Collections.ArrayList mi = new System.Collections.ArrayList();
			foreach(IQuickDeskItem i in items)
			{
				// Recurses into SubItems first so each menu item is created with its submenu. An
				// empty array gives a leaf item.
				m = AddItems(i.SubItems);
				MenuItemActivator cmh = new MenuItemActivator(i);
				MenuItem mitem = new MenuItem(i.Name, m);
				
				// Matched by runtime type name, so a class named PanelEntryPoint in any namespace
				// qualifies, and the last one built wins.
				if (i.GetType().Name.Equals("PanelEntryPoint"))
				{
					panelEntryPoint = i;
				}

				mitem.Click += new EventHandler(cmh.OnClick);
				mitem.Checked = i.Checked;
				mitem.Enabled = i.Enabled;
				mi.Add(mitem);
			}

			return (MenuItem[])mi.ToArray(typeof(MenuItem));
		}

		/// <summary>
		/// Insertion sort: each plugin goes before the first listed plugin whose order is not
		/// lower. Example: listed orders 1 and 3 with a new plugin of order 2 give index 1, so the
		/// list becomes 1, 2, 3. With equal orders the newer plugin goes first.
		/// </summary>
		private IQuickDeskPlugIn[] OrderList(object[] objects)
		{
			//
			//	This algorithm orders the QuickDesk plugins found in the directory in an ascending order.
			//
			System.Collections.ArrayList ordered_list = new System.Collections.ArrayList();
			foreach(IQuickDeskPlugIn o in objects)
			{
				System.Attribute[] ca = System.Attribute.GetCustomAttributes(o.GetType());
				float new_order = 0.0F;
				float current_order = 0.0F;
				int index = 0;

				foreach(System.Attribute a in ca)
				{
					if (a is Matrox.PowerDesk.QuickDesk.Order)
					{
						new_order = ((Matrox.PowerDesk.QuickDesk.Order)a).GetOrder();
					}
				}
				foreach(Object p in ordered_list)
				{
					System.Attribute[] x = System.Attribute.GetCustomAttributes(p.GetType());
					foreach(System.Attribute a in x)
					{
						if (a is Matrox.PowerDesk.QuickDesk.Order)
						{
							current_order = ((Matrox.PowerDesk.QuickDesk.Order)a).GetOrder();
						}
					}
					if (new_order > current_order)
					{
						index++;
					}
					else
					{
						break;
					}
				}
				ordered_list.Insert(index, o);
			}

			return (IQuickDeskPlugIn[])ordered_list.ToArray(typeof(IQuickDeskPlugIn));
		}

		private string GetFamilyAttribute(IQuickDeskPlugIn a)
		{
			System.Attribute[] ca = System.Attribute.GetCustomAttributes(a.GetType());
			foreach(System.Attribute at in ca)
			{
				if (at is Matrox.PowerDesk.QuickDesk.Family)
				{
					// The first Family attribute found wins. A plugin with none gets an empty
					// string.
					return ((Matrox.PowerDesk.QuickDesk.Family)at).GetFamily();
				}
			}

			return "";
		}

		#endregion
	}
}
