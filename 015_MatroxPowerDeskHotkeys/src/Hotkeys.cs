/*
 * Manages global hotkeys for the items of hotkey plug-ins. Start activates the plug-ins, reads
 * each item's saved HotkeyInfo from user settings and registers it with a hidden window. When
 * Windows posts WM_HOTKEY, that window calls ProcessHotkey, which activates the matching item. The
 * item's GetHashCode value is the hotkey ID on both paths, and m_oItemToHotkey holds only hotkeys
 * whose registration succeeded. Initialize must run before Start, because registration fails while
 * the window has no handle; Suspend and Resume unregister and re-register from the map without
 * touching settings.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Collections;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using System.IO;
using Matrox.PowerDesk.Win32Wrapper;
using Matrox.PowerDesk.Settings;
using Matrox.PowerDesk.PlugIns;
using Matrox.PowerDesk.QuickDesk;
using Matrox.PowerDesk.Hotkeys;

namespace Matrox.PowerDesk.Hotkeys
{
	// Implements the hotkeys manager.
	[Family("Hotkeys")]
	[Order(1.5f)]
	public class Hotkeys : MarshalByRefObject, IStartable, IHotkeysManager, IHotkeysAssigner
	{
		/// <summary>
		/// Read only by ProcessHotkey for its failure message.
		/// </summary>
		internal static ResourceManager Resources = new ResourceManager( "Matrox.PowerDesk.Hotkeys.Strings", Assembly.GetExecutingAssembly() );

		/// <summary>
		/// Item to HotkeyInfo, holding only registered hotkeys; Suspend, Resume, GetItemHotkey and
		/// ProcessHotkey all work from this map.
		/// </summary>
		private Hashtable	m_oItemToHotkey		= new Hashtable();
		/// <summary>
		/// Item to owning plug-in, used to build the item's setting name; items not returned by a
		/// started plug-in are absent.
		/// </summary>
		private Hashtable	m_oItemToPlugInMap	= new Hashtable();
		/// <summary>
		/// Filled in Start and read only through GetPlugInItems.
		/// </summary>
		private Hashtable	m_oPlugInToItemsMap	= new Hashtable();
		
		// Dispatcher window
		private HotkeysDispatchForm dispatcher = new HotkeysDispatchForm();

		// List of installed IHotkeysPlugIn.
		private IHotkeysPlugIn[] m_oPlugIns;
		
		// See MarshalByRefObject.InitializeLifetimeService()
		public override object InitializeLifetimeService()
		{
			// A null lease keeps the remoted manager alive for the life of the process instead of
			// letting it expire.
			return null;
		}

		// See IStartable.Initialize()
		public bool Initialize()
		{
			// Show creates the window handle, which RegisterHotkey requires, so Start has to come
			// after this.
			dispatcher.SetManager( this );
			dispatcher.Show();

			return true;
		}

		// See interface
		public bool Start()
		{
			// Start the plugs-in...
			bool rv = true;

			m_oPlugIns = this.GetPlugIns( PowerDeskPlugins.Plugins );

			BinaryFormatter bf = new BinaryFormatter();
			// With this binder, Deserialize throws SerializationException for stored data naming
			// any type other than HotkeyInfo.
			bf.Binder = new HotkeyInfoBinder();

			foreach( IHotkeysPlugIn oPlugIn in m_oPlugIns )
			{
				// Every plug-in is started, even after an earlier one fails.
				rv = oPlugIn.Start( this ) && rv;
				m_oPlugInToItemsMap[oPlugIn] = oPlugIn.Items;

				foreach( IHotkeysItem oItem in oPlugIn.Items )
				{
					// Map the item to the plug-in
					m_oItemToPlugInMap[oItem] = oPlugIn;

					// Find and set the item's hotkey
					string settingName = "HotkeyItem." + oPlugIn.GetType().Assembly.GetName().Name + "." + oPlugIn.PluginDescriptor + "." + oItem.ItemDescriptor;
					// The setting name joins a prefix, assembly, plug-in and item, e.g. assembly
					// "Foo", plug-in "Bar", item "Baz" gives "HotkeyItem.Foo.Bar.Baz";
					// DeleteItemHotkey and SetItemHotkey rebuild the same string, and
					// DeleteAllHotkeys finds it by its prefix.
					byte[] settingsData = (byte[])UserSettings.GetSettingsEditor().GetSetting(settingName);
					if( settingsData != null )
					{
						MemoryStream stream = new MemoryStream( settingsData );
						HotkeyInfo hotkey = (HotkeyInfo)bf.Deserialize( stream );
						// If registration fails, the item gets no in-memory hotkey, but its stored
						// setting is left in place.
						if( dispatcher.RegisterHotkey( oItem.GetHashCode(), hotkey.modifiers, hotkey.virtualKey ) )
							m_oItemToHotkey[oItem] = hotkey;
					}
				}
			}

			return rv;
		}

		// See interface
		public void Stop()
		{
			// Stop the plugs-in...
			foreach( IHotkeysPlugIn oPlugIn in m_oPlugIns )
				oPlugIn.Stop();			

			// Unregisters while the window still exists; once Close destroys the handle,
			// UnregisterHotkey no longer reaches Windows.
			this.Suspend();

			m_oItemToHotkey.Clear();

			dispatcher.Close();
		}

		// See interface
		public bool GetItemHotkey( IHotkeysItem item, out HotkeyInfo hotkey )
		{
			if( item == null )
				throw new ArgumentNullException("item");

			if( m_oItemToHotkey.ContainsKey(item) )
			{
				hotkey = (HotkeyInfo)m_oItemToHotkey[item];
				return true;
			}
			else
			{
				// An empty HotkeyInfo has zero modifiers and key, the same value SetItemHotkey
				// treats as "no hotkey".
				hotkey = new HotkeyInfo();
				return false;
			}
		}

		// See interface
		public void DeleteItemHotkey( IHotkeysItem item )
		{
			if( item == null )
				throw new ArgumentNullException("item");

			if( !m_oItemToHotkey.ContainsKey(item) )
				throw new ArgumentException("specified item has not been previously registered.", "item");

			// The setting and the map entry are removed only when unregistering succeeds; on
			// failure the call returns with nothing changed.
			if( dispatcher.UnregisterHotkey( item.GetHashCode() ) )
			{
				IHotkeysPlugIn plugIn = this.GetItemPlugIn(item);
				if( plugIn == null )
					throw new ArgumentException("Specified item plug-in is not registered: " + item.ItemDescriptor);

				string settingName = "HotkeyItem." + plugIn.GetType().Assembly.GetName().Name + "." + plugIn.PluginDescriptor + "." + item.ItemDescriptor;
				UserSettings.GetSettingsEditor().DeleteSetting(settingName);

				m_oItemToHotkey.Remove(item);
			}
		}

		// See interface
		public void DeleteAllHotkeys()
		{
			// Settings and the map are cleared only if every unregister succeeded; otherwise all
			// hotkeys are unregistered, but their settings and map entries remain.
			if( Suspend() )
			{
				ISettingsEditor editor = UserSettings.GetSettingsEditor();

				// Every name built in Start and SetItemHotkey begins with this prefix.
				foreach( string oSettingName in editor.GetSettingNames("HotkeyItem.") )
					editor.DeleteSetting(oSettingName);

				m_oItemToHotkey.Clear();
			}
		}

		// See interface
		public void ProcessHotkey( int id )
		{
			bool bFound = false;

			IDictionaryEnumerator itor = m_oItemToHotkey.GetEnumerator();
			// Linear scan that stops at the first item whose hash code equals the ID; if two items
			// share a hash code, only the first in enumeration order is activated.
			while( itor.MoveNext() && !bFound )
			{
				IHotkeysItem item = (IHotkeysItem)itor.Key;
				if( item.GetHashCode() == id )
				{
					// Let the item do its stuff...
					try
					{
						item.Activate();
					}
					catch
					{
						// Any exception from Activate becomes a message box, so it does not escape
						// into the window's message handling.
						MessageBox.Show(Resources.GetString("HotkeysPlugin.FailedToActivate"));
					}

					bFound = true;
				}
			}
		}

		// See interface
		public bool Suspend()
		{
			// The map and settings are kept, so Resume can register the same hotkeys again.
			return UnregisterAllHotkeys();
		}

		// See interface
		public bool Resume()
		{
			return RegisterAllHotkeys();
		}

		// See interface
		public void SetItemHotkey( HotkeyInfo hotkey, IHotkeysItem item )
		{
			if( item == null )
				throw new ArgumentNullException("item");

			IHotkeysPlugIn plugIn = this.GetItemPlugIn(item);
			if( plugIn == null )
			{
				throw new ArgumentException("Specified item plug-in is not registered: " + item.ItemDescriptor);
			}

			// Clears any earlier registration under this ID; its result is ignored because the
			// item may have had none.
			dispatcher.UnregisterHotkey( item.GetHashCode() );
			string settingName = "HotkeyItem." + plugIn.GetType().Assembly.GetName().Name + "." + plugIn.PluginDescriptor + "." + item.ItemDescriptor;
			// The old setting goes before the new key is tried, so a failed registration leaves
			// the item with no hotkey and no stored setting.
			if( m_oItemToHotkey.ContainsKey(item) )
			{
				UserSettings.GetSettingsEditor().DeleteSetting( settingName );
				m_oItemToHotkey.Remove(item);
			}

			// This branch is skipped when both modifiers and key are zero, so the item is left
			// with no hotkey.
			if( (hotkey.modifiers != 0) || (hotkey.virtualKey != 0) )
			{
				// A nonzero key with modifiers 0 still reaches this call; only the all-zero pair
				// skips it.
				if( dispatcher.RegisterHotkey( item.GetHashCode(), hotkey.modifiers, hotkey.virtualKey ) )
				{
					// Save the hotkey in a setting
					BinaryFormatter bf = new BinaryFormatter();
					MemoryStream stream = new MemoryStream();
					bf.Serialize( stream, hotkey );

					ISettingsEditor editor = UserSettings.GetSettingsEditor();
					editor.SetSetting( settingName, stream.GetBuffer() );

					// In memory data
					m_oItemToHotkey[item] = hotkey;
				}
			}

			Win32.GetLastError();
		}

		//------------------------------------------------------------
		// Helpers
		//------------------------------------------------------------

		// Look for IHotkeysPlugIn items in a list of DLL.
		private IHotkeysPlugIn[] GetPlugIns( Assembly[] dlls )
		{
			ArrayList rv = new ArrayList();

			// With no assemblies or no matching types, an empty array is returned.
			if( dlls.Length > 0 )
			{
				Type[] plugInTypes = PlugInActivator.GetTypesByInterface( dlls, typeof(IHotkeysPlugIn) );
				if( plugInTypes.Length > 0 )
				{
					object[] plugIns = PlugInActivator.Activate( plugInTypes );

					foreach( IHotkeysPlugIn plugIn in plugIns )
						rv.Add( plugIn );
				}
			}

			return (IHotkeysPlugIn[])rv.ToArray(typeof(IHotkeysPlugIn));
		}

		// Global hotkeys helper methods
		private bool UnregisterAllHotkeys()
		{
			bool rv = true;

			IDictionaryEnumerator itor = m_oItemToHotkey.GetEnumerator();
			while( itor.MoveNext() )
			{
				IHotkeysItem item = (IHotkeysItem)itor.Key;
				// Every hotkey is unregistered, even after an earlier one fails.
				rv = dispatcher.UnregisterHotkey( item.GetHashCode() ) && rv;
			}

			return rv;
		}

		/// <summary>
		/// Used by Resume; like UnregisterAllHotkeys, it returns false if any single call failed.
		/// </summary>
		private bool RegisterAllHotkeys()
		{
			bool rv = true;

			IDictionaryEnumerator itor = m_oItemToHotkey.GetEnumerator();
			while( itor.MoveNext() )
			{
				IHotkeysItem item = (IHotkeysItem)itor.Key;
				HotkeyInfo hotkey = (HotkeyInfo)itor.Value;
				// Every hotkey is registered, even after an earlier one fails.
				rv = dispatcher.RegisterHotkey( item.GetHashCode(), hotkey.modifiers, hotkey.virtualKey ) && rv;
			}

			return rv;
		}

		/// <summary>
		/// Null for an unknown item; the public callers turn that into ArgumentException.
		/// </summary>
		private IHotkeysPlugIn GetItemPlugIn( IHotkeysItem item )
		{
			return (IHotkeysPlugIn) m_oItemToPlugInMap[item];
		}

		private IHotkeysItem[] GetPlugInItems( IHotkeysPlugIn plugIn )
		{
			// Returns the Items array stored in Start, or null for a plug-in that was never
			// started.
			return (IHotkeysItem[]) m_oPlugInToItemsMap[plugIn];
		}
	}

	// Restricts deserialization of stored hotkeys to HotkeyInfo.
	internal sealed class HotkeyInfoBinder : SerializationBinder
	{
		/// <summary>
		/// Only the type name is compared; the assembly name is not checked.
		/// </summary>
		public override Type BindToType( string assemblyName, string typeName )
		{
			if( typeName == typeof(HotkeyInfo).FullName )
				return typeof(HotkeyInfo);

			throw new SerializationException("Unexpected type in hotkey setting: " + typeName);
		}
	}
}

// Hidden window that receives hotkeys notifications.
internal class HotkeysDispatchForm : Form
{
	private const int WM_HOTKEY = 0x0312;

	private System.ComponentModel.Container components = null;
	private IHotkeysManager	m_oMgr = null;

	public HotkeysDispatchForm()
	{
		InitializeComponent();

		// Lets OnNotifyMessage see the window's messages, which is how WM_HOTKEY reaches the
		// manager.
		this.SetStyle( ControlStyles.EnableNotifyMessage, true );
	}

	// Clean up
	protected override void Dispose( bool disposing )
	{
		if( disposing )
		{
			if( components != null )
				components.Dispose();
		}
		base.Dispose( disposing );
	}

	private void InitializeComponent()
	{
		this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
		this.ClientSize = new System.Drawing.Size(0, 0);
		this.FormBorderStyle = FormBorderStyle.None;
		this.Location = new System.Drawing.Point(30000, 30000); // Off-screen
		this.Name = "HotkeysDispatchForm";
		this.ShowInTaskbar = false;
		this.StartPosition = FormStartPosition.Manual;
		this.WindowState = FormWindowState.Minimized;
		this.Load += new System.EventHandler(this.Form1_Load);
	}

	// Process the WM_HOTKEY notification message
	protected override void OnNotifyMessage( Message msg )
	{
		switch( msg.Msg )
		{
			case WM_HOTKEY:
				// WParam carries the ID passed to RegisterHotKey, which is the item's hash code.
				m_oMgr.ProcessHotkey( msg.WParam.ToInt32() );
				break;
		}
	}

	// Manager that receives the hotkey notifications.
	public IHotkeysManager GetManager()
	{
		return m_oMgr;
	}

	/// <summary>
	/// Must be set before any hotkey fires, or OnNotifyMessage dereferences null; Initialize sets
	/// it.
	/// </summary>
	public void SetManager( IHotkeysManager manager )
	{
		m_oMgr = manager;
	}

	// Send a RegisterHotKey() message to the dispatch window.
	public bool RegisterHotkey( int hotkeyID, uint modifiers, uint virtualKeyCode )
	{
		// Invoke runs the Win32 call on the window's thread, which then receives the WM_HOTKEY
		// messages; without a handle the call reports failure.
		if( this.IsHandleCreated )
			return (bool) this.Invoke( new RegisterHotkeyHandler(_RegisterHotkey), new object[]{hotkeyID, modifiers, virtualKeyCode} );
		else
			return false;
	}

	private bool _RegisterHotkey( int hotkeyID, uint modifiers, uint virtualKeyCode )
	{
		return Win32Ex.RegisterHotKey( this.Handle, hotkeyID, modifiers, virtualKeyCode );
	}

	// Send an UnregisterHotKey() message to the dispatch window.
	public bool UnregisterHotkey( int hotkeyID )
	{
		// Without a handle, it reports success, so Suspend and Stop succeed on a window that was
		// never shown or has been closed.
		if( this.IsHandleCreated )
			return (bool) this.Invoke( new UnregisterHotkeyHandler(_UnregisterHotkey), new object[]{hotkeyID} );
		else
			return true; // nothing to unregister :)
	}

	private bool _UnregisterHotkey( int hotkeyID )
	{
		return Win32.UnregisterHotKey( this.Handle, hotkeyID );
	}

	// Hides the dispatcher if it gets shown somehow.
	private void Form1_Load( object sender, System.EventArgs e )
	{
		// The window exists only to own hotkeys, so it is hidden as soon as it loads.
		this.Visible = false; // Hide dispatcher form window
	}
	
	//------------------------------------------------------------
	// Delegates
	//------------------------------------------------------------

	// Delegate types
	private delegate bool RegisterHotkeyHandler( int hotkeyID, uint modifiers, uint virtualKeyCode );
	/// <summary>
	/// Signatures match the private methods so that Invoke can call them.
	/// </summary>
	private delegate bool UnregisterHotkeyHandler( int hotkeyID );

}
