namespace Matrox.PowerDesk.UI
{
	public partial class FormHotkeys
	{
		private System.Windows.Forms.TextBox hotkeyConflictsText;
		private System.Windows.Forms.Label promptText;
		private System.Windows.Forms.Button okButton;
		private System.Windows.Forms.Button cancelButton;
		private System.Windows.Forms.Button resetButton;

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.hotkeyDialogBorder = new System.Windows.Forms.GroupBox();
			this.items_ = new System.Windows.Forms.ListView();
			this.idHeader = new System.Windows.Forms.ColumnHeader();
			this.keyHeader = new System.Windows.Forms.ColumnHeader();
			this.hotkeyConflictsText = new System.Windows.Forms.TextBox();
			this.infoImage = new System.Windows.Forms.PictureBox();
			this.infoText = new System.Windows.Forms.Label();
			this.promptText = new System.Windows.Forms.Label();
			this.okButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.resetButton = new System.Windows.Forms.Button();
			this.hotkeyDialogBorder.SuspendLayout();
			this.SuspendLayout();
			// 
			// hotkeyDialogBorder
			// 
			this.hotkeyDialogBorder.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.hotkeyDialogBorder.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.items_});
			this.hotkeyDialogBorder.Location = new System.Drawing.Point(8, 8);
			this.hotkeyDialogBorder.Name = "hotkeyDialogBorder";
			this.hotkeyDialogBorder.Size = new System.Drawing.Size(424, 288);
			this.hotkeyDialogBorder.TabIndex = 0;
			this.hotkeyDialogBorder.TabStop = false;
			this.hotkeyDialogBorder.Text = "Hotkeys";
			// 
			// items_
			// 
			this.items_.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.items_.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
				this.idHeader,
				this.keyHeader});
			this.items_.Controls.Add(this.hotkeyConflictsText);
			this.items_.FullRowSelect = true;
			this.items_.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.items_.HideSelection = false;
			this.items_.Location = new System.Drawing.Point(8, 16);
			this.items_.MultiSelect = false;
			this.items_.Name = "items_";
			this.items_.Size = new System.Drawing.Size(408, 264);
			this.items_.TabIndex = 0;
			this.items_.View = System.Windows.Forms.View.Details;
			this.items_.Click += new System.EventHandler(this.OnHotkeysListViewClick);
			this.items_.SelectedIndexChanged += new System.EventHandler(this.OnHotkeysListViewSelectedIndexChanged);
			// 
			// idHeader
			// 
			this.idHeader.Text = "Action";
			this.idHeader.Width = 260;
			// 
			// keyHeader
			// 
			this.keyHeader.Text = "Hotkey";
			this.keyHeader.Width = 140;
			// 
			// hotkeyConflictsText
			// 
			this.hotkeyConflictsText.Name = "hotkeyConflictsText";
			this.hotkeyConflictsText.ReadOnly = true;
			this.hotkeyConflictsText.BackColor = System.Drawing.Color.White;
			this.hotkeyConflictsText.TabIndex = 1;
			this.hotkeyConflictsText.Visible = false;
			this.hotkeyConflictsText.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnHotkeyEditorKeyDown);
			// 
			// infoImage
			// 
			this.infoImage.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.infoImage.Location = new System.Drawing.Point(8, 304);
			this.infoImage.Name = "infoImage";
			this.infoImage.Size = new System.Drawing.Size(32, 32);
			this.infoImage.TabIndex = 1;
			this.infoImage.TabStop = false;
			// 
			// infoText
			// 
			this.infoText.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.infoText.Location = new System.Drawing.Point(48, 304);
			this.infoText.Name = "infoText";
			this.infoText.Size = new System.Drawing.Size(384, 40);
			this.infoText.TabIndex = 2;
			this.infoText.Text = "Select an action to see what it does.";
			// 
			// promptText
			// 
			this.promptText.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.promptText.Location = new System.Drawing.Point(8, 348);
			this.promptText.Name = "promptText";
			this.promptText.Size = new System.Drawing.Size(424, 32);
			this.promptText.TabIndex = 3;
			this.promptText.Text = "Click an action, then press its new key combination. Delete clears it. Combinations used twice are shown in red.";
			// 
			// resetButton
			// 
			this.resetButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.resetButton.Location = new System.Drawing.Point(8, 388);
			this.resetButton.Name = "resetButton";
			this.resetButton.Size = new System.Drawing.Size(75, 23);
			this.resetButton.TabIndex = 4;
			this.resetButton.Text = "Reset";
			this.resetButton.Click += new System.EventHandler(this.OnResetButtonClick);
			// 
			// okButton
			// 
			this.okButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.okButton.Location = new System.Drawing.Point(276, 388);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(75, 23);
			this.okButton.TabIndex = 5;
			this.okButton.Text = "OK";
			this.okButton.Click += new System.EventHandler(this.OnOK);
			// 
			// cancelButton
			// 
			this.cancelButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.cancelButton.Location = new System.Drawing.Point(357, 388);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(75, 23);
			this.cancelButton.TabIndex = 6;
			this.cancelButton.Text = "Cancel";
			this.cancelButton.Click += new System.EventHandler(this.OnCancel);
			// 
			// FormHotkeys
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(440, 420);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.hotkeyDialogBorder,
				this.infoImage,
				this.infoText,
				this.promptText,
				this.resetButton,
				this.okButton,
				this.cancelButton});
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(400, 360);
			this.Name = "FormHotkeys";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Hotkeys";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.OnFormClosing);
			this.Load += new System.EventHandler(this.OnLoad);
			this.Resize += new System.EventHandler(this.HotkeysPanel_Resize);
			this.hotkeyDialogBorder.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
