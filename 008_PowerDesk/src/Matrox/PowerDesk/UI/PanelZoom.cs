/*
 * A settings sub-panel that reads and edits the zoom state of the adapter behind one attached
 * output. The source output must be set before the panel becomes visible; on each show the panel
 * looks up the adapter, obtains the shared zoom object, subscribes to its change event and fills
 * the controls, and on each hide it unsubscribes. User edits write attributes on the zoom object,
 * hand it to Applier.PromptAndApply, then re-read the state into the controls. The shared
 * mInternalUpdate flag keeps those refreshes from re-entering the edit handlers.
 */
using System.ComponentModel;
using System.Drawing;
using System;
using System.Windows.Forms;
using Matrox.PowerDesk.Devices;
using Matrox.PowerDesk.Features;
using Matrox.PowerDesk.Hotkeys;
using Matrox.PowerDesk.Plugins;
using Matrox.ResourceManagement;

namespace Matrox.PowerDesk.UI
{
	/// <summary>
	/// Hosted as a child of FormControlPanel, which supplies the description manager and the
	/// navigation back to the previous sub-panel; ControlSubPanel gives the host its title, image
	/// and default description.
	/// </summary>
	internal class PanelZoom : SolleNix.PanelWatermark, ControlSubPanel
	{
		private System.Windows.Forms.GroupBox GroupBoxSettings;
		private System.Windows.Forms.Label LabelPanning;
		private System.Windows.Forms.ComboBox ComboBoxPanning;
		private System.Windows.Forms.CheckBox CheckBoxFiltering;
		private SolleNix.ImageLink ImageLinkSelectRegion;
		private SolleNix.ImageLink ImageLinkBack;
		private SolleNix.ImageLink ImageLinkDisableZoom;
		private SolleNix.ImageLink ImageLinkHotKeys;

		// ZoomManager feature instance.
		private IZoomDualHead mZoomDH = null;

		// Object describing the desktop to zoom on.
		private IAttachedOutput mSourceOutput = null;

		// PowerDeskCompatible Adapter supporting the source.
		private IPowerDeskCompatibleAdapter mAdapter = null;

		// Flag indicating if we are doing internal controls updating.
		private bool mInternalUpdate = false;

		// Cached feature state.
		private bool mZoomSupported = false;
		/// <summary>
		/// Filled by InitAllControls on every show or external change and read by UpdateAllControls
		/// and the handlers, so they reflect the last full initialization rather than a live query.
		/// </summary>
		private bool mFilteringSupported = false;
		private bool mPanningSupported = false;
		private bool mSourceRectangleSupported = false;
		/// <summary>
		/// Adjustable flags only drive Enabled, while the supported flags above drive Visible, so a
		/// control can be shown but greyed out.
		/// </summary>
		private bool mFilteringAdjustable = false;
		private bool mPanningAdjustable = false;
		private bool mSourceRectangleAdjustable = false;

		/// <summary>
		/// Loaded once in the constructor and returned unchanged on every
		/// ControlSubPanel.DefaultImage read.
		/// </summary>
		private Image mDefaultImage = null;

		/// <summary>
		/// Obtained from the parent form in PanelZoom_Load; it stays null until the panel is
		/// loaded.
		/// </summary>
		private ControlDescriptionManager mDescManager = null;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Only builds the controls and loads the image; no zoom object is opened here, which
		/// happens when the panel is shown.
		/// </summary>
		public PanelZoom()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// The image is read from the resources of the assembly that contains this panel.
			mDefaultImage = SolvitraResourceReader.ReadImage( System.Reflection.Assembly.GetExecutingAssembly(), "Zoom Settings.png");
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}

