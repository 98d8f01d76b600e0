using System;
using System.ComponentModel;
using System.Windows.Forms;
using Matrox.PowerDesk.Hotkeys;
using Matrox.PowerDesk.Plugins;

namespace Matrox.PowerDesk.UI
{
public partial class FormHotkeys
{
	private IHotkeysManager hotkeyManager;
	private IHotkeysAssigner appHotkeyManager;
	/// <summary>
	/// Caption of the hotkeys plug-in whose rows are listed first, or null.
	/// </summary>
	private string caption;

	public FormHotkeys(IHotkeysManager manager, IHotkeysAssigner assigner) : this(manager, assigner, null) {
	}

	/// <summary>
	/// Every plug-in's items are listed, because OK saves exactly what the list holds; the plug-in
	/// named by caption comes first and names the dialog.
	/// </summary>
	public FormHotkeys(IHotkeysManager manager, IHotkeysAssigner assigner, string caption) {
		InitializeComponent();

		hotkeyManager = manager;
		appHotkeyManager = assigner;
		this.caption = caption;
		visualRefreshHelper = new FormPalettizedWorkAround();
		normalRowBackColor = items_.BackColor;
		defaultText = infoText.Text;
		initialSize = AutoScaleBaseSize;
		if (caption != null)
			Text = caption;

		CustomSystemEvents.DisplayChanged += new System.EventHandler(this.OnThemeChanged);
		Microsoft.Win32.SystemEvents.UserPreferenceChanged += new Microsoft.Win32.UserPreferenceChangedEventHandler(this.OnUserPreferenceChanged);
		visualRefreshHelper.UpdateControlColor(this, FormPalettizedWorkAround.RunningIn8Bpp, true);

		this.ResetHotkeys();
		this.EnableHotkeys();
	}

	protected override void Dispose( bool disposing ) {
		if( disposing ) {
			if (components != null) {
				components.Dispose();
			}
			CustomSystemEvents.DisplayChanged -= new System.EventHandler(this.OnThemeChanged);
			Microsoft.Win32.SystemEvents.UserPreferenceChanged -= new Microsoft.Win32.UserPreferenceChangedEventHandler(this.OnUserPreferenceChanged);
		}
		base.Dispose( disposing );
	}

	private void OnLoad(object sender, System.EventArgs e) {
		this.MinimumSize = FormResizeUtil.Resize(this.Font, initialSize, this.MinimumSize);
		this.HotkeysPanel_Resize(this, e);
	}

	/// <summary>
	/// Fills the list with a title row per hotkeys plug-in followed by one row per item, holding the
	/// hotkey the manager has for it.
	/// </summary>
	private void ResetHotkeys() {
		items_.Items.Clear();
		selectedItem = null;
		System.Collections.ArrayList plugIns = new System.Collections.ArrayList();
		foreach (IHotkeysPlugIn plugIn in PluginInstances.GetPlugins(PluginFinder.GetTypesByInterface(PowerDeskPlugins.Plugins, typeof(IHotkeysPlugIn)))) {
			if (plugIn.Caption == caption)
				plugIns.Insert(0, plugIn);
			else
				plugIns.Add(plugIn);
		}
		foreach (IHotkeysPlugIn plugIn in plugIns) {
			items_.Items.Add(plugIn.Caption);
			foreach (IHotkeysItem item in plugIn.Items) {
				HotkeyEntry entry = new HotkeyEntry();
				entry.Item = item;
				hotkeyManager.GetItemHotkey(item, out entry.Hotkey);
				ListViewItem row = new ListViewItem(new string[] { "    " + item.Name, KeyText(entry.Hotkey) });
				row.UseItemStyleForSubItems = false;
				row.Tag = entry;
				items_.Items.Add(row);
			}
		}
		this.UpdateConflicts();
	}

	/// <summary>
	/// A row conflicts when another row holds the same combination.
	/// </summary>
	private void UpdateConflicts() {
		foreach (ListViewItem row in items_.Items) {
			HotkeyEntry entry = row.Tag as HotkeyEntry;
			if (entry == null)
				continue;
			entry.HasConflict = false;
			foreach (ListViewItem other in items_.Items) {
				HotkeyEntry otherEntry = other.Tag as HotkeyEntry;
				if (otherEntry != null && otherEntry != entry && entry.Hotkey.virtualKey != 0 && otherEntry.Hotkey.Equals(entry.Hotkey))
					entry.HasConflict = true;
			}
		}
	}

	private bool IsSettingsChanged() {
		foreach (ListViewItem row in items_.Items) {
			HotkeyEntry entry = row.Tag as HotkeyEntry;
			HotkeyInfo saved;
			if (entry != null) {
				hotkeyManager.GetItemHotkey(entry.Item, out saved);
				if (!saved.Equals(entry.Hotkey))
					return true;
			}
		}
		return false;
	}

	private static string KeyText(HotkeyInfo hotkey) {
		if (hotkey.virtualKey == 0)
			return "";
		return TypeDescriptor.GetConverter(typeof(Keys)).ConvertToString((Keys)(hotkey.virtualKey | hotkey.modifiers));
	}

	//Clicking a row with an item opens the hotkey editor over its key cell; other rows close it.
	private void OnHotkeysListViewClick(object sender, System.EventArgs e) {
		selectedItem = items_.SelectedItems.Count > 0 ? items_.SelectedItems[0] : null;
		if (selectedItem == null || selectedItem.Tag == null) {
			hotkeyConflictsText.Hide();
			return;
		}
		hotkeyConflictsText.Text = selectedItem.SubItems[1].Text;
		// Added again so that it is stacked over the list's rows.
		items_.Controls.Remove(hotkeyConflictsText);
		items_.Controls.Add(hotkeyConflictsText);
		hotkeyConflictsText.Show();
		this.HotkeysPanel_Resize(this, e);
		this.EnableHotkeys();
		hotkeyConflictsText.Focus();
	}

	//The key typed in the editor becomes the row's hotkey; Delete or Backspace alone clears it.
	private void OnHotkeyEditorKeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
		e.Handled = true;
		e.SuppressKeyPress = true;
		if (e.KeyCode == Keys.ControlKey || e.KeyCode == Keys.ShiftKey || e.KeyCode == Keys.Menu)
			return;
		HotkeyEntry entry = (HotkeyEntry)selectedItem.Tag;
		entry.Hotkey = new HotkeyInfo();
		if (e.Modifiers != Keys.None || (e.KeyCode != Keys.Delete && e.KeyCode != Keys.Back)) {
			entry.Hotkey.virtualKey = (uint)e.KeyCode;
			// The framework's modifier flags, which the hotkey registration translates.
			entry.Hotkey.modifiers = (uint)e.Modifiers;
		}
		hotkeyConflictsText.Text = selectedItem.SubItems[1].Text = KeyText(entry.Hotkey);
		this.UpdateConflicts();
		this.EnableHotkeys();
	}
}
}
