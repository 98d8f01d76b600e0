/*
 * A settings panel for the pixel-touch zoom feature of one output, which the caller must supply
 * through SourceOutput before showing the panel. Each time the panel becomes visible it checks
 * that the output supports the feature, takes the shared feature object and subscribes to its
 * change event. It then runs InitAllControls, which decides which controls are visible and
 * enabled, followed by UpdateAllControls, which copies the current values into them. User edits
 * are written back to the feature and committed with Applier.PromptAndApply, and the controls are
 * then refreshed. Failures are logged; if the output has become invalid, the panel warns the user
 * and goes back to the previous sub-panel.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;

using Matrox.PowerDesk.Features;
using Matrox.PowerDesk.Hotkeys;
using Matrox.PowerDesk.Plugins;
using Matrox.PowerDesk.UI;
using Matrox.ResourceManagement;
using static Matrox.PowerDesk.UI.StaticManagers;
using SolleNix;

namespace Matrox.PowerDesk.UI
{
	#region Class PanelPixelTouch

	/// <summary>
	/// Hosted inside a FormControlPanel, which is reached through Parent for descriptions and
	/// navigation.
	/// </summary>
	internal class PanelPixelTouch : PanelWatermark, ControlSubPanel
	{
		IPixelTouch mPixelTouch = null;
		Matrox.PowerDesk.Devices.IAttachedOutput mSourceOutput = null;
		/// <summary>
		/// Set to true while InitAllControls or UpdateAllControls change controls, so the
		/// CheckedChanged and SelectedIndexChanged handlers return early and do not write those
		/// programmatic changes back to the feature.
		/// </summary>
		bool mInternalUpdate = false;
		bool mPixelTouchSupported = false;
		bool mPanningSupported = false;
		/// <summary>
		/// These attribute flags are only re-read in InitAllControls while the feature is
		/// supported. The zoom-adjustable flag is also re-read after a failed or rejected zoom
		/// apply.
		/// </summary>
		bool mZoomFactorSupported = false;
		bool mPanningAdjustable = false;
		bool mZoomFactorAdjustable = false;

		Image mDefaultImage = null;

		ControlDescriptionManager mDescManager = null;

		RadioButton RadioButtonZoomX2;
		RadioButton RadioButtonZoomX4;
		RadioButton RadioButtonZoomX1;
		Label LabelMoveRegion;
		ComboBox ComboBoxPanningStyle;
		GroupBox GroupBoxZoomFactors;
		private SolleNix.ImageLink ImageLinkBack;
		private SolleNix.ImageLink ImageLinkHotKeys;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Constructor
		/// </summary>
		public PanelPixelTouch()
		{
			InitializeComponent();

			// Loaded once and returned unchanged by ControlSubPanel.DefaultImage.
			mDefaultImage = SolvitraResourceReader.ReadImage(System.Reflection.Assembly.GetExecutingAssembly(), "Zoom Settings.png");
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}

				// Detaching here matters because the shared feature object holds a delegate that
				// references this panel. Without it, later change notifications could reach a
				// disposed panel.
				if (mPixelTouch != null) 
				{
					mPixelTouch.PixelTouchChanged -=new FeatureChangeHandler(PixelTouchChanged);
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PanelPixelTouch));
			this.GroupBoxZoomFactors = new System.Windows.Forms.GroupBox();
			this.RadioButtonZoomX2 = new System.Windows.Forms.RadioButton();
			this.RadioButtonZoomX4 = new System.Windows.Forms.RadioButton();
			this.RadioButtonZoomX1 = new System.Windows.Forms.RadioButton();
			this.LabelMoveRegion = new System.Windows.Forms.Label();
			this.ComboBoxPanningStyle = new System.Windows.Forms.ComboBox();
			this.ImageLinkBack = new SolleNix.ImageLink();
			this.ImageLinkHotKeys = new SolleNix.ImageLink();
			this.GroupBoxZoomFactors.SuspendLayout();
			this.SuspendLayout();
			// 
			// GroupBoxZoomFactors
			// 
			this.GroupBoxZoomFactors.AccessibleDescription = ((string)(resources.GetObject("GroupBoxZoomFactors.AccessibleDescription")));
			this.GroupBoxZoomFactors.AccessibleName = ((string)(resources.GetObject("GroupBoxZoomFactors.AccessibleName")));
			this.GroupBoxZoomFactors.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("GroupBoxZoomFactors.Anchor")));
			this.GroupBoxZoomFactors.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("GroupBoxZoomFactors.BackgroundImage")));
			this.GroupBoxZoomFactors.Controls.AddRange(new System.Windows.Forms.Control[] {
																							  this.RadioButtonZoomX2,
																							  this.RadioButtonZoomX4,
																							  this.RadioButtonZoomX1});
			this.GroupBoxZoomFactors.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("GroupBoxZoomFactors.Dock")));
			this.GroupBoxZoomFactors.Enabled = ((bool)(resources.GetObject("GroupBoxZoomFactors.Enabled")));
			this.GroupBoxZoomFactors.Font = ((System.Drawing.Font)(resources.GetObject("GroupBoxZoomFactors.Font")));
			this.GroupBoxZoomFactors.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("GroupBoxZoomFactors.ImeMode")));
			this.GroupBoxZoomFactors.Location = ((System.Drawing.Point)(resources.GetObject("GroupBoxZoomFactors.Location")));
			this.GroupBoxZoomFactors.Name = "GroupBoxZoomFactors";
			this.GroupBoxZoomFactors.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("GroupBoxZoomFactors.RightToLeft")));
			this.GroupBoxZoomFactors.Size = ((System.Drawing.Size)(resources.GetObject("GroupBoxZoomFactors.Size")));
			this.GroupBoxZoomFactors.TabIndex = ((int)(resources.GetObject("GroupBoxZoomFactors.TabIndex")));
			this.GroupBoxZoomFactors.TabStop = false;
			this.GroupBoxZoomFactors.Text = resources.GetString("GroupBoxZoomFactors.Text");
			this.GroupBoxZoomFactors.Visible = ((bool)(resources.GetObject("GroupBoxZoomFactors.Visible")));
			// 
			// RadioButtonZoomX2
			// 
			this.RadioButtonZoomX2.AccessibleDescription = ((string)(resources.GetObject("RadioButtonZoomX2.AccessibleDescription")));
			this.RadioButtonZoomX2.AccessibleName = ((string)(resources.GetObject("RadioButtonZoomX2.AccessibleName")));
			this.RadioButtonZoomX2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("RadioButtonZoomX2.Anchor")));
			this.RadioButtonZoomX2.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("RadioButtonZoomX2.Appearance")));
			this.RadioButtonZoomX2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("RadioButtonZoomX2.BackgroundImage")));
			this.RadioButtonZoomX2.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("RadioButtonZoomX2.CheckAlign")));
			this.RadioButtonZoomX2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("RadioButtonZoomX2.Dock")));
			this.RadioButtonZoomX2.Enabled = ((bool)(resources.GetObject("RadioButtonZoomX2.Enabled")));
			this.RadioButtonZoomX2.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("RadioButtonZoomX2.FlatStyle")));
			this.RadioButtonZoomX2.Font = ((System.Drawing.Font)(resources.GetObject("RadioButtonZoomX2.Font")));
			this.RadioButtonZoomX2.Image = ((System.Drawing.Image)(resources.GetObject("RadioButtonZoomX2.Image")));
			this.RadioButtonZoomX2.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("RadioButtonZoomX2.ImageAlign")));
			this.RadioButtonZoomX2.ImageIndex = ((int)(resources.GetObject("RadioButtonZoomX2.ImageIndex")));
			this.RadioButtonZoomX2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("RadioButtonZoomX2.ImeMode")));
			this.RadioButtonZoomX2.Location = ((System.Drawing.Point)(resources.GetObject("RadioButtonZoomX2.Location")));
			this.RadioButtonZoomX2.Name = "RadioButtonZoomX2";
			this.RadioButtonZoomX2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("RadioButtonZoomX2.RightToLeft")));
			this.RadioButtonZoomX2.Size = ((System.Drawing.Size)(resources.GetObject("RadioButtonZoomX2.Size")));
			this.RadioButtonZoomX2.TabIndex = ((int)(resources.GetObject("RadioButtonZoomX2.TabIndex")));
			this.RadioButtonZoomX2.TabStop = true;
			this.RadioButtonZoomX2.Text = resources.GetString("RadioButtonZoomX2.Text");
			this.RadioButtonZoomX2.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("RadioButtonZoomX2.TextAlign")));
			this.RadioButtonZoomX2.Visible = ((bool)(resources.GetObject("RadioButtonZoomX2.Visible")));
			this.RadioButtonZoomX2.CheckedChanged += new System.EventHandler(this.RadioButtonZoom_CheckedChanged);
			// 
			// RadioButtonZoomX4
			// 
			this.RadioButtonZoomX4.AccessibleDescription = ((string)(resources.GetObject("RadioButtonZoomX4.AccessibleDescription")));
			this.RadioButtonZoomX4.AccessibleName = ((string)(resources.GetObject("RadioButtonZoomX4.AccessibleName")));
			this.RadioButtonZoomX4.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("RadioButtonZoomX4.Anchor")));
			this.RadioButtonZoomX4.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("RadioButtonZoomX4.Appearance")));
			this.RadioButtonZoomX4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("RadioButtonZoomX4.BackgroundImage")));
			this.RadioButtonZoomX4.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("RadioButtonZoomX4.CheckAlign")));
			this.RadioButtonZoomX4.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("RadioButtonZoomX4.Dock")));
			this.RadioButtonZoomX4.Enabled = ((bool)(resources.GetObject("RadioButtonZoomX4.Enabled")));
			this.RadioButtonZoomX4.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("RadioButtonZoomX4.FlatStyle")));
			this.RadioButtonZoomX4.Font = ((System.Drawing.Font)(resources.GetObject("RadioButtonZoomX4.Font")));
			this.RadioButtonZoomX4.Image = ((System.Drawing.Image)(resources.GetObject("RadioButtonZoomX4.Image")));
			this.RadioButtonZoomX4.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("RadioButtonZoomX4.ImageAlign")));
			this.RadioButtonZoomX4.ImageIndex = ((int)(resources.GetObject("RadioButtonZoomX4.ImageIndex")));
			this.RadioButtonZoomX4.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("RadioButtonZoomX4.ImeMode")));
			this.RadioButtonZoomX4.Location = ((System.Drawing.Point)(resources.GetObject("RadioButtonZoomX4.Location")));
			this.RadioButtonZoomX4.Name = "RadioButtonZoomX4";
			this.RadioButtonZoomX4.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("RadioButtonZoomX4.RightToLeft")));
			this.RadioButtonZoomX4.Size = ((System.Drawing.Size)(resources.GetObject("RadioButtonZoomX4.Size")));
			this.RadioButtonZoomX4.TabIndex = ((int)(resources.GetObject("RadioButtonZoomX4.TabIndex")));
			this.RadioButtonZoomX4.TabStop = true;
			this.RadioButtonZoomX4.Text = resources.GetString("RadioButtonZoomX4.Text");
			this.RadioButtonZoomX4.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("RadioButtonZoomX4.TextAlign")));
			this.RadioButtonZoomX4.Visible = ((bool)(resources.GetObject("RadioButtonZoomX4.Visible")));
			this.RadioButtonZoomX4.CheckedChanged += new System.EventHandler(this.RadioButtonZoom_CheckedChanged);
			// 
			// RadioButtonZoomX1
			// 
			this.RadioButtonZoomX1.AccessibleDescription = ((string)(resources.GetObject("RadioButtonZoomX1.AccessibleDescription")));
			this.RadioButtonZoomX1.AccessibleName = ((string)(resources.GetObject("RadioButtonZoomX1.AccessibleName")));
			this.RadioButtonZoomX1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("RadioButtonZoomX1.Anchor")));
			this.RadioButtonZoomX1.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("RadioButtonZoomX1.Appearance")));
			this.RadioButtonZoomX1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("RadioButtonZoomX1.BackgroundImage")));
			this.RadioButtonZoomX1.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("RadioButtonZoomX1.CheckAlign")));
			this.RadioButtonZoomX1.Checked = true;
			this.RadioButtonZoomX1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("RadioButtonZoomX1.Dock")));
			this.RadioButtonZoomX1.Enabled = ((bool)(resources.GetObject("RadioButtonZoomX1.Enabled")));
			this.RadioButtonZoomX1.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("RadioButtonZoomX1.FlatStyle")));
			this.RadioButtonZoomX1.Font = ((System.Drawing.Font)(resources.GetObject("RadioButtonZoomX1.Font")));
			this.RadioButtonZoomX1.Image = ((System.Drawing.Image)(resources.GetObject("RadioButtonZoomX1.Image")));
			this.RadioButtonZoomX1.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("RadioButtonZoomX1.ImageAlign")));
			this.RadioButtonZoomX1.ImageIndex = ((int)(resources.GetObject("RadioButtonZoomX1.ImageIndex")));
			this.RadioButtonZoomX1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("RadioButtonZoomX1.ImeMode")));
			this.RadioButtonZoomX1.Location = ((System.Drawing.Point)(resources.GetObject("RadioButtonZoomX1.Location")));
			this.RadioButtonZoomX1.Name = "RadioButtonZoomX1";
			this.RadioButtonZoomX1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("RadioButtonZoomX1.RightToLeft")));
			this.RadioButtonZoomX1.Size = ((System.Drawing.Size)(resources.GetObject("RadioButtonZoomX1.Size")));
			this.RadioButtonZoomX1.TabIndex = ((int)(resources.GetObject("RadioButtonZoomX1.TabIndex")));
			this.RadioButtonZoomX1.TabStop = true;
			this.RadioButtonZoomX1.Text = resources.GetString("RadioButtonZoomX1.Text");
			this.RadioButtonZoomX1.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("RadioButtonZoomX1.TextAlign")));
			this.RadioButtonZoomX1.Visible = ((bool)(resources.GetObject("RadioButtonZoomX1.Visible")));
			this.RadioButtonZoomX1.CheckedChanged += new System.EventHandler(this.RadioButtonZoom_CheckedChanged);
			// 
			// LabelMoveRegion
			// 
			this.LabelMoveRegion.AccessibleDescription = ((string)(resources.GetObject("LabelMoveRegion.AccessibleDescription")));
			this.LabelMoveRegion.AccessibleName = ((string)(resources.GetObject("LabelMoveRegion.AccessibleName")));
			this.LabelMoveRegion.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("LabelMoveRegion.Anchor")));
			this.LabelMoveRegion.AutoSize = ((bool)(resources.GetObject("LabelMoveRegion.AutoSize")));
			this.LabelMoveRegion.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("LabelMoveRegion.Dock")));
			this.LabelMoveRegion.Enabled = ((bool)(resources.GetObject("LabelMoveRegion.Enabled")));
			this.LabelMoveRegion.Font = ((System.Drawing.Font)(resources.GetObject("LabelMoveRegion.Font")));
			this.LabelMoveRegion.Image = ((System.Drawing.Image)(resources.GetObject("LabelMoveRegion.Image")));
			this.LabelMoveRegion.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("LabelMoveRegion.ImageAlign")));
			this.LabelMoveRegion.ImageIndex = ((int)(resources.GetObject("LabelMoveRegion.ImageIndex")));
			this.LabelMoveRegion.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("LabelMoveRegion.ImeMode")));
			this.LabelMoveRegion.Location = ((System.Drawing.Point)(resources.GetObject("LabelMoveRegion.Location")));
			this.LabelMoveRegion.Name = "LabelMoveRegion";
			this.LabelMoveRegion.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("LabelMoveRegion.RightToLeft")));
			this.LabelMoveRegion.Size = ((System.Drawing.Size)(resources.GetObject("LabelMoveRegion.Size")));
			this.LabelMoveRegion.TabIndex = ((int)(resources.GetObject("LabelMoveRegion.TabIndex")));
			this.LabelMoveRegion.Text = resources.GetString("LabelMoveRegion.Text");
			this.LabelMoveRegion.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("LabelMoveRegion.TextAlign")));
			this.LabelMoveRegion.Visible = ((bool)(resources.GetObject("LabelMoveRegion.Visible")));
			// 
			// ComboBoxPanningStyle
			// 
			this.ComboBoxPanningStyle.AccessibleDescription = ((string)(resources.GetObject("ComboBoxPanningStyle.AccessibleDescription")));
			this.ComboBoxPanningStyle.AccessibleName = ((string)(resources.GetObject("ComboBoxPanningStyle.AccessibleName")));
			this.ComboBoxPanningStyle.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ComboBoxPanningStyle.Anchor")));
			this.ComboBoxPanningStyle.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ComboBoxPanningStyle.BackgroundImage")));
			this.ComboBoxPanningStyle.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ComboBoxPanningStyle.Dock")));
			this.ComboBoxPanningStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ComboBoxPanningStyle.Enabled = ((bool)(resources.GetObject("ComboBoxPanningStyle.Enabled")));
			this.ComboBoxPanningStyle.Font = ((System.Drawing.Font)(resources.GetObject("ComboBoxPanningStyle.Font")));
			this.ComboBoxPanningStyle.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ComboBoxPanningStyle.ImeMode")));
			this.ComboBoxPanningStyle.IntegralHeight = ((bool)(resources.GetObject("ComboBoxPanningStyle.IntegralHeight")));
			this.ComboBoxPanningStyle.ItemHeight = ((int)(resources.GetObject("ComboBoxPanningStyle.ItemHeight")));
			this.ComboBoxPanningStyle.Items.AddRange(new object[] {
																	  resources.GetString("ComboBoxPanningStyle.Items.Items"),
																	  resources.GetString("ComboBoxPanningStyle.Items.Items1")});
			this.ComboBoxPanningStyle.Location = ((System.Drawing.Point)(resources.GetObject("ComboBoxPanningStyle.Location")));
			this.ComboBoxPanningStyle.MaxDropDownItems = ((int)(resources.GetObject("ComboBoxPanningStyle.MaxDropDownItems")));
			this.ComboBoxPanningStyle.MaxLength = ((int)(resources.GetObject("ComboBoxPanningStyle.MaxLength")));
			this.ComboBoxPanningStyle.Name = "ComboBoxPanningStyle";
			this.ComboBoxPanningStyle.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ComboBoxPanningStyle.RightToLeft")));
			this.ComboBoxPanningStyle.Size = ((System.Drawing.Size)(resources.GetObject("ComboBoxPanningStyle.Size")));
			this.ComboBoxPanningStyle.TabIndex = ((int)(resources.GetObject("ComboBoxPanningStyle.TabIndex")));
			this.ComboBoxPanningStyle.Text = resources.GetString("ComboBoxPanningStyle.Text");
			this.ComboBoxPanningStyle.Visible = ((bool)(resources.GetObject("ComboBoxPanningStyle.Visible")));
			this.ComboBoxPanningStyle.SelectedIndexChanged += new System.EventHandler(this.ComboBoxPanningStyle_SelectedIndexChanged);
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
			// PanelPixelTouch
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
																		  this.ImageLinkBack,
																		  this.GroupBoxZoomFactors,
																		  this.LabelMoveRegion,
																		  this.ComboBoxPanningStyle});
			this.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("$this.Dock")));
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "PanelPixelTouch";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.TabIndex = ((int)(resources.GetObject("$this.TabIndex")));
			this.Visible = ((bool)(resources.GetObject("$this.Visible")));
			this.Watermark = ((System.Drawing.Bitmap)(resources.GetObject("$this.Watermark")));
			this.Load += new System.EventHandler(this.PanelPixelTouch_Load);
			this.VisibleChanged += new System.EventHandler(this.PanelPixelTouch_VisibleChanged);
			this.GroupBoxZoomFactors.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region ControlSubPanel Members

		/// <summary>
		/// The title and default description are looked up in the string table on every read, so
		/// they follow the current localisation.
		/// </summary>
		string ControlSubPanel.TitleText
		{
			get { return StringManager.GetString("PanelTitle.Zoom.PixelTouch"); }
		}

		System.Drawing.Image ControlSubPanel.DefaultImage
		{
			get { return mDefaultImage; }
		}

		string ControlSubPanel.DefaultText
		{
			get { return StringManager.GetString("PanelPixelTouch.Description.Default"); }
		}

		#endregion

		#region Public Property

		/// <summary>
		/// Write-only. If it is still null when the panel becomes visible, VisibleChanged throws
		/// InvalidOperationException, catches it itself and shows the generic error message.
		/// </summary>
		public Matrox.PowerDesk.Devices.IAttachedOutput SourceOutput
		{
			set { mSourceOutput = value; }
		}

		#endregion

		#region Private Events

		private void PanelPixelTouch_Load(object sender, EventArgs e)
		{
			// The cast throws if the panel is placed in anything other than a FormControlPanel.
			FormControlPanel ParentFormControlPanel = (FormControlPanel)Parent;
			mDescManager = ParentFormControlPanel.ControlDescriptionManager;

			string strZoomX2 = StringManager.GetString("PixelTouchPanel.Description.ZoomX2");
			string strZoomX4 = StringManager.GetString("PixelTouchPanel.Description.ZoomX4");
			string strZoomX1 = StringManager.GetString("PixelTouchPanel.Description.ZoomX1");
			string strPanningStyle = StringManager.GetString("PixelTouchPanel.Description.PanningStyle");
			string strBack = StringManager.GetString("ControlPanel.Description.Back");
			string strHotKeys = StringManager.GetString("ControlPanel.Description.Hotkeys");

			mDescManager.AddControl(RadioButtonZoomX2, strZoomX2);
			mDescManager.AddControl(RadioButtonZoomX4, strZoomX4);
			mDescManager.AddControl(RadioButtonZoomX1, strZoomX1);
			// The label and the combo box share one description, so hovering either one shows the
			// panning-style text.
			mDescManager.AddControl(LabelMoveRegion, strPanningStyle);
			mDescManager.AddControl(ComboBoxPanningStyle, strPanningStyle);
			mDescManager.AddControl(ImageLinkBack, strBack);
			mDescManager.AddControl(ImageLinkHotKeys, strHotKeys);
		}

		/// <summary>
		/// The subscription lasts for each visible period: it is added on show and removed on hide.
		/// This keeps exactly one handler attached while the panel is on screen.
		/// </summary>
		private void PanelPixelTouch_VisibleChanged(object sender, EventArgs e)
		{
			try
			{
				if (Visible)
				{
					if (mSourceOutput == null)
						throw new InvalidOperationException("Source not specified");

					// When the output is unsupported, mPixelTouch is not reassigned, and
					// InitAllControls then hides every zoom and panning control.
					mPixelTouchSupported = PixelTouch.IsOutputValid(mSourceOutput);
					if (mPixelTouchSupported)
					{
						mPixelTouch = PixelTouchSingleton.GetInstance(mSourceOutput);
						mPixelTouch.PixelTouchChanged +=new FeatureChangeHandler(PixelTouchChanged);
					}
				   
					InitAllControls();
					UpdateAllControls();
				}
				else if (mPixelTouch != null)
				{
					mPixelTouch.PixelTouchChanged -=new FeatureChangeHandler(PixelTouchChanged);
				}
			}
			catch (Exception ex)
			{
				Log.WriteException(ex);

				// Re-checking the output separates two cases: an output that stopped supporting
				// the feature gets a warning and closes the panel, while any other failure only
				// shows an error.
				if (mSourceOutput != null && !PixelTouch.IsOutputValid(mSourceOutput))
				{
					MessageBox.Show(this, StringManager.GetString("Message.Text.FeatureSupport"), StringManager.GetString("Message.Caption.Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
					this.ClosePanel();
				}
				else
				{
					MessageBox.Show(this, StringManager.GetString("Message.Text.Error"), StringManager.GetString("Message.Caption.Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// This must run before UpdateAllControls, because that method relies on mPanningSupported,
		/// which is set here. A control is visible only when the feature and its attribute are both
		/// supported, and enabled only when that attribute is adjustable.
		/// </summary>
		private void InitAllControls()
		{
			mInternalUpdate = true;
			try
			{
				if (mPixelTouchSupported)
				{
					mPanningSupported = mPixelTouch.IsSupported(PixelTouchAttribute.PanningStyle);
					mZoomFactorSupported = mPixelTouch.IsSupported(PixelTouchAttribute.ZoomFactor);
					mPanningAdjustable = mPixelTouch.IsAdjustable(PixelTouchAttribute.PanningStyle);
					mZoomFactorAdjustable = mPixelTouch.IsAdjustable(PixelTouchAttribute.ZoomFactor);
				}

				RadioButtonZoomX1.Visible = mPixelTouchSupported && mZoomFactorSupported;
				RadioButtonZoomX2.Visible = mPixelTouchSupported && mZoomFactorSupported;
				RadioButtonZoomX4.Visible = mPixelTouchSupported && mZoomFactorSupported;
				GroupBoxZoomFactors.Visible = mPixelTouchSupported && mZoomFactorSupported;
				ComboBoxPanningStyle.Visible = mPixelTouchSupported && mPanningSupported;
				LabelMoveRegion.Visible = mPixelTouchSupported && mPanningSupported;

				RadioButtonZoomX1.Enabled = mZoomFactorAdjustable;
				RadioButtonZoomX2.Enabled = mZoomFactorAdjustable;
				RadioButtonZoomX4.Enabled = mZoomFactorAdjustable;
				GroupBoxZoomFactors.Enabled = mZoomFactorAdjustable;
				ComboBoxPanningStyle.Enabled = mPanningAdjustable;
				LabelMoveRegion.Enabled = mPanningAdjustable;
			}
			catch (Exception ex)
			{
				Log.WriteException(ex);

				if (mSourceOutput != null && !PixelTouch.IsOutputValid(mSourceOutput))
				{
					MessageBox.Show(this, StringManager.GetString("Message.Text.FeatureSupport"), StringManager.GetString("Message.Caption.Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
					this.ClosePanel();
				}
				else
				{
					MessageBox.Show(this, StringManager.GetString("Message.Text.Error"), StringManager.GetString("Message.Caption.Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}

			// The flag is cleared after the try/catch, so an exception handled above does not
			// leave the event handlers silenced.
			mInternalUpdate = false;
		}

		/// <summary>
		/// An inactive feature is always shown as x1, whatever CurrentZoom holds. For example,
		/// Active true with CurrentZoom x4 checks and focuses the x4 button, while Active false
		/// with x4 checks x1.
		/// </summary>
		private void UpdateAllControls()
		{
			mInternalUpdate = true;
			try
			{
				if (mPixelTouchSupported)
				{
					if (mPixelTouch.Active)
					{
						switch(mPixelTouch.CurrentZoom)
						{
							case PixelTouchZoomFactor.x2: RadioButtonZoomX2.Checked = true; RadioButtonZoomX2.Focus(); break;
							case PixelTouchZoomFactor.x4: RadioButtonZoomX4.Checked = true; RadioButtonZoomX4.Focus(); break;
							// Any zoom factor other than x2 or x4 is also shown as x1.
							default: RadioButtonZoomX1.Checked = true; RadioButtonZoomX1.Focus(); break;
						}
					}
					else
					{
						RadioButtonZoomX1.Checked = true;
						RadioButtonZoomX1.Focus();
					}

					if (mPanningSupported)
					{
						// Continuous maps to index 0 and Incremental to index 1. Any other style
						// gives index -1, which clears the selection.
						switch(mPixelTouch.PanningStyle)
						{
							case PixelTouchPanningStyle.Continuous: ComboBoxPanningStyle.SelectedIndex = 0; break;
							case PixelTouchPanningStyle.Incremental: ComboBoxPanningStyle.SelectedIndex = 1; break;
							default: ComboBoxPanningStyle.SelectedIndex = -1; break;
						}
					}
				}
			}
			catch (Exception ex)
			{
				Log.WriteException(ex);

				if (mSourceOutput != null && !PixelTouch.IsOutputValid(mSourceOutput))
				{
					MessageBox.Show(this, StringManager.GetString("Message.Text.FeatureSupport"), StringManager.GetString("Message.Caption.Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
					this.ClosePanel();
				}
				else
				{
					MessageBox.Show(this, StringManager.GetString("Message.Text.Error"), StringManager.GetString("Message.Caption.Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}

			mInternalUpdate = false;
		}

		#endregion

		#region  Events Handler

		/// <summary>
		/// Goes back to the previous sub-panel of the parent FormControlPanel rather than disposing
		/// this panel. The event subscription is released later, when the panel is hidden.
		/// </summary>
		private void ClosePanel()
		{
			FormControlPanel ParentFormControlPanel = (FormControlPanel)Parent;
			ParentFormControlPanel.ShowPreviousSubPanel();
		}

		/// <summary>
		/// Notifications whose sender is this panel are ignored. If the change reports
		/// NonAdjustable or TakeControl, the panel closes; any other change rebuilds both the
		/// visibility of the controls and their values.
		/// </summary>
		private void PixelTouchChanged(object sender, FeatureChanges changes)
		{
			if (sender != this)
			{
				if ((changes & FeatureChanges.NonAdjustable) != 0 || 
					(changes & FeatureChanges.TakeControl) != 0)
				{
					ClosePanel();
				}
				else
				{
					InitAllControls();
					UpdateAllControls();
				}
			}
		}

		/// <summary>
		/// Moving the selection raises CheckedChanged twice, once for the button being unchecked
		/// and once for the button being checked. The Checked test below drops the first event, so
		/// one click leads to one apply. For example, going from x1 to x2 returns early for x1,
		/// then sets CurrentZoom to x2 and turns the feature on.
		/// </summary>
		private void RadioButtonZoom_CheckedChanged(object sender, EventArgs e)
		{
			if (mInternalUpdate || !mPixelTouchSupported) return;

			if (sender is RadioButton)
			{
				RadioButton radioButton = (RadioButton)sender;
				if (!radioButton.Checked) return;
			}

			try
			{
				// x1 is not a zoom factor: it means switching the feature off. For x2 and x4, the
				// zoom factor is set before activation.
				if(RadioButtonZoomX1.Checked)
				{
					if (mPixelTouch.Active) 
						mPixelTouch.Active = false;
				}
				else if(RadioButtonZoomX2.Checked)
				{
					mPixelTouch.CurrentZoom = PixelTouchZoomFactor.x2;
					if (!mPixelTouch.Active) 
						mPixelTouch.Active = true;
				}
				else if(RadioButtonZoomX4.Checked)
				{
					mPixelTouch.CurrentZoom = PixelTouchZoomFactor.x4;
					if (!mPixelTouch.Active) 
						mPixelTouch.Active = true;
				}

				// When the apply is not completed, adjustability is read again. If the zoom can no
				// longer be adjusted, the user is warned and the panel closes. Either way,
				// UpdateAllControls then resyncs the buttons with the feature's actual state.
				if (!Applier.PromptAndApply(this, mPixelTouch))
				{
					mZoomFactorAdjustable = mPixelTouch.IsAdjustable(PixelTouchAttribute.ZoomFactor);
					if (!mZoomFactorAdjustable)
					{
						MessageBox.Show(this, StringManager.GetString("Message.Text.FeatureSupport"), StringManager.GetString("Message.Caption.Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
						this.ClosePanel();
					}
				}

				UpdateAllControls();
			}
			catch (Exception ex)
			{
				Log.WriteException(ex);

				// Here adjustability is checked alongside output validity, so a zoom that became
				// fixed is reported as unsupported rather than as a generic error.
				mZoomFactorAdjustable = mPixelTouch.IsAdjustable(PixelTouchAttribute.ZoomFactor);
				if (!mZoomFactorAdjustable || 
					(mSourceOutput != null && !PixelTouch.IsOutputValid(mSourceOutput)))
				{
					MessageBox.Show(this, StringManager.GetString("Message.Text.FeatureSupport"), StringManager.GetString("Message.Caption.Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
					this.ClosePanel();
				}
				else
				{
					MessageBox.Show(this, StringManager.GetString("Message.Text.Error"), StringManager.GetString("Message.Caption.Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		/// <summary>
		/// Index 0 selects Continuous and index 1 selects Incremental. Any other index falls back
		/// to Incremental. The result of the apply is ignored here; the UpdateAllControls call that
		/// follows shows whatever style is actually in effect.
		/// </summary>
		private void ComboBoxPanningStyle_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (mInternalUpdate || !mPanningSupported) return;

			try
			{
				switch(ComboBoxPanningStyle.SelectedIndex)
				{
					case 0:  mPixelTouch.PanningStyle = PixelTouchPanningStyle.Continuous; break;
					case 1:  mPixelTouch.PanningStyle = PixelTouchPanningStyle.Incremental; break;
					default: mPixelTouch.PanningStyle = PixelTouchPanningStyle.Incremental; break;
				}

				Applier.PromptAndApply(this, mPixelTouch);
				UpdateAllControls();
			}
			catch (Exception ex)
			{
				Log.WriteException(ex);

				if (mSourceOutput != null && !PixelTouch.IsOutputValid(mSourceOutput))
				{
					MessageBox.Show(this, StringManager.GetString("Message.Text.FeatureSupport"), StringManager.GetString("Message.Caption.Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
					this.ClosePanel();
				}
				else
				{
					MessageBox.Show(this, StringManager.GetString("Message.Text.Error"), StringManager.GetString("Message.Caption.Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		#endregion

        private void ImageLinkHotKeys_Click(object sender, System.EventArgs e)
        {
			IHotkeysPlugIn currentPlugin = null;

			// Among the hotkeys plug-in types, the first one whose declaring assembly's full name
			// starts with "PixelTouch," is used, and only to supply the dialog caption. If there
			// is no match, the dialog is opened without a caption.
			Type[] pixelTouchPluginInterfaceTypes = PluginFinder.GetTypesByInterface(PowerDeskPlugins.Plugins, typeof(IHotkeysPlugIn));
			foreach (Type pixelTouchPluginInterfaceType in pixelTouchPluginInterfaceTypes)
			{
				//Choose PixelTouch Plug-in according to the assembly name in 
				//the assembly who declared the PixelTouch interface.
				if (pixelTouchPluginInterfaceType.Assembly.FullName.StartsWith("PixelTouch,"))
				{
					currentPlugin = (IHotkeysPlugIn)PluginInstances.GetPlugin(pixelTouchPluginInterfaceType);
					break;
				}
			}
            
            // The dialog opens only when at least one hotkeys manager and one assigner are found;
            // the first of each is used. If either is missing, the click does nothing.
            Type[] types = PluginFinder.GetTypesByInterface(PowerDeskPlugins.Plugins, typeof(IHotkeysManager));
            if (types.Length > 0)
            {
                IHotkeysManager manager = (IHotkeysManager)PluginInstances.GetPlugin(types[0]);

                types = PluginFinder.GetTypesByInterface(PowerDeskPlugins.Plugins, typeof(IHotkeysAssigner));
                if (types.Length > 0)
                {
                    IHotkeysAssigner assigner = (IHotkeysAssigner)PluginInstances.GetPlugin(types[0]);
					
                    FormHotkeys hotkeyForm;
                    if (currentPlugin != null)
						hotkeyForm = new FormHotkeys(manager, assigner, currentPlugin.Caption);
					else
						hotkeyForm = new FormHotkeys(manager, assigner);
                    
                    // The dialog is modal, so Dispose runs only after the user closes it.
                    hotkeyForm.ShowDialog();
                    hotkeyForm.Dispose();
                }
            }
        }

        private void ImageLinkBack_Click(object sender, System.EventArgs e)
        {
			ClosePanel();
        }
	}

	#endregion
}
