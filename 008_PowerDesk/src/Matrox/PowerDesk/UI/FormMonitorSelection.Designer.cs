namespace Matrox.PowerDesk.UI
{
	public partial class FormMonitorSelection
	{
		private SolleNix.RenderPanel DeviceData;
		private System.Windows.Forms.Button okButton;
		private System.Windows.Forms.Button cancelButton;

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.panelTitleLabel = new System.Windows.Forms.Label();
			this.DeviceData = new SolleNix.RenderPanel();
			this.displayModeText = new System.Windows.Forms.Label();
			this.okButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// panelTitleLabel
			// 
			this.panelTitleLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.panelTitleLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
			this.panelTitleLabel.Location = new System.Drawing.Point(8, 8);
			this.panelTitleLabel.Name = "panelTitleLabel";
			this.panelTitleLabel.Size = new System.Drawing.Size(464, 24);
			this.panelTitleLabel.TabIndex = 0;
			this.panelTitleLabel.Text = "Click the monitor to use.";
			// 
			// DeviceData
			// 
			this.DeviceData.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.DeviceData.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(67)), ((System.Byte)(78)), ((System.Byte)(203)));
			this.DeviceData.Location = new System.Drawing.Point(8, 40);
			this.DeviceData.Name = "DeviceData";
			this.DeviceData.Size = new System.Drawing.Size(464, 248);
			this.DeviceData.TabIndex = 1;
			// 
			// displayModeText
			// 
			this.displayModeText.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.displayModeText.Location = new System.Drawing.Point(8, 296);
			this.displayModeText.Name = "displayModeText";
			this.displayModeText.Size = new System.Drawing.Size(464, 20);
			this.displayModeText.TabIndex = 2;
			// 
			// okButton
			// 
			this.okButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.okButton.Location = new System.Drawing.Point(316, 324);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(75, 23);
			this.okButton.TabIndex = 3;
			this.okButton.Text = "OK";
			this.okButton.Click += new System.EventHandler(this.OnOkButtonClick);
			// 
			// cancelButton
			// 
			this.cancelButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Location = new System.Drawing.Point(397, 324);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(75, 23);
			this.cancelButton.TabIndex = 4;
			this.cancelButton.Text = "Cancel";
			// 
			// FormMonitorSelection
			// 
			this.AcceptButton = this.okButton;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(480, 356);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.panelTitleLabel,
				this.DeviceData,
				this.displayModeText,
				this.okButton,
				this.cancelButton});
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(400, 300);
			this.Name = "FormMonitorSelection";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Choose a monitor";
			this.Load += new System.EventHandler(this.OnLoad);
			this.VisibleChanged += new System.EventHandler(this.OnVisibleChanged);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
