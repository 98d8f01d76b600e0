/*
 * Exposes a single "show control panel" command to the menu, command-line and hotkey plugin hosts.
 * Every route ends in ShowPanel through SingletonThread.Invoke. ShowPanel keeps at most one
 * FormControlPanel: it creates and shows one when none exists, and otherwise brings the existing
 * one to the foreground. The Closed handler disposes the panel and clears the field, so the next
 * activation builds a new one. The hotkey manager is held only between IHotkeysPlugIn.Start and
 * Stop.
 */
using System;
using System.Text;
using Matrox.PowerDesk.Win32Wrapper;
using Matrox.PowerDesk.QuickDesk;
using Matrox.PowerDesk.Escapes;
using Matrox.PowerDesk.Devices;
using Matrox.PowerDesk.Settings;
using Matrox.PowerDesk.Plugins;
using Matrox.PowerDesk.Hotkeys;

namespace Matrox.PowerDesk.UI
{
    [Family("Panel")]
    [Order(1.0f)]
    [DefaultItem(true)]
    [Serializable]
    public class PanelEntryPoint : MarshalByRefObject, IQuickDeskPlugIn, IQuickDeskItem, ICommandLine, IHotkeysPlugIn, IHotkeysItem
    {
        private delegate void SingletonInvoke();
        /// <summary>
        /// Holds this object as its only hotkey item. The Items property hands out a clone, so
        /// callers can't replace the entry.
        /// </summary>
        private IHotkeysItem[] mHotkeysItems = null;
        private FormControlPanel mControlPanel = null;
        private IHotkeysManager mManager = null;

        public PanelEntryPoint()
        {
            this.mHotkeysItems = new IHotkeysItem[1];
            this.mHotkeysItems[0] = this;
        }

        /// <summary>
        /// Returning null gives the remoting lease an infinite lifetime, so remote references to
        /// this object do not expire.
        /// </summary>
        public override object InitializeLifetimeService()
        {
            return null;
        }

#region IPlugIn Members

        IQuickDeskItem[] IQuickDeskPlugIn.Items
        {
            get
            {
                IQuickDeskItem[] items = new IQuickDeskItem[1];
                items[0] = this;
                return items;
            }
        }

        string IQuickDeskPlugIn.Caption
        {
            // The plugin caption is an empty string; only the item carries a localized name.
            get { return ""; }
        }

        string IQuickDeskItem.Name
        {
            get { return StaticManagers.StringManager.GetString("PanelManager.Name"); }
        }

        string IQuickDeskItem.Description
        {
            get { return StaticManagers.StringManager.GetString("PanelManager.Description"); }
        }

        bool IQuickDeskItem.Enabled
        {
            get { return true; }
        }

        bool IQuickDeskItem.Checked
        {
            get { return false; }
            // Checked always reads false, and the setter discards the value.
            set {}
        }

        System.Drawing.Icon IQuickDeskItem.Icon
        {
            get { return null; }
        }

        IQuickDeskItem[] IQuickDeskItem.SubItems
        {
            get { return new IQuickDeskItem[0]; }
        }

        void IQuickDeskItem.Activate()
        {
            SingletonThread.Invoke(new SingletonInvoke(ShowPanel), null);
        }

#endregion

#region ICommandLine Members

        /// <summary>
        /// Matches "/panel" or "-panel" in any letter case. Each match activates the panel once,
        /// and extra matches only foreground the panel already shown.
        /// </summary>
        void ICommandLine.ParseCommandLine(string[] args)
        {
            foreach (string arg in args)
            {
                string lowerCaseArg = arg.ToLower();
                if (lowerCaseArg.CompareTo("/panel") == 0 || lowerCaseArg.CompareTo("-panel") == 0)
                {
                    ((IQuickDeskItem)this).Activate();
                }
            }
        }

#endregion

#region IHotkeysPlugIn Members

        /// <summary>
        /// Keeps the manager until Stop clears it. A null manager is rejected.
        /// </summary>
        bool IHotkeysPlugIn.Start(IHotkeysManager manager)
        {
            if (null == manager)
            {
                throw new ArgumentNullException("manager");
            }
            mManager = manager;
            return true;
        }

        bool IHotkeysPlugIn.Stop()
        {
            mManager = null;
            return true;
        }

        IHotkeysItem[] IHotkeysPlugIn.Items
        {
            get { return (IHotkeysItem[])this.mHotkeysItems.Clone(); }
        }

#endregion

#region IPlugIn Members

        string IHotkeysPlugIn.Caption
        {
            get { return StaticManagers.StringManager.GetString("HotkeysPlugin.Panel.Caption"); }
        }

        string IHotkeysPlugIn.PluginDescriptor
        {
            get { return "Panel"; }
        }

#endregion

#region IHotkeysItem Members

        string IHotkeysItem.Name
        {
            get { return StaticManagers.StringManager.GetString("HotkeysItem.Panel.Show.Name"); }
        }

        string IHotkeysItem.Description
        {
            get { return StaticManagers.StringManager.GetString("HotkeysItem.Panel.Show.Description"); }
        }

        string IHotkeysItem.ItemDescriptor
        {
            get { return "ShowPanel"; }
        }

        IHotkeysItem[] IHotkeysItem.SubItems
        {
            get { return new IHotkeysItem[0]; }
        }

        void IHotkeysItem.Activate()
        {
            SingletonThread.Invoke(new SingletonInvoke(ShowPanel), null);
        }

#endregion

        /// <summary>
        /// Disposes the closed panel and nulls the field, so ShowPanel creates a fresh panel next
        /// time. It then forces a full garbage collection.
        /// </summary>
        private void FormControlPanel_Closed(object sender, EventArgs e)
        {
            mControlPanel.Dispose();
            mControlPanel = null;
            System.GC.Collect();
        }
        
        public void ShowPanel()
        {
            //Since Monitor is the lightest "critical region" we can use, we will use it here.
            lock(this)
            {
                // With no compatible adapter, nothing is shown or focused.
                if ( PowerDeskCompatibleAdapter.All.Length > 0 )
                {
                    if ( null == mControlPanel )
                    {
                        mControlPanel = new FormControlPanel();
						mControlPanel.Closed += new EventHandler( this.FormControlPanel_Closed );
                        mControlPanel.Show();
                    }
                    else
                    {
                        Win32Windows.SetForegroundWindow(mControlPanel.Handle);
                    }
                }
            }
        }
    }
}