				// Unregister to the change notifications
				if (mZoomDH != null)
				{
					// Removing the handler is harmless if the panel was already hidden, because
					// removing a delegate that is not subscribed leaves a C# event unchanged.
					mZoomDH.ZoomChanged -= new Matrox.PowerDesk.Features.FeatureChangeHandler(ZoomChanged);
				}
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PanelZoom));
			this.GroupBoxSettings = new System.Windows.Forms.GroupBox();
			this.LabelPanning = new System.Windows.Forms.Label();
			this.ComboBoxPanning = new System.Windows.Forms.ComboBox();
			this.CheckBoxFiltering = new System.Windows.Forms.CheckBox();
			this.ImageLinkSelectRegion = new SolleNix.ImageLink();
			this.ImageLinkBack = new SolleNix.ImageLink();
			this.ImageLinkDisableZoom = new SolleNix.ImageLink();
			this.ImageLinkHotKeys = new SolleNix.ImageLink();
			this.GroupBoxSettings.SuspendLayout();
			this.SuspendLayout();
			// 
			// GroupBoxSettings
			// 
			this.GroupBoxSettings.AccessibleDescription = ((string)(resources.GetObject("GroupBoxSettings.AccessibleDescription")));
			this.GroupBoxSettings.AccessibleName = ((string)(resources.GetObject("GroupBoxSettings.AccessibleName")));
			this.GroupBoxSettings.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("GroupBoxSettings.Anchor")));
			this.GroupBoxSettings.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("GroupBoxSettings.BackgroundImage")));
			this.GroupBoxSettings.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                            this.LabelPanning,
                                                                                            this.ComboBoxPanning,
                                                                                            this.CheckBoxFiltering});
			this.GroupBoxSettings.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("GroupBoxSettings.Dock")));
			this.GroupBoxSettings.Enabled = ((bool)(resources.GetObject("GroupBoxSettings.Enabled")));
			this.GroupBoxSettings.Font = ((System.Drawing.Font)(resources.GetObject("GroupBoxSettings.Font")));
			this.GroupBoxSettings.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("GroupBoxSettings.ImeMode")));
			this.GroupBoxSettings.Location = ((System.Drawing.Point)(resources.GetObject("GroupBoxSettings.Location")));
			this.GroupBoxSettings.Name = "GroupBoxSettings";
			this.GroupBoxSettings.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("GroupBoxSettings.RightToLeft")));
			this.GroupBoxSettings.Size = ((System.Drawing.Size)(resources.GetObject("GroupBoxSettings.Size")));
			this.GroupBoxSettings.TabIndex = ((int)(resources.GetObject("GroupBoxSettings.TabIndex")));
			this.GroupBoxSettings.TabStop = false;
			this.GroupBoxSettings.Text = resources.GetString("GroupBoxSettings.Text");
			this.GroupBoxSettings.Visible = ((bool)(resources.GetObject("GroupBoxSettings.Visible")));
			// 
			// LabelPanning
			// 
			this.LabelPanning.AccessibleDescription = ((string)(resources.GetObject("LabelPanning.AccessibleDescription")));
			this.LabelPanning.AccessibleName = ((string)(resources.GetObject("LabelPanning.AccessibleName")));
			this.LabelPanning.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("LabelPanning.Anchor")));
			this.LabelPanning.AutoSize = ((bool)(resources.GetObject("LabelPanning.AutoSize")));
			this.LabelPanning.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("LabelPanning.Dock")));
			this.LabelPanning.Enabled = ((bool)(resources.GetObject("LabelPanning.Enabled")));
			this.LabelPanning.Font = ((System.Drawing.Font)(resources.GetObject("LabelPanning.Font")));
			this.LabelPanning.Image = ((System.Drawing.Image)(resources.GetObject("LabelPanning.Image")));
			this.LabelPanning.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("LabelPanning.ImageAlign")));
			this.LabelPanning.ImageIndex = ((int)(resources.GetObject("LabelPanning.ImageIndex")));
			this.LabelPanning.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("LabelPanning.ImeMode")));
			this.LabelPanning.Location = ((System.Drawing.Point)(resources.GetObject("LabelPanning.Location")));
			this.LabelPanning.Name = "LabelPanning";
			this.LabelPanning.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("LabelPanning.RightToLeft")));
			this.LabelPanning.Size = ((System.Drawing.Size)(resources.GetObject("LabelPanning.Size")));
			this.LabelPanning.TabIndex = ((int)(resources.GetObject("LabelPanning.TabIndex")));
			this.LabelPanning.Text = resources.GetString("LabelPanning.Text");
			this.LabelPanning.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("LabelPanning.TextAlign")));
			this.LabelPanning.Visible = ((bool)(resources.GetObject("LabelPanning.Visible")));
			// 
			// ComboBoxPanning
			// 
			this.ComboBoxPanning.AccessibleDescription = ((string)(resources.GetObject("ComboBoxPanning.AccessibleDescription")));
			this.ComboBoxPanning.AccessibleName = ((string)(resources.GetObject("ComboBoxPanning.AccessibleName")));
			this.ComboBoxPanning.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ComboBoxPanning.Anchor")));
			this.ComboBoxPanning.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ComboBoxPanning.BackgroundImage")));
			this.ComboBoxPanning.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ComboBoxPanning.Dock")));
			this.ComboBoxPanning.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ComboBoxPanning.Enabled = ((bool)(resources.GetObject("ComboBoxPanning.Enabled")));
			this.ComboBoxPanning.Font = ((System.Drawing.Font)(resources.GetObject("ComboBoxPanning.Font")));
			this.ComboBoxPanning.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ComboBoxPanning.ImeMode")));
			this.ComboBoxPanning.IntegralHeight = ((bool)(resources.GetObject("ComboBoxPanning.IntegralHeight")));
			this.ComboBoxPanning.ItemHeight = ((int)(resources.GetObject("ComboBoxPanning.ItemHeight")));
			this.ComboBoxPanning.Items.AddRange(new object[] {
                                                                 resources.GetString("ComboBoxPanning.Items.Items"),
                                                                 resources.GetString("ComboBoxPanning.Items.Items1"),
                                                                 resources.GetString("ComboBoxPanning.Items.Items2")});
			this.ComboBoxPanning.Location = ((System.Drawing.Point)(resources.GetObject("ComboBoxPanning.Location")));
			this.ComboBoxPanning.MaxDropDownItems = ((int)(resources.GetObject("ComboBoxPanning.MaxDropDownItems")));
			this.ComboBoxPanning.MaxLength = ((int)(resources.GetObject("ComboBoxPanning.MaxLength")));
			this.ComboBoxPanning.Name = "ComboBoxPanning";
			this.ComboBoxPanning.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ComboBoxPanning.RightToLeft")));
			this.ComboBoxPanning.Size = ((System.Drawing.Size)(resources.GetObject("ComboBoxPanning.Size")));
			this.ComboBoxPanning.TabIndex = ((int)(resources.GetObject("ComboBoxPanning.TabIndex")));
			this.ComboBoxPanning.Text = resources.GetString("ComboBoxPanning.Text");
			this.ComboBoxPanning.Visible = ((bool)(resources.GetObject("ComboBoxPanning.Visible")));
			this.ComboBoxPanning.SelectedIndexChanged += new System.EventHandler(this.ComboBoxPanning_SelectedIndexChanged);
			// 
			// CheckBoxFiltering
			// 
			this.CheckBoxFiltering.AccessibleDescription = ((string)(resources.GetObject("CheckBoxFiltering.AccessibleDescription")));
			this.CheckBoxFiltering.AccessibleName = ((string)(resources.GetObject("CheckBoxFiltering.AccessibleName")));
			this.CheckBoxFiltering.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("CheckBoxFiltering.Anchor")));
			this.CheckBoxFiltering.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("CheckBoxFiltering.Appearance")));
			this.CheckBoxFiltering.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("CheckBoxFiltering.BackgroundImage")));
			this.CheckBoxFiltering.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("CheckBoxFiltering.CheckAlign")));
			this.CheckBoxFiltering.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("CheckBoxFiltering.Dock")));
			this.CheckBoxFiltering.Enabled = ((bool)(resources.GetObject("CheckBoxFiltering.Enabled")));
			this.CheckBoxFiltering.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("CheckBoxFiltering.FlatStyle")));
			this.CheckBoxFiltering.Font = ((System.Drawing.Font)(resources.GetObject("CheckBoxFiltering.Font")));
			this.CheckBoxFiltering.Image = ((System.Drawing.Image)(resources.GetObject("CheckBoxFiltering.Image")));
			this.CheckBoxFiltering.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("CheckBoxFiltering.ImageAlign")));
			this.CheckBoxFiltering.ImageIndex = ((int)(resources.GetObject("CheckBoxFiltering.ImageIndex")));
			this.CheckBoxFiltering.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("CheckBoxFiltering.ImeMode")));
			this.CheckBoxFiltering.Location = ((System.Drawing.Point)(resources.GetObject("CheckBoxFiltering.Location")));
			this.CheckBoxFiltering.Name = "CheckBoxFiltering";
			this.CheckBoxFiltering.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("CheckBoxFiltering.RightToLeft")));
			this.CheckBoxFiltering.Size = ((System.Drawing.Size)(resources.GetObject("CheckBoxFiltering.Size")));
			this.CheckBoxFiltering.TabIndex = ((int)(resources.GetObject("CheckBoxFiltering.TabIndex")));
			this.CheckBoxFiltering.Text = resources.GetString("CheckBoxFiltering.Text");
			this.CheckBoxFiltering.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("CheckBoxFiltering.TextAlign")));
			this.CheckBoxFiltering.Visible = ((bool)(resources.GetObject("CheckBoxFiltering.Visible")));
			this.CheckBoxFiltering.CheckedChanged += new System.EventHandler(this.CheckBoxFiltering_CheckedChanged);
			// 
			// ImageLinkSelectRegion
			// 
			this.ImageLinkSelectRegion.AccessibleDescription = ((string)(resources.GetObject("ImageLinkSelectRegion.AccessibleDescription")));
			this.ImageLinkSelectRegion.AccessibleName = ((string)(resources.GetObject("ImageLinkSelectRegion.AccessibleName")));
			this.ImageLinkSelectRegion.ActiveLinkColor = System.Drawing.SystemColors.ControlText;
			this.ImageLinkSelectRegion.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ImageLinkSelectRegion.Anchor")));
			this.ImageLinkSelectRegion.AutoScroll = ((bool)(resources.GetObject("ImageLinkSelectRegion.AutoScroll")));
			this.ImageLinkSelectRegion.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ImageLinkSelectRegion.AutoScrollMargin")));
			this.ImageLinkSelectRegion.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ImageLinkSelectRegion.AutoScrollMinSize")));
			this.ImageLinkSelectRegion.BackColor = System.Drawing.Color.Transparent;
			this.ImageLinkSelectRegion.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ImageLinkSelectRegion.BackgroundImage")));
			this.ImageLinkSelectRegion.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ImageLinkSelectRegion.Dock")));
			this.ImageLinkSelectRegion.Enabled = ((bool)(resources.GetObject("ImageLinkSelectRegion.Enabled")));
			this.ImageLinkSelectRegion.Font = ((System.Drawing.Font)(resources.GetObject("ImageLinkSelectRegion.Font")));
			this.ImageLinkSelectRegion.ForeColor = System.Drawing.SystemColors.ControlText;
			this.ImageLinkSelectRegion.HoveringImage = ((System.Drawing.Image)(resources.GetObject("ImageLinkSelectRegion.HoveringImage")));
			this.ImageLinkSelectRegion.HoverLinkColor = System.Drawing.SystemColors.HotTrack;
			this.ImageLinkSelectRegion.Image = ((System.Drawing.Image)(resources.GetObject("ImageLinkSelectRegion.Image")));
			this.ImageLinkSelectRegion.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ImageLinkSelectRegion.ImeMode")));
			this.ImageLinkSelectRegion.LinkColor = System.Drawing.SystemColors.ControlText;
			this.ImageLinkSelectRegion.Location = ((System.Drawing.Point)(resources.GetObject("ImageLinkSelectRegion.Location")));
			this.ImageLinkSelectRegion.Name = "ImageLinkSelectRegion";
			this.ImageLinkSelectRegion.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ImageLinkSelectRegion.RightToLeft")));
			this.ImageLinkSelectRegion.Size = ((System.Drawing.Size)(resources.GetObject("ImageLinkSelectRegion.Size")));
			this.ImageLinkSelectRegion.TabIndex = ((int)(resources.GetObject("ImageLinkSelectRegion.TabIndex")));
			this.ImageLinkSelectRegion.TabStop = true;
			this.ImageLinkSelectRegion.Text = resources.GetString("ImageLinkSelectRegion.Text");
			this.ImageLinkSelectRegion.Visible = ((bool)(resources.GetObject("ImageLinkSelectRegion.Visible")));
			this.ImageLinkSelectRegion.Click += new System.EventHandler(this.ImageLinkSelectRegion_Click);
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
			// ImageLinkDisableZoom
			// 
			this.ImageLinkDisableZoom.AccessibleDescription = ((string)(resources.GetObject("ImageLinkDisableZoom.AccessibleDescription")));
			this.ImageLinkDisableZoom.AccessibleName = ((string)(resources.GetObject("ImageLinkDisableZoom.AccessibleName")));
			this.ImageLinkDisableZoom.ActiveLinkColor = System.Drawing.SystemColors.ControlText;
			this.ImageLinkDisableZoom.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ImageLinkDisableZoom.Anchor")));
			this.ImageLinkDisableZoom.AutoScroll = ((bool)(resources.GetObject("ImageLinkDisableZoom.AutoScroll")));
			this.ImageLinkDisableZoom.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ImageLinkDisableZoom.AutoScrollMargin")));
			this.ImageLinkDisableZoom.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ImageLinkDisableZoom.AutoScrollMinSize")));
			this.ImageLinkDisableZoom.BackColor = System.Drawing.Color.Transparent;
			this.ImageLinkDisableZoom.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ImageLinkDisableZoom.BackgroundImage")));
			this.ImageLinkDisableZoom.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ImageLinkDisableZoom.Dock")));
			this.ImageLinkDisableZoom.Enabled = ((bool)(resources.GetObject("ImageLinkDisableZoom.Enabled")));
			this.ImageLinkDisableZoom.Font = ((System.Drawing.Font)(resources.GetObject("ImageLinkDisableZoom.Font")));
			this.ImageLinkDisableZoom.ForeColor = System.Drawing.SystemColors.ControlText;
			this.ImageLinkDisableZoom.HoveringImage = ((System.Drawing.Image)(resources.GetObject("ImageLinkDisableZoom.HoveringImage")));
			this.ImageLinkDisableZoom.HoverLinkColor = System.Drawing.SystemColors.HotTrack;
			this.ImageLinkDisableZoom.Image = ((System.Drawing.Image)(resources.GetObject("ImageLinkDisableZoom.Image")));
			this.ImageLinkDisableZoom.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ImageLinkDisableZoom.ImeMode")));
			this.ImageLinkDisableZoom.LinkColor = System.Drawing.SystemColors.ControlText;
			this.ImageLinkDisableZoom.Location = ((System.Drawing.Point)(resources.GetObject("ImageLinkDisableZoom.Location")));
			this.ImageLinkDisableZoom.Name = "ImageLinkDisableZoom";
			this.ImageLinkDisableZoom.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ImageLinkDisableZoom.RightToLeft")));
			this.ImageLinkDisableZoom.Size = ((System.Drawing.Size)(resources.GetObject("ImageLinkDisableZoom.Size")));
			this.ImageLinkDisableZoom.TabIndex = ((int)(resources.GetObject("ImageLinkDisableZoom.TabIndex")));
			this.ImageLinkDisableZoom.TabStop = true;
			this.ImageLinkDisableZoom.Text = resources.GetString("ImageLinkDisableZoom.Text");
			this.ImageLinkDisableZoom.Visible = ((bool)(resources.GetObject("ImageLinkDisableZoom.Visible")));
			this.ImageLinkDisableZoom.Click += new System.EventHandler(this.ImageLinkDisableZoom_Click);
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
			// $this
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
                                                                          this.ImageLinkHotKeys,
                                                                          this.ImageLinkDisableZoom,
                                                                          this.ImageLinkSelectRegion,
                                                                          this.ImageLinkBack,
                                                                          this.GroupBoxSettings});
			this.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("$this.Dock")));
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "PanelZoom";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.TabIndex = ((int)(resources.GetObject("$this.TabIndex")));
			this.Visible = ((bool)(resources.GetObject("$this.Visible")));
			this.Watermark = ((System.Drawing.Bitmap)(resources.GetObject("$this.Watermark")));
			this.Load += new System.EventHandler(this.PanelZoom_Load);
			this.VisibleChanged += new System.EventHandler(this.PanelZoom_VisibleChanged);
			this.GroupBoxSettings.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region ControlSubPanel implementation

		string ControlSubPanel.TitleText
		{
			// Title and default description come from the shared string manager on each read, so
			// they follow its current language.
			get { return StaticManagers.StringManager.GetString("PanelTitle.Zoom.DH"); }
		}
		
		Image ControlSubPanel.DefaultImage
		{
			get { return mDefaultImage; }
		}

		string ControlSubPanel.DefaultText
		{
			get { return StaticManagers.StringManager.GetString("PanelZoomDH.Description.Default"); }
		}

		#endregion

		/// <summary>
		/// Sets the source of the zoom.
		/// </summary>
		/// <value>
		/// The source can be specified by either the root or an
		/// output of a Matrox PowerDesk compatible adapter.
		/// </value>
		public IAttachedOutput SourceOutput
		{
			// Write-only, and read when the panel turns visible; leaving it null makes that show
			// throw InvalidOperationException.
			set { mSourceOutput = value; }
		}

		#region Events handlers

		private void PanelZoom_Load(object sender, System.EventArgs e)
		{
			// The cast requires the direct parent to be a FormControlPanel; any other parent
			// throws InvalidCastException on load.
			FormControlPanel fcp = (FormControlPanel)(Parent);

			mDescManager = fcp.ControlDescriptionManager;

			string stringPanning = StaticManagers.StringManager.GetString("ZoomPanel.Description.Panning");
			string stringFiltering = StaticManagers.StringManager.GetString("ZoomPanel.Description.Filtering");
			string stringSelectRegion = StaticManagers.StringManager.GetString("ZoomPanel.Description.SelectRegion");
			string stringDisableZoom = StaticManagers.StringManager.GetString("ZoomPanel.Description.DisableZoom");
			string stringBack = StaticManagers.StringManager.GetString("ControlPanel.Description.Back");
			string stringHotkeys = StaticManagers.StringManager.GetString("ControlPanel.Description.Hotkeys");

			// The label and the combo box share the panning text, so pointing at either shows the
			// same description.
			mDescManager.AddControl(this.LabelPanning, stringPanning);
			mDescManager.AddControl(this.ComboBoxPanning, stringPanning);
			mDescManager.AddControl(this.CheckBoxFiltering, stringFiltering);
			mDescManager.AddControl(this.ImageLinkSelectRegion, stringSelectRegion);
			mDescManager.AddControl(this.ImageLinkDisableZoom, stringDisableZoom);
			mDescManager.AddControl(this.ImageLinkBack, stringBack);
			mDescManager.AddControl(this.ImageLinkHotKeys, stringHotkeys);
		}

		/// <summary>
		/// Subscription and unsubscription are paired with show and hide, so the zoom object holds
		/// at most one handler from this panel while it is visible.
		/// </summary>
		private void PanelZoom_VisibleChanged(object sender, System.EventArgs e)
		{
			if (this.Visible)
			{
				if (mSourceOutput != null)
				{
					// The adapter is re-read on every show, so a new SourceOutput set while hidden
					// takes effect at the next show.
					mAdapter = mSourceOutput.PowerDeskCompatibleAdapter;
				}
				else
				{
					throw new InvalidOperationException("Source not specified");
				}

				// When zoom is not supported mZoomDH is not assigned or subscribed here, and every
				// edit handler returns early on mZoomSupported.
				mZoomSupported = Zoom.IsSupported(mAdapter);

				if (mZoomSupported)
				{
					mZoomDH = ZoomDualHeadSingleton.GetInstance(mAdapter);

					// Ask for state change event notifications
					mZoomDH.ZoomChanged += new Matrox.PowerDesk.Features.FeatureChangeHandler(ZoomChanged);
				}

				// Initialize controls
				InitAllControls();
			}
			else
			{
				if (mZoomDH != null)
				{
					mZoomDH.ZoomChanged -= new Matrox.PowerDesk.Features.FeatureChangeHandler(ZoomChanged);
				}
			}
		}

		/// <summary>
		/// Re-reads support and adjustability of filtering, panning and source rectangle, applies
		/// them to control visibility and enabling, then fills in the current values. It runs on
		/// each show and on each external zoom change that does not close the panel.
		/// </summary>
		private void InitAllControls()
		{
			// Avoid processing generated index change events
			mInternalUpdate = true;

			try
			{
				// Cache those.
				mFilteringSupported = mZoomDH.DestinationAttributes.IsSupported(ZoomDestinationAttribute.FilteringType);
				// Filtering is a destination attribute while panning and the source rectangle are
				// source attributes, so support is asked of two attribute sets.
				mPanningSupported = mZoomDH.SourceAttributes.IsSupported(ZoomSourceAttribute.PanningStyle);
				mSourceRectangleSupported = mZoomDH.SourceAttributes.IsSupported(ZoomSourceAttribute.SourceRect);

				// Cache those.
				mFilteringAdjustable = mZoomDH.DestinationAttributes.IsAdjustable(ZoomDestinationAttribute.FilteringType);
				mPanningAdjustable = mZoomDH.SourceAttributes.IsAdjustable(ZoomSourceAttribute.PanningStyle);
				mSourceRectangleAdjustable = mZoomDH.SourceAttributes.IsAdjustable(ZoomSourceAttribute.SourceRect);

				// Hide the controls whose attribute is not supported
				ImageLinkDisableZoom.Visible = mZoomSupported && mSourceRectangleSupported;
				// Both zoom links depend on source-rectangle support; the disable link is enabled
				// later by UpdateAllControls according to whether zoom is active.
				ImageLinkSelectRegion.Visible = mZoomSupported && mSourceRectangleSupported;
				CheckBoxFiltering.Visible = mZoomSupported && mFilteringSupported;
				ComboBoxPanning.Visible = mZoomSupported && mPanningSupported;

				// Disable the controls whose attribute is not adjustable
				ImageLinkSelectRegion.Enabled = mSourceRectangleAdjustable;
				CheckBoxFiltering.Enabled = mFilteringAdjustable;
				ComboBoxPanning.Enabled = mPanningAdjustable;

				// UpdateAllControls also clears mInternalUpdate at its end; the flag is cleared
				// again below in case an exception skips that call.
				UpdateAllControls();
			}
			catch(Exception ex)
			{
				// When the adapter no longer reports zoom support the user is warned and sent back
				// to the previous sub-panel; any other failure only shows a generic error and
				// leaves the panel open.
				Log.WriteException(ex);

				// If we are doing the initial call then the PowerDeskCompatible Adapter might initially report support
				// but open our zoom instance object might throw an exception. A second attempt to initAllControl would
				// detect it because the FeatureSupport would be false.In this case close the panel back to multidisplay
				// panel
				if ((mAdapter != null) && (!Zoom.IsSupported(mAdapter)))
				{
					// Notify of the support issue
					MessageBox.Show(this, StaticManagers.StringManager.GetString("Message.Text.FeatureSupport"), StaticManagers.StringManager.GetString("Message.Caption.Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);

					// Close the panel.
					ClosePanel();
				}
				else
				{
					MessageBox.Show(this, StaticManagers.StringManager.GetString("Message.Text.Error"), StaticManagers.StringManager.GetString("Message.Caption.Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}

			mInternalUpdate = false;
		}

		/// <summary>
		/// Copies the live zoom state into the controls without touching visibility. Setting
		/// Checked or SelectedIndex raises the controls' change events, which is why
		/// mInternalUpdate is set around the updates.
		/// </summary>
		private void UpdateAllControls()
		{
			// Nothing is read when zoom is unsupported, so controls keep whatever values they had.
			if (!mZoomSupported)
			{
				return;
			}

			// Avoid processing generated index change events
			mInternalUpdate = true;

			try
			{
				// Enable the disable zoom button only while zoom is active
				ImageLinkDisableZoom.Enabled = mZoomSupported && mZoomDH.Active;

				// Update the filtering checkbox
				if (mFilteringSupported)
				{
					// Any filtering type other than NoFiltering shows as checked; toggling the box
					// off and on then writes BilinearFiltering, replacing any other type.
					if (mZoomDH.DestinationAttributes.FilteringType == ZoomFilteringType.NoFiltering)
					{
						CheckBoxFiltering.Checked = false;
					}
					else
					{
						CheckBoxFiltering.Checked = true;
					}
				}

				// Update the panning combo
				if (mPanningSupported)
				{
					// The combo indexes are fixed: 0 corner, 1 edge, 2 mouse-position panning,
					// matching the order of the three resource items; the same mapping is used in
					// ComboBoxPanning_SelectedIndexChanged and must change with it. Unknown styles
					// display as corner panning.
					switch (mZoomDH.SourceAttributes.PanningStyle)
					{
					case ZoomPanningStyle.CornerPanning:
					default:
						ComboBoxPanning.SelectedIndex = 0;
						break;

					case ZoomPanningStyle.EdgePanning:
						ComboBoxPanning.SelectedIndex = 1;
						break;

					case ZoomPanningStyle.MousePositionPanning:
						ComboBoxPanning.SelectedIndex = 2;
						break;
					}
				}
			}
			catch(Exception ex)
			{
				Log.WriteException(ex);

				// If we are doing the initial call then the PowerDeskCompatible Adapter might initially report support
				// but open our zoom instance object might throw an exception. A second attempt to initAllControl would
				// detect it because the FeatureSupport would be false.In this case close the panel back to multidisplay
				// panel
				if ((mAdapter != null) && (!Zoom.IsSupported(mAdapter)))
				{
					// Notify of the support issue
					MessageBox.Show(this, StaticManagers.StringManager.GetString("Message.Text.FeatureSupport"), StaticManagers.StringManager.GetString("Message.Caption.Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);

					// Close the panel.
					ClosePanel();
				}
				else
				{
					MessageBox.Show(this, StaticManagers.StringManager.GetString("Message.Text.Error"), StaticManagers.StringManager.GetString("Message.Caption.Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}

			mInternalUpdate = false;
		}

		/// <summary>
		/// Depends on the same FormControlPanel parent as the load handler and shows the previous
		/// sub-panel.
		/// </summary>
		private void ClosePanel()
		{
			FormControlPanel fcp = (FormControlPanel)(this.Parent);
			fcp.ShowPreviousSubPanel();
		}

		/// <summary>
		/// Handler for zoom changes raised by the shared zoom object; changes whose sender is this
		/// panel are ignored because the panel refreshes its own controls after each of its edits.
		/// </summary>
		private void ZoomChanged(object sender, FeatureChanges changes)
		{
			// Avoid processing changes that we are sending ourself
			if (sender != this)
			{
				// If panel is disconnected or feature support is removed
				if (((changes & FeatureChanges.PanelConnected) == FeatureChanges.PanelConnected)
					|| (((changes & FeatureChanges.FeatureSupport) == FeatureChanges.FeatureSupport)))
				{
					// A set PanelConnected or FeatureSupport bit means the panel may no longer be
					// valid for this adapter, so it closes instead of reinitializing.
					ClosePanel();
				}
				else
				{
					// Any other change re-reads support and adjustability as well as values, not
					// only the values.
					InitAllControls();
				}
			}
		}

		/// <summary>
		/// Lets the user pick a region of the source output, sets it as the zoom source rectangle,
		/// turns zoom on and applies. A Rectangle with zero X, Y, width and height counts as no
		/// selection and leaves the zoom untouched.
		/// </summary>
		private void ImageLinkSelectRegion_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (!mZoomSupported || !mSourceRectangleSupported)
				{
					return;
				}

				// The selector is given the source output area; the other two arguments are passed
				// as fixed values.
				FormDesktopAreaSelection desktopAreaSelector = new FormDesktopAreaSelection(mSourceOutput.Area, 4.0f / 3.0f, false);

				desktopAreaSelector.ShowDialog();
				Rectangle selectedArea = desktopAreaSelector.SelectedArea;

				// If the user choose a Rectangle
				if (!selectedArea.IsEmpty)
				{
					// Update the source rectangle of the zoom area
					mZoomDH.SourceAttributes.SourceRect = selectedArea;

					// Force activation of the zoom.
					if (!mZoomDH.Active)
					{
						// Zoom is switched on before applying, so choosing a region also activates
						// zoom.
						mZoomDH.Active = true;
					}

					if (mZoomDH.SourceAttributes.PanningStyle == ZoomPanningStyle.MousePositionPanning)
					{
						// With mouse-position panning the cursor is moved to the centre of the
						// chosen region, offset by the output origin. Example: output left 1280,
						// region left 100 and width 640 gives 100 + 320 + 1280 = 1700.
						int horizontalScreenPosition = selectedArea.Left + (selectedArea.Width / 2) + mSourceOutput.Area.Left;
						int verticalScreenPosition = selectedArea.Top + (selectedArea.Height / 2) + mSourceOutput.Area.Top;

						Cursor.Position = new Point(horizontalScreenPosition,verticalScreenPosition);
					}

					// Update, propagate and apply changes.
					Applier.PromptAndApply(this, mZoomDH);
				}

				// The dialog is disposed after reading SelectedArea, whether or not a region was
				// chosen.
				desktopAreaSelector.Dispose();

				// Update the controls.
				UpdateAllControls();
			}
			catch(Exception ex)
			{
				Log.WriteException(ex);

				// If we are doing the initial call then the PowerDeskCompatible Adapter might initially report support
				// but open our zoom instance object might throw an exception. A second attempt to initAllControl would
				// detect it because the FeatureSupport would be false.In this case close the panel back to multidisplay
				// panel
				if ((mAdapter != null) && (!Zoom.IsSupported(mAdapter)))
				{
					// Notify of the support issue
					MessageBox.Show(this, StaticManagers.StringManager.GetString("Message.Text.FeatureSupport"), StaticManagers.StringManager.GetString("Message.Caption.Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);

					// Close the panel.
					ClosePanel();
				}
				else
				{
					MessageBox.Show(this, StaticManagers.StringManager.GetString("Message.Text.Error"), StaticManagers.StringManager.GetString("Message.Caption.Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		/// <summary>
		/// Only an active zoom is switched off and applied; if zoom is already inactive the
		/// controls are just refreshed.
		/// </summary>
		private void ImageLinkDisableZoom_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (!mZoomSupported)
				{
					return;
				}

				// If zoom is active ...
				if (mZoomDH.Active)
				{
					// ... deactivate it.
					mZoomDH.Active = false;

					// Update, propagate and apply changes.
					Applier.PromptAndApply(this, mZoomDH);
				}

				// Update the controls.
				UpdateAllControls();
			}
			catch(Exception ex)
			{
				Log.WriteException(ex);

				// If we are doing the initial call then the PowerDeskCompatible Adapter might initially report support
				// but open our zoom instance object might throw an exception. A second attempt to initAllControl would
				// detect it because the FeatureSupport would be false.In this case close the panel back to multidisplay
				// panel
				if ((mAdapter != null) && (!Zoom.IsSupported(mAdapter)))
				{
					// Notify of the support issue
					MessageBox.Show(this, StaticManagers.StringManager.GetString("Message.Text.FeatureSupport"), StaticManagers.StringManager.GetString("Message.Caption.Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);

					// Close the panel.
					ClosePanel();
				}
				else
				{
					MessageBox.Show(this, StaticManagers.StringManager.GetString("Message.Text.Error"), StaticManagers.StringManager.GetString("Message.Caption.Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		/// <summary>
		/// Maps the chosen index to a panning style and applies it. Refreshes driven by
		/// UpdateAllControls are ignored via mInternalUpdate; an index outside 0 to 2 leaves the
		/// style unchanged but still applies.
		/// </summary>
		private void ComboBoxPanning_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// If we are internally updating controls ...
			if (mInternalUpdate || !mZoomSupported)
			{
				// ... return.
				return;
			}

			try
			{
				switch (ComboBoxPanning.SelectedIndex)
				{
				case 0:
					mZoomDH.SourceAttributes.PanningStyle = ZoomPanningStyle.CornerPanning;
					break;

				case 1:
					mZoomDH.SourceAttributes.PanningStyle = ZoomPanningStyle.EdgePanning;
					break;

				case 2:
					mZoomDH.SourceAttributes.PanningStyle = ZoomPanningStyle.MousePositionPanning;
					break;
				}

				// Update, propagate and apply changes.
				Applier.PromptAndApply(this, mZoomDH);

				// Update the controls.
				UpdateAllControls();
			}
			catch(Exception ex)
			{
				Log.WriteException(ex);

				// If we are doing the initial call then the PowerDeskCompatible Adapter might initially report support
				// but open our zoom instance object might throw an exception. A second attempt to initAllControl would
				// detect it because the FeatureSupport would be false.In this case close the panel back to multidisplay
				// panel
				if ((mAdapter != null) && (!Zoom.IsSupported(mAdapter)))
				{
					// Notify of the support issue
					MessageBox.Show(this, StaticManagers.StringManager.GetString("Message.Text.FeatureSupport"), StaticManagers.StringManager.GetString("Message.Caption.Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);

					// Close the panel.
					ClosePanel();
				}
				else
				{
					MessageBox.Show(this, StaticManagers.StringManager.GetString("Message.Text.Error"), StaticManagers.StringManager.GetString("Message.Caption.Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		private void CheckBoxFiltering_CheckedChanged(object sender, System.EventArgs e)
		{
			// Same guard as the panning combo; the non-short-circuit | evaluates both flags, with
			// the same result for booleans.
			if ( mInternalUpdate | !mZoomSupported)
			{
				return;
			}

			try
			{
				// Checked maps to bilinear filtering and unchecked to no filtering; no other type
				// can be chosen here.
				if (CheckBoxFiltering.Checked)
				{
					mZoomDH.DestinationAttributes.FilteringType = ZoomFilteringType.BilinearFiltering;
				}
				else
				{
					mZoomDH.DestinationAttributes.FilteringType = ZoomFilteringType.NoFiltering;
				}

				// Update, propagate and apply changes.
				Applier.PromptAndApply(this, mZoomDH);

				// Update the controls.
				UpdateAllControls();
			}
			catch(Exception ex)
			{
				Log.WriteException(ex);

				// If we are doing the initial call then the PowerDeskCompatible Adapter might initially report support
				// but open our zoom instance object might throw an exception. A second attempt to initAllControl would
				// detect it because the FeatureSupport would be false.In this case close the panel back to multidisplay
				// panel
				if ((mAdapter != null) && (!Zoom.IsSupported(mAdapter)))
				{
					// Notify of the support issue
					MessageBox.Show(this, StaticManagers.StringManager.GetString("Message.Text.FeatureSupport"), StaticManagers.StringManager.GetString("Message.Caption.Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);

					// Close the panel.
					ClosePanel();
				}
				else
				{
					MessageBox.Show(this, StaticManagers.StringManager.GetString("Message.Text.Error"), StaticManagers.StringManager.GetString("Message.Caption.Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		private void ImageLinkBack_Click(object sender, System.EventArgs e)
		{
			ClosePanel();
		}

		/// <summary>
		/// Opens the hotkeys dialog, limited to the zoom feature when its hotkeys plug-in is found
		/// and covering the whole system otherwise. Nothing is shown when no hotkeys manager or
		/// assigner plug-in type exists.
		/// </summary>
		private void ImageLinkHotKeys_Click(object sender, System.EventArgs e)
		{
			IHotkeysPlugIn hotkeysPlugIn = null;

			// Get the plugin to build Hotkeys for
			Type [] hotkeysPlugInTypes = PluginFinder.GetTypesByInterface(PowerDeskPlugins.Plugins, typeof(IHotkeysPlugIn));

			// The first plug-in type whose assembly full name starts with "Zoom," is taken as the
			// zoom feature's hotkeys plug-in; the comma stops other assembly names that merely
			// begin with that word from matching.
			foreach (Type hotkeysPlugInType in hotkeysPlugInTypes)
			{
				// Display hotkeys managment only for this feature

				if (hotkeysPlugInType.Assembly.FullName.StartsWith("Zoom,") == true)
				{
					hotkeysPlugIn = (IHotkeysPlugIn)PluginInstances.GetPlugin(hotkeysPlugInType);
					break;
				}
			}

			Type [] hotkeysManagerTypes = PluginFinder.GetTypesByInterface(PowerDeskPlugins.Plugins, typeof(IHotkeysManager));

			// When several manager or assigner types exist, the first returned by the plug-in
			// finder is used.
			if (hotkeysManagerTypes.Length > 0)
			{
				// Get an instance of hotkeys helper.
				IHotkeysManager hotkeysManager = (IHotkeysManager)PluginInstances.GetPlugin(hotkeysManagerTypes[0]);

				// Get an instance of hotkeys assigner
				Type [] hotkeysAssignerTypes = PluginFinder.GetTypesByInterface(PowerDeskPlugins.Plugins, typeof(IHotkeysAssigner));

				if (hotkeysAssignerTypes.Length > 0)
				{
					IHotkeysAssigner hotkeysAssigner = (IHotkeysAssigner)PluginInstances.GetPlugin(hotkeysAssignerTypes[0]);

					// The caption overload limits the form to that plug-in's group; the
					// two-argument form manages every hotkey.
					FormHotkeys hotkeysForm;

					// If an hotkey group was created ...
					if (hotkeysPlugIn != null)
					{
						// ... create our hotkeys form that will manage this feature.
						hotkeysForm = new FormHotkeys(hotkeysManager, hotkeysAssigner, hotkeysPlugIn.Caption);
					}
					else
					{
						// ... create our (default) hotkeys form that will manage the whole system.
						hotkeysForm = new FormHotkeys(hotkeysManager, hotkeysAssigner);
					}

					// Display the form.
					hotkeysForm.ShowDialog();

					// No matter how the form was closed, dispose it.
					hotkeysForm.Dispose();
				}
			}
		}
		#endregion
	}
}
