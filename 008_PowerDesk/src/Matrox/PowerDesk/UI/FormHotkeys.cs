using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Matrox.PowerDesk.Hotkeys;

namespace Matrox.PowerDesk.UI {
public partial class FormHotkeys : Form {
	private const int WM_QUERYENDSESSION = 0x0011;

	private bool needClose;
	private System.Windows.Forms.ListViewItem selectedItem;
	/// <summary>
	/// Normal background for rows without a conflict. It is restored when a conflict clears.
	/// </summary>
	private Color normalRowBackColor;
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
			HotkeyEntry entry = (HotkeyEntry)items_.Items[i].Tag;

			if (entry != null)
				appHotkeyManager.SetItemHotkey(entry.Hotkey, entry.Item);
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
						items_.Items[i].SubItems[j].BackColor = normalRowBackColor;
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
		// The OK and Cancel handlers set needClose when they close. Any other way of closing goes
		// through OnCancel, so unsaved changes still prompt, and Cancel in the prompt keeps the dialog.
		if (needClose == false)
		{
			this.OnCancel(this, new EventArgs()); 
			e.Cancel = !needClose;
		}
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
			selectedItem = hotkeysList.SelectedItems[0];
			// Rows without a HotkeyEntry show the default description. If nothing is selected, the
			// text is left as it was.
			if (selectedItem.Tag != null && selectedItem.Tag is HotkeyEntry)
				infoText.Text = ((HotkeyEntry)selectedItem.Tag).Item.Description;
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

		// Set before Close, which raises Closing at once under some hosts.
		needClose = result == DialogResult.No;
		if (result == DialogResult.No)
			this.Close();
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
		
		needClose = result != DialogResult.Cancel;
		if (result == DialogResult.Cancel)
		{
			// Cancel in the prompt keeps the dialog open, and a later close prompts again.
			items_.Focus(); //Don't do anything and go back to the dialog
		}
		else
		{
			if (result == DialogResult.Yes)
				this.HotkeysChange();
			
			this.Close();
		}
	}

	private partial class HotkeyEntry
	{
		public bool HasConflict;
		// The hotkey typed for the item, and the item.
		public HotkeyInfo Hotkey;
		public IHotkeysItem Item;

		public HotkeyEntry()
		{
		}
	}
}
}
