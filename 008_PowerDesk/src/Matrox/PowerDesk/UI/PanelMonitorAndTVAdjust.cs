/*
 * Shows the system's outputs in a device view and offers links to the adjustment tasks that fit
 * the selected monitor or TV. The first time the panel becomes visible it creates a
 * DeviceViewManager over PanelDeviceView. After that, every refresh or click from the view runs
 * UpdateAllControls, which sets which devices can be selected, makes sure something is selected,
 * and then calls UpdateOptionLinks to show or enable links based on the monitor type. Most links
 * open another sub-panel through the parent FormControlPanel and hand it the selected device as
 * SourceOutput; two links start external processes instead. Load and most click handlers cast
 * Parent to FormControlPanel, so the panel must be hosted in one.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Matrox.PowerDesk;
using Matrox.PowerDesk.Devices;
using Matrox.PowerDesk.Features;
using Matrox.PowerDesk.UI.DeviceView;
using Matrox.ResourceManagement;

namespace Matrox.PowerDesk.UI {
	internal class PanelMonitorAndTVAdjust : SolleNix.PanelWatermark, ControlSubPanel {
		private System.Windows.Forms.Panel PanelTasks;
		private SolleNix.RenderPanel PanelDeviceView;
		private SolleNix.ImageLink ImageLinkBack;
		private SolleNix.ImageLink	ImageLinkCalibrateColors;
		private SolleNix.ImageLink	ImageLinkTVImage;
		private SolleNix.ImageLink ImageLinkVisibleArea;
		private SolleNix.ImageLink ImageLinkVisibleAreaAndRefresh;
		private SolleNix.ImageLink ImageLinkTVStandards;
		private	SolleNix.ImageLink ImageLinkDisplayProperties;

		/// <summary>
		/// Filled from the registry by GetColorCalibrationExecutablePath and read by the
		/// calibrate-colors click handler; if the registry key is absent on a later lookup, the
		/// path found earlier is kept.
		/// </summary>
		private string mColorCalibrationExecutable = null;

		/// <summary>
		/// Stays null until the panel first becomes visible; Dispose unhooks its three event
		/// handlers before disposing it.
		/// </summary>
		private Matrox.PowerDesk.UI.DeviceView.DeviceViewManager mView	= null;
		private System.Drawing.Image mDefaultImage						= null;

		private ControlDescriptionManager mDescManager	= null;
		private System.Windows.Forms.Label LabelTitle;

		private System.ComponentModel.Container components = null;

		public PanelMonitorAndTVAdjust() {
			InitializeComponent();

			PanelDeviceView.AllowBackgroundPaint(false);

			// Loaded once from an embedded resource and handed out through
			// ControlSubPanel.DefaultImage.
			mDefaultImage = SolvitraResourceReader.ReadImage(System.Reflection.Assembly.GetExecutingAssembly(), "Desktop Image.png");
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ){

			if( disposing ){
				if(components != null) {
					components.Dispose();
				}

				if(mView != null) {
					// The handlers are removed before the view is disposed, so the view holds no
					// delegates pointing back at this panel.
					mView.AttachedOutputClicked -= new DeviceViewManager.AttachedOutputClickHandler(this.DeviceViewManager_AttachedOutputClicked);
					mView.OutputClicked	-= new DeviceViewManager.OutputClickHandler(this.DeviceViewManager_OutputClicked);
					mView.DeviceViewRefresh -= new DeviceViewManager.DeviceViewRefreshHandler(this.DeviceViewManager_DeviceViewRefresh);
					mView.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PanelMonitorAndTVAdjust));
			this.PanelTasks = new System.Windows.Forms.Panel();
			this.ImageLinkCalibrateColors = new SolleNix.ImageLink();
			this.ImageLinkTVStandards = new SolleNix.ImageLink();
			this.ImageLinkTVImage = new SolleNix.ImageLink();
			this.ImageLinkVisibleAreaAndRefresh = new SolleNix.ImageLink();
			this.ImageLinkVisibleArea = new SolleNix.ImageLink();
			this.PanelDeviceView = new SolleNix.RenderPanel();
			this.LabelTitle = new System.Windows.Forms.Label();
			this.ImageLinkBack = new SolleNix.ImageLink();
			this.ImageLinkDisplayProperties = new SolleNix.ImageLink();
			this.PanelTasks.SuspendLayout();
			this.SuspendLayout();
			// 
			// PanelTasks
			// 
			this.PanelTasks.AccessibleDescription = resources.GetString("PanelTasks.AccessibleDescription");
			this.PanelTasks.AccessibleName = resources.GetString("PanelTasks.AccessibleName");
			this.PanelTasks.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("PanelTasks.Anchor")));
			this.PanelTasks.AutoScroll = ((bool)(resources.GetObject("PanelTasks.AutoScroll")));
			this.PanelTasks.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("PanelTasks.AutoScrollMargin")));
			this.PanelTasks.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("PanelTasks.AutoScrollMinSize")));
			this.PanelTasks.BackColor = System.Drawing.Color.Transparent;
			this.PanelTasks.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("PanelTasks.BackgroundImage")));
			this.PanelTasks.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.ImageLinkCalibrateColors,
            this.ImageLinkTVStandards,
            this.ImageLinkTVImage,
            this.ImageLinkVisibleAreaAndRefresh,
            this.ImageLinkVisibleArea});
			this.PanelTasks.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("PanelTasks.Dock")));
			this.PanelTasks.Enabled = ((bool)(resources.GetObject("PanelTasks.Enabled")));
			this.PanelTasks.Font = ((System.Drawing.Font)(resources.GetObject("PanelTasks.Font")));
			this.PanelTasks.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("PanelTasks.ImeMode")));
			this.PanelTasks.Location = ((System.Drawing.Point)(resources.GetObject("PanelTasks.Location")));
			this.PanelTasks.Name = "PanelTasks";
			this.PanelTasks.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("PanelTasks.RightToLeft")));
			this.PanelTasks.Size = ((System.Drawing.Size)(resources.GetObject("PanelTasks.Size")));
			this.PanelTasks.TabIndex = ((int)(resources.GetObject("PanelTasks.TabIndex")));
			this.PanelTasks.TabStop = true;
			this.PanelTasks.Text = resources.GetString("PanelTasks.Text");
			this.PanelTasks.Visible = ((bool)(resources.GetObject("PanelTasks.Visible")));
			// 
			// ImageLinkCalibrateColors
			// 
			this.ImageLinkCalibrateColors.AccessibleDescription = ((string)(resources.GetObject("ImageLinkCalibrateColors.AccessibleDescription")));
			this.ImageLinkCalibrateColors.AccessibleName = ((string)(resources.GetObject("ImageLinkCalibrateColors.AccessibleName")));
			this.ImageLinkCalibrateColors.ActiveLinkColor = System.Drawing.SystemColors.ControlText;
			this.ImageLinkCalibrateColors.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ImageLinkCalibrateColors.Anchor")));
			this.ImageLinkCalibrateColors.AutoScroll = ((bool)(resources.GetObject("ImageLinkCalibrateColors.AutoScroll")));
			this.ImageLinkCalibrateColors.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ImageLinkCalibrateColors.AutoScrollMargin")));
			this.ImageLinkCalibrateColors.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ImageLinkCalibrateColors.AutoScrollMinSize")));
			this.ImageLinkCalibrateColors.BackColor = System.Drawing.Color.Transparent;
			this.ImageLinkCalibrateColors.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ImageLinkCalibrateColors.BackgroundImage")));
			this.ImageLinkCalibrateColors.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ImageLinkCalibrateColors.Dock")));
			this.ImageLinkCalibrateColors.Enabled = ((bool)(resources.GetObject("ImageLinkCalibrateColors.Enabled")));
			this.ImageLinkCalibrateColors.Font = ((System.Drawing.Font)(resources.GetObject("ImageLinkCalibrateColors.Font")));
			this.ImageLinkCalibrateColors.ForeColor = System.Drawing.SystemColors.ControlText;
			this.ImageLinkCalibrateColors.HoveringImage = ((System.Drawing.Image)(resources.GetObject("ImageLinkCalibrateColors.HoveringImage")));
			this.ImageLinkCalibrateColors.HoverLinkColor = System.Drawing.SystemColors.HotTrack;
			this.ImageLinkCalibrateColors.Image = ((System.Drawing.Image)(resources.GetObject("ImageLinkCalibrateColors.Image")));
			this.ImageLinkCalibrateColors.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ImageLinkCalibrateColors.ImeMode")));
			this.ImageLinkCalibrateColors.LinkColor = System.Drawing.SystemColors.ControlText;
			this.ImageLinkCalibrateColors.Location = ((System.Drawing.Point)(resources.GetObject("ImageLinkCalibrateColors.Location")));
			this.ImageLinkCalibrateColors.Name = "ImageLinkCalibrateColors";
			this.ImageLinkCalibrateColors.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ImageLinkCalibrateColors.RightToLeft")));
			this.ImageLinkCalibrateColors.Size = ((System.Drawing.Size)(resources.GetObject("ImageLinkCalibrateColors.Size")));
			this.ImageLinkCalibrateColors.TabIndex = ((int)(resources.GetObject("ImageLinkCalibrateColors.TabIndex")));
			this.ImageLinkCalibrateColors.TabStop = true;
			this.ImageLinkCalibrateColors.Text = resources.GetString("ImageLinkCalibrateColors.Text");
			this.ImageLinkCalibrateColors.Visible = ((bool)(resources.GetObject("ImageLinkCalibrateColors.Visible")));
			this.ImageLinkCalibrateColors.Click += new System.EventHandler(this.ImageLinkCalibrateColors_Click);
			// 
			// ImageLinkTVStandards
			// 
			this.ImageLinkTVStandards.AccessibleDescription = ((string)(resources.GetObject("ImageLinkTVStandards.AccessibleDescription")));
			this.ImageLinkTVStandards.AccessibleName = ((string)(resources.GetObject("ImageLinkTVStandards.AccessibleName")));
			this.ImageLinkTVStandards.ActiveLinkColor = System.Drawing.SystemColors.ControlText;
			this.ImageLinkTVStandards.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ImageLinkTVStandards.Anchor")));
			this.ImageLinkTVStandards.AutoScroll = ((bool)(resources.GetObject("ImageLinkTVStandards.AutoScroll")));
			this.ImageLinkTVStandards.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ImageLinkTVStandards.AutoScrollMargin")));
			this.ImageLinkTVStandards.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ImageLinkTVStandards.AutoScrollMinSize")));
			this.ImageLinkTVStandards.BackColor = System.Drawing.Color.Transparent;
			this.ImageLinkTVStandards.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ImageLinkTVStandards.BackgroundImage")));
			this.ImageLinkTVStandards.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ImageLinkTVStandards.Dock")));
			this.ImageLinkTVStandards.Enabled = ((bool)(resources.GetObject("ImageLinkTVStandards.Enabled")));
			this.ImageLinkTVStandards.Font = ((System.Drawing.Font)(resources.GetObject("ImageLinkTVStandards.Font")));
			this.ImageLinkTVStandards.ForeColor = System.Drawing.SystemColors.ControlText;
			this.ImageLinkTVStandards.HoveringImage = ((System.Drawing.Image)(resources.GetObject("ImageLinkTVStandards.HoveringImage")));
			this.ImageLinkTVStandards.HoverLinkColor = System.Drawing.SystemColors.HotTrack;
			this.ImageLinkTVStandards.Image = ((System.Drawing.Image)(resources.GetObject("ImageLinkTVStandards.Image")));
			this.ImageLinkTVStandards.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ImageLinkTVStandards.ImeMode")));
			this.ImageLinkTVStandards.LinkColor = System.Drawing.SystemColors.ControlText;
			this.ImageLinkTVStandards.Location = ((System.Drawing.Point)(resources.GetObject("ImageLinkTVStandards.Location")));
			this.ImageLinkTVStandards.Name = "ImageLinkTVStandards";
			this.ImageLinkTVStandards.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ImageLinkTVStandards.RightToLeft")));
			this.ImageLinkTVStandards.Size = ((System.Drawing.Size)(resources.GetObject("ImageLinkTVStandards.Size")));
			this.ImageLinkTVStandards.TabIndex = ((int)(resources.GetObject("ImageLinkTVStandards.TabIndex")));
			this.ImageLinkTVStandards.TabStop = true;
			this.ImageLinkTVStandards.Text = resources.GetString("ImageLinkTVStandards.Text");
			this.ImageLinkTVStandards.Visible = ((bool)(resources.GetObject("ImageLinkTVStandards.Visible")));
			this.ImageLinkTVStandards.Click += new System.EventHandler(this.ImageLinkTVStandards_Click);
			// 
			// ImageLinkTVImage
			// 
			this.ImageLinkTVImage.AccessibleDescription = ((string)(resources.GetObject("ImageLinkTVImage.AccessibleDescription")));
			this.ImageLinkTVImage.AccessibleName = ((string)(resources.GetObject("ImageLinkTVImage.AccessibleName")));
			this.ImageLinkTVImage.ActiveLinkColor = System.Drawing.SystemColors.ControlText;
			this.ImageLinkTVImage.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ImageLinkTVImage.Anchor")));
			this.ImageLinkTVImage.AutoScroll = ((bool)(resources.GetObject("ImageLinkTVImage.AutoScroll")));
			this.ImageLinkTVImage.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ImageLinkTVImage.AutoScrollMargin")));
			this.ImageLinkTVImage.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ImageLinkTVImage.AutoScrollMinSize")));
			this.ImageLinkTVImage.BackColor = System.Drawing.Color.Transparent;
			this.ImageLinkTVImage.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ImageLinkTVImage.BackgroundImage")));
			this.ImageLinkTVImage.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ImageLinkTVImage.Dock")));
			this.ImageLinkTVImage.Enabled = ((bool)(resources.GetObject("ImageLinkTVImage.Enabled")));
			this.ImageLinkTVImage.Font = ((System.Drawing.Font)(resources.GetObject("ImageLinkTVImage.Font")));
			this.ImageLinkTVImage.HoveringImage = ((System.Drawing.Image)(resources.GetObject("ImageLinkTVImage.HoveringImage")));
			this.ImageLinkTVImage.HoverLinkColor = System.Drawing.SystemColors.HotTrack;
			this.ImageLinkTVImage.Image = ((System.Drawing.Image)(resources.GetObject("ImageLinkTVImage.Image")));
			this.ImageLinkTVImage.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ImageLinkTVImage.ImeMode")));
			this.ImageLinkTVImage.LinkColor = System.Drawing.SystemColors.ControlText;
			this.ImageLinkTVImage.Location = ((System.Drawing.Point)(resources.GetObject("ImageLinkTVImage.Location")));
			this.ImageLinkTVImage.Name = "ImageLinkTVImage";
			this.ImageLinkTVImage.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ImageLinkTVImage.RightToLeft")));
			this.ImageLinkTVImage.Size = ((System.Drawing.Size)(resources.GetObject("ImageLinkTVImage.Size")));
			this.ImageLinkTVImage.TabIndex = ((int)(resources.GetObject("ImageLinkTVImage.TabIndex")));
			this.ImageLinkTVImage.TabStop = true;
			this.ImageLinkTVImage.Text = resources.GetString("ImageLinkTVImage.Text");
			this.ImageLinkTVImage.Visible = ((bool)(resources.GetObject("ImageLinkTVImage.Visible")));
			this.ImageLinkTVImage.Click += new System.EventHandler(this.ImageLinkTVImage_Click);
			// 
			// ImageLinkVisibleAreaAndRefresh
			// 
			this.ImageLinkVisibleAreaAndRefresh.AccessibleDescription = ((string)(resources.GetObject("ImageLinkVisibleAreaAndRefresh.AccessibleDescription")));
			this.ImageLinkVisibleAreaAndRefresh.AccessibleName = ((string)(resources.GetObject("ImageLinkVisibleAreaAndRefresh.AccessibleName")));
			this.ImageLinkVisibleAreaAndRefresh.ActiveLinkColor = System.Drawing.SystemColors.ControlText;
			this.ImageLinkVisibleAreaAndRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ImageLinkVisibleAreaAndRefresh.Anchor")));
			this.ImageLinkVisibleAreaAndRefresh.AutoScroll = ((bool)(resources.GetObject("ImageLinkVisibleAreaAndRefresh.AutoScroll")));
			this.ImageLinkVisibleAreaAndRefresh.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ImageLinkVisibleAreaAndRefresh.AutoScrollMargin")));
			this.ImageLinkVisibleAreaAndRefresh.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ImageLinkVisibleAreaAndRefresh.AutoScrollMinSize")));
			this.ImageLinkVisibleAreaAndRefresh.BackColor = System.Drawing.Color.Transparent;
			this.ImageLinkVisibleAreaAndRefresh.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ImageLinkVisibleAreaAndRefresh.BackgroundImage")));
			this.ImageLinkVisibleAreaAndRefresh.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ImageLinkVisibleAreaAndRefresh.Dock")));
			this.ImageLinkVisibleAreaAndRefresh.Enabled = ((bool)(resources.GetObject("ImageLinkVisibleAreaAndRefresh.Enabled")));
			this.ImageLinkVisibleAreaAndRefresh.Font = ((System.Drawing.Font)(resources.GetObject("ImageLinkVisibleAreaAndRefresh.Font")));
			this.ImageLinkVisibleAreaAndRefresh.HoveringImage = ((System.Drawing.Image)(resources.GetObject("ImageLinkVisibleAreaAndRefresh.HoveringImage")));
			this.ImageLinkVisibleAreaAndRefresh.HoverLinkColor = System.Drawing.SystemColors.HotTrack;
			this.ImageLinkVisibleAreaAndRefresh.Image = ((System.Drawing.Image)(resources.GetObject("ImageLinkVisibleAreaAndRefresh.Image")));
			this.ImageLinkVisibleAreaAndRefresh.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ImageLinkVisibleAreaAndRefresh.ImeMode")));
			this.ImageLinkVisibleAreaAndRefresh.LinkColor = System.Drawing.SystemColors.ControlText;
			this.ImageLinkVisibleAreaAndRefresh.Location = ((System.Drawing.Point)(resources.GetObject("ImageLinkVisibleAreaAndRefresh.Location")));
			this.ImageLinkVisibleAreaAndRefresh.Name = "ImageLinkVisibleAreaAndRefresh";
			this.ImageLinkVisibleAreaAndRefresh.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ImageLinkVisibleAreaAndRefresh.RightToLeft")));
			this.ImageLinkVisibleAreaAndRefresh.Size = ((System.Drawing.Size)(resources.GetObject("ImageLinkVisibleAreaAndRefresh.Size")));
			this.ImageLinkVisibleAreaAndRefresh.TabIndex = ((int)(resources.GetObject("ImageLinkVisibleAreaAndRefresh.TabIndex")));
			this.ImageLinkVisibleAreaAndRefresh.TabStop = true;
			this.ImageLinkVisibleAreaAndRefresh.Text = resources.GetString("ImageLinkVisibleAreaAndRefresh.Text");
			this.ImageLinkVisibleAreaAndRefresh.Visible = ((bool)(resources.GetObject("ImageLinkVisibleAreaAndRefresh.Visible")));
			this.ImageLinkVisibleAreaAndRefresh.Click += new System.EventHandler(this.ImageLinkVisibleAreaAndRefresh_Click);
			// 
			// ImageLinkVisibleArea
			// 
			this.ImageLinkVisibleArea.AccessibleDescription = ((string)(resources.GetObject("ImageLinkVisibleArea.AccessibleDescription")));
			this.ImageLinkVisibleArea.AccessibleName = ((string)(resources.GetObject("ImageLinkVisibleArea.AccessibleName")));
			this.ImageLinkVisibleArea.ActiveLinkColor = System.Drawing.SystemColors.ControlText;
			this.ImageLinkVisibleArea.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ImageLinkVisibleArea.Anchor")));
			this.ImageLinkVisibleArea.AutoScroll = ((bool)(resources.GetObject("ImageLinkVisibleArea.AutoScroll")));
			this.ImageLinkVisibleArea.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ImageLinkVisibleArea.AutoScrollMargin")));
			this.ImageLinkVisibleArea.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ImageLinkVisibleArea.AutoScrollMinSize")));
			this.ImageLinkVisibleArea.BackColor = System.Drawing.Color.Transparent;
			this.ImageLinkVisibleArea.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ImageLinkVisibleArea.BackgroundImage")));
			this.ImageLinkVisibleArea.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ImageLinkVisibleArea.Dock")));
			this.ImageLinkVisibleArea.Enabled = ((bool)(resources.GetObject("ImageLinkVisibleArea.Enabled")));
			this.ImageLinkVisibleArea.Font = ((System.Drawing.Font)(resources.GetObject("ImageLinkVisibleArea.Font")));
			this.ImageLinkVisibleArea.HoveringImage = ((System.Drawing.Image)(resources.GetObject("ImageLinkVisibleArea.HoveringImage")));
			this.ImageLinkVisibleArea.HoverLinkColor = System.Drawing.SystemColors.HotTrack;
			this.ImageLinkVisibleArea.Image = ((System.Drawing.Image)(resources.GetObject("ImageLinkVisibleArea.Image")));
			this.ImageLinkVisibleArea.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ImageLinkVisibleArea.ImeMode")));
			this.ImageLinkVisibleArea.LinkColor = System.Drawing.SystemColors.ControlText;
			this.ImageLinkVisibleArea.Location = ((System.Drawing.Point)(resources.GetObject("ImageLinkVisibleArea.Location")));
			this.ImageLinkVisibleArea.Name = "ImageLinkVisibleArea";
			this.ImageLinkVisibleArea.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ImageLinkVisibleArea.RightToLeft")));
			this.ImageLinkVisibleArea.Size = ((System.Drawing.Size)(resources.GetObject("ImageLinkVisibleArea.Size")));
			this.ImageLinkVisibleArea.TabIndex = ((int)(resources.GetObject("ImageLinkVisibleArea.TabIndex")));
			this.ImageLinkVisibleArea.TabStop = true;
			this.ImageLinkVisibleArea.Text = resources.GetString("ImageLinkVisibleArea.Text");
			this.ImageLinkVisibleArea.Visible = ((bool)(resources.GetObject("ImageLinkVisibleArea.Visible")));
			this.ImageLinkVisibleArea.Click += new System.EventHandler(this.ImageLinkVisibleArea_Click);
			// 
			// PanelDeviceView
			// 
			this.PanelDeviceView.AccessibleDescription = ((string)(resources.GetObject("PanelDeviceView.AccessibleDescription")));
			this.PanelDeviceView.AccessibleName = ((string)(resources.GetObject("PanelDeviceView.AccessibleName")));
			this.PanelDeviceView.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("PanelDeviceView.Anchor")));
			this.PanelDeviceView.AutoScroll = ((bool)(resources.GetObject("PanelDeviceView.AutoScroll")));
			this.PanelDeviceView.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("PanelDeviceView.AutoScrollMargin")));
			this.PanelDeviceView.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("PanelDeviceView.AutoScrollMinSize")));
			this.PanelDeviceView.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(67)), ((System.Byte)(78)), ((System.Byte)(203)));
			this.PanelDeviceView.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("PanelDeviceView.BackgroundImage")));
			this.PanelDeviceView.Cursor = System.Windows.Forms.Cursors.Hand;
			this.PanelDeviceView.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("PanelDeviceView.Dock")));
			this.PanelDeviceView.DoubleBuffered = true;
			this.PanelDeviceView.Enabled = ((bool)(resources.GetObject("PanelDeviceView.Enabled")));
			this.PanelDeviceView.Font = ((System.Drawing.Font)(resources.GetObject("PanelDeviceView.Font")));
			this.PanelDeviceView.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("PanelDeviceView.ImeMode")));
			this.PanelDeviceView.Location = ((System.Drawing.Point)(resources.GetObject("PanelDeviceView.Location")));
			this.PanelDeviceView.Name = "PanelDeviceView";
			this.PanelDeviceView.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("PanelDeviceView.RightToLeft")));
			this.PanelDeviceView.Size = ((System.Drawing.Size)(resources.GetObject("PanelDeviceView.Size")));
			this.PanelDeviceView.TabIndex = ((int)(resources.GetObject("PanelDeviceView.TabIndex")));
			this.PanelDeviceView.TabStop = true;
			this.PanelDeviceView.Text = resources.GetString("PanelDeviceView.Text");
			this.PanelDeviceView.Visible = ((bool)(resources.GetObject("PanelDeviceView.Visible")));
			// 
			// LabelTitle
			// 
			this.LabelTitle.AccessibleDescription = ((string)(resources.GetObject("LabelTitle.AccessibleDescription")));
			this.LabelTitle.AccessibleName = ((string)(resources.GetObject("LabelTitle.AccessibleName")));
			this.LabelTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("LabelTitle.Anchor")));
			this.LabelTitle.AutoSize = ((bool)(resources.GetObject("LabelTitle.AutoSize")));
			this.LabelTitle.BackColor = System.Drawing.Color.Transparent;
			this.LabelTitle.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("LabelTitle.Dock")));
			this.LabelTitle.Enabled = ((bool)(resources.GetObject("LabelTitle.Enabled")));
			this.LabelTitle.Font = ((System.Drawing.Font)(resources.GetObject("LabelTitle.Font")));
			this.LabelTitle.Image = ((System.Drawing.Image)(resources.GetObject("LabelTitle.Image")));
			this.LabelTitle.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("LabelTitle.ImageAlign")));
			this.LabelTitle.ImageIndex = ((int)(resources.GetObject("LabelTitle.ImageIndex")));
			this.LabelTitle.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("LabelTitle.ImeMode")));
			this.LabelTitle.Location = ((System.Drawing.Point)(resources.GetObject("LabelTitle.Location")));
			this.LabelTitle.Name = "LabelTitle";
			this.LabelTitle.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("LabelTitle.RightToLeft")));
			this.LabelTitle.Size = ((System.Drawing.Size)(resources.GetObject("LabelTitle.Size")));
			this.LabelTitle.TabIndex = ((int)(resources.GetObject("LabelTitle.TabIndex")));
			this.LabelTitle.Text = resources.GetString("LabelTitle.Text");
			this.LabelTitle.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("LabelTitle.TextAlign")));
			this.LabelTitle.Visible = ((bool)(resources.GetObject("LabelTitle.Visible")));
			// 
			// ImageLinkBack
			// 
			this.ImageLinkBack.AccessibleDescription = ((string)(resources.GetObject("ImageLinkBack.AccessibleDescription")));
			this.ImageLinkBack.AccessibleName = ((string)(resources.GetObject("ImageLinkBack.AccessibleName")));
			this.ImageLinkBack.ActiveLinkColor = System.Drawing.SystemColors.ControlText;
			this.ImageLinkBack.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ImageLinkBack.Anchor")));
			this.ImageLinkBack.AutoScroll = ((bool)(resources.GetObject("ImageLinkBack.AutoScroll")));
			this.ImageLinkBack.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ImageLinkBack.AutoScrollMargin")));
			this.ImageLinkBack.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ImageLinkBack.AutoScrollMinSize")));
			this.ImageLinkBack.BackColor = System.Drawing.Color.Transparent;
			this.ImageLinkBack.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ImageLinkBack.BackgroundImage")));
			this.ImageLinkBack.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ImageLinkBack.Dock")));
			this.ImageLinkBack.Enabled = ((bool)(resources.GetObject("ImageLinkBack.Enabled")));
			this.ImageLinkBack.Font = ((System.Drawing.Font)(resources.GetObject("ImageLinkBack.Font")));
			this.ImageLinkBack.ForeColor = System.Drawing.SystemColors.ControlText;
			this.ImageLinkBack.HoveringImage = ((System.Drawing.Image)(resources.GetObject("ImageLinkBack.HoveringImage")));
			this.ImageLinkBack.HoverLinkColor = System.Drawing.SystemColors.HotTrack;
			this.ImageLinkBack.Image = ((System.Drawing.Image)(resources.GetObject("ImageLinkBack.Image")));
			this.ImageLinkBack.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ImageLinkBack.ImeMode")));
			this.ImageLinkBack.LinkColor = System.Drawing.SystemColors.ControlText;
			this.ImageLinkBack.Location = ((System.Drawing.Point)(resources.GetObject("ImageLinkBack.Location")));
			this.ImageLinkBack.Name = "ImageLinkBack";
			this.ImageLinkBack.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ImageLinkBack.RightToLeft")));
			this.ImageLinkBack.Size = ((System.Drawing.Size)(resources.GetObject("ImageLinkBack.Size")));
			this.ImageLinkBack.TabIndex = ((int)(resources.GetObject("ImageLinkBack.TabIndex")));
			this.ImageLinkBack.TabStop = true;
			this.ImageLinkBack.Text = resources.GetString("ImageLinkBack.Text");
			this.ImageLinkBack.Visible = ((bool)(resources.GetObject("ImageLinkBack.Visible")));
			this.ImageLinkBack.Click += new System.EventHandler(this.ImageLinkBack_Click);
			// 
			// ImageLinkDisplayProperties
			// 
			this.ImageLinkDisplayProperties.AccessibleDescription = ((string)(resources.GetObject("ImageLinkDisplayProperties.AccessibleDescription")));
			this.ImageLinkDisplayProperties.AccessibleName = ((string)(resources.GetObject("ImageLinkDisplayProperties.AccessibleName")));
			this.ImageLinkDisplayProperties.ActiveLinkColor = System.Drawing.SystemColors.ControlText;
			this.ImageLinkDisplayProperties.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ImageLinkDisplayProperties.Anchor")));
			this.ImageLinkDisplayProperties.AutoScroll = ((bool)(resources.GetObject("ImageLinkDisplayProperties.AutoScroll")));
			this.ImageLinkDisplayProperties.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ImageLinkDisplayProperties.AutoScrollMargin")));
			this.ImageLinkDisplayProperties.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ImageLinkDisplayProperties.AutoScrollMinSize")));
			this.ImageLinkDisplayProperties.BackColor = System.Drawing.Color.Transparent;
			this.ImageLinkDisplayProperties.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ImageLinkDisplayProperties.BackgroundImage")));
			this.ImageLinkDisplayProperties.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ImageLinkDisplayProperties.Dock")));
			this.ImageLinkDisplayProperties.Enabled = ((bool)(resources.GetObject("ImageLinkDisplayProperties.Enabled")));
			this.ImageLinkDisplayProperties.Font = ((System.Drawing.Font)(resources.GetObject("ImageLinkDisplayProperties.Font")));
			this.ImageLinkDisplayProperties.ForeColor = System.Drawing.SystemColors.ControlText;
			this.ImageLinkDisplayProperties.HoveringImage = ((System.Drawing.Image)(resources.GetObject("ImageLinkDisplayProperties.HoveringImage")));
			this.ImageLinkDisplayProperties.HoverLinkColor = System.Drawing.SystemColors.HotTrack;
			this.ImageLinkDisplayProperties.Image = ((System.Drawing.Image)(resources.GetObject("ImageLinkDisplayProperties.Image")));
			this.ImageLinkDisplayProperties.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ImageLinkDisplayProperties.ImeMode")));
			this.ImageLinkDisplayProperties.LinkColor = System.Drawing.SystemColors.ControlText;
			this.ImageLinkDisplayProperties.Location = ((System.Drawing.Point)(resources.GetObject("ImageLinkDisplayProperties.Location")));
			this.ImageLinkDisplayProperties.Name = "ImageLinkDisplayProperties";
			this.ImageLinkDisplayProperties.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ImageLinkDisplayProperties.RightToLeft")));
			this.ImageLinkDisplayProperties.Size = ((System.Drawing.Size)(resources.GetObject("ImageLinkDisplayProperties.Size")));
			this.ImageLinkDisplayProperties.TabIndex = ((int)(resources.GetObject("ImageLinkDisplayProperties.TabIndex")));
			this.ImageLinkDisplayProperties.TabStop = true;
			this.ImageLinkDisplayProperties.Text = resources.GetString("ImageLinkDisplayProperties.Text");
			this.ImageLinkDisplayProperties.Visible = ((bool)(resources.GetObject("ImageLinkDisplayProperties.Visible")));
			this.ImageLinkDisplayProperties.Click += new System.EventHandler(this.ImageLinkDisplayProperties_Click);
			// 
			// PanelMonitorAndTVAdjust
			// 
			this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
			this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
			this.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("$this.Anchor")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(184)), ((System.Byte)(248)));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.ImageLinkDisplayProperties,
            this.ImageLinkBack,
            this.PanelDeviceView,
            this.PanelTasks,
            this.LabelTitle});
			this.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("$this.Dock")));
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "PanelMonitorAndTVAdjust";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.TabIndex = ((int)(resources.GetObject("$this.TabIndex")));
			this.Visible = ((bool)(resources.GetObject("$this.Visible")));
			this.Watermark = ((System.Drawing.Image)(resources.GetObject("$this.Watermark")));
			this.Load += new System.EventHandler(this.PanelMonitorAndTVAdjust_Load);
			this.VisibleChanged += new System.EventHandler(this.MonitorsAndTVsPanel_VisibleChanged);
			this.PanelTasks.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The title comes from the shared string manager rather than from this panel's own
		/// resources.
		/// </summary>
		string ControlSubPanel.TitleText {
			get {
				return StaticManagers.StringManager.GetString("PanelTitle.MonitorAndTVAdjust");
			}
		}

		System.Drawing.Image ControlSubPanel.DefaultImage {
			get {
				return mDefaultImage;
			}
		}

		string ControlSubPanel.DefaultText {
			get {
				return StaticManagers.StringManager.GetString("PanelMonitorAndTVAdjust.Description.Default");
			}
		}

		/// <summary>
		/// Registers a hover description for each link and for the device view with the parent's
		/// description manager; the cast throws if Parent is not a FormControlPanel.
		/// </summary>
		private void PanelMonitorAndTVAdjust_Load(object sender, System.EventArgs e) {
			FormControlPanel fparent = (FormControlPanel)this.Parent;
			mDescManager = fparent.ControlDescriptionManager;

			mDescManager.AddControl(PanelDeviceView,					StaticManagers.StringManager.GetString("MonitorAndTVsPanel.Description.DeviceView"));
			mDescManager.AddControl(ImageLinkCalibrateColors,			StaticManagers.StringManager.GetString("MonitorAndTVsPanel.Description.CalibrateColors"));
			mDescManager.AddControl(ImageLinkTVImage,					StaticManagers.StringManager.GetString("MonitorAndTVsPanel.Description.TVImage"));
			mDescManager.AddControl(ImageLinkVisibleArea,				StaticManagers.StringManager.GetString("MonitorAndTVsPanel.Description.Visible"));
			mDescManager.AddControl(ImageLinkVisibleAreaAndRefresh,		StaticManagers.StringManager.GetString("MonitorAndTVsPanel.Description.VisibleAreaAndRefresh"));
			mDescManager.AddControl(ImageLinkTVStandards,				StaticManagers.StringManager.GetString("MonitorAndTVsPanel.Description.TVStandards"));
			mDescManager.AddControl(ImageLinkBack,						StaticManagers.StringManager.GetString("ControlPanel.Description.Back"));
			mDescManager.AddControl(ImageLinkDisplayProperties,			StaticManagers.StringManager.GetString("ControlPanel.Description.DisplayProperties"));
		}

		/// <summary>
		/// Only acts when the panel becomes visible. The view is built once, with adapters not
		/// selectable but outputs and desktop components selectable.
		/// </summary>
		private void MonitorsAndTVsPanel_VisibleChanged(object sender, System.EventArgs e) {
			if( this.Visible ) {
				if( mView == null ) {
					mView	= new DeviceViewManager(PanelDeviceView, DeviceViewStyle.ShowOutputs);
					mView.AdaptersSelectable			= false;
					mView.OutputsSelectable				= true;
					mView.DesktopComponentsSelectable	= true;
					mView.AttachedOutputClicked += new DeviceViewManager.AttachedOutputClickHandler(this.DeviceViewManager_AttachedOutputClicked);
					mView.OutputClicked	+= new DeviceViewManager.OutputClickHandler(this.DeviceViewManager_OutputClicked);
				}
				// This line sits outside the creation block, so the refresh handler is attached
				// again each time the panel turns visible, while the two click handlers are
				// attached only once.
				mView.DeviceViewRefresh += new DeviceViewManager.DeviceViewRefreshHandler(this.DeviceViewManager_DeviceViewRefresh);
				this.UpdateAllControls();
			}
		}

		/// <summary>
		/// Attached outputs are always selectable, unattached outputs only when their monitor is a
		/// television, and displays never.
		/// </summary>
		private void UpdateAllControls() {
			foreach( IAttachedOutput attachedOutput in mView.AttachedOutputs) {
				mView.MakeDeviceSelectable(attachedOutput, true);
			}

			foreach( IOutput output in mView.Outputs) {
				mView.MakeDeviceSelectable(output, output.PowerDeskCompatibleMonitor.Type == MonitorType.Television );
			}

			foreach(IAttachedDisplay display in mView.Displays) {
				mView.MakeDeviceSelectable(display, false);
			}

			// A null selection passes the cast, but a selected device that is not an IOutput
			// throws here.
			IOutput selectedOutput = (IOutput)mView.SelectedDevice;
			// Picks a new selection when nothing is selected, or when the selected output is
			// neither on the desktop nor a television. The new choice is the first attached output
			// whose monitor is adjustable; for example, with [A not adjustable, B adjustable], B
			// is chosen. If none is adjustable, the first attached output is chosen.
			if( selectedOutput == null || ((selectedOutput.AttachedToDesktop == false) && (selectedOutput.PowerDeskCompatibleMonitor.Type != MonitorType.Television)) ) {
				bool adjustableDeviceFound = false;

				foreach( IAttachedOutput attachedOutput in mView.AttachedOutputs) {
					if( mView.AttachedOutputs.Length > 0 && attachedOutput.PowerDeskCompatibleMonitor.Adjustable == true ) {
						adjustableDeviceFound = true;
						mView.SelectDevice(attachedOutput);
						break;
					}
				}

				if( !adjustableDeviceFound ) {
					// Indexes element 0, so at least one attached output is expected whenever this
					// fallback runs.
					mView.SelectDevice(mView.AttachedOutputs[0]);
				}
			}

			UpdateOptionLinks();

			// A link counts as available only when it is both visible and enabled. If none of the
			// five task links is available, the title switches to the nothing-to-adjust text and
			// the method returns early.
			if( ImageLinkVisibleAreaAndRefresh.Visible == false || ImageLinkVisibleAreaAndRefresh.Enabled == false ) {
				if( ImageLinkVisibleArea.Visible == false || ImageLinkVisibleArea.Enabled == false ) {
					if( ImageLinkTVImage.Visible == false || ImageLinkTVImage.Enabled == false ) {
						if( ImageLinkCalibrateColors.Visible == false || ImageLinkCalibrateColors.Enabled == false ) {
							if( this.ImageLinkTVStandards.Visible == false || this.ImageLinkTVStandards.Enabled == false ) {
								LabelTitle.Text = StaticManagers.StringManager.GetString("MonitorAndTVsPanel.Title.NothingToAdjust");
								return;
							}
						}
					}
				}
			}

			// Restores the designer title from this class's resources, since an earlier call may
			// have replaced it; the manager's resources are released right after the read.
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PanelMonitorAndTVAdjust));
			LabelTitle.Text		= resources.GetString("LabelTitle.Text");
			resources.ReleaseAllResources();
		}

		/// <summary>
		/// Sets the visibility and enabled state of the task links from the selected output's
		/// monitor type; the back and display-properties links are never touched here.
		/// </summary>
		private void UpdateOptionLinks() {
			try {
				IOutput selectedOutput			= (IOutput)mView.SelectedDevice;

				// With nothing selected, every task link is hidden, which makes UpdateAllControls
				// show the nothing-to-adjust title.
				if( selectedOutput == null ) {
					ImageLinkVisibleAreaAndRefresh.Visible	= false;
					ImageLinkVisibleArea.Visible			= false;
					ImageLinkTVImage.Visible				= false;
					ImageLinkCalibrateColors.Visible		= false;
					ImageLinkTVStandards.Visible			= false;
				} else {
					IPowerDeskCompatibleMonitor compatibleMonitor = selectedOutput.PowerDeskCompatibleMonitor;
					switch( compatibleMonitor.Type ) {
						case MonitorType.CRT:
						case MonitorType.FlatPanel:
						case MonitorType.Projector:
							ImageLinkTVImage.Visible	=	ImageLinkTVImage.Enabled			= false;
							ImageLinkTVStandards.Visible	=	ImageLinkTVStandards.Enabled		= false;
							ImageLinkVisibleArea.Visible	=	ImageLinkVisibleArea.Enabled		= false;
							ImageLinkVisibleAreaAndRefresh.Visible	=	true;
							// The link stays visible for these monitor types but is greyed out
							// when the monitor is not adjustable.
							ImageLinkVisibleAreaAndRefresh.Enabled	=	compatibleMonitor.Adjustable;
							// Because && short-circuits, the registry lookup runs only when the
							// output has a gamma ramp. The link is shown only when both the gamma
							// ramp and the executable are present.
							ImageLinkCalibrateColors.Visible = ImageLinkCalibrateColors.Enabled			= compatibleMonitor.Output.GammaRampPresent && GetColorCalibrationExecutablePath();
							break;

						case MonitorType.Television:
							ImageLinkVisibleAreaAndRefresh.Visible	=	ImageLinkVisibleAreaAndRefresh.Enabled	= false;
							ImageLinkCalibrateColors.Visible =	ImageLinkCalibrateColors.Enabled				= false;
							{
								IPowerDeskCompatibleAdapter compatibleAdapter	= compatibleMonitor.Output.PowerDeskCompatibleAdapter;
								// Every TV link depends on TVAdjust support. TV standards also
								// need an adjustable TVStandard setting, and TV image needs at
								// least one adjustable video ProcAmp control.
								bool tvAdjustSupported							= TVAdjust.IsSupported(compatibleAdapter);
								IOutputSettings outputSettings					= OutputSettings.FromOutput(compatibleMonitor.Output);
								bool tvStandardSupported						= outputSettings.IsAdjustable(OutputSettingsId.TVStandard);
								bool tvImageSupported							= ProcAmp.GetAdjustable(compatibleAdapter, ProcAmpCategory.Video).Length > 0;

								ImageLinkTVStandards.Visible	= true;
								ImageLinkTVStandards.Enabled	= tvAdjustSupported && tvStandardSupported;
								ImageLinkVisibleArea.Visible	= true;
								ImageLinkVisibleArea.Enabled	= tvAdjustSupported;
								ImageLinkTVImage.Visible		= true;
								ImageLinkTVImage.Enabled		= tvAdjustSupported && tvImageSupported;
							}
							break;

						// Any other monitor type gets no task links.
						default:
							ImageLinkVisibleAreaAndRefresh.Visible	= false;
							ImageLinkVisibleArea.Visible			= false;
							ImageLinkTVImage.Visible				= false;
							ImageLinkCalibrateColors.Visible		= false;
							ImageLinkTVStandards.Visible			= false;
							break;
					}
				}
	    	} catch(System.Exception ex) {
				// On any exception the task links are hidden and the exception is logged; only
				// Visible is reset here, Enabled keeps its last value.
				ImageLinkVisibleAreaAndRefresh.Visible	= false;
				ImageLinkVisibleArea.Visible			= false;
				ImageLinkTVImage.Visible				= false;
				ImageLinkCalibrateColors.Visible		= false;
				ImageLinkTVStandards.Visible			= false;
				Log.WriteException(ex);
			}

		}

		/// <summary>
		/// Reads the "exe" value under HKLM and returns true only when that value exists and names
		/// a file that is present on disk.
		/// </summary>
		private bool GetColorCalibrationExecutablePath() {
			bool retVal = false;
			Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"Software\WayTech\Coloreal Matrox");
			if( key != null) {
				mColorCalibrationExecutable = (string)key.GetValue("exe");
				key.Close();
			}

			if( mColorCalibrationExecutable != null ) {
				retVal = System.IO.File.Exists(mColorCalibrationExecutable);
			}

			return retVal;
		}

		/// <summary>
		/// Returns the parent control panel to the sub-panel that was shown before this one.
		/// </summary>
		private void ClosePanel() {
			FormControlPanel fparent = (FormControlPanel)this.Parent;
			fparent.ShowPreviousSubPanel();
		}

		/// <summary>
		/// All three view events lead to the same full recomputation of selection, links and title.
		/// </summary>
		private void DeviceViewManager_DeviceViewRefresh(object sender, System.EventArgs args) {
			this.UpdateAllControls();
		}

		private void DeviceViewManager_AttachedOutputClicked(object sender, DeviceViewManager.AttachedOutputClickEventArgs e) {
			this.UpdateAllControls();
		}

		private void DeviceViewManager_OutputClicked(object sender, DeviceViewManager.OutputClickEventArgs e) {
			this.UpdateAllControls();
		}

		/// <summary>
		/// The target panel is added, looked up and given its SourceOutput before it is shown, so
		/// it has its source device when it appears. This handler casts the selection to
		/// IAttachedOutput, while the TV handlers use IOutput.
		/// </summary>
		private void ImageLinkVisibleAreaAndRefresh_Click(object sender, System.EventArgs e) {
			FormControlPanel fparent = (FormControlPanel)this.Parent;
			fparent.AddPanel(typeof(PanelMonitorAdjust));
			PanelMonitorAdjust panel	= (PanelMonitorAdjust)fparent.FindSubPanel(typeof(PanelMonitorAdjust));
			if( panel != null) {
				panel.SourceOutput		= (IAttachedOutput)mView.SelectedDevice;
			}
			fparent.ShowSubPanel(typeof(PanelMonitorAdjust));
		}

		private void ImageLinkVisibleArea_Click(object sender, System.EventArgs e) {
			FormControlPanel fparent = (FormControlPanel)this.Parent;
			fparent.AddPanel(typeof(PanelTVAdjust));
			PanelTVAdjust panel = (PanelTVAdjust)fparent.FindSubPanel(typeof(PanelTVAdjust));
			if( panel != null) {
				panel.SourceOutput		= (IOutput)mView.SelectedDevice;
			}
			fparent.ShowSubPanel(typeof(PanelTVAdjust));
		}

		private void ImageLinkTVImage_Click(object sender, System.EventArgs e) {
			FormControlPanel fparent = (FormControlPanel)this.Parent;
			fparent.AddPanel(typeof(PanelTVImage));
			PanelTVImage panel = (PanelTVImage)fparent.FindSubPanel(typeof(PanelTVImage));
			if( panel != null) {
				panel.SourceOutput		= (IOutput)mView.SelectedDevice;
			}
			fparent.ShowSubPanel(typeof(PanelTVImage));
		}

		/// <summary>
		/// Does nothing when no path was ever found; otherwise it starts the executable from the
		/// last lookup with the "/ui2top" argument.
		/// </summary>
		private void ImageLinkCalibrateColors_Click(object sender, System.EventArgs e) {
			if( mColorCalibrationExecutable != null ) {
				System.Diagnostics.ProcessStartInfo startInfo = new System.Diagnostics.ProcessStartInfo(mColorCalibrationExecutable, "/ui2top");
				System.Diagnostics.Process.Start(startInfo);
			}
		}

		private void ImageLinkTVStandards_Click(object sender, System.EventArgs e) {
			FormControlPanel fparent = (FormControlPanel)this.Parent;
			fparent.AddPanel(typeof(PanelTVStandards));
			PanelTVStandards panel = (PanelTVStandards)fparent.FindSubPanel(typeof(PanelTVStandards));
			if( panel != null) {
				panel.SourceOutput = (IOutput)mView.SelectedDevice;
			}
			fparent.ShowSubPanel(typeof(PanelTVStandards));
		}


		/// <summary>
		/// Opens the desk.cpl Display control panel applet through rundll32 and shell32's
		/// Control_RunDLL entry point, passing the tab argument given in the string.
		/// </summary>
		private void ImageLinkDisplayProperties_Click(object sender, System.EventArgs e) {
			System.Diagnostics.Process process = new System.Diagnostics.Process();
			process.StartInfo.FileName = "rundll32.exe";
			process.StartInfo.Arguments = "shell32.dll,Control_RunDLL desk.cpl,,3";
			process.StartInfo.UseShellExecute = true;
			process.Start();
		}

		private void ImageLinkBack_Click(object sender, System.EventArgs e) {
			this.ClosePanel();
		}
	}
}
