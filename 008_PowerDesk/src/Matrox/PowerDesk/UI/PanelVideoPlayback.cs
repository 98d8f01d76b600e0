/*
 * Shows and changes the video playback settings of the first compatible adapter: DVDMax dual-head
 * use, motion compensation and overlay support, with links to the TV image, monitor image, DVDMax
 * settings and hotkeys pages. Each time the panel becomes visible it takes adapter All[0] and
 * subscribes to DVDMax, adapter-settings and display-change events. It then runs InitControls,
 * which decides which sections show and which are enabled from the adapter's capabilities,
 * followed by UpdateAllControls, which loads the checkbox states and gates sections on the overlay
 * box. Checkbox handlers write the setting, call Applier.PromptAndApply and refresh the controls,
 * while mInternalUpdate stops those refreshes from re-entering the handlers. Outside notifications
 * either re-run the same two methods or close the panel, and subscriptions are removed when the
 * panel is hidden or disposed.
 */
using System; 
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;

using Matrox.ResourceManagement;
using Matrox.PowerDesk;
using Matrox.PowerDesk.Features;
using Matrox.PowerDesk.Devices;
using Matrox.PowerDesk.Hotkeys;
using Matrox.PowerDesk.Plugins;


namespace Matrox.PowerDesk.UI
{
	/// <summary>
	/// Sub-panel for the Control Panel, that holds Video Playback settings
	/// </summary>
	internal class PanelVideoPlayback : SolleNix.PanelWatermark, ControlSubPanel
	{
		private SolleNix.ImageLink ImageLinkBack;
		private SolleNix.ImageLink ImageLinkDVDMaxSettings;
		private System.Windows.Forms.CheckBox CheckBoxUseDVDMax;
		private SolleNix.ImageLink ImageLinkHotKeys;

		private SolleNix.ImageLink ImageLinkVideoTVImage;
		private SolleNix.ImageLink ImageLinkVideoMonitorImage;
		private System.Windows.Forms.CheckBox CheckBoxMotionComp;

		private System.Windows.Forms.Panel PanelTasks;
		private System.Windows.Forms.Panel PanelUseDVDMax;
		private System.Windows.Forms.Panel PanelDVDMaxSettings;
		private System.Windows.Forms.Panel PanelMotionComp;
		private System.Windows.Forms.Panel PanelVideoMonitorImage;
		private System.Windows.Forms.Panel PanelVideoTVImage;
		private System.Windows.Forms.Panel PanelUseVideoOverlay;
		private System.Windows.Forms.CheckBox CheckBoxUseVideoOverlay;

		/// <summary>
		/// Assigned only when DVDMax is supported at show time, so each read of it is preceded by a
		/// mDVDMaxSupported or null check.
		/// </summary>
		private Matrox.PowerDesk.Features.IDVDMaxDualHead mDVDMaxDH = null;
		/// <summary>
		/// Replaced by DisplayChanged whenever the display changes, so the change handler is always
		/// moved from the old object to the new one.
		/// </summary>
		private Matrox.PowerDesk.Devices.IPowerDeskCompatibleAdapterSettings mAdapterSettings = null;
		/// <summary>
		/// Always the first entry of PowerDeskCompatibleAdapter.All; the sub-pages opened from this
		/// panel receive this same adapter.
		/// </summary>
		private Matrox.PowerDesk.Devices.IPowerDeskCompatibleAdapter mAdapter = null;

		private ControlDescriptionManager mDescManager = null;

