using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Matrox.PowerDesk.Hotkeys;
using Matrox.PowerDesk.Plugins;

namespace Matrox.PowerDesk.UI {
public partial class FormHotkeys : Form {
	private const int WM_QUERYENDSESSION = 0x0011;

	private bool needClose;
	private System.Windows.Forms.ListViewItem selectedItem;
	/// <summary>
	/// Normal background for rows without a conflict. It is restored when a conflict clears.
	/// </summary>
	private Color four4japanese;
	private string defaultText, defaultPromptText;
	private Size initialSize;
	private FormPalettizedWorkAround visualRefreshHelper;
	private System.Windows.Forms.ListView items_;
	private System.Windows.Forms.Label infoText;
	private System.Windows.Forms.PictureBox infoImage;
	private System.Windows.Forms.ColumnHeader idHeader;
	private System.Windows.Forms.ColumnHeader keyHeader;
	private System.Windows.Forms.GroupBox hotkeyDialogBorder;

	private System.ComponentModel.Container components = null;

	private IHotkeysManager hotkeyManager;
	private IHotkeysAssigner appHotkeyManager;
	/// <summary>
	/// Caption of the hotkeys plug-in whose rows are listed first, or null.
	/// </summary>
	private string caption;

	// Modifier bits as the system hotkey registration takes them.
	private const uint MOD_ALT = 1;
	private const uint MOD_CONTROL = 2;
	private const uint MOD_SHIFT = 4;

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
		four4japanese = items_.BackColor;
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
				entry.Hotkey = item;
				hotkeyManager.GetItemHotkey(item, out entry.Id);
				ListViewItem row = new ListViewItem(new string[] { "    " + item.Name, KeyText(entry.Id) });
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
				if (otherEntry != null && otherEntry != entry && entry.Id.virtualKey != 0 && otherEntry.Id.Equals(entry.Id))
					entry.HasConflict = true;
			}
		}
	}

	private bool IsSettingsChanged() {
		foreach (ListViewItem row in items_.Items) {
			HotkeyEntry entry = row.Tag as HotkeyEntry;
			HotkeyInfo saved;
			if (entry != null) {
				hotkeyManager.GetItemHotkey(entry.Hotkey, out saved);
				if (!saved.Equals(entry.Id))
					return true;
			}
		}
		return false;
	}

	private static string KeyText(HotkeyInfo hotkey) {
		if (hotkey.virtualKey == 0)
			return "";
		Keys keys = (Keys)hotkey.virtualKey;
		if ((hotkey.modifiers & MOD_CONTROL) != 0)
			keys |= Keys.Control;
		if ((hotkey.modifiers & MOD_ALT) != 0)
			keys |= Keys.Alt;
		if ((hotkey.modifiers & MOD_SHIFT) != 0)
			keys |= Keys.Shift;
		return TypeDescriptor.GetConverter(typeof(Keys)).ConvertToString(keys);
	}

	//Clicking a row with an item opens the hotkey editor over its key cell.
	private void OnHotkeysListViewClick(object sender, System.EventArgs e) {
		selectedItem = items_.SelectedItems.Count > 0 ? items_.SelectedItems[0] : null;
		if (selectedItem == null || selectedItem.Tag == null)
			return;
		hotkeyConflictsText.Text = selectedItem.SubItems[1].Text;
		hotkeyConflictsText.Show();
		hotkeyConflictsText.BringToFront();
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
		entry.Id = new HotkeyInfo();
		if (e.Modifiers != Keys.None || (e.KeyCode != Keys.Delete && e.KeyCode != Keys.Back)) {
			entry.Id.virtualKey = (uint)e.KeyCode;
			entry.Id.modifiers = (e.Alt ? MOD_ALT : 0) | (e.Control ? MOD_CONTROL : 0) | (e.Shift ? MOD_SHIFT : 0);
		}
		hotkeyConflictsText.Text = selectedItem.SubItems[1].Text = KeyText(entry.Id);
		this.UpdateConflicts();
		this.EnableHotkeys();
	}

	private void OnHotkeyEditorLeave(object sender, System.EventArgs e) {
		hotkeyConflictsText.Hide();
	}

	/// <summary>
	/// Answers end-session queries with 1 so Windows may log off or shut down without the dialog
	/// blocking it.
	/// </summary>
	protected override void WndProc(ref System.Windows.Forms.Message m) {
		if (m.Msg == WM_QUERYENDSESSION) {
			m.Result = new System.IntPtr(1);
			return;
		}
		base.WndProc (ref m);
	}
	private void OnThemeChanged(object sender, System.EventArgs e) {
		try {
			this.visualRefreshHelper.UpdateControlColor(this, FormPalettizedWorkAround.RunningIn8Bpp, true);
			this.Invalidate();
		}
		catch (Exception exception) {
			Log.WriteException(exception);
		}
	}
	private void OnUserPreferenceChanged(object sender, Microsoft.Win32.UserPreferenceChangedEventArgs e) {
		if (e.Category == Microsoft.Win32.UserPreferenceCategory.Color && FormPalettizedWorkAround.RunningIn8Bpp)	{
			this.visualRefreshHelper.UpdateControlColor(this, true, true);
			this.Invalidate();
		}
	}
	private void HotkeysChange()
	{
		// All hotkeys are cleared first, then rows with a HotkeyEntry are re-registered. The saved
		// set is exactly what the list holds.
		hotkeyManager.DeleteAllHotkeys();

		for (int i = 0; i < items_.Items.Count; i++)
		{
			HotkeyEntry hkw = (HotkeyEntry)items_.Items[i].Tag;

			if (hkw != null)
				appHotkeyManager.SetItemHotkey(hkw.Id, hkw.Hotkey);
		}
	}

	private void EnableHotkeys()
	{
		for (int i = 0; i < items_.Items.Count; i++)
		{
			if (items_.Items[i].Tag != null)
			{
				// Every cell of a conflicting row turns red. Rows without a Tag keep their colors.
				bool turnRed = ((HotkeyEntry)items_.Items[i].Tag).HasConflict;

				for (int j = 0; j < items_.Items[i].SubItems.Count; j++)
				{
					if (turnRed == true)
						items_.Items[i].SubItems[j].BackColor = Color.Red;
					else
						items_.Items[i].SubItems[j].BackColor = four4japanese;
				}
			}
		}
		HighlightConflicts();
	}

	//Set the conflict text red
	private void HighlightConflicts()
	{
		// Only applies while the inline conflict editor is shown for a selected row. That row's
		// key cell and the editor share the color.
		if (hotkeyConflictsText.Visible == true && selectedItem != null)
		{
			HotkeyEntry hotkeyWrapper;
			hotkeyWrapper = (HotkeyEntry) selectedItem.Tag;
			if (hotkeyWrapper != null && hotkeyWrapper.HasConflict == true)
			{
				selectedItem.SubItems[1].BackColor = Color.Red;
				this.hotkeyConflictsText.BackColor = Color.Red;
				this.hotkeyConflictsText.SelectAll();
				return;
			}
			else
			{					
				selectedItem.SubItems[1].BackColor = Color.White;
				this.hotkeyConflictsText.BackColor = Color.White;
			}	
		}
	}

	private bool HasErrors()
	{
		bool hasError = false;

		for (int i = 0; i < items_.Items.Count; i++)
		{
			HotkeyEntry hotkeyWrapper;
			hotkeyWrapper = (HotkeyEntry) items_.Items[i].Tag;
			if (hotkeyWrapper != null && hotkeyWrapper.HasConflict)
			{
				hasError = true;
				break;
			}
		}
		return hasError;
	}

	//Similar to a WinForm's form closing where we can cancel the event if we want to.
	private void OnFormClosing(object sender, System.ComponentModel.CancelEventArgs e)
	{
		// The OK and Cancel handlers set needClose. Any other way of closing goes through
		// OnCancel, so unsaved changes still prompt.
		if (needClose == false)
			this.OnCancel(this, new EventArgs()); 
	}		

	//Reset the dialog
	private void OnResetButtonClick(object sender, System.EventArgs e)
	{	
		// Resume is called before the reset, then conflict colors are recomputed for the restored
		// values.
		hotkeyManager.Resume();
		hotkeyConflictsText.Hide(); //Hide conflict text
		this.ResetHotkeys();
		this.EnableHotkeys();
	}

	//Select a row from the list.
	private void OnHotkeysListViewSelectedIndexChanged(object sender, System.EventArgs e)
	{
		System.Windows.Forms.ListView hotkeysList = (System.Windows.Forms.ListView)sender;
		if (hotkeysList.SelectedItems.Count > 0)
		{
			System.Windows.Forms.ListViewItem selectedItem;
			selectedItem = ((System.Windows.Forms.ListView)sender).SelectedItems[0];
			// Rows without a HotkeyEntry show the default description. If nothing is selected, the
			// text is left as it was.
			if (selectedItem.Tag != null && selectedItem.Tag is HotkeyEntry)
				infoText.Text = ((HotkeyEntry)selectedItem.Tag).Hotkey.Description;
			else 
				infoText.Text = defaultText;
		}
	}

	//Resize the dialog.
	private void HotkeysPanel_Resize(object sender, System.EventArgs e)
	{
		//Resize the dialog and the conflict text
		items_.Columns[0].Width = items_.ClientSize.Width - items_.Columns[1].Width; 

		if (hotkeyConflictsText.Visible == true && selectedItem != null)
		{
			int columnWidth = selectedItem.ListView.Columns[0].Width;
			int y = selectedItem.ListView.SelectedItems[0].Bounds.Y;
			// The inline editor is laid over the key column of the selected row. It is 25 pixels
			// narrower and 1 pixel shorter than the cell.
			int columnXDelta = selectedItem.ListView.ClientSize.Width - selectedItem.ListView.Columns[0].Width;
			int columnYDelta = selectedItem.ListView.SelectedItems[0].Bounds.Height;
            
			hotkeyConflictsText.Location =  new System.Drawing.Point(columnWidth + 1, y);
			hotkeyConflictsText.Size = new System.Drawing.Size(columnXDelta - 25, columnYDelta - 1);
		}		
	}

	//OK button
	private void OnOK(object sender, System.EventArgs e)
	{
		// Moving focus first commits any edit in the prompt box before conflicts are checked.
		promptText.Focus();
		DialogResult result = DialogResult.No; //If conflicts, ask the user whether to stay in the dialog

		// With conflicts nothing is saved. Answering No closes without saving, and Yes keeps the
		// dialog open for corrections.
		if (HasErrors())
		{
			string msg = StaticManagers.StringManager.GetString("HotkeysForm.Message.HotkeysConflicts.Text");	
			string txt = StaticManagers.StringManager.GetString("Message.Caption.Warning");
			result = MessageBox.Show(this, msg, txt, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
		}	
		else
			this.HotkeysChange();

		if (result == DialogResult.No)
			this.Close();

		needClose = true;
	}

	//Cancel button
	private void OnCancel(object sender, System.EventArgs e)
	{
		promptText.Focus();
		DialogResult result = DialogResult.No; //If settings were changed, ask the user whether to save them

		// The save prompt is skipped when conflicts exist, so that case closes without saving.
		if (IsSettingsChanged() == true && HasErrors() == false)
		{
			string msg = StaticManagers.StringManager.GetString("HotkeysForm.Message.HotkeysUnsaved.Text");	
			string txt = StaticManagers.StringManager.GetString("Message.Caption.Warning");
			result = MessageBox.Show(this, msg, txt, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
		}
		
		if (result == DialogResult.Cancel)
		{
			// Cancel in the prompt keeps the dialog open and leaves needClose set.
			items_.Focus(); //Don't do anything and go back to the dialog
		}
		else
		{
			if (result == DialogResult.Yes)
				this.HotkeysChange();
			
			this.Close();
		}

		needClose = true;
	}

	private partial class HotkeyEntry
	{
		public bool HasConflict;
		// The hotkey typed for the item, and the item.
		public HotkeyInfo Id;
		public IHotkeysItem Hotkey;

		public HotkeyEntry()
		{
		}
	}
}
}
