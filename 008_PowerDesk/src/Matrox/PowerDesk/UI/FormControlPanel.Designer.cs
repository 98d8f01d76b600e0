namespace Matrox.PowerDesk.UI
{
	public partial class FormControlPanel
	{
		private System.Windows.Forms.Panel HomePanel;
		private System.Windows.Forms.Panel SubPanelHost;
		private SolleNix.ImageLink MultiDisplayTile;
		private SolleNix.ImageLink DvdVideoTile;
		private SolleNix.ImageLink ZoomTile;
		private SolleNix.ImageLink QualityPerformanceTile;
		private SolleNix.ImageLink DesktopManagementTile;
		private SolleNix.ImageLink MonitorTvAdjustTile;
		private SolleNix.ImageLink PowerDeskTile;
		private SolleNix.ImageLink GraphicsHardwareTile;
		private SolleNix.ImageLink RegistrationTile;
		private SolleNix.ImageLink HelpTile;

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormControlPanel));
			this.headerLabel = new System.Windows.Forms.Label();
			this.displayPanel = new System.Windows.Forms.Panel();
			this.imagePanel = new System.Windows.Forms.Panel();
			this.descriptionPicture = new System.Windows.Forms.PictureBox();
			this.descriptionLabel = new System.Windows.Forms.Label();
			this.HomePanel = new System.Windows.Forms.Panel();
			this.MultiDisplayTile = new SolleNix.ImageLink();
			this.DvdVideoTile = new SolleNix.ImageLink();
			this.ZoomTile = new SolleNix.ImageLink();
			this.QualityPerformanceTile = new SolleNix.ImageLink();
			this.DesktopManagementTile = new SolleNix.ImageLink();
			this.MonitorTvAdjustTile = new SolleNix.ImageLink();
			this.PowerDeskTile = new SolleNix.ImageLink();
			this.GraphicsHardwareTile = new SolleNix.ImageLink();
			this.RegistrationTile = new SolleNix.ImageLink();
			this.HelpTile = new SolleNix.ImageLink();
			this.displayPanel.SuspendLayout();
			this.imagePanel.SuspendLayout();
			this.HomePanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// headerLabel
			// 
			this.headerLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.headerLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(67)), ((System.Byte)(78)), ((System.Byte)(203)));
			this.headerLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold);
			this.headerLabel.ForeColor = System.Drawing.Color.White;
			this.headerLabel.Location = new System.Drawing.Point(0, 0);
			this.headerLabel.Name = "headerLabel";
			this.headerLabel.Size = new System.Drawing.Size(760, 48);
			this.headerLabel.TabIndex = 11;
			this.headerLabel.Text = resources.GetString("headerLabel.Text");
			this.headerLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// displayPanel
			// 
			this.displayPanel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.displayPanel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(232)), ((System.Byte)(236)), ((System.Byte)(248)));
			this.displayPanel.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.imagePanel,
				this.descriptionLabel});
			this.displayPanel.Location = new System.Drawing.Point(0, 48);
			this.displayPanel.Name = "displayPanel";
			this.displayPanel.Size = new System.Drawing.Size(200, 512);
			this.displayPanel.TabIndex = 12;
			// 
			// imagePanel
			// 
			this.imagePanel.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.descriptionPicture});
			this.imagePanel.Location = new System.Drawing.Point(8, 8);
			this.imagePanel.Name = "imagePanel";
			this.imagePanel.Size = new System.Drawing.Size(184, 144);
			this.imagePanel.TabIndex = 0;
			// 
			// descriptionPicture
			// 
			this.descriptionPicture.Dock = System.Windows.Forms.DockStyle.Fill;
			this.descriptionPicture.Name = "descriptionPicture";
			this.descriptionPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.descriptionPicture.TabIndex = 0;
			this.descriptionPicture.TabStop = false;
			// 
			// descriptionLabel
			// 
			this.descriptionLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.descriptionLabel.Location = new System.Drawing.Point(8, 160);
			this.descriptionLabel.Name = "descriptionLabel";
			this.descriptionLabel.Size = new System.Drawing.Size(184, 344);
			this.descriptionLabel.TabIndex = 1;
			this.descriptionLabel.Text = resources.GetString("descriptionLabel.Text");
			// 
			// HomePanel
			// 
			this.HomePanel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.HomePanel.BackColor = System.Drawing.Color.White;
			this.HomePanel.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.MultiDisplayTile,
				this.DvdVideoTile,
				this.ZoomTile,
				this.QualityPerformanceTile,
				this.DesktopManagementTile,
				this.MonitorTvAdjustTile,
				this.PowerDeskTile,
				this.GraphicsHardwareTile,
				this.RegistrationTile,
				this.HelpTile});
			this.HomePanel.Location = new System.Drawing.Point(200, 48);
			this.HomePanel.Name = "HomePanel";
			this.HomePanel.Size = new System.Drawing.Size(560, 512);
			this.HomePanel.TabIndex = 0;
			// 
			// the ten tiles, two columns of five
			// 
			this.InitializeTile(this.MultiDisplayTile, "MultiDisplayTile", 24, 24, 0, resources);
			this.InitializeTile(this.DvdVideoTile, "DvdVideoTile", 24, 112, 1, resources);
			this.InitializeTile(this.ZoomTile, "ZoomTile", 24, 200, 2, resources);
			this.InitializeTile(this.QualityPerformanceTile, "QualityPerformanceTile", 24, 288, 3, resources);
			this.InitializeTile(this.DesktopManagementTile, "DesktopManagementTile", 24, 376, 4, resources);
			this.InitializeTile(this.MonitorTvAdjustTile, "MonitorTvAdjustTile", 288, 24, 5, resources);
			this.InitializeTile(this.PowerDeskTile, "PowerDeskTile", 288, 112, 6, resources);
			this.InitializeTile(this.GraphicsHardwareTile, "GraphicsHardwareTile", 288, 200, 7, resources);
			this.InitializeTile(this.RegistrationTile, "RegistrationTile", 288, 288, 8, resources);
			this.InitializeTile(this.HelpTile, "HelpTile", 288, 376, 9, resources);
			this.MultiDisplayTile.Click += new System.EventHandler(this.OnMultiDisplayButtonClick);
			this.DvdVideoTile.Click += new System.EventHandler(this.OnDVDButtonClick);
			this.ZoomTile.Click += new System.EventHandler(this.OnZoomButtonClick);
			this.QualityPerformanceTile.Click += new System.EventHandler(this.OnQualityButtonClick);
			this.DesktopManagementTile.Click += new System.EventHandler(this.OnTileClick);
			this.MonitorTvAdjustTile.Click += new System.EventHandler(this.OnTileClick);
			this.PowerDeskTile.Click += new System.EventHandler(this.OnTileClick);
			this.GraphicsHardwareTile.Click += new System.EventHandler(this.OnTileClick);
			this.RegistrationTile.Click += new System.EventHandler(this.OnTileClick);
			this.HelpTile.Click += new System.EventHandler(this.OnTileClick);
			// 
			// FormControlPanel
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(760, 560);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.HomePanel,
				this.displayPanel,
				this.headerLabel});
			this.MinimumSize = new System.Drawing.Size(640, 480);
			this.Name = "FormControlPanel";
			this.StartPosition = System.Windows.Forms.FormStartPosition.WindowsDefaultLocation;
			this.Text = resources.GetString("$this.Text");
			this.Activated += new System.EventHandler(this.OnFormActivated);
			this.Closed += new System.EventHandler(this.OnReleaseControls);
			this.Load += new System.EventHandler(this.OnLoad);
			this.displayPanel.ResumeLayout(false);
			this.imagePanel.ResumeLayout(false);
			this.HomePanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		private void InitializeTile(SolleNix.ImageLink tile, string name, int x, int y, int tabIndex, System.Resources.ResourceManager resources)
		{
			tile.Image = (System.Drawing.Image)resources.GetObject(name + ".Image");
			tile.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
			tile.Location = new System.Drawing.Point(x, y);
			tile.Name = name;
			tile.Size = new System.Drawing.Size(248, 64);
			tile.TabIndex = tabIndex;
			tile.Text = resources.GetString(name + ".Text");
		}
		#endregion
	}
}