		/// <summary>
		/// True while InitControls or UpdateAllControls set Checked values, so the CheckedChanged
		/// handlers ignore those programmatic changes instead of writing them back and prompting
		/// the user.
		/// </summary>
		private bool mInternalUpdate = false;
		/// <summary>
		/// These three capability flags are computed in InitControls, and UpdateAllControls
		/// combines them with the overlay checkbox to enable sections.
		/// </summary>
		private bool mDVDMaxSupported = false;
		private bool mAdjustVideoMonitorSupported = false;
		private bool mAdjustVideoTVSupported = false;
		/// <summary>
		/// Loaded once in the constructor and returned as-is by ControlSubPanel.DefaultImage.
		/// </summary>
		private Image mDefaultImage = null;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Basic constructor
		/// </summary>
		public PanelVideoPlayback()
		{
			InitializeComponent();
			mDefaultImage = SolvitraResourceReader.ReadImage( Assembly.GetExecutingAssembly(), "DVD Settings.png" );
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{			
			// Removes the same three subscriptions that the visible branch of
			// PanelVideoPlayback_VisibleChanged adds, so the static DisplayChanged event and the
			// feature objects stop holding this panel.
			if ( disposing )
			{
				if (components != null)
					components.Dispose();
				if ( mDVDMaxDH != null )
				{
					mDVDMaxDH.DVDMaxChanged -= new FeatureChangeHandler( DVDMaxChanged );
				}	

				if ( mAdapterSettings != null )
				{
					mAdapterSettings.AdapterSettingsChanged -= new AdapterSettingsChangeHandler( AdapterSettingsChanged );
				}

				CustomSystemEvents.DisplayChanged -= new EventHandler( DisplayChanged );
			}
			base.Dispose( disposing );
		}
		#region Generated Code
		/// <summary>
		/// Every property is read from the resource file under the control's name. PanelTasks holds
		/// six sub-panels, each wrapping one checkbox or link, so hiding or disabling a sub-panel
		/// also hides or disables its control.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PanelVideoPlayback));
			this.ImageLinkBack = new SolleNix.ImageLink();
			this.ImageLinkDVDMaxSettings = new SolleNix.ImageLink();
			this.ImageLinkVideoTVImage = new SolleNix.ImageLink();
			this.ImageLinkVideoMonitorImage = new SolleNix.ImageLink();
			this.CheckBoxUseDVDMax = new System.Windows.Forms.CheckBox();
			this.ImageLinkHotKeys = new SolleNix.ImageLink();
			this.CheckBoxMotionComp = new System.Windows.Forms.CheckBox();
			this.PanelTasks = new System.Windows.Forms.Panel();
			this.PanelMotionComp = new System.Windows.Forms.Panel();
			this.PanelVideoTVImage = new System.Windows.Forms.Panel();
			this.PanelVideoMonitorImage = new System.Windows.Forms.Panel();
			this.PanelDVDMaxSettings = new System.Windows.Forms.Panel();
			this.PanelUseDVDMax = new System.Windows.Forms.Panel();
			this.PanelUseVideoOverlay = new System.Windows.Forms.Panel();
			this.CheckBoxUseVideoOverlay = new System.Windows.Forms.CheckBox();
			this.PanelTasks.SuspendLayout();
			this.PanelMotionComp.SuspendLayout();
			this.PanelVideoTVImage.SuspendLayout();
			this.PanelVideoMonitorImage.SuspendLayout();
			this.PanelDVDMaxSettings.SuspendLayout();
			this.PanelUseDVDMax.SuspendLayout();
			this.PanelUseVideoOverlay.SuspendLayout();
			this.SuspendLayout();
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
			// ImageLinkDVDMaxSettings
			// 
			this.ImageLinkDVDMaxSettings.AccessibleDescription = ((string)(resources.GetObject("ImageLinkDVDMaxSettings.AccessibleDescription")));
			this.ImageLinkDVDMaxSettings.AccessibleName = ((string)(resources.GetObject("ImageLinkDVDMaxSettings.AccessibleName")));
			this.ImageLinkDVDMaxSettings.ActiveLinkColor = System.Drawing.SystemColors.ControlText;
			this.ImageLinkDVDMaxSettings.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ImageLinkDVDMaxSettings.Anchor")));
			this.ImageLinkDVDMaxSettings.AutoScroll = ((bool)(resources.GetObject("ImageLinkDVDMaxSettings.AutoScroll")));
			this.ImageLinkDVDMaxSettings.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ImageLinkDVDMaxSettings.AutoScrollMargin")));
			this.ImageLinkDVDMaxSettings.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ImageLinkDVDMaxSettings.AutoScrollMinSize")));
			this.ImageLinkDVDMaxSettings.BackColor = System.Drawing.Color.Transparent;
			this.ImageLinkDVDMaxSettings.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ImageLinkDVDMaxSettings.BackgroundImage")));
			this.ImageLinkDVDMaxSettings.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ImageLinkDVDMaxSettings.Dock")));
			this.ImageLinkDVDMaxSettings.Enabled = ((bool)(resources.GetObject("ImageLinkDVDMaxSettings.Enabled")));
			this.ImageLinkDVDMaxSettings.Font = ((System.Drawing.Font)(resources.GetObject("ImageLinkDVDMaxSettings.Font")));
			this.ImageLinkDVDMaxSettings.HoveringImage = ((System.Drawing.Image)(resources.GetObject("ImageLinkDVDMaxSettings.HoveringImage")));
			this.ImageLinkDVDMaxSettings.HoverLinkColor = System.Drawing.SystemColors.HotTrack;
			this.ImageLinkDVDMaxSettings.Image = ((System.Drawing.Image)(resources.GetObject("ImageLinkDVDMaxSettings.Image")));
			this.ImageLinkDVDMaxSettings.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ImageLinkDVDMaxSettings.ImeMode")));
			this.ImageLinkDVDMaxSettings.LinkColor = System.Drawing.SystemColors.ControlText;
			this.ImageLinkDVDMaxSettings.Location = ((System.Drawing.Point)(resources.GetObject("ImageLinkDVDMaxSettings.Location")));
			this.ImageLinkDVDMaxSettings.Margin = 8;
			this.ImageLinkDVDMaxSettings.Name = "ImageLinkDVDMaxSettings";
			this.ImageLinkDVDMaxSettings.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ImageLinkDVDMaxSettings.RightToLeft")));
			this.ImageLinkDVDMaxSettings.Size = ((System.Drawing.Size)(resources.GetObject("ImageLinkDVDMaxSettings.Size")));
			this.ImageLinkDVDMaxSettings.TabIndex = ((int)(resources.GetObject("ImageLinkDVDMaxSettings.TabIndex")));
			this.ImageLinkDVDMaxSettings.TabStop = true;
			this.ImageLinkDVDMaxSettings.Text = resources.GetString("ImageLinkDVDMaxSettings.Text");
			this.ImageLinkDVDMaxSettings.Visible = ((bool)(resources.GetObject("ImageLinkDVDMaxSettings.Visible")));
			this.ImageLinkDVDMaxSettings.Click += new System.EventHandler(this.ImageLinkDVDMaxSettings_Click);
			// 
			// ImageLinkVideoTVImage
			// 
			this.ImageLinkVideoTVImage.AccessibleDescription = ((string)(resources.GetObject("ImageLinkVideoTVImage.AccessibleDescription")));
			this.ImageLinkVideoTVImage.AccessibleName = ((string)(resources.GetObject("ImageLinkVideoTVImage.AccessibleName")));
			this.ImageLinkVideoTVImage.ActiveLinkColor = System.Drawing.SystemColors.ControlText;
			this.ImageLinkVideoTVImage.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ImageLinkVideoTVImage.Anchor")));
			this.ImageLinkVideoTVImage.AutoScroll = ((bool)(resources.GetObject("ImageLinkVideoTVImage.AutoScroll")));
			this.ImageLinkVideoTVImage.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ImageLinkVideoTVImage.AutoScrollMargin")));
			this.ImageLinkVideoTVImage.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ImageLinkVideoTVImage.AutoScrollMinSize")));
			this.ImageLinkVideoTVImage.BackColor = System.Drawing.Color.Transparent;
			this.ImageLinkVideoTVImage.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ImageLinkVideoTVImage.BackgroundImage")));
			this.ImageLinkVideoTVImage.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ImageLinkVideoTVImage.Dock")));
			this.ImageLinkVideoTVImage.Enabled = ((bool)(resources.GetObject("ImageLinkVideoTVImage.Enabled")));
			this.ImageLinkVideoTVImage.Font = ((System.Drawing.Font)(resources.GetObject("ImageLinkVideoTVImage.Font")));
			this.ImageLinkVideoTVImage.HoveringImage = ((System.Drawing.Image)(resources.GetObject("ImageLinkVideoTVImage.HoveringImage")));
			this.ImageLinkVideoTVImage.HoverLinkColor = System.Drawing.SystemColors.HotTrack;
			this.ImageLinkVideoTVImage.Image = ((System.Drawing.Image)(resources.GetObject("ImageLinkVideoTVImage.Image")));
			this.ImageLinkVideoTVImage.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ImageLinkVideoTVImage.ImeMode")));
			this.ImageLinkVideoTVImage.LinkColor = System.Drawing.SystemColors.ControlText;
			this.ImageLinkVideoTVImage.Location = ((System.Drawing.Point)(resources.GetObject("ImageLinkVideoTVImage.Location")));
			this.ImageLinkVideoTVImage.Margin = 8;
			this.ImageLinkVideoTVImage.Name = "ImageLinkVideoTVImage";
			this.ImageLinkVideoTVImage.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ImageLinkVideoTVImage.RightToLeft")));
			this.ImageLinkVideoTVImage.Size = ((System.Drawing.Size)(resources.GetObject("ImageLinkVideoTVImage.Size")));
			this.ImageLinkVideoTVImage.TabIndex = ((int)(resources.GetObject("ImageLinkVideoTVImage.TabIndex")));
			this.ImageLinkVideoTVImage.TabStop = true;
			this.ImageLinkVideoTVImage.Text = resources.GetString("ImageLinkVideoTVImage.Text");
			this.ImageLinkVideoTVImage.Visible = ((bool)(resources.GetObject("ImageLinkVideoTVImage.Visible")));
			this.ImageLinkVideoTVImage.Click += new System.EventHandler(this.ImageLinkVideoTVImage_Click);
			// 
			// ImageLinkVideoMonitorImage
			// 
			this.ImageLinkVideoMonitorImage.AccessibleDescription = ((string)(resources.GetObject("ImageLinkVideoMonitorImage.AccessibleDescription")));
			this.ImageLinkVideoMonitorImage.AccessibleName = ((string)(resources.GetObject("ImageLinkVideoMonitorImage.AccessibleName")));
			this.ImageLinkVideoMonitorImage.ActiveLinkColor = System.Drawing.SystemColors.ControlText;
			this.ImageLinkVideoMonitorImage.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ImageLinkVideoMonitorImage.Anchor")));
			this.ImageLinkVideoMonitorImage.AutoScroll = ((bool)(resources.GetObject("ImageLinkVideoMonitorImage.AutoScroll")));
			this.ImageLinkVideoMonitorImage.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ImageLinkVideoMonitorImage.AutoScrollMargin")));
			this.ImageLinkVideoMonitorImage.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ImageLinkVideoMonitorImage.AutoScrollMinSize")));
			this.ImageLinkVideoMonitorImage.BackColor = System.Drawing.Color.Transparent;
			this.ImageLinkVideoMonitorImage.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ImageLinkVideoMonitorImage.BackgroundImage")));
			this.ImageLinkVideoMonitorImage.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ImageLinkVideoMonitorImage.Dock")));
			this.ImageLinkVideoMonitorImage.Enabled = ((bool)(resources.GetObject("ImageLinkVideoMonitorImage.Enabled")));
			this.ImageLinkVideoMonitorImage.Font = ((System.Drawing.Font)(resources.GetObject("ImageLinkVideoMonitorImage.Font")));
			this.ImageLinkVideoMonitorImage.HoveringImage = ((System.Drawing.Image)(resources.GetObject("ImageLinkVideoMonitorImage.HoveringImage")));
			this.ImageLinkVideoMonitorImage.HoverLinkColor = System.Drawing.SystemColors.HotTrack;
			this.ImageLinkVideoMonitorImage.Image = ((System.Drawing.Image)(resources.GetObject("ImageLinkVideoMonitorImage.Image")));
			this.ImageLinkVideoMonitorImage.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ImageLinkVideoMonitorImage.ImeMode")));
			this.ImageLinkVideoMonitorImage.LinkColor = System.Drawing.SystemColors.ControlText;
			this.ImageLinkVideoMonitorImage.Location = ((System.Drawing.Point)(resources.GetObject("ImageLinkVideoMonitorImage.Location")));
			this.ImageLinkVideoMonitorImage.Margin = 8;
			this.ImageLinkVideoMonitorImage.Name = "ImageLinkVideoMonitorImage";
			this.ImageLinkVideoMonitorImage.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ImageLinkVideoMonitorImage.RightToLeft")));
			this.ImageLinkVideoMonitorImage.Size = ((System.Drawing.Size)(resources.GetObject("ImageLinkVideoMonitorImage.Size")));
			this.ImageLinkVideoMonitorImage.TabIndex = ((int)(resources.GetObject("ImageLinkVideoMonitorImage.TabIndex")));
			this.ImageLinkVideoMonitorImage.TabStop = true;
			this.ImageLinkVideoMonitorImage.Text = resources.GetString("ImageLinkVideoMonitorImage.Text");
			this.ImageLinkVideoMonitorImage.Visible = ((bool)(resources.GetObject("ImageLinkVideoMonitorImage.Visible")));
			this.ImageLinkVideoMonitorImage.Click += new System.EventHandler(this.ImageLinkVideoMonitorImage_Click);
			// 
			// CheckBoxUseDVDMax
			// 
			this.CheckBoxUseDVDMax.AccessibleDescription = ((string)(resources.GetObject("CheckBoxUseDVDMax.AccessibleDescription")));
			this.CheckBoxUseDVDMax.AccessibleName = ((string)(resources.GetObject("CheckBoxUseDVDMax.AccessibleName")));
			this.CheckBoxUseDVDMax.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("CheckBoxUseDVDMax.Anchor")));
			this.CheckBoxUseDVDMax.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("CheckBoxUseDVDMax.Appearance")));
			this.CheckBoxUseDVDMax.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(184)), ((System.Byte)(248)));
			this.CheckBoxUseDVDMax.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("CheckBoxUseDVDMax.BackgroundImage")));
			this.CheckBoxUseDVDMax.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("CheckBoxUseDVDMax.CheckAlign")));
			this.CheckBoxUseDVDMax.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("CheckBoxUseDVDMax.Dock")));
			this.CheckBoxUseDVDMax.Enabled = ((bool)(resources.GetObject("CheckBoxUseDVDMax.Enabled")));
			this.CheckBoxUseDVDMax.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("CheckBoxUseDVDMax.FlatStyle")));
			this.CheckBoxUseDVDMax.Font = ((System.Drawing.Font)(resources.GetObject("CheckBoxUseDVDMax.Font")));
			this.CheckBoxUseDVDMax.ForeColor = System.Drawing.SystemColors.ControlText;
			this.CheckBoxUseDVDMax.Image = ((System.Drawing.Image)(resources.GetObject("CheckBoxUseDVDMax.Image")));
			this.CheckBoxUseDVDMax.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("CheckBoxUseDVDMax.ImageAlign")));
			this.CheckBoxUseDVDMax.ImageIndex = ((int)(resources.GetObject("CheckBoxUseDVDMax.ImageIndex")));
			this.CheckBoxUseDVDMax.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("CheckBoxUseDVDMax.ImeMode")));
			this.CheckBoxUseDVDMax.Location = ((System.Drawing.Point)(resources.GetObject("CheckBoxUseDVDMax.Location")));
			this.CheckBoxUseDVDMax.Name = "CheckBoxUseDVDMax";
			this.CheckBoxUseDVDMax.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("CheckBoxUseDVDMax.RightToLeft")));
			this.CheckBoxUseDVDMax.Size = ((System.Drawing.Size)(resources.GetObject("CheckBoxUseDVDMax.Size")));
			this.CheckBoxUseDVDMax.TabIndex = ((int)(resources.GetObject("CheckBoxUseDVDMax.TabIndex")));
			this.CheckBoxUseDVDMax.Text = resources.GetString("CheckBoxUseDVDMax.Text");
			this.CheckBoxUseDVDMax.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("CheckBoxUseDVDMax.TextAlign")));
			this.CheckBoxUseDVDMax.Visible = ((bool)(resources.GetObject("CheckBoxUseDVDMax.Visible")));
			this.CheckBoxUseDVDMax.CheckedChanged += new System.EventHandler(this.CheckBoxUseDVDMax_CheckedChanged);
			// 
			// ImageLinkHotKeys
			// 
			this.ImageLinkHotKeys.AccessibleDescription = ((string)(resources.GetObject("ImageLinkHotKeys.AccessibleDescription")));
			this.ImageLinkHotKeys.AccessibleName = ((string)(resources.GetObject("ImageLinkHotKeys.AccessibleName")));
			this.ImageLinkHotKeys.ActiveLinkColor = System.Drawing.SystemColors.ControlText;
			this.ImageLinkHotKeys.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ImageLinkHotKeys.Anchor")));
			this.ImageLinkHotKeys.AutoScroll = ((bool)(resources.GetObject("ImageLinkHotKeys.AutoScroll")));
			this.ImageLinkHotKeys.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ImageLinkHotKeys.AutoScrollMargin")));
			this.ImageLinkHotKeys.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ImageLinkHotKeys.AutoScrollMinSize")));
			this.ImageLinkHotKeys.BackColor = System.Drawing.Color.Transparent;
			this.ImageLinkHotKeys.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ImageLinkHotKeys.BackgroundImage")));
			this.ImageLinkHotKeys.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ImageLinkHotKeys.Dock")));
			this.ImageLinkHotKeys.Enabled = ((bool)(resources.GetObject("ImageLinkHotKeys.Enabled")));
			this.ImageLinkHotKeys.Font = ((System.Drawing.Font)(resources.GetObject("ImageLinkHotKeys.Font")));
			this.ImageLinkHotKeys.ForeColor = System.Drawing.SystemColors.ControlText;
			this.ImageLinkHotKeys.HoveringImage = ((System.Drawing.Image)(resources.GetObject("ImageLinkHotKeys.HoveringImage")));
			this.ImageLinkHotKeys.HoverLinkColor = System.Drawing.SystemColors.HotTrack;
			this.ImageLinkHotKeys.Image = ((System.Drawing.Image)(resources.GetObject("ImageLinkHotKeys.Image")));
			this.ImageLinkHotKeys.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ImageLinkHotKeys.ImeMode")));
			this.ImageLinkHotKeys.LinkColor = System.Drawing.SystemColors.ControlText;
			this.ImageLinkHotKeys.Location = ((System.Drawing.Point)(resources.GetObject("ImageLinkHotKeys.Location")));
			this.ImageLinkHotKeys.Name = "ImageLinkHotKeys";
			this.ImageLinkHotKeys.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ImageLinkHotKeys.RightToLeft")));
			this.ImageLinkHotKeys.Size = ((System.Drawing.Size)(resources.GetObject("ImageLinkHotKeys.Size")));
			this.ImageLinkHotKeys.TabIndex = ((int)(resources.GetObject("ImageLinkHotKeys.TabIndex")));
			this.ImageLinkHotKeys.TabStop = true;
			this.ImageLinkHotKeys.Text = resources.GetString("ImageLinkHotKeys.Text");
			this.ImageLinkHotKeys.Visible = ((bool)(resources.GetObject("ImageLinkHotKeys.Visible")));
			this.ImageLinkHotKeys.Click += new System.EventHandler(this.ImageLinkHotKeys_Click);
			// 
			// CheckBoxMotionComp
			// 
			this.CheckBoxMotionComp.AccessibleDescription = ((string)(resources.GetObject("CheckBoxMotionComp.AccessibleDescription")));
			this.CheckBoxMotionComp.AccessibleName = ((string)(resources.GetObject("CheckBoxMotionComp.AccessibleName")));
			this.CheckBoxMotionComp.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("CheckBoxMotionComp.Anchor")));
			this.CheckBoxMotionComp.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("CheckBoxMotionComp.Appearance")));
			this.CheckBoxMotionComp.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(184)), ((System.Byte)(248)));
			this.CheckBoxMotionComp.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("CheckBoxMotionComp.BackgroundImage")));
			this.CheckBoxMotionComp.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("CheckBoxMotionComp.CheckAlign")));
			this.CheckBoxMotionComp.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("CheckBoxMotionComp.Dock")));
			this.CheckBoxMotionComp.Enabled = ((bool)(resources.GetObject("CheckBoxMotionComp.Enabled")));
			this.CheckBoxMotionComp.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("CheckBoxMotionComp.FlatStyle")));
			this.CheckBoxMotionComp.Font = ((System.Drawing.Font)(resources.GetObject("CheckBoxMotionComp.Font")));
			this.CheckBoxMotionComp.Image = ((System.Drawing.Image)(resources.GetObject("CheckBoxMotionComp.Image")));
			this.CheckBoxMotionComp.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("CheckBoxMotionComp.ImageAlign")));
			this.CheckBoxMotionComp.ImageIndex = ((int)(resources.GetObject("CheckBoxMotionComp.ImageIndex")));
			this.CheckBoxMotionComp.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("CheckBoxMotionComp.ImeMode")));
			this.CheckBoxMotionComp.Location = ((System.Drawing.Point)(resources.GetObject("CheckBoxMotionComp.Location")));
			this.CheckBoxMotionComp.Name = "CheckBoxMotionComp";
			this.CheckBoxMotionComp.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("CheckBoxMotionComp.RightToLeft")));
			this.CheckBoxMotionComp.Size = ((System.Drawing.Size)(resources.GetObject("CheckBoxMotionComp.Size")));
			this.CheckBoxMotionComp.TabIndex = ((int)(resources.GetObject("CheckBoxMotionComp.TabIndex")));
			this.CheckBoxMotionComp.Text = resources.GetString("CheckBoxMotionComp.Text");
			this.CheckBoxMotionComp.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("CheckBoxMotionComp.TextAlign")));
			this.CheckBoxMotionComp.Visible = ((bool)(resources.GetObject("CheckBoxMotionComp.Visible")));
			this.CheckBoxMotionComp.CheckedChanged += new System.EventHandler(this.CheckBoxMotionComp_CheckedChanged);
			// 
			// PanelTasks
			// 
			this.PanelTasks.AccessibleDescription = ((string)(resources.GetObject("PanelTasks.AccessibleDescription")));
			this.PanelTasks.AccessibleName = ((string)(resources.GetObject("PanelTasks.AccessibleName")));
			this.PanelTasks.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("PanelTasks.Anchor")));
			this.PanelTasks.AutoScroll = ((bool)(resources.GetObject("PanelTasks.AutoScroll")));
			this.PanelTasks.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("PanelTasks.AutoScrollMargin")));
			this.PanelTasks.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("PanelTasks.AutoScrollMinSize")));
			this.PanelTasks.BackColor = System.Drawing.Color.Transparent;
			this.PanelTasks.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("PanelTasks.BackgroundImage")));
			this.PanelTasks.Controls.AddRange(new System.Windows.Forms.Control[] {
																					 this.PanelMotionComp,
																					 this.PanelVideoTVImage,
																					 this.PanelVideoMonitorImage,
																					 this.PanelDVDMaxSettings,
																					 this.PanelUseDVDMax,
																					 this.PanelUseVideoOverlay});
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
			// PanelMotionComp
			// 
			this.PanelMotionComp.AccessibleDescription = ((string)(resources.GetObject("PanelMotionComp.AccessibleDescription")));
			this.PanelMotionComp.AccessibleName = ((string)(resources.GetObject("PanelMotionComp.AccessibleName")));
			this.PanelMotionComp.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("PanelMotionComp.Anchor")));
			this.PanelMotionComp.AutoScroll = ((bool)(resources.GetObject("PanelMotionComp.AutoScroll")));
			this.PanelMotionComp.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("PanelMotionComp.AutoScrollMargin")));
			this.PanelMotionComp.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("PanelMotionComp.AutoScrollMinSize")));
			this.PanelMotionComp.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("PanelMotionComp.BackgroundImage")));
			this.PanelMotionComp.Controls.AddRange(new System.Windows.Forms.Control[] {
																						  this.CheckBoxMotionComp});
			this.PanelMotionComp.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("PanelMotionComp.Dock")));
			this.PanelMotionComp.Enabled = ((bool)(resources.GetObject("PanelMotionComp.Enabled")));
			this.PanelMotionComp.Font = ((System.Drawing.Font)(resources.GetObject("PanelMotionComp.Font")));
			this.PanelMotionComp.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("PanelMotionComp.ImeMode")));
			this.PanelMotionComp.Location = ((System.Drawing.Point)(resources.GetObject("PanelMotionComp.Location")));
			this.PanelMotionComp.Name = "PanelMotionComp";
			this.PanelMotionComp.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("PanelMotionComp.RightToLeft")));
			this.PanelMotionComp.Size = ((System.Drawing.Size)(resources.GetObject("PanelMotionComp.Size")));
			this.PanelMotionComp.TabIndex = ((int)(resources.GetObject("PanelMotionComp.TabIndex")));
			this.PanelMotionComp.TabStop = true;
			this.PanelMotionComp.Text = resources.GetString("PanelMotionComp.Text");
			this.PanelMotionComp.Visible = ((bool)(resources.GetObject("PanelMotionComp.Visible")));
			// 
			// PanelVideoTVImage
			// 
			this.PanelVideoTVImage.AccessibleDescription = ((string)(resources.GetObject("PanelVideoTVImage.AccessibleDescription")));
			this.PanelVideoTVImage.AccessibleName = ((string)(resources.GetObject("PanelVideoTVImage.AccessibleName")));
			this.PanelVideoTVImage.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("PanelVideoTVImage.Anchor")));
			this.PanelVideoTVImage.AutoScroll = ((bool)(resources.GetObject("PanelVideoTVImage.AutoScroll")));
			this.PanelVideoTVImage.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("PanelVideoTVImage.AutoScrollMargin")));
			this.PanelVideoTVImage.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("PanelVideoTVImage.AutoScrollMinSize")));
			this.PanelVideoTVImage.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("PanelVideoTVImage.BackgroundImage")));
			this.PanelVideoTVImage.Controls.AddRange(new System.Windows.Forms.Control[] {
																							this.ImageLinkVideoTVImage});
			this.PanelVideoTVImage.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("PanelVideoTVImage.Dock")));
			this.PanelVideoTVImage.Enabled = ((bool)(resources.GetObject("PanelVideoTVImage.Enabled")));
			this.PanelVideoTVImage.Font = ((System.Drawing.Font)(resources.GetObject("PanelVideoTVImage.Font")));
			this.PanelVideoTVImage.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("PanelVideoTVImage.ImeMode")));
			this.PanelVideoTVImage.Location = ((System.Drawing.Point)(resources.GetObject("PanelVideoTVImage.Location")));
			this.PanelVideoTVImage.Name = "PanelVideoTVImage";
			this.PanelVideoTVImage.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("PanelVideoTVImage.RightToLeft")));
			this.PanelVideoTVImage.Size = ((System.Drawing.Size)(resources.GetObject("PanelVideoTVImage.Size")));
			this.PanelVideoTVImage.TabIndex = ((int)(resources.GetObject("PanelVideoTVImage.TabIndex")));
			this.PanelVideoTVImage.TabStop = true;
			this.PanelVideoTVImage.Text = resources.GetString("PanelVideoTVImage.Text");
			this.PanelVideoTVImage.Visible = ((bool)(resources.GetObject("PanelVideoTVImage.Visible")));
			// 
			// PanelVideoMonitorImage
			// 
			this.PanelVideoMonitorImage.AccessibleDescription = ((string)(resources.GetObject("PanelVideoMonitorImage.AccessibleDescription")));
			this.PanelVideoMonitorImage.AccessibleName = ((string)(resources.GetObject("PanelVideoMonitorImage.AccessibleName")));
			this.PanelVideoMonitorImage.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("PanelVideoMonitorImage.Anchor")));
			this.PanelVideoMonitorImage.AutoScroll = ((bool)(resources.GetObject("PanelVideoMonitorImage.AutoScroll")));
			this.PanelVideoMonitorImage.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("PanelVideoMonitorImage.AutoScrollMargin")));
			this.PanelVideoMonitorImage.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("PanelVideoMonitorImage.AutoScrollMinSize")));
			this.PanelVideoMonitorImage.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("PanelVideoMonitorImage.BackgroundImage")));
			this.PanelVideoMonitorImage.Controls.AddRange(new System.Windows.Forms.Control[] {
																								 this.ImageLinkVideoMonitorImage});
			this.PanelVideoMonitorImage.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("PanelVideoMonitorImage.Dock")));
			this.PanelVideoMonitorImage.Enabled = ((bool)(resources.GetObject("PanelVideoMonitorImage.Enabled")));
			this.PanelVideoMonitorImage.Font = ((System.Drawing.Font)(resources.GetObject("PanelVideoMonitorImage.Font")));
			this.PanelVideoMonitorImage.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("PanelVideoMonitorImage.ImeMode")));
			this.PanelVideoMonitorImage.Location = ((System.Drawing.Point)(resources.GetObject("PanelVideoMonitorImage.Location")));
			this.PanelVideoMonitorImage.Name = "PanelVideoMonitorImage";
			this.PanelVideoMonitorImage.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("PanelVideoMonitorImage.RightToLeft")));
			this.PanelVideoMonitorImage.Size = ((System.Drawing.Size)(resources.GetObject("PanelVideoMonitorImage.Size")));
			this.PanelVideoMonitorImage.TabIndex = ((int)(resources.GetObject("PanelVideoMonitorImage.TabIndex")));
			this.PanelVideoMonitorImage.TabStop = true;
			this.PanelVideoMonitorImage.Text = resources.GetString("PanelVideoMonitorImage.Text");
			this.PanelVideoMonitorImage.Visible = ((bool)(resources.GetObject("PanelVideoMonitorImage.Visible")));
			// 
			// PanelDVDMaxSettings
			// 
			this.PanelDVDMaxSettings.AccessibleDescription = ((string)(resources.GetObject("PanelDVDMaxSettings.AccessibleDescription")));
			this.PanelDVDMaxSettings.AccessibleName = ((string)(resources.GetObject("PanelDVDMaxSettings.AccessibleName")));
			this.PanelDVDMaxSettings.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("PanelDVDMaxSettings.Anchor")));
			this.PanelDVDMaxSettings.AutoScroll = ((bool)(resources.GetObject("PanelDVDMaxSettings.AutoScroll")));
			this.PanelDVDMaxSettings.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("PanelDVDMaxSettings.AutoScrollMargin")));
			this.PanelDVDMaxSettings.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("PanelDVDMaxSettings.AutoScrollMinSize")));
			this.PanelDVDMaxSettings.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("PanelDVDMaxSettings.BackgroundImage")));
			this.PanelDVDMaxSettings.Controls.AddRange(new System.Windows.Forms.Control[] {
																							  this.ImageLinkDVDMaxSettings});
			this.PanelDVDMaxSettings.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("PanelDVDMaxSettings.Dock")));
			this.PanelDVDMaxSettings.Enabled = ((bool)(resources.GetObject("PanelDVDMaxSettings.Enabled")));
			this.PanelDVDMaxSettings.Font = ((System.Drawing.Font)(resources.GetObject("PanelDVDMaxSettings.Font")));
			this.PanelDVDMaxSettings.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("PanelDVDMaxSettings.ImeMode")));
			this.PanelDVDMaxSettings.Location = ((System.Drawing.Point)(resources.GetObject("PanelDVDMaxSettings.Location")));
			this.PanelDVDMaxSettings.Name = "PanelDVDMaxSettings";
			this.PanelDVDMaxSettings.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("PanelDVDMaxSettings.RightToLeft")));
			this.PanelDVDMaxSettings.Size = ((System.Drawing.Size)(resources.GetObject("PanelDVDMaxSettings.Size")));
			this.PanelDVDMaxSettings.TabIndex = ((int)(resources.GetObject("PanelDVDMaxSettings.TabIndex")));
			this.PanelDVDMaxSettings.TabStop = true;
			this.PanelDVDMaxSettings.Text = resources.GetString("PanelDVDMaxSettings.Text");
			this.PanelDVDMaxSettings.Visible = ((bool)(resources.GetObject("PanelDVDMaxSettings.Visible")));
			// 
			// PanelUseDVDMax
			// 
			this.PanelUseDVDMax.AccessibleDescription = ((string)(resources.GetObject("PanelUseDVDMax.AccessibleDescription")));
			this.PanelUseDVDMax.AccessibleName = ((string)(resources.GetObject("PanelUseDVDMax.AccessibleName")));
			this.PanelUseDVDMax.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("PanelUseDVDMax.Anchor")));
			this.PanelUseDVDMax.AutoScroll = ((bool)(resources.GetObject("PanelUseDVDMax.AutoScroll")));
			this.PanelUseDVDMax.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("PanelUseDVDMax.AutoScrollMargin")));
			this.PanelUseDVDMax.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("PanelUseDVDMax.AutoScrollMinSize")));
			this.PanelUseDVDMax.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("PanelUseDVDMax.BackgroundImage")));
			this.PanelUseDVDMax.Controls.AddRange(new System.Windows.Forms.Control[] {
																						 this.CheckBoxUseDVDMax});
			this.PanelUseDVDMax.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("PanelUseDVDMax.Dock")));
			this.PanelUseDVDMax.Enabled = ((bool)(resources.GetObject("PanelUseDVDMax.Enabled")));
			this.PanelUseDVDMax.Font = ((System.Drawing.Font)(resources.GetObject("PanelUseDVDMax.Font")));
			this.PanelUseDVDMax.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("PanelUseDVDMax.ImeMode")));
			this.PanelUseDVDMax.Location = ((System.Drawing.Point)(resources.GetObject("PanelUseDVDMax.Location")));
			this.PanelUseDVDMax.Name = "PanelUseDVDMax";
			this.PanelUseDVDMax.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("PanelUseDVDMax.RightToLeft")));
			this.PanelUseDVDMax.Size = ((System.Drawing.Size)(resources.GetObject("PanelUseDVDMax.Size")));
			this.PanelUseDVDMax.TabIndex = ((int)(resources.GetObject("PanelUseDVDMax.TabIndex")));
			this.PanelUseDVDMax.TabStop = true;
			this.PanelUseDVDMax.Text = resources.GetString("PanelUseDVDMax.Text");
			this.PanelUseDVDMax.Visible = ((bool)(resources.GetObject("PanelUseDVDMax.Visible")));
			// 
			// PanelUseVideoOverlay
			// 
			this.PanelUseVideoOverlay.AccessibleDescription = ((string)(resources.GetObject("PanelUseVideoOverlay.AccessibleDescription")));
			this.PanelUseVideoOverlay.AccessibleName = ((string)(resources.GetObject("PanelUseVideoOverlay.AccessibleName")));
			this.PanelUseVideoOverlay.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("PanelUseVideoOverlay.Anchor")));
			this.PanelUseVideoOverlay.AutoScroll = ((bool)(resources.GetObject("PanelUseVideoOverlay.AutoScroll")));
			this.PanelUseVideoOverlay.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("PanelUseVideoOverlay.AutoScrollMargin")));
			this.PanelUseVideoOverlay.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("PanelUseVideoOverlay.AutoScrollMinSize")));
			this.PanelUseVideoOverlay.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("PanelUseVideoOverlay.BackgroundImage")));
			this.PanelUseVideoOverlay.Controls.AddRange(new System.Windows.Forms.Control[] {
																							   this.CheckBoxUseVideoOverlay});
			this.PanelUseVideoOverlay.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("PanelUseVideoOverlay.Dock")));
			this.PanelUseVideoOverlay.Enabled = ((bool)(resources.GetObject("PanelUseVideoOverlay.Enabled")));
			this.PanelUseVideoOverlay.Font = ((System.Drawing.Font)(resources.GetObject("PanelUseVideoOverlay.Font")));
			this.PanelUseVideoOverlay.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("PanelUseVideoOverlay.ImeMode")));
			this.PanelUseVideoOverlay.Location = ((System.Drawing.Point)(resources.GetObject("PanelUseVideoOverlay.Location")));
			this.PanelUseVideoOverlay.Name = "PanelUseVideoOverlay";
			this.PanelUseVideoOverlay.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("PanelUseVideoOverlay.RightToLeft")));
			this.PanelUseVideoOverlay.Size = ((System.Drawing.Size)(resources.GetObject("PanelUseVideoOverlay.Size")));
			this.PanelUseVideoOverlay.TabIndex = ((int)(resources.GetObject("PanelUseVideoOverlay.TabIndex")));
			this.PanelUseVideoOverlay.TabStop = true;
			this.PanelUseVideoOverlay.Text = resources.GetString("PanelUseVideoOverlay.Text");
			this.PanelUseVideoOverlay.Visible = ((bool)(resources.GetObject("PanelUseVideoOverlay.Visible")));
			// 
			// CheckBoxUseVideoOverlay
			// 
			this.CheckBoxUseVideoOverlay.AccessibleDescription = ((string)(resources.GetObject("CheckBoxUseVideoOverlay.AccessibleDescription")));
			this.CheckBoxUseVideoOverlay.AccessibleName = ((string)(resources.GetObject("CheckBoxUseVideoOverlay.AccessibleName")));
			this.CheckBoxUseVideoOverlay.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("CheckBoxUseVideoOverlay.Anchor")));
			this.CheckBoxUseVideoOverlay.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("CheckBoxUseVideoOverlay.Appearance")));
			this.CheckBoxUseVideoOverlay.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(184)), ((System.Byte)(248)));
			this.CheckBoxUseVideoOverlay.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("CheckBoxUseVideoOverlay.BackgroundImage")));
			this.CheckBoxUseVideoOverlay.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("CheckBoxUseVideoOverlay.CheckAlign")));
			this.CheckBoxUseVideoOverlay.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("CheckBoxUseVideoOverlay.Dock")));
			this.CheckBoxUseVideoOverlay.Enabled = ((bool)(resources.GetObject("CheckBoxUseVideoOverlay.Enabled")));
			this.CheckBoxUseVideoOverlay.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("CheckBoxUseVideoOverlay.FlatStyle")));
			this.CheckBoxUseVideoOverlay.Font = ((System.Drawing.Font)(resources.GetObject("CheckBoxUseVideoOverlay.Font")));
			this.CheckBoxUseVideoOverlay.Image = ((System.Drawing.Image)(resources.GetObject("CheckBoxUseVideoOverlay.Image")));
			this.CheckBoxUseVideoOverlay.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("CheckBoxUseVideoOverlay.ImageAlign")));
			this.CheckBoxUseVideoOverlay.ImageIndex = ((int)(resources.GetObject("CheckBoxUseVideoOverlay.ImageIndex")));
			this.CheckBoxUseVideoOverlay.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("CheckBoxUseVideoOverlay.ImeMode")));
			this.CheckBoxUseVideoOverlay.Location = ((System.Drawing.Point)(resources.GetObject("CheckBoxUseVideoOverlay.Location")));
			this.CheckBoxUseVideoOverlay.Name = "CheckBoxUseVideoOverlay";
			this.CheckBoxUseVideoOverlay.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("CheckBoxUseVideoOverlay.RightToLeft")));
			this.CheckBoxUseVideoOverlay.Size = ((System.Drawing.Size)(resources.GetObject("CheckBoxUseVideoOverlay.Size")));
			this.CheckBoxUseVideoOverlay.TabIndex = ((int)(resources.GetObject("CheckBoxUseVideoOverlay.TabIndex")));
			this.CheckBoxUseVideoOverlay.Text = resources.GetString("CheckBoxUseVideoOverlay.Text");
			this.CheckBoxUseVideoOverlay.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("CheckBoxUseVideoOverlay.TextAlign")));
			this.CheckBoxUseVideoOverlay.Visible = ((bool)(resources.GetObject("CheckBoxUseVideoOverlay.Visible")));
			this.CheckBoxUseVideoOverlay.CheckedChanged += new System.EventHandler(this.CheckBoxUseVideoOverlay_CheckedChanged);
			// 
			// PanelVideoPlayback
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
																		  this.PanelTasks,
																		  this.ImageLinkHotKeys,
																		  this.ImageLinkBack});
			this.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("$this.Dock")));
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "PanelVideoPlayback";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.TabIndex = ((int)(resources.GetObject("$this.TabIndex")));
			this.Visible = ((bool)(resources.GetObject("$this.Visible")));
			this.Watermark = ((System.Drawing.Image)(resources.GetObject("$this.Watermark")));
			this.Load += new System.EventHandler(this.PanelVideoPlayback_Load);
			this.VisibleChanged += new System.EventHandler(this.PanelVideoPlayback_VisibleChanged);
			this.PanelTasks.ResumeLayout(false);
			this.PanelMotionComp.ResumeLayout(false);
			this.PanelVideoTVImage.ResumeLayout(false);
			this.PanelVideoMonitorImage.ResumeLayout(false);
			this.PanelDVDMaxSettings.ResumeLayout(false);
			this.PanelUseDVDMax.ResumeLayout(false);
			this.PanelUseVideoOverlay.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region ControlSubPanel Members

		/// <summary>
		///  Implements <see cref="ControlSubPanel.TitleText"/>.
		/// </summary>
		string ControlSubPanel.TitleText
		{
			// The title and default description are fetched from the string manager on each read,
			// not cached.
			get
			{
				return StaticManagers.StringManager.GetString( "PanelTitle.VideoPlaybackSettings" );
			}
		}

		/// <summary>
		///  Implements <see cref="ControlSubPanel.DefaultImage"/>.
		/// </summary>
		Image ControlSubPanel.DefaultImage
		{
			get
			{
				return mDefaultImage;	
			}
		}

		/// <summary>
		///  Implements <see cref="ControlSubPanel.DefaultText"/>.
		/// </summary>
		string ControlSubPanel.DefaultText
		{
			get
			{
				return StaticManagers.StringManager.GetString( "PanelVideoPlayback.Description.Default" );
			}
		}

		#endregion

		private void PanelVideoPlayback_Load(object sender, EventArgs e)
		{			
			// The parent must be a FormControlPanel, or this cast throws; its description manager
			// supplies the help text shown for the hovered control.
			FormControlPanel ObjForm = (FormControlPanel)Parent;
			mDescManager = ObjForm.ControlDescriptionManager;
						
			string TextVideoTVImage			= StaticManagers.StringManager.GetString( "PanelVideoPlayback.Description.VideoTVImage" );
			string TextDVDMaxSettings		= StaticManagers.StringManager.GetString( "PanelVideoPlayback.Description.DVDMaxSettings" );
			string TextUseDVDMax			= StaticManagers.StringManager.GetString( "PanelVideoPlayback.Description.UseDVDMax" );
			string TextVideoMonitorImage	= StaticManagers.StringManager.GetString( "PanelVideoPlayback.Description.VideoMonitorImage" );
			string TextMotionComp			= StaticManagers.StringManager.GetString( "PanelVideoPlayback.Description.MotionComp" );
			string TextUseVideoOverlay		= StaticManagers.StringManager.GetString( "PanelVideoPlayback.Description.UseVideoOverlay" );
			string TextHotKeys				= StaticManagers.StringManager.GetString( "ControlPanel.Description.Hotkeys" );
			string TextBack					= StaticManagers.StringManager.GetString( "ControlPanel.Description.Back" );

			// Each checkbox or link is registered together with the panel that wraps it
			// (PanelUseDVDMax excepted), using the same text for both.
			mDescManager.AddControl( CheckBoxUseDVDMax,		TextUseDVDMax );
			mDescManager.AddControl( ImageLinkDVDMaxSettings, TextDVDMaxSettings );
			mDescManager.AddControl( PanelDVDMaxSettings, TextDVDMaxSettings );

			mDescManager.AddControl( ImageLinkVideoTVImage, TextVideoTVImage );
			mDescManager.AddControl( PanelVideoTVImage, TextVideoTVImage );
			mDescManager.AddControl( ImageLinkVideoMonitorImage, TextVideoMonitorImage );
			mDescManager.AddControl( PanelVideoMonitorImage, TextVideoMonitorImage );

			mDescManager.AddControl( CheckBoxMotionComp, TextMotionComp );
			mDescManager.AddControl( PanelMotionComp, TextMotionComp );

			mDescManager.AddControl( CheckBoxUseVideoOverlay, TextUseVideoOverlay );
			mDescManager.AddControl( PanelUseVideoOverlay, TextUseVideoOverlay );

			mDescManager.AddControl( ImageLinkHotKeys, TextHotKeys );
			mDescManager.AddControl( ImageLinkBack, TextBack );			
		}

		private void PanelVideoPlayback_VisibleChanged(object sender, EventArgs e)
		{
			try
			{
				// Showing acquires objects and adds handlers, and hiding removes them, so a show
				// and hide pair leaves no extra subscription behind.
				if ( this.Visible )
				{
					// First get our adapter
					mAdapter = PowerDeskCompatibleAdapter.All[0];

					// Make sure we can DVDMax today
					mDVDMaxSupported = DVDMax.IsSupported( mAdapter );
					if ( mDVDMaxSupported )
					{
						mDVDMaxDH = DVDMaxDualHeadSingleton.GetInstance( mAdapter );
						// DVDMax is checked before the settings object is fetched, so
						// mDVDMaxSupported is known before InitControls reads it.
						mDVDMaxDH.DVDMaxChanged += new FeatureChangeHandler( DVDMaxChanged );
					}

					// Get the attributes and settings of the adapter
					mAdapterSettings = PowerDeskCompatibleAdapterSettings.FromAdapter( mAdapter );
					mAdapterSettings.AdapterSettingsChanged += new AdapterSettingsChangeHandler( AdapterSettingsChanged );

					CustomSystemEvents.DisplayChanged += new EventHandler( DisplayChanged );

					// Order matters here: UpdateAllControls reads the Visible and Enabled values
					// that InitControls has just set.
					InitControls();
					UpdateAllControls();
				}
				else
				{
					// Release what is needed
					if ( mDVDMaxDH != null )
					{
						mDVDMaxDH.DVDMaxChanged -= new FeatureChangeHandler( DVDMaxChanged );
					}	

					if ( mAdapterSettings != null )
					{
						mAdapterSettings.AdapterSettingsChanged -= new AdapterSettingsChangeHandler( AdapterSettingsChanged );
					}

					CustomSystemEvents.DisplayChanged -= new EventHandler( DisplayChanged );
				}
			}
			catch ( Exception ex )
			{
				// Any failure while showing or hiding ends here; if the adapter turns out not to
				// support DVDMax the user is warned and the panel closes, otherwise only a generic
				// error is shown.
				Log.WriteException( ex );
				
				if ( mAdapter != null &&
					 !DVDMax.IsSupported( mAdapter ) )
				{
					// This should never happen, but just in case
					// to let the person know...
					MessageBox.Show( this,
									 StaticManagers.StringManager.GetString( "Message.Text.FeatureSupport" ),
									 StaticManagers.StringManager.GetString( "Message.Caption.Warning" ),
									 MessageBoxButtons.OK,
									 MessageBoxIcon.Warning );
					// Returns to the previous sub-panel of the parent form.
					ClosePanel();
				}
				else
				{
					// just display an unexpected error message...
					MessageBox.Show( this,
									 StaticManagers.StringManager.GetString( "Message.Text.Error" ),
									 StaticManagers.StringManager.GetString( "Message.Caption.Error" ),
									 MessageBoxButtons.OK,
									 MessageBoxIcon.Error );
				}
			}

		}

		private void InitControls()
		{
			// The flag is cleared after the try/catch, so it is reset even when an error was
			// reported.
			mInternalUpdate = true;

			try
			{
				// Set up visibility of groupbox sections
				PanelMotionComp.Visible		= mAdapterSettings.IsAdjustable( PowerDeskCompatibleAdapterSettingsId.MotionComp );
				PanelUseVideoOverlay.Visible = mAdapterSettings.IsAdjustable( PowerDeskCompatibleAdapterSettingsId.OverlaySupport );

				bool NativeTVCapable		= false;
				bool NativeAnalogCapable	= false;
				bool DVDMaxDualHeadActive	= false;
				bool HasOverlay = false;
				
				// Check native capabilities first
				foreach ( IAttachedOutput ObjAttachedOutput in mAdapter.AttachedOutputs )
				{								
					IPowerDeskCompatibleMonitor ObjMonitor = PowerDeskCompatibleMonitor.FromOutput( ObjAttachedOutput );
					
					if ( ObjMonitor.Type == MonitorType.TV )
					{
						NativeTVCapable = true;
					}
					else if ( ObjAttachedOutput.OverlayPresent )
					{
						HasOverlay = true;
					}
				}
				
				// if we don't currently have a TV, check them all.
				if ( !NativeTVCapable )
				{
					// When no TV is attached, every output is tried, attached or not. Per-output
					// exceptions are logged and skipped so one bad output does not abort the scan,
					// and the first TV found ends it.
					foreach ( IOutput ObjOutput in mAdapter.Outputs )
					{
                        try
                        {
                            IPowerDeskCompatibleMonitor ObjMonitor = PowerDeskCompatibleMonitor.FromOutput( ObjOutput );

                            if ( ObjMonitor.Type == MonitorType.TV )
                            {
                                NativeAnalogCapable = true;
                                break;
                            }
                        }
                        catch ( Exception ex )
                        {
                            Log.WriteException( ex );
                        }
					}
				}

				// DVDMax dual-head activity counts only when a TV exists on an output that is not
				// attached.
				if ( mDVDMaxSupported )
				{
					if ( NativeAnalogCapable )
					{
						DVDMaxDualHeadActive = mDVDMaxDH.Active;
					}
				}

				// Example: no attached TV, an unattached TV output, DVDMax supported and Active
				// true gives a TV section that is visible and enabled; with Active false it is
				// visible but disabled.
				mAdjustVideoTVSupported		= NativeTVCapable || DVDMaxDualHeadActive;
				PanelVideoTVImage.Visible	= NativeTVCapable || NativeAnalogCapable;
				PanelVideoTVImage.Enabled	= mAdjustVideoTVSupported;

				mAdjustVideoMonitorSupported = HasOverlay;
				// The monitor image section appears only when an overlay-capable, non-TV attached
				// output exists, and it is enabled whenever it is shown.
				PanelVideoMonitorImage.Visible = PanelVideoMonitorImage.Enabled = mAdjustVideoMonitorSupported;

				// These are provisional values; UpdateAllControls immediately narrows them further
				// by the overlay checkbox.
				PanelUseDVDMax.Enabled		= mDVDMaxSupported;
				PanelDVDMaxSettings.Enabled = mDVDMaxSupported;
			}
			catch ( Exception ex )
			{
				Log.WriteException( ex );				

				// just display an unexpected error message...
				MessageBox.Show( this,
					StaticManagers.StringManager.GetString( "Message.Text.Error" ),
					StaticManagers.StringManager.GetString( "Message.Caption.Error" ),
					MessageBoxButtons.OK,
					MessageBoxIcon.Error );
			}

			mInternalUpdate = false;
		}

		private void UpdateAllControls()
		{
			mInternalUpdate = true;

			try
			{
				// PanelUseDVDMax.Enabled holds whatever the previous pass left. InitControls sets
				// it to mDVDMaxSupported, while a prior UpdateAllControls also required the
				// overlay box to be checked.
				if ( mDVDMaxSupported && PanelUseDVDMax.Enabled )
				{
					CheckBoxUseDVDMax.Checked = mDVDMaxDH.Active;
				}

				// Hidden sections are not reloaded, so their checkboxes keep their existing
				// Checked state.
				if ( PanelMotionComp.Visible )
				{
					CheckBoxMotionComp.Checked = mAdapterSettings.MotionCompensation == MotionCompensation.On;
				}

				if ( PanelUseVideoOverlay.Visible )
				{
					CheckBoxUseVideoOverlay.Checked = mAdapterSettings.OverlaySupport == OverlaySupport.On;
				}

				// Set up the items that depend on the state of the Overlay Checkbox
				PanelUseDVDMax.Enabled		= mDVDMaxSupported && CheckBoxUseVideoOverlay.Checked;
				PanelDVDMaxSettings.Enabled = mDVDMaxSupported && CheckBoxUseVideoOverlay.Checked;

				PanelVideoMonitorImage.Enabled = mAdjustVideoMonitorSupported && CheckBoxUseVideoOverlay.Checked;
				PanelVideoTVImage.Enabled = mAdjustVideoTVSupported && CheckBoxUseVideoOverlay.Checked;
			}
			catch ( Exception ex )
			{
				Log.WriteException( ex );				

				// just display an unexpected error message...
				MessageBox.Show( this,
					StaticManagers.StringManager.GetString( "Message.Text.Error" ),
					StaticManagers.StringManager.GetString( "Message.Caption.Error" ),
					MessageBoxButtons.OK,
					MessageBoxIcon.Error );
			}

			mInternalUpdate = false;
		}

		/// <summary>
		/// Closes this panel...
		/// </summary>
		private void ClosePanel()
		{
			FormControlPanel ObjForm = (FormControlPanel)Parent;
			// The other close paths all go through here.
			ObjForm.ShowPreviousSubPanel();
		}

		/// <summary>
		/// Handles notifications of DVDMax changes
		/// </summary>
		private void DVDMaxChanged( object sender, FeatureChanges changes )
		{
			// We handle the event if it's not triggered by us
			if ( sender != this )
			{
				// The adapter changed. We close the form
				// because things changed underneath us.
				if ( (changes & FeatureChanges.AdapterFeatures) == FeatureChanges.AdapterFeatures ||
					 (changes & FeatureChanges.AdapterSelection) == FeatureChanges.AdapterSelection )
				{
					// If either the AdapterFeatures or the AdapterSelection bit is set, the panel
					// closes. Any other change rebuilds the controls, and notifications whose
					// sender is this panel are ignored.
					ClosePanel();
				}
				else
				{
					InitControls();
					UpdateAllControls();
				}
			}
		}	

		/// <summary>
		/// Handles the adapter settings changes
		/// </summary>
		private void AdapterSettingsChanged( object sender )
		{
			// We handle the event if it's not triggered by us
			if ( sender != this )
			{
				// Re-running InitControls is needed because IsAdjustable results may differ with
				// the new settings.
				InitControls();
				UpdateAllControls();
			}
		}

		private void DisplayChanged( object sender, EventArgs e )
		{
			// An adapter that is no longer valid closes the panel; a valid one gets a freshly
			// fetched settings object before the controls are rebuilt.
			if ( mAdapter.Valid )
			{				
				// The newly fetched settings object replaces the old one, and the old object's
				// handler is removed first.
				if ( mAdapterSettings != null )
				{
					mAdapterSettings.AdapterSettingsChanged -= new AdapterSettingsChangeHandler( AdapterSettingsChanged );
				}
				mAdapterSettings = PowerDeskCompatibleAdapterSettings.FromAdapter( mAdapter );
				mAdapterSettings.AdapterSettingsChanged += new AdapterSettingsChangeHandler( AdapterSettingsChanged );

				InitControls();
				UpdateAllControls();
			}
			else
			{
				ClosePanel();
			}
		}

		/// <summary>
		/// Handles DVDMax enable checkbox
		/// </summary>
		private void CheckBoxUseDVDMax_CheckedChanged(object sender, EventArgs e)
		{
			if ( mInternalUpdate == false )
			{
				if ( !mDVDMaxSupported )
					return;

				try
				{
					// Active is set before PromptAndApply is called. InitControls runs again
					// afterwards because DVDMax activity feeds the TV section's enabled state.
					mDVDMaxDH.Active = CheckBoxUseDVDMax.Checked;					
					Applier.PromptAndApply( this, mDVDMaxDH );
		
					InitControls();
					UpdateAllControls();
				}
				catch ( Exception ex )
				{
					Log.WriteException( ex );			

					// just display an unexpected error message...
					MessageBox.Show( this,
						StaticManagers.StringManager.GetString( "Message.Text.Error" ),
						StaticManagers.StringManager.GetString( "Message.Caption.Error" ),
						MessageBoxButtons.OK,
						MessageBoxIcon.Error );
				}
			}
		}

		/// <summary>
		/// Handles motion comp checkbox
		/// </summary>
		private void CheckBoxMotionComp_CheckedChanged(object sender, EventArgs e)
		{
			if ( mInternalUpdate == false )
			{
				try
				{
					if ( CheckBoxMotionComp.Checked )
						mAdapterSettings.MotionCompensation = MotionCompensation.On;
					else
						mAdapterSettings.MotionCompensation = MotionCompensation.Off;
					
					// Only UpdateAllControls is needed afterwards, since motion compensation does
					// not enter any capability flag.
					Applier.PromptAndApply( this, mAdapterSettings );

					UpdateAllControls();
				}
				catch ( Exception ex )
				{
					Log.WriteException( ex );				

					// just display an unexpected error message...
					MessageBox.Show( this,
						StaticManagers.StringManager.GetString( "Message.Text.Error" ),
						StaticManagers.StringManager.GetString( "Message.Caption.Error" ),
						MessageBoxButtons.OK,
						MessageBoxIcon.Error );
				}
			}
		}

		/// <summary>
		/// Handles overlay active checkbox
		/// </summary>
		private void CheckBoxUseVideoOverlay_CheckedChanged(object sender, EventArgs e)
		{
			if ( mInternalUpdate == false )
			{
				try
				{
					if ( CheckBoxUseVideoOverlay.Checked )
						mAdapterSettings.OverlaySupport = OverlaySupport.On;
					else
						mAdapterSettings.OverlaySupport = OverlaySupport.Off;

					Applier.PromptAndApply( this, mAdapterSettings );

					// Refreshing re-gates the DVDMax and image sections, which all depend on this
					// checkbox.
					UpdateAllControls();
				}
				catch ( Exception ex )
				{
					Log.WriteException( ex );				

					// just display an unexpected error message...
					MessageBox.Show( this,
						StaticManagers.StringManager.GetString( "Message.Text.Error" ),
						StaticManagers.StringManager.GetString( "Message.Caption.Error" ),
						MessageBoxButtons.OK,
						MessageBoxIcon.Error );
				}
			}
		}

		/// <summary>
		/// Clicked when the DVDMax Settings links is clicked
		/// </summary>
		private void ImageLinkDVDMaxSettings_Click(object sender, EventArgs e)
		{
			// The sub-panel is added by type, configured, and only then shown. Indexing
			// AttachedOutputs[0] needs at least one attached output.
			FormControlPanel ObjForm = (FormControlPanel)Parent;

			// Add the DVDMax panel to the FormControlPanel.
			ObjForm.AddPanel( typeof( PanelDVDMaxSettings ) );

			// Setup the DVDMax panel...
			PanelDVDMaxSettings ObjPanelDVDMaxSettings = (PanelDVDMaxSettings)ObjForm.FindSubPanel( typeof( PanelDVDMaxSettings ) );
			if ( ObjPanelDVDMaxSettings != null )
			{
				ObjPanelDVDMaxSettings.SourceOutput = mAdapter.AttachedOutputs[0];
			}

			// Then go to the DVDMax panel.
			ObjForm.ShowSubPanel( typeof( PanelDVDMaxSettings ) );
		}

		/// <summary>
		/// Clicked when Video TV Image settings link clicked
		/// </summary>
		private void ImageLinkVideoTVImage_Click(object sender, EventArgs e)
		{
			// Same add, configure and show sequence as the DVDMax link, passing this panel's
			// adapter as ProcAmpsAdapter.
			FormControlPanel ObjForm = (FormControlPanel)Parent;

			// Add the Video Playback On TV panel to the FormControlPanel.
			ObjForm.AddPanel( typeof( PanelVideoPlaybackOnTV ) );

			// Setup the TV panel...
			PanelVideoPlaybackOnTV ObjPanelVideoPlaybackOnTV = (PanelVideoPlaybackOnTV)ObjForm.FindSubPanel( typeof( PanelVideoPlaybackOnTV ) );
			if ( ObjPanelVideoPlaybackOnTV != null )
			{
				ObjPanelVideoPlaybackOnTV.ProcAmpsAdapter = mAdapter;
			}

			// Then go to the Video Playback On TV panel.
			ObjForm.ShowSubPanel( typeof( PanelVideoPlaybackOnTV ) );
		}

		/// <summary>
		/// Clicked when Video Monitor Image link clicked
		/// </summary>
		private void ImageLinkVideoMonitorImage_Click(object sender, EventArgs e)
		{
			// Same sequence again, this time for the monitor image page.
			FormControlPanel ObjForm = (FormControlPanel)Parent;

			// Add it
			ObjForm.AddPanel( typeof( PanelVideoPlaybackOnMonitor ) );

			// Setup it...
			PanelVideoPlaybackOnMonitor ObjPanelVideoPlaybackOnMonitor = (PanelVideoPlaybackOnMonitor)ObjForm.FindSubPanel( typeof( PanelVideoPlaybackOnMonitor ) );
			if ( ObjPanelVideoPlaybackOnMonitor != null )
			{
				ObjPanelVideoPlaybackOnMonitor.ProcAmpsAdapter = mAdapter;
			}

			// Then go to it
			ObjForm.ShowSubPanel( typeof( PanelVideoPlaybackOnMonitor ) );
		}

		/// <summary>
		/// Clicked when the hotkeys link is clicked
		/// </summary>
		private void ImageLinkHotKeys_Click(object sender, EventArgs e)
		{
			{
				IHotkeysPlugIn ObjHotKey = null;
				Type[] plugInTypes = PluginFinder.GetTypesByInterface(PowerDeskPlugins.Plugins, typeof(IHotkeysPlugIn));

				foreach (Type aType in plugInTypes)
				{
					// Full assembly names begin with the simple name followed by a comma, so
					// "DVDMax," matches only an assembly named exactly DVDMax; the first match
					// wins.
					if ( aType.Assembly.FullName.StartsWith( "DVDMax," ) )
					{
						ObjHotKey = (IHotkeysPlugIn)PluginInstances.GetPlugin( aType );
						break;
					}
				}
				

				// The dialog needs both a hotkeys manager and an assigner plugin, taking the first
				// type found of each; if either is missing the click does nothing.
				plugInTypes = PluginFinder.GetTypesByInterface(PowerDeskPlugins.Plugins, typeof(IHotkeysManager));

				if (plugInTypes.Length > 0)
				{
					IHotkeysManager ObjHotKeysManager = (IHotkeysManager)PluginInstances.GetPlugin(plugInTypes[0]);
					plugInTypes = PluginFinder.GetTypesByInterface(PowerDeskPlugins.Plugins, typeof(IHotkeysAssigner));

					if (plugInTypes.Length > 0)
					{
						IHotkeysAssigner hkAssigner = (IHotkeysAssigner)PluginInstances.GetPlugin(plugInTypes[0]);
						FormHotkeys formHotkeys;

						// The caption of the DVDMax hotkeys plugin is passed only when that plugin
						// was found; otherwise the dialog opens without it.
						if ( ObjHotKey != null )
						{							
							formHotkeys = new FormHotkeys( ObjHotKeysManager, hkAssigner, ObjHotKey.Caption );
						}
						else
						{
							formHotkeys = new FormHotkeys( ObjHotKeysManager, hkAssigner );
						}

						// The dialog is modal, and it is disposed once it closes.
						formHotkeys.ShowDialog();
						formHotkeys.Dispose();
					}
				}
			}	
		}

		/// <summary>
		/// Handles back image link clicked...
		/// </summary>
		private void ImageLinkBack_Click(object sender, EventArgs e)
		{
			// Same path as a DVDMax change of adapter selection: back to the previous sub-panel.
			ClosePanel();
		}

	}
}
