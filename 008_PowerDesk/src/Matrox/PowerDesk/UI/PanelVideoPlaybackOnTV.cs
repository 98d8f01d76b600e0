/*
 * Runs a settings panel that adjusts an adapter's adjustable video proc amps (sliders plus one
 * colour-kill check box) and applies every change to the hardware as soon as it is made. Each time
 * the panel becomes visible it may cover a TV or source work area with an overlay, tags each
 * control with its IProcAmp, snapshots the current hardware values and refreshes the value labels
 * and link states. Reset and Cancel write the snapshot back, Restore Factory Defaults writes each
 * proc amp's Default, and OK leaves the applied values in place. The mInternalUpdate flag mutes
 * the control event handlers whenever the code itself sets control values. A display change either
 * reloads everything, or, if the adapter is no longer valid, restores the snapshot and closes the
 * panel.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

using SolleNix;
using Matrox.PowerDesk.Devices;
using Matrox.PowerDesk.Features;
using Matrox.PowerDesk.UI;
using Matrox.ResourceManagement;
using StaticManagers = Matrox.PowerDesk.UI.StaticManagers;

namespace Matrox.PowerDesk.UI
{
	internal class PanelVideoPlaybackOnTV : SolleNix.PanelWatermark, Matrox.PowerDesk.UI.ControlSubPanel
	{
		/// <summary>
		/// Loaded once in the constructor and handed out unchanged through
		/// ControlSubPanel.DefaultImage.
		/// </summary>
		private Image mDefaultImage = null;
		private SolleNix.ImageLink ImageLinkCancel;
		private SolleNix.ImageLink ImageLinkOK;
		private SolleNix.ImageLink ImageLinkReset;
		private SolleNix.ImageLink ImageLinkRestoreFactoryDefaults;
		private System.Windows.Forms.Panel PanelGamma;
		private System.Windows.Forms.Label LabelGammaValue;
		private System.Windows.Forms.Label LabelGamma;
		private System.Windows.Forms.TrackBar TrackBarGamma;
		private System.Windows.Forms.Panel PanelSaturation;
		private System.Windows.Forms.Label LabelSaturationValue;
		private System.Windows.Forms.Label LabelSaturation;
		private System.Windows.Forms.TrackBar TrackBarSaturation;
		private System.Windows.Forms.Panel PanelHue;
		private System.Windows.Forms.Label LabelHue;
		private System.Windows.Forms.TrackBar TrackBarHue;
		private System.Windows.Forms.Panel PanelContrast;
		private System.Windows.Forms.Label LabelContrast;
		private System.Windows.Forms.TrackBar TrackBarContrast;
		private System.Windows.Forms.Label LabelContrastValue;
		private System.Windows.Forms.Panel PanelBrightness;
		private System.Windows.Forms.Label LabelBrightnessValue;
		private System.Windows.Forms.Label LabelBrightness;
		private System.Windows.Forms.TrackBar TrackBarBrightness;
		private System.Windows.Forms.Panel PanelProcAmps;
		private System.Windows.Forms.Label LabelHueValue;
		private System.Windows.Forms.Panel PanelAntiFlicker;
		private System.Windows.Forms.Label LabelAntiflickerValue;
		private System.Windows.Forms.Label LabelAntiFlicker;
		private System.Windows.Forms.TrackBar TrackBarAntiFlicker;
		private System.Windows.Forms.CheckBox CheckBoxBlackAndWhite;
		private System.Windows.Forms.Panel PanelBlackAndWhite;

		/// <summary>
		/// Supplied through ProcAmpsAdapter and used for every proc amp query and output lookup;
		/// DisplayChanged dereferences it directly, so it has to be set before the panel is shown.
		/// </summary>
		private IPowerDeskCompatibleAdapter	mAdapter			= null;

		/// <summary>
		/// True while code assigns slider or check box values, so the change handlers return at
		/// once instead of writing the value back to the proc amp and refreshing again; each method
		/// that sets it resets it to false after its try/catch.
		/// </summary>
		private bool					mInternalUpdate		= false;
		/// <summary>
		/// Maps each ProcAmpType to its boxed Current value as captured by BackupOriginalSettings;
		/// null until the first backup and again after Dispose, in which case Reset has nothing to
		/// compare against or restore.
		/// </summary>
		private Hashtable					mProcAmpOriginalValue	= null;
		/// <summary>
		/// Taken from the hosting FormControlPanel on Load and used to register the description
		/// text for each control.
		/// </summary>
		private ControlDescriptionManager	mDescManager		= null;
		/// <summary>
		/// Non-null only while an overlay is shown; it is hidden and dropped whenever the panel is
		/// hidden or disposed.
		/// </summary>
		private OverlayWindowManager		mOverlayWndManager	= null;

        /// <summary>
        /// Form found on Load; its Closing event is hooked only while this panel is visible.
        /// </summary>
        private Form mParentForm = null;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Constructor.
		/// </summary>
		public PanelVideoPlaybackOnTV()
		{
			//
			// Required for Windows.Forms Class Composition Designer support
			//
			InitializeComponent();

			//Set the default panel image.
			mDefaultImage = SolvitraResourceReader.ReadImage(System.Reflection.Assembly.GetExecutingAssembly(), "DVD Settings.png");
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Undoes what the visible state sets up: hides the overlay, drops the snapshot and
			// unhooks both events; removing with a new delegate works because delegates compare
			// equal by target and method.
			if(disposing)
			{
				//Restore the desktop
				if(mOverlayWndManager != null)
				{
					mOverlayWndManager.Show(false);
					mOverlayWndManager = null;
				}

				//Release the ProcAmp original values used for recovery.
				mProcAmpOriginalValue = null;

				if(components != null)
				{
					components.Dispose();
				}

                if (mParentForm != null)
                {
                    mParentForm.Closing -= new System.ComponentModel.CancelEventHandler(ParentForm_Closing);
                }
				CustomSystemEvents.DisplayChanged -= new System.EventHandler(this.DisplayChanged);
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PanelVideoPlaybackOnTV));
			this.ImageLinkCancel = new SolleNix.ImageLink();
			this.ImageLinkOK = new SolleNix.ImageLink();
			this.ImageLinkReset = new SolleNix.ImageLink();
			this.ImageLinkRestoreFactoryDefaults = new SolleNix.ImageLink();
			this.PanelAntiFlicker = new System.Windows.Forms.Panel();
			this.LabelAntiflickerValue = new System.Windows.Forms.Label();
			this.LabelAntiFlicker = new System.Windows.Forms.Label();
			this.TrackBarAntiFlicker = new System.Windows.Forms.TrackBar();
			this.PanelGamma = new System.Windows.Forms.Panel();
			this.LabelGammaValue = new System.Windows.Forms.Label();
			this.LabelGamma = new System.Windows.Forms.Label();
			this.TrackBarGamma = new System.Windows.Forms.TrackBar();
			this.PanelSaturation = new System.Windows.Forms.Panel();
			this.LabelSaturationValue = new System.Windows.Forms.Label();
			this.LabelSaturation = new System.Windows.Forms.Label();
			this.TrackBarSaturation = new System.Windows.Forms.TrackBar();
			this.PanelHue = new System.Windows.Forms.Panel();
			this.LabelHueValue = new System.Windows.Forms.Label();
			this.LabelHue = new System.Windows.Forms.Label();
			this.TrackBarHue = new System.Windows.Forms.TrackBar();
			this.PanelContrast = new System.Windows.Forms.Panel();
			this.LabelContrast = new System.Windows.Forms.Label();
			this.TrackBarContrast = new System.Windows.Forms.TrackBar();
			this.LabelContrastValue = new System.Windows.Forms.Label();
			this.PanelBrightness = new System.Windows.Forms.Panel();
			this.LabelBrightnessValue = new System.Windows.Forms.Label();
			this.LabelBrightness = new System.Windows.Forms.Label();
			this.TrackBarBrightness = new System.Windows.Forms.TrackBar();
			this.PanelProcAmps = new System.Windows.Forms.Panel();
			this.PanelBlackAndWhite = new System.Windows.Forms.Panel();
			this.CheckBoxBlackAndWhite = new System.Windows.Forms.CheckBox();
			this.PanelAntiFlicker.SuspendLayout();
			this.TrackBarAntiFlicker.BeginInit();
			this.PanelGamma.SuspendLayout();
			this.TrackBarGamma.BeginInit();
			this.PanelSaturation.SuspendLayout();
			this.TrackBarSaturation.BeginInit();
			this.PanelHue.SuspendLayout();
			this.TrackBarHue.BeginInit();
			this.PanelContrast.SuspendLayout();
			this.TrackBarContrast.BeginInit();
			this.PanelBrightness.SuspendLayout();
			this.TrackBarBrightness.BeginInit();
			this.PanelProcAmps.SuspendLayout();
			this.PanelBlackAndWhite.SuspendLayout();
			this.SuspendLayout();
			// 
			// ImageLinkCancel
			// 
			this.ImageLinkCancel.AccessibleDescription = ((string)(resources.GetObject("ImageLinkCancel.AccessibleDescription")));
			this.ImageLinkCancel.AccessibleName = ((string)(resources.GetObject("ImageLinkCancel.AccessibleName")));
			this.ImageLinkCancel.ActiveLinkColor = System.Drawing.SystemColors.ControlText;
			this.ImageLinkCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ImageLinkCancel.Anchor")));
			this.ImageLinkCancel.AutoScroll = ((bool)(resources.GetObject("ImageLinkCancel.AutoScroll")));
			this.ImageLinkCancel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ImageLinkCancel.AutoScrollMargin")));
			this.ImageLinkCancel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ImageLinkCancel.AutoScrollMinSize")));
			this.ImageLinkCancel.BackColor = System.Drawing.Color.Transparent;
			this.ImageLinkCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ImageLinkCancel.BackgroundImage")));
			this.ImageLinkCancel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ImageLinkCancel.Dock")));
			this.ImageLinkCancel.Enabled = ((bool)(resources.GetObject("ImageLinkCancel.Enabled")));
			this.ImageLinkCancel.Font = ((System.Drawing.Font)(resources.GetObject("ImageLinkCancel.Font")));
			this.ImageLinkCancel.ForeColor = System.Drawing.SystemColors.ControlText;
			this.ImageLinkCancel.HoveringImage = ((System.Drawing.Image)(resources.GetObject("ImageLinkCancel.HoveringImage")));
			this.ImageLinkCancel.HoverLinkColor = System.Drawing.SystemColors.HotTrack;
			this.ImageLinkCancel.Image = ((System.Drawing.Image)(resources.GetObject("ImageLinkCancel.Image")));
			this.ImageLinkCancel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ImageLinkCancel.ImeMode")));
			this.ImageLinkCancel.LinkColor = System.Drawing.SystemColors.ControlText;
			this.ImageLinkCancel.Location = ((System.Drawing.Point)(resources.GetObject("ImageLinkCancel.Location")));
			this.ImageLinkCancel.Name = "ImageLinkCancel";
			this.ImageLinkCancel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ImageLinkCancel.RightToLeft")));
			this.ImageLinkCancel.Size = ((System.Drawing.Size)(resources.GetObject("ImageLinkCancel.Size")));
			this.ImageLinkCancel.TabIndex = ((int)(resources.GetObject("ImageLinkCancel.TabIndex")));
			this.ImageLinkCancel.TabStop = true;
			this.ImageLinkCancel.Text = resources.GetString("ImageLinkCancel.Text");
			this.ImageLinkCancel.Visible = ((bool)(resources.GetObject("ImageLinkCancel.Visible")));
			this.ImageLinkCancel.Click += new System.EventHandler(this.ImageLinkCancel_Click);
			// 
			// ImageLinkOK
			// 
			this.ImageLinkOK.AccessibleDescription = ((string)(resources.GetObject("ImageLinkOK.AccessibleDescription")));
			this.ImageLinkOK.AccessibleName = ((string)(resources.GetObject("ImageLinkOK.AccessibleName")));
			this.ImageLinkOK.ActiveLinkColor = System.Drawing.SystemColors.ControlText;
			this.ImageLinkOK.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ImageLinkOK.Anchor")));
			this.ImageLinkOK.AutoScroll = ((bool)(resources.GetObject("ImageLinkOK.AutoScroll")));
			this.ImageLinkOK.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ImageLinkOK.AutoScrollMargin")));
			this.ImageLinkOK.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ImageLinkOK.AutoScrollMinSize")));
			this.ImageLinkOK.BackColor = System.Drawing.Color.Transparent;
			this.ImageLinkOK.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ImageLinkOK.BackgroundImage")));
			this.ImageLinkOK.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ImageLinkOK.Dock")));
			this.ImageLinkOK.Enabled = ((bool)(resources.GetObject("ImageLinkOK.Enabled")));
			this.ImageLinkOK.Font = ((System.Drawing.Font)(resources.GetObject("ImageLinkOK.Font")));
			this.ImageLinkOK.ForeColor = System.Drawing.SystemColors.ControlText;
			this.ImageLinkOK.HoveringImage = ((System.Drawing.Image)(resources.GetObject("ImageLinkOK.HoveringImage")));
			this.ImageLinkOK.HoverLinkColor = System.Drawing.SystemColors.HotTrack;
			this.ImageLinkOK.Image = ((System.Drawing.Image)(resources.GetObject("ImageLinkOK.Image")));
			this.ImageLinkOK.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ImageLinkOK.ImeMode")));
			this.ImageLinkOK.LinkColor = System.Drawing.SystemColors.ControlText;
			this.ImageLinkOK.Location = ((System.Drawing.Point)(resources.GetObject("ImageLinkOK.Location")));
			this.ImageLinkOK.Name = "ImageLinkOK";
			this.ImageLinkOK.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ImageLinkOK.RightToLeft")));
			this.ImageLinkOK.Size = ((System.Drawing.Size)(resources.GetObject("ImageLinkOK.Size")));
			this.ImageLinkOK.TabIndex = ((int)(resources.GetObject("ImageLinkOK.TabIndex")));
			this.ImageLinkOK.TabStop = true;
			this.ImageLinkOK.Text = resources.GetString("ImageLinkOK.Text");
			this.ImageLinkOK.Visible = ((bool)(resources.GetObject("ImageLinkOK.Visible")));
			this.ImageLinkOK.Click += new System.EventHandler(this.ImageLinkOK_Click);
			// 
			// ImageLinkReset
			// 
			this.ImageLinkReset.AccessibleDescription = ((string)(resources.GetObject("ImageLinkReset.AccessibleDescription")));
			this.ImageLinkReset.AccessibleName = ((string)(resources.GetObject("ImageLinkReset.AccessibleName")));
			this.ImageLinkReset.ActiveLinkColor = System.Drawing.SystemColors.ControlText;
			this.ImageLinkReset.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ImageLinkReset.Anchor")));
			this.ImageLinkReset.AutoScroll = ((bool)(resources.GetObject("ImageLinkReset.AutoScroll")));
			this.ImageLinkReset.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ImageLinkReset.AutoScrollMargin")));
			this.ImageLinkReset.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ImageLinkReset.AutoScrollMinSize")));
			this.ImageLinkReset.BackColor = System.Drawing.Color.Transparent;
			this.ImageLinkReset.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ImageLinkReset.BackgroundImage")));
			this.ImageLinkReset.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ImageLinkReset.Dock")));
			this.ImageLinkReset.Enabled = ((bool)(resources.GetObject("ImageLinkReset.Enabled")));
			this.ImageLinkReset.Font = ((System.Drawing.Font)(resources.GetObject("ImageLinkReset.Font")));
			this.ImageLinkReset.ForeColor = System.Drawing.SystemColors.ControlText;
			this.ImageLinkReset.HoveringImage = ((System.Drawing.Image)(resources.GetObject("ImageLinkReset.HoveringImage")));
			this.ImageLinkReset.HoverLinkColor = System.Drawing.SystemColors.HotTrack;
			this.ImageLinkReset.Image = ((System.Drawing.Image)(resources.GetObject("ImageLinkReset.Image")));
			this.ImageLinkReset.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ImageLinkReset.ImeMode")));
			this.ImageLinkReset.LinkColor = System.Drawing.SystemColors.ControlText;
			this.ImageLinkReset.Location = ((System.Drawing.Point)(resources.GetObject("ImageLinkReset.Location")));
			this.ImageLinkReset.Name = "ImageLinkReset";
			this.ImageLinkReset.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ImageLinkReset.RightToLeft")));
			this.ImageLinkReset.Size = ((System.Drawing.Size)(resources.GetObject("ImageLinkReset.Size")));
			this.ImageLinkReset.TabIndex = ((int)(resources.GetObject("ImageLinkReset.TabIndex")));
			this.ImageLinkReset.TabStop = true;
			this.ImageLinkReset.Text = resources.GetString("ImageLinkReset.Text");
			this.ImageLinkReset.Visible = ((bool)(resources.GetObject("ImageLinkReset.Visible")));
			this.ImageLinkReset.Click += new System.EventHandler(this.ImageLinkReset_Click);
			// 
			// ImageLinkRestoreFactoryDefaults
			// 
			this.ImageLinkRestoreFactoryDefaults.AccessibleDescription = ((string)(resources.GetObject("ImageLinkRestoreFactoryDefaults.AccessibleDescription")));
			this.ImageLinkRestoreFactoryDefaults.AccessibleName = ((string)(resources.GetObject("ImageLinkRestoreFactoryDefaults.AccessibleName")));
			this.ImageLinkRestoreFactoryDefaults.ActiveLinkColor = System.Drawing.SystemColors.ControlText;
			this.ImageLinkRestoreFactoryDefaults.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ImageLinkRestoreFactoryDefaults.Anchor")));
			this.ImageLinkRestoreFactoryDefaults.AutoScroll = ((bool)(resources.GetObject("ImageLinkRestoreFactoryDefaults.AutoScroll")));
			this.ImageLinkRestoreFactoryDefaults.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ImageLinkRestoreFactoryDefaults.AutoScrollMargin")));
			this.ImageLinkRestoreFactoryDefaults.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ImageLinkRestoreFactoryDefaults.AutoScrollMinSize")));
			this.ImageLinkRestoreFactoryDefaults.BackColor = System.Drawing.Color.Transparent;
			this.ImageLinkRestoreFactoryDefaults.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ImageLinkRestoreFactoryDefaults.BackgroundImage")));
			this.ImageLinkRestoreFactoryDefaults.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ImageLinkRestoreFactoryDefaults.Dock")));
			this.ImageLinkRestoreFactoryDefaults.Enabled = ((bool)(resources.GetObject("ImageLinkRestoreFactoryDefaults.Enabled")));
			this.ImageLinkRestoreFactoryDefaults.Font = ((System.Drawing.Font)(resources.GetObject("ImageLinkRestoreFactoryDefaults.Font")));
			this.ImageLinkRestoreFactoryDefaults.ForeColor = System.Drawing.SystemColors.ControlText;
			this.ImageLinkRestoreFactoryDefaults.HoveringImage = ((System.Drawing.Image)(resources.GetObject("ImageLinkRestoreFactoryDefaults.HoveringImage")));
			this.ImageLinkRestoreFactoryDefaults.HoverLinkColor = System.Drawing.SystemColors.HotTrack;
			this.ImageLinkRestoreFactoryDefaults.Image = ((System.Drawing.Image)(resources.GetObject("ImageLinkRestoreFactoryDefaults.Image")));
			this.ImageLinkRestoreFactoryDefaults.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ImageLinkRestoreFactoryDefaults.ImeMode")));
			this.ImageLinkRestoreFactoryDefaults.LinkColor = System.Drawing.SystemColors.ControlText;
			this.ImageLinkRestoreFactoryDefaults.Location = ((System.Drawing.Point)(resources.GetObject("ImageLinkRestoreFactoryDefaults.Location")));
			this.ImageLinkRestoreFactoryDefaults.Name = "ImageLinkRestoreFactoryDefaults";
			this.ImageLinkRestoreFactoryDefaults.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ImageLinkRestoreFactoryDefaults.RightToLeft")));
			this.ImageLinkRestoreFactoryDefaults.Size = ((System.Drawing.Size)(resources.GetObject("ImageLinkRestoreFactoryDefaults.Size")));
			this.ImageLinkRestoreFactoryDefaults.TabIndex = ((int)(resources.GetObject("ImageLinkRestoreFactoryDefaults.TabIndex")));
			this.ImageLinkRestoreFactoryDefaults.TabStop = true;
			this.ImageLinkRestoreFactoryDefaults.Text = resources.GetString("ImageLinkRestoreFactoryDefaults.Text");
			this.ImageLinkRestoreFactoryDefaults.Visible = ((bool)(resources.GetObject("ImageLinkRestoreFactoryDefaults.Visible")));
			this.ImageLinkRestoreFactoryDefaults.Click += new System.EventHandler(this.ImageLinkRestoreFactoryDefaults_Click);
			// 
			// PanelAntiFlicker
			// 
			this.PanelAntiFlicker.AccessibleDescription = ((string)(resources.GetObject("PanelAntiFlicker.AccessibleDescription")));
			this.PanelAntiFlicker.AccessibleName = ((string)(resources.GetObject("PanelAntiFlicker.AccessibleName")));
			this.PanelAntiFlicker.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("PanelAntiFlicker.Anchor")));
			this.PanelAntiFlicker.AutoScroll = ((bool)(resources.GetObject("PanelAntiFlicker.AutoScroll")));
			this.PanelAntiFlicker.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("PanelAntiFlicker.AutoScrollMargin")));
			this.PanelAntiFlicker.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("PanelAntiFlicker.AutoScrollMinSize")));
			this.PanelAntiFlicker.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(184)), ((System.Byte)(248)));
			this.PanelAntiFlicker.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("PanelAntiFlicker.BackgroundImage")));
			this.PanelAntiFlicker.Controls.AddRange(new System.Windows.Forms.Control[] {
																						   this.LabelAntiflickerValue,
																						   this.LabelAntiFlicker,
																						   this.TrackBarAntiFlicker});
			this.PanelAntiFlicker.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("PanelAntiFlicker.Dock")));
			this.PanelAntiFlicker.Enabled = ((bool)(resources.GetObject("PanelAntiFlicker.Enabled")));
			this.PanelAntiFlicker.Font = ((System.Drawing.Font)(resources.GetObject("PanelAntiFlicker.Font")));
			this.PanelAntiFlicker.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("PanelAntiFlicker.ImeMode")));
			this.PanelAntiFlicker.Location = ((System.Drawing.Point)(resources.GetObject("PanelAntiFlicker.Location")));
			this.PanelAntiFlicker.Name = "PanelAntiFlicker";
			this.PanelAntiFlicker.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("PanelAntiFlicker.RightToLeft")));
			this.PanelAntiFlicker.Size = ((System.Drawing.Size)(resources.GetObject("PanelAntiFlicker.Size")));
			this.PanelAntiFlicker.TabIndex = ((int)(resources.GetObject("PanelAntiFlicker.TabIndex")));
			this.PanelAntiFlicker.TabStop = true;
			this.PanelAntiFlicker.Text = resources.GetString("PanelAntiFlicker.Text");
			this.PanelAntiFlicker.Visible = ((bool)(resources.GetObject("PanelAntiFlicker.Visible")));
			// 
			// LabelAntiflickerValue
			// 
			this.LabelAntiflickerValue.AccessibleDescription = ((string)(resources.GetObject("LabelAntiflickerValue.AccessibleDescription")));
			this.LabelAntiflickerValue.AccessibleName = ((string)(resources.GetObject("LabelAntiflickerValue.AccessibleName")));
			this.LabelAntiflickerValue.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("LabelAntiflickerValue.Anchor")));
			this.LabelAntiflickerValue.AutoSize = ((bool)(resources.GetObject("LabelAntiflickerValue.AutoSize")));
			this.LabelAntiflickerValue.BackColor = System.Drawing.Color.Transparent;
			this.LabelAntiflickerValue.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("LabelAntiflickerValue.Dock")));
			this.LabelAntiflickerValue.Enabled = ((bool)(resources.GetObject("LabelAntiflickerValue.Enabled")));
			this.LabelAntiflickerValue.Font = ((System.Drawing.Font)(resources.GetObject("LabelAntiflickerValue.Font")));
			this.LabelAntiflickerValue.Image = ((System.Drawing.Image)(resources.GetObject("LabelAntiflickerValue.Image")));
			this.LabelAntiflickerValue.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("LabelAntiflickerValue.ImageAlign")));
			this.LabelAntiflickerValue.ImageIndex = ((int)(resources.GetObject("LabelAntiflickerValue.ImageIndex")));
			this.LabelAntiflickerValue.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("LabelAntiflickerValue.ImeMode")));
			this.LabelAntiflickerValue.Location = ((System.Drawing.Point)(resources.GetObject("LabelAntiflickerValue.Location")));
			this.LabelAntiflickerValue.Name = "LabelAntiflickerValue";
			this.LabelAntiflickerValue.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("LabelAntiflickerValue.RightToLeft")));
			this.LabelAntiflickerValue.Size = ((System.Drawing.Size)(resources.GetObject("LabelAntiflickerValue.Size")));
			this.LabelAntiflickerValue.TabIndex = ((int)(resources.GetObject("LabelAntiflickerValue.TabIndex")));
			this.LabelAntiflickerValue.Text = resources.GetString("LabelAntiflickerValue.Text");
			this.LabelAntiflickerValue.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("LabelAntiflickerValue.TextAlign")));
			this.LabelAntiflickerValue.Visible = ((bool)(resources.GetObject("LabelAntiflickerValue.Visible")));
			// 
			// LabelAntiFlicker
			// 
			this.LabelAntiFlicker.AccessibleDescription = ((string)(resources.GetObject("LabelAntiFlicker.AccessibleDescription")));
			this.LabelAntiFlicker.AccessibleName = ((string)(resources.GetObject("LabelAntiFlicker.AccessibleName")));
			this.LabelAntiFlicker.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("LabelAntiFlicker.Anchor")));
			this.LabelAntiFlicker.AutoSize = ((bool)(resources.GetObject("LabelAntiFlicker.AutoSize")));
			this.LabelAntiFlicker.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("LabelAntiFlicker.Dock")));
			this.LabelAntiFlicker.Enabled = ((bool)(resources.GetObject("LabelAntiFlicker.Enabled")));
			this.LabelAntiFlicker.Font = ((System.Drawing.Font)(resources.GetObject("LabelAntiFlicker.Font")));
			this.LabelAntiFlicker.Image = ((System.Drawing.Image)(resources.GetObject("LabelAntiFlicker.Image")));
			this.LabelAntiFlicker.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("LabelAntiFlicker.ImageAlign")));
			this.LabelAntiFlicker.ImageIndex = ((int)(resources.GetObject("LabelAntiFlicker.ImageIndex")));
			this.LabelAntiFlicker.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("LabelAntiFlicker.ImeMode")));
			this.LabelAntiFlicker.Location = ((System.Drawing.Point)(resources.GetObject("LabelAntiFlicker.Location")));
			this.LabelAntiFlicker.Name = "LabelAntiFlicker";
			this.LabelAntiFlicker.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("LabelAntiFlicker.RightToLeft")));
			this.LabelAntiFlicker.Size = ((System.Drawing.Size)(resources.GetObject("LabelAntiFlicker.Size")));
			this.LabelAntiFlicker.TabIndex = ((int)(resources.GetObject("LabelAntiFlicker.TabIndex")));
			this.LabelAntiFlicker.Text = resources.GetString("LabelAntiFlicker.Text");
			this.LabelAntiFlicker.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("LabelAntiFlicker.TextAlign")));
			this.LabelAntiFlicker.Visible = ((bool)(resources.GetObject("LabelAntiFlicker.Visible")));
			// 
			// TrackBarAntiFlicker
			// 
			this.TrackBarAntiFlicker.AccessibleDescription = ((string)(resources.GetObject("TrackBarAntiFlicker.AccessibleDescription")));
			this.TrackBarAntiFlicker.AccessibleName = ((string)(resources.GetObject("TrackBarAntiFlicker.AccessibleName")));
			this.TrackBarAntiFlicker.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("TrackBarAntiFlicker.Anchor")));
			this.TrackBarAntiFlicker.AutoSize = false;
			this.TrackBarAntiFlicker.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("TrackBarAntiFlicker.BackgroundImage")));
			this.TrackBarAntiFlicker.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("TrackBarAntiFlicker.Dock")));
			this.TrackBarAntiFlicker.Enabled = ((bool)(resources.GetObject("TrackBarAntiFlicker.Enabled")));
			this.TrackBarAntiFlicker.Font = ((System.Drawing.Font)(resources.GetObject("TrackBarAntiFlicker.Font")));
			this.TrackBarAntiFlicker.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("TrackBarAntiFlicker.ImeMode")));
			this.TrackBarAntiFlicker.Location = ((System.Drawing.Point)(resources.GetObject("TrackBarAntiFlicker.Location")));
			this.TrackBarAntiFlicker.Name = "TrackBarAntiFlicker";
			this.TrackBarAntiFlicker.Orientation = ((System.Windows.Forms.Orientation)(resources.GetObject("TrackBarAntiFlicker.Orientation")));
			this.TrackBarAntiFlicker.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("TrackBarAntiFlicker.RightToLeft")));
			this.TrackBarAntiFlicker.Size = ((System.Drawing.Size)(resources.GetObject("TrackBarAntiFlicker.Size")));
			this.TrackBarAntiFlicker.TabIndex = ((int)(resources.GetObject("TrackBarAntiFlicker.TabIndex")));
			this.TrackBarAntiFlicker.Text = resources.GetString("TrackBarAntiFlicker.Text");
			this.TrackBarAntiFlicker.TickStyle = System.Windows.Forms.TickStyle.None;
			this.TrackBarAntiFlicker.Visible = ((bool)(resources.GetObject("TrackBarAntiFlicker.Visible")));
			this.TrackBarAntiFlicker.ValueChanged += new System.EventHandler(this.TrackBar_ValueChanged);
			// 
			// PanelGamma
			// 
			this.PanelGamma.AccessibleDescription = ((string)(resources.GetObject("PanelGamma.AccessibleDescription")));
			this.PanelGamma.AccessibleName = ((string)(resources.GetObject("PanelGamma.AccessibleName")));
			this.PanelGamma.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("PanelGamma.Anchor")));
			this.PanelGamma.AutoScroll = ((bool)(resources.GetObject("PanelGamma.AutoScroll")));
			this.PanelGamma.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("PanelGamma.AutoScrollMargin")));
			this.PanelGamma.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("PanelGamma.AutoScrollMinSize")));
			this.PanelGamma.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(184)), ((System.Byte)(248)));
			this.PanelGamma.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("PanelGamma.BackgroundImage")));
			this.PanelGamma.Controls.AddRange(new System.Windows.Forms.Control[] {
																					 this.LabelGammaValue,
																					 this.LabelGamma,
																					 this.TrackBarGamma});
			this.PanelGamma.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("PanelGamma.Dock")));
			this.PanelGamma.Enabled = ((bool)(resources.GetObject("PanelGamma.Enabled")));
			this.PanelGamma.Font = ((System.Drawing.Font)(resources.GetObject("PanelGamma.Font")));
			this.PanelGamma.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("PanelGamma.ImeMode")));
			this.PanelGamma.Location = ((System.Drawing.Point)(resources.GetObject("PanelGamma.Location")));
			this.PanelGamma.Name = "PanelGamma";
			this.PanelGamma.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("PanelGamma.RightToLeft")));
			this.PanelGamma.Size = ((System.Drawing.Size)(resources.GetObject("PanelGamma.Size")));
			this.PanelGamma.TabIndex = ((int)(resources.GetObject("PanelGamma.TabIndex")));
			this.PanelGamma.TabStop = true;
			this.PanelGamma.Text = resources.GetString("PanelGamma.Text");
			this.PanelGamma.Visible = ((bool)(resources.GetObject("PanelGamma.Visible")));
			// 
			// LabelGammaValue
			// 
			this.LabelGammaValue.AccessibleDescription = ((string)(resources.GetObject("LabelGammaValue.AccessibleDescription")));
			this.LabelGammaValue.AccessibleName = ((string)(resources.GetObject("LabelGammaValue.AccessibleName")));
			this.LabelGammaValue.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("LabelGammaValue.Anchor")));
			this.LabelGammaValue.AutoSize = ((bool)(resources.GetObject("LabelGammaValue.AutoSize")));
			this.LabelGammaValue.BackColor = System.Drawing.Color.Transparent;
			this.LabelGammaValue.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("LabelGammaValue.Dock")));
			this.LabelGammaValue.Enabled = ((bool)(resources.GetObject("LabelGammaValue.Enabled")));
			this.LabelGammaValue.Font = ((System.Drawing.Font)(resources.GetObject("LabelGammaValue.Font")));
			this.LabelGammaValue.Image = ((System.Drawing.Image)(resources.GetObject("LabelGammaValue.Image")));
			this.LabelGammaValue.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("LabelGammaValue.ImageAlign")));
			this.LabelGammaValue.ImageIndex = ((int)(resources.GetObject("LabelGammaValue.ImageIndex")));
			this.LabelGammaValue.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("LabelGammaValue.ImeMode")));
			this.LabelGammaValue.Location = ((System.Drawing.Point)(resources.GetObject("LabelGammaValue.Location")));
			this.LabelGammaValue.Name = "LabelGammaValue";
			this.LabelGammaValue.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("LabelGammaValue.RightToLeft")));
			this.LabelGammaValue.Size = ((System.Drawing.Size)(resources.GetObject("LabelGammaValue.Size")));
			this.LabelGammaValue.TabIndex = ((int)(resources.GetObject("LabelGammaValue.TabIndex")));
			this.LabelGammaValue.Text = resources.GetString("LabelGammaValue.Text");
			this.LabelGammaValue.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("LabelGammaValue.TextAlign")));
			this.LabelGammaValue.Visible = ((bool)(resources.GetObject("LabelGammaValue.Visible")));
			// 
			// LabelGamma
			// 
			this.LabelGamma.AccessibleDescription = ((string)(resources.GetObject("LabelGamma.AccessibleDescription")));
			this.LabelGamma.AccessibleName = ((string)(resources.GetObject("LabelGamma.AccessibleName")));
			this.LabelGamma.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("LabelGamma.Anchor")));
			this.LabelGamma.AutoSize = ((bool)(resources.GetObject("LabelGamma.AutoSize")));
			this.LabelGamma.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("LabelGamma.Dock")));
			this.LabelGamma.Enabled = ((bool)(resources.GetObject("LabelGamma.Enabled")));
			this.LabelGamma.Font = ((System.Drawing.Font)(resources.GetObject("LabelGamma.Font")));
			this.LabelGamma.Image = ((System.Drawing.Image)(resources.GetObject("LabelGamma.Image")));
			this.LabelGamma.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("LabelGamma.ImageAlign")));
			this.LabelGamma.ImageIndex = ((int)(resources.GetObject("LabelGamma.ImageIndex")));
			this.LabelGamma.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("LabelGamma.ImeMode")));
			this.LabelGamma.Location = ((System.Drawing.Point)(resources.GetObject("LabelGamma.Location")));
			this.LabelGamma.Name = "LabelGamma";
			this.LabelGamma.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("LabelGamma.RightToLeft")));
			this.LabelGamma.Size = ((System.Drawing.Size)(resources.GetObject("LabelGamma.Size")));
			this.LabelGamma.TabIndex = ((int)(resources.GetObject("LabelGamma.TabIndex")));
			this.LabelGamma.Text = resources.GetString("LabelGamma.Text");
			this.LabelGamma.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("LabelGamma.TextAlign")));
			this.LabelGamma.Visible = ((bool)(resources.GetObject("LabelGamma.Visible")));
			// 
			// TrackBarGamma
			// 
			this.TrackBarGamma.AccessibleDescription = ((string)(resources.GetObject("TrackBarGamma.AccessibleDescription")));
			this.TrackBarGamma.AccessibleName = ((string)(resources.GetObject("TrackBarGamma.AccessibleName")));
			this.TrackBarGamma.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("TrackBarGamma.Anchor")));
			this.TrackBarGamma.AutoSize = false;
			this.TrackBarGamma.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("TrackBarGamma.BackgroundImage")));
			this.TrackBarGamma.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("TrackBarGamma.Dock")));
			this.TrackBarGamma.Enabled = ((bool)(resources.GetObject("TrackBarGamma.Enabled")));
			this.TrackBarGamma.Font = ((System.Drawing.Font)(resources.GetObject("TrackBarGamma.Font")));
			this.TrackBarGamma.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("TrackBarGamma.ImeMode")));
			this.TrackBarGamma.Location = ((System.Drawing.Point)(resources.GetObject("TrackBarGamma.Location")));
			this.TrackBarGamma.Name = "TrackBarGamma";
			this.TrackBarGamma.Orientation = ((System.Windows.Forms.Orientation)(resources.GetObject("TrackBarGamma.Orientation")));
			this.TrackBarGamma.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("TrackBarGamma.RightToLeft")));
			this.TrackBarGamma.Size = ((System.Drawing.Size)(resources.GetObject("TrackBarGamma.Size")));
			this.TrackBarGamma.TabIndex = ((int)(resources.GetObject("TrackBarGamma.TabIndex")));
			this.TrackBarGamma.Text = resources.GetString("TrackBarGamma.Text");
			this.TrackBarGamma.TickStyle = System.Windows.Forms.TickStyle.None;
			this.TrackBarGamma.Visible = ((bool)(resources.GetObject("TrackBarGamma.Visible")));
			this.TrackBarGamma.ValueChanged += new System.EventHandler(this.TrackBar_ValueChanged);
			// 
			// PanelSaturation
			// 
			this.PanelSaturation.AccessibleDescription = ((string)(resources.GetObject("PanelSaturation.AccessibleDescription")));
			this.PanelSaturation.AccessibleName = ((string)(resources.GetObject("PanelSaturation.AccessibleName")));
			this.PanelSaturation.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("PanelSaturation.Anchor")));
			this.PanelSaturation.AutoScroll = ((bool)(resources.GetObject("PanelSaturation.AutoScroll")));
			this.PanelSaturation.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("PanelSaturation.AutoScrollMargin")));
			this.PanelSaturation.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("PanelSaturation.AutoScrollMinSize")));
			this.PanelSaturation.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(184)), ((System.Byte)(248)));
			this.PanelSaturation.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("PanelSaturation.BackgroundImage")));
			this.PanelSaturation.Controls.AddRange(new System.Windows.Forms.Control[] {
																						   this.LabelSaturationValue,
																						   this.LabelSaturation,
																						   this.TrackBarSaturation});
			this.PanelSaturation.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("PanelSaturation.Dock")));
			this.PanelSaturation.Enabled = ((bool)(resources.GetObject("PanelSaturation.Enabled")));
			this.PanelSaturation.Font = ((System.Drawing.Font)(resources.GetObject("PanelSaturation.Font")));
			this.PanelSaturation.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("PanelSaturation.ImeMode")));
			this.PanelSaturation.Location = ((System.Drawing.Point)(resources.GetObject("PanelSaturation.Location")));
			this.PanelSaturation.Name = "PanelSaturation";
			this.PanelSaturation.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("PanelSaturation.RightToLeft")));
			this.PanelSaturation.Size = ((System.Drawing.Size)(resources.GetObject("PanelSaturation.Size")));
			this.PanelSaturation.TabIndex = ((int)(resources.GetObject("PanelSaturation.TabIndex")));
			this.PanelSaturation.TabStop = true;
			this.PanelSaturation.Text = resources.GetString("PanelSaturation.Text");
			this.PanelSaturation.Visible = ((bool)(resources.GetObject("PanelSaturation.Visible")));
			// 
			// LabelSaturationValue
			// 
			this.LabelSaturationValue.AccessibleDescription = ((string)(resources.GetObject("LabelSaturationValue.AccessibleDescription")));
			this.LabelSaturationValue.AccessibleName = ((string)(resources.GetObject("LabelSaturationValue.AccessibleName")));
			this.LabelSaturationValue.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("LabelSaturationValue.Anchor")));
			this.LabelSaturationValue.AutoSize = ((bool)(resources.GetObject("LabelSaturationValue.AutoSize")));
			this.LabelSaturationValue.BackColor = System.Drawing.Color.Transparent;
			this.LabelSaturationValue.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("LabelSaturationValue.Dock")));
			this.LabelSaturationValue.Enabled = ((bool)(resources.GetObject("LabelSaturationValue.Enabled")));
			this.LabelSaturationValue.Font = ((System.Drawing.Font)(resources.GetObject("LabelSaturationValue.Font")));
			this.LabelSaturationValue.Image = ((System.Drawing.Image)(resources.GetObject("LabelSaturationValue.Image")));
			this.LabelSaturationValue.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("LabelSaturationValue.ImageAlign")));
			this.LabelSaturationValue.ImageIndex = ((int)(resources.GetObject("LabelSaturationValue.ImageIndex")));
			this.LabelSaturationValue.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("LabelSaturationValue.ImeMode")));
			this.LabelSaturationValue.Location = ((System.Drawing.Point)(resources.GetObject("LabelSaturationValue.Location")));
			this.LabelSaturationValue.Name = "LabelSaturationValue";
			this.LabelSaturationValue.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("LabelSaturationValue.RightToLeft")));
			this.LabelSaturationValue.Size = ((System.Drawing.Size)(resources.GetObject("LabelSaturationValue.Size")));
			this.LabelSaturationValue.TabIndex = ((int)(resources.GetObject("LabelSaturationValue.TabIndex")));
			this.LabelSaturationValue.Text = resources.GetString("LabelSaturationValue.Text");
			this.LabelSaturationValue.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("LabelSaturationValue.TextAlign")));
			this.LabelSaturationValue.Visible = ((bool)(resources.GetObject("LabelSaturationValue.Visible")));
			// 
			// LabelSaturation
			// 
			this.LabelSaturation.AccessibleDescription = ((string)(resources.GetObject("LabelSaturation.AccessibleDescription")));
			this.LabelSaturation.AccessibleName = ((string)(resources.GetObject("LabelSaturation.AccessibleName")));
			this.LabelSaturation.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("LabelSaturation.Anchor")));
			this.LabelSaturation.AutoSize = ((bool)(resources.GetObject("LabelSaturation.AutoSize")));
			this.LabelSaturation.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("LabelSaturation.Dock")));
			this.LabelSaturation.Enabled = ((bool)(resources.GetObject("LabelSaturation.Enabled")));
			this.LabelSaturation.Font = ((System.Drawing.Font)(resources.GetObject("LabelSaturation.Font")));
			this.LabelSaturation.Image = ((System.Drawing.Image)(resources.GetObject("LabelSaturation.Image")));
			this.LabelSaturation.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("LabelSaturation.ImageAlign")));
			this.LabelSaturation.ImageIndex = ((int)(resources.GetObject("LabelSaturation.ImageIndex")));
			this.LabelSaturation.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("LabelSaturation.ImeMode")));
			this.LabelSaturation.Location = ((System.Drawing.Point)(resources.GetObject("LabelSaturation.Location")));
			this.LabelSaturation.Name = "LabelSaturation";
			this.LabelSaturation.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("LabelSaturation.RightToLeft")));
			this.LabelSaturation.Size = ((System.Drawing.Size)(resources.GetObject("LabelSaturation.Size")));
			this.LabelSaturation.TabIndex = ((int)(resources.GetObject("LabelSaturation.TabIndex")));
			this.LabelSaturation.Text = resources.GetString("LabelSaturation.Text");
			this.LabelSaturation.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("LabelSaturation.TextAlign")));
			this.LabelSaturation.Visible = ((bool)(resources.GetObject("LabelSaturation.Visible")));
			// 
			// TrackBarSaturation
			// 
			this.TrackBarSaturation.AccessibleDescription = ((string)(resources.GetObject("TrackBarSaturation.AccessibleDescription")));
			this.TrackBarSaturation.AccessibleName = ((string)(resources.GetObject("TrackBarSaturation.AccessibleName")));
			this.TrackBarSaturation.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("TrackBarSaturation.Anchor")));
			this.TrackBarSaturation.AutoSize = false;
			this.TrackBarSaturation.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("TrackBarSaturation.BackgroundImage")));
			this.TrackBarSaturation.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("TrackBarSaturation.Dock")));
			this.TrackBarSaturation.Enabled = ((bool)(resources.GetObject("TrackBarSaturation.Enabled")));
			this.TrackBarSaturation.Font = ((System.Drawing.Font)(resources.GetObject("TrackBarSaturation.Font")));
			this.TrackBarSaturation.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("TrackBarSaturation.ImeMode")));
			this.TrackBarSaturation.Location = ((System.Drawing.Point)(resources.GetObject("TrackBarSaturation.Location")));
			this.TrackBarSaturation.Name = "TrackBarSaturation";
			this.TrackBarSaturation.Orientation = ((System.Windows.Forms.Orientation)(resources.GetObject("TrackBarSaturation.Orientation")));
			this.TrackBarSaturation.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("TrackBarSaturation.RightToLeft")));
			this.TrackBarSaturation.Size = ((System.Drawing.Size)(resources.GetObject("TrackBarSaturation.Size")));
			this.TrackBarSaturation.TabIndex = ((int)(resources.GetObject("TrackBarSaturation.TabIndex")));
			this.TrackBarSaturation.Text = resources.GetString("TrackBarSaturation.Text");
			this.TrackBarSaturation.TickStyle = System.Windows.Forms.TickStyle.None;
			this.TrackBarSaturation.Visible = ((bool)(resources.GetObject("TrackBarSaturation.Visible")));
			this.TrackBarSaturation.ValueChanged += new System.EventHandler(this.TrackBar_ValueChanged);
			// 
			// PanelHue
			// 
			this.PanelHue.AccessibleDescription = ((string)(resources.GetObject("PanelHue.AccessibleDescription")));
			this.PanelHue.AccessibleName = ((string)(resources.GetObject("PanelHue.AccessibleName")));
			this.PanelHue.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("PanelHue.Anchor")));
			this.PanelHue.AutoScroll = ((bool)(resources.GetObject("PanelHue.AutoScroll")));
			this.PanelHue.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("PanelHue.AutoScrollMargin")));
			this.PanelHue.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("PanelHue.AutoScrollMinSize")));
			this.PanelHue.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(184)), ((System.Byte)(248)));
			this.PanelHue.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("PanelHue.BackgroundImage")));
			this.PanelHue.Controls.AddRange(new System.Windows.Forms.Control[] {
																				   this.LabelHueValue,
																				   this.LabelHue,
																				   this.TrackBarHue});
			this.PanelHue.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("PanelHue.Dock")));
			this.PanelHue.Enabled = ((bool)(resources.GetObject("PanelHue.Enabled")));
			this.PanelHue.Font = ((System.Drawing.Font)(resources.GetObject("PanelHue.Font")));
			this.PanelHue.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("PanelHue.ImeMode")));
			this.PanelHue.Location = ((System.Drawing.Point)(resources.GetObject("PanelHue.Location")));
			this.PanelHue.Name = "PanelHue";
			this.PanelHue.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("PanelHue.RightToLeft")));
			this.PanelHue.Size = ((System.Drawing.Size)(resources.GetObject("PanelHue.Size")));
			this.PanelHue.TabIndex = ((int)(resources.GetObject("PanelHue.TabIndex")));
			this.PanelHue.TabStop = true;
			this.PanelHue.Text = resources.GetString("PanelHue.Text");
			this.PanelHue.Visible = ((bool)(resources.GetObject("PanelHue.Visible")));
			// 
			// LabelHueValue
			// 
			this.LabelHueValue.AccessibleDescription = ((string)(resources.GetObject("LabelHueValue.AccessibleDescription")));
			this.LabelHueValue.AccessibleName = ((string)(resources.GetObject("LabelHueValue.AccessibleName")));
			this.LabelHueValue.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("LabelHueValue.Anchor")));
			this.LabelHueValue.AutoSize = ((bool)(resources.GetObject("LabelHueValue.AutoSize")));
			this.LabelHueValue.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(184)), ((System.Byte)(248)));
			this.LabelHueValue.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("LabelHueValue.Dock")));
			this.LabelHueValue.Enabled = ((bool)(resources.GetObject("LabelHueValue.Enabled")));
			this.LabelHueValue.Font = ((System.Drawing.Font)(resources.GetObject("LabelHueValue.Font")));
			this.LabelHueValue.Image = ((System.Drawing.Image)(resources.GetObject("LabelHueValue.Image")));
			this.LabelHueValue.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("LabelHueValue.ImageAlign")));
			this.LabelHueValue.ImageIndex = ((int)(resources.GetObject("LabelHueValue.ImageIndex")));
			this.LabelHueValue.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("LabelHueValue.ImeMode")));
			this.LabelHueValue.Location = ((System.Drawing.Point)(resources.GetObject("LabelHueValue.Location")));
			this.LabelHueValue.Name = "LabelHueValue";
			this.LabelHueValue.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("LabelHueValue.RightToLeft")));
			this.LabelHueValue.Size = ((System.Drawing.Size)(resources.GetObject("LabelHueValue.Size")));
			this.LabelHueValue.TabIndex = ((int)(resources.GetObject("LabelHueValue.TabIndex")));
			this.LabelHueValue.Text = resources.GetString("LabelHueValue.Text");
			this.LabelHueValue.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("LabelHueValue.TextAlign")));
			this.LabelHueValue.Visible = ((bool)(resources.GetObject("LabelHueValue.Visible")));
			// 
			// LabelHue
			// 
			this.LabelHue.AccessibleDescription = ((string)(resources.GetObject("LabelHue.AccessibleDescription")));
			this.LabelHue.AccessibleName = ((string)(resources.GetObject("LabelHue.AccessibleName")));
			this.LabelHue.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("LabelHue.Anchor")));
			this.LabelHue.AutoSize = ((bool)(resources.GetObject("LabelHue.AutoSize")));
			this.LabelHue.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("LabelHue.Dock")));
			this.LabelHue.Enabled = ((bool)(resources.GetObject("LabelHue.Enabled")));
			this.LabelHue.Font = ((System.Drawing.Font)(resources.GetObject("LabelHue.Font")));
			this.LabelHue.Image = ((System.Drawing.Image)(resources.GetObject("LabelHue.Image")));
			this.LabelHue.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("LabelHue.ImageAlign")));
			this.LabelHue.ImageIndex = ((int)(resources.GetObject("LabelHue.ImageIndex")));
			this.LabelHue.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("LabelHue.ImeMode")));
			this.LabelHue.Location = ((System.Drawing.Point)(resources.GetObject("LabelHue.Location")));
			this.LabelHue.Name = "LabelHue";
			this.LabelHue.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("LabelHue.RightToLeft")));
			this.LabelHue.Size = ((System.Drawing.Size)(resources.GetObject("LabelHue.Size")));
			this.LabelHue.TabIndex = ((int)(resources.GetObject("LabelHue.TabIndex")));
			this.LabelHue.Text = resources.GetString("LabelHue.Text");
			this.LabelHue.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("LabelHue.TextAlign")));
			this.LabelHue.Visible = ((bool)(resources.GetObject("LabelHue.Visible")));
			// 
			// TrackBarHue
			// 
			this.TrackBarHue.AccessibleDescription = ((string)(resources.GetObject("TrackBarHue.AccessibleDescription")));
			this.TrackBarHue.AccessibleName = ((string)(resources.GetObject("TrackBarHue.AccessibleName")));
			this.TrackBarHue.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("TrackBarHue.Anchor")));
			this.TrackBarHue.AutoSize = false;
			this.TrackBarHue.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("TrackBarHue.BackgroundImage")));
			this.TrackBarHue.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("TrackBarHue.Dock")));
			this.TrackBarHue.Enabled = ((bool)(resources.GetObject("TrackBarHue.Enabled")));
			this.TrackBarHue.Font = ((System.Drawing.Font)(resources.GetObject("TrackBarHue.Font")));
			this.TrackBarHue.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("TrackBarHue.ImeMode")));
			this.TrackBarHue.Location = ((System.Drawing.Point)(resources.GetObject("TrackBarHue.Location")));
			this.TrackBarHue.Name = "TrackBarHue";
			this.TrackBarHue.Orientation = ((System.Windows.Forms.Orientation)(resources.GetObject("TrackBarHue.Orientation")));
			this.TrackBarHue.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("TrackBarHue.RightToLeft")));
			this.TrackBarHue.Size = ((System.Drawing.Size)(resources.GetObject("TrackBarHue.Size")));
			this.TrackBarHue.TabIndex = ((int)(resources.GetObject("TrackBarHue.TabIndex")));
			this.TrackBarHue.Text = resources.GetString("TrackBarHue.Text");
			this.TrackBarHue.TickStyle = System.Windows.Forms.TickStyle.None;
			this.TrackBarHue.Visible = ((bool)(resources.GetObject("TrackBarHue.Visible")));
			this.TrackBarHue.ValueChanged += new System.EventHandler(this.TrackBar_ValueChanged);
			// 
			// PanelContrast
			// 
			this.PanelContrast.AccessibleDescription = ((string)(resources.GetObject("PanelContrast.AccessibleDescription")));
			this.PanelContrast.AccessibleName = ((string)(resources.GetObject("PanelContrast.AccessibleName")));
			this.PanelContrast.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("PanelContrast.Anchor")));
			this.PanelContrast.AutoScroll = ((bool)(resources.GetObject("PanelContrast.AutoScroll")));
			this.PanelContrast.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("PanelContrast.AutoScrollMargin")));
			this.PanelContrast.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("PanelContrast.AutoScrollMinSize")));
			this.PanelContrast.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(184)), ((System.Byte)(248)));
			this.PanelContrast.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("PanelContrast.BackgroundImage")));
			this.PanelContrast.Controls.AddRange(new System.Windows.Forms.Control[] {
																						this.LabelContrast,
																						this.TrackBarContrast,
																						this.LabelContrastValue});
			this.PanelContrast.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("PanelContrast.Dock")));
			this.PanelContrast.Enabled = ((bool)(resources.GetObject("PanelContrast.Enabled")));
			this.PanelContrast.Font = ((System.Drawing.Font)(resources.GetObject("PanelContrast.Font")));
			this.PanelContrast.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("PanelContrast.ImeMode")));
			this.PanelContrast.Location = ((System.Drawing.Point)(resources.GetObject("PanelContrast.Location")));
			this.PanelContrast.Name = "PanelContrast";
			this.PanelContrast.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("PanelContrast.RightToLeft")));
			this.PanelContrast.Size = ((System.Drawing.Size)(resources.GetObject("PanelContrast.Size")));
			this.PanelContrast.TabIndex = ((int)(resources.GetObject("PanelContrast.TabIndex")));
			this.PanelContrast.TabStop = true;
			this.PanelContrast.Text = resources.GetString("PanelContrast.Text");
			this.PanelContrast.Visible = ((bool)(resources.GetObject("PanelContrast.Visible")));
			// 
			// LabelContrast
			// 
			this.LabelContrast.AccessibleDescription = ((string)(resources.GetObject("LabelContrast.AccessibleDescription")));
			this.LabelContrast.AccessibleName = ((string)(resources.GetObject("LabelContrast.AccessibleName")));
			this.LabelContrast.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("LabelContrast.Anchor")));
			this.LabelContrast.AutoSize = ((bool)(resources.GetObject("LabelContrast.AutoSize")));
			this.LabelContrast.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("LabelContrast.Dock")));
			this.LabelContrast.Enabled = ((bool)(resources.GetObject("LabelContrast.Enabled")));
			this.LabelContrast.Font = ((System.Drawing.Font)(resources.GetObject("LabelContrast.Font")));
			this.LabelContrast.Image = ((System.Drawing.Image)(resources.GetObject("LabelContrast.Image")));
			this.LabelContrast.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("LabelContrast.ImageAlign")));
			this.LabelContrast.ImageIndex = ((int)(resources.GetObject("LabelContrast.ImageIndex")));
			this.LabelContrast.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("LabelContrast.ImeMode")));
			this.LabelContrast.Location = ((System.Drawing.Point)(resources.GetObject("LabelContrast.Location")));
			this.LabelContrast.Name = "LabelContrast";
			this.LabelContrast.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("LabelContrast.RightToLeft")));
			this.LabelContrast.Size = ((System.Drawing.Size)(resources.GetObject("LabelContrast.Size")));
			this.LabelContrast.TabIndex = ((int)(resources.GetObject("LabelContrast.TabIndex")));
			this.LabelContrast.Text = resources.GetString("LabelContrast.Text");
			this.LabelContrast.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("LabelContrast.TextAlign")));
			this.LabelContrast.Visible = ((bool)(resources.GetObject("LabelContrast.Visible")));
			// 
			// TrackBarContrast
			// 
			this.TrackBarContrast.AccessibleDescription = ((string)(resources.GetObject("TrackBarContrast.AccessibleDescription")));
			this.TrackBarContrast.AccessibleName = ((string)(resources.GetObject("TrackBarContrast.AccessibleName")));
			this.TrackBarContrast.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("TrackBarContrast.Anchor")));
			this.TrackBarContrast.AutoSize = false;
			this.TrackBarContrast.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("TrackBarContrast.BackgroundImage")));
			this.TrackBarContrast.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("TrackBarContrast.Dock")));
			this.TrackBarContrast.Enabled = ((bool)(resources.GetObject("TrackBarContrast.Enabled")));
			this.TrackBarContrast.Font = ((System.Drawing.Font)(resources.GetObject("TrackBarContrast.Font")));
			this.TrackBarContrast.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("TrackBarContrast.ImeMode")));
			this.TrackBarContrast.Location = ((System.Drawing.Point)(resources.GetObject("TrackBarContrast.Location")));
			this.TrackBarContrast.Name = "TrackBarContrast";
			this.TrackBarContrast.Orientation = ((System.Windows.Forms.Orientation)(resources.GetObject("TrackBarContrast.Orientation")));
			this.TrackBarContrast.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("TrackBarContrast.RightToLeft")));
			this.TrackBarContrast.Size = ((System.Drawing.Size)(resources.GetObject("TrackBarContrast.Size")));
			this.TrackBarContrast.TabIndex = ((int)(resources.GetObject("TrackBarContrast.TabIndex")));
			this.TrackBarContrast.Text = resources.GetString("TrackBarContrast.Text");
			this.TrackBarContrast.TickStyle = System.Windows.Forms.TickStyle.None;
			this.TrackBarContrast.Visible = ((bool)(resources.GetObject("TrackBarContrast.Visible")));
			this.TrackBarContrast.ValueChanged += new System.EventHandler(this.TrackBar_ValueChanged);
			// 
			// LabelContrastValue
			// 
			this.LabelContrastValue.AccessibleDescription = ((string)(resources.GetObject("LabelContrastValue.AccessibleDescription")));
			this.LabelContrastValue.AccessibleName = ((string)(resources.GetObject("LabelContrastValue.AccessibleName")));
			this.LabelContrastValue.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("LabelContrastValue.Anchor")));
			this.LabelContrastValue.AutoSize = ((bool)(resources.GetObject("LabelContrastValue.AutoSize")));
			this.LabelContrastValue.BackColor = System.Drawing.Color.Transparent;
			this.LabelContrastValue.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("LabelContrastValue.Dock")));
			this.LabelContrastValue.Enabled = ((bool)(resources.GetObject("LabelContrastValue.Enabled")));
			this.LabelContrastValue.Font = ((System.Drawing.Font)(resources.GetObject("LabelContrastValue.Font")));
			this.LabelContrastValue.Image = ((System.Drawing.Image)(resources.GetObject("LabelContrastValue.Image")));
			this.LabelContrastValue.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("LabelContrastValue.ImageAlign")));
			this.LabelContrastValue.ImageIndex = ((int)(resources.GetObject("LabelContrastValue.ImageIndex")));
			this.LabelContrastValue.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("LabelContrastValue.ImeMode")));
			this.LabelContrastValue.Location = ((System.Drawing.Point)(resources.GetObject("LabelContrastValue.Location")));
			this.LabelContrastValue.Name = "LabelContrastValue";
			this.LabelContrastValue.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("LabelContrastValue.RightToLeft")));
			this.LabelContrastValue.Size = ((System.Drawing.Size)(resources.GetObject("LabelContrastValue.Size")));
			this.LabelContrastValue.TabIndex = ((int)(resources.GetObject("LabelContrastValue.TabIndex")));
			this.LabelContrastValue.Text = resources.GetString("LabelContrastValue.Text");
			this.LabelContrastValue.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("LabelContrastValue.TextAlign")));
			this.LabelContrastValue.Visible = ((bool)(resources.GetObject("LabelContrastValue.Visible")));
			// 
			// PanelBrightness
			// 
			this.PanelBrightness.AccessibleDescription = ((string)(resources.GetObject("PanelBrightness.AccessibleDescription")));
			this.PanelBrightness.AccessibleName = ((string)(resources.GetObject("PanelBrightness.AccessibleName")));
			this.PanelBrightness.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("PanelBrightness.Anchor")));
			this.PanelBrightness.AutoScroll = ((bool)(resources.GetObject("PanelBrightness.AutoScroll")));
			this.PanelBrightness.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("PanelBrightness.AutoScrollMargin")));
			this.PanelBrightness.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("PanelBrightness.AutoScrollMinSize")));
			this.PanelBrightness.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(184)), ((System.Byte)(248)));
			this.PanelBrightness.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("PanelBrightness.BackgroundImage")));
			this.PanelBrightness.Controls.AddRange(new System.Windows.Forms.Control[] {
																						  this.LabelBrightnessValue,
																						  this.LabelBrightness,
																						  this.TrackBarBrightness});
			this.PanelBrightness.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("PanelBrightness.Dock")));
			this.PanelBrightness.Enabled = ((bool)(resources.GetObject("PanelBrightness.Enabled")));
			this.PanelBrightness.Font = ((System.Drawing.Font)(resources.GetObject("PanelBrightness.Font")));
			this.PanelBrightness.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("PanelBrightness.ImeMode")));
			this.PanelBrightness.Location = ((System.Drawing.Point)(resources.GetObject("PanelBrightness.Location")));
			this.PanelBrightness.Name = "PanelBrightness";
			this.PanelBrightness.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("PanelBrightness.RightToLeft")));
			this.PanelBrightness.Size = ((System.Drawing.Size)(resources.GetObject("PanelBrightness.Size")));
			this.PanelBrightness.TabIndex = ((int)(resources.GetObject("PanelBrightness.TabIndex")));
			this.PanelBrightness.TabStop = true;
			this.PanelBrightness.Text = resources.GetString("PanelBrightness.Text");
			this.PanelBrightness.Visible = ((bool)(resources.GetObject("PanelBrightness.Visible")));
			// 
			// LabelBrightnessValue
			// 
			this.LabelBrightnessValue.AccessibleDescription = ((string)(resources.GetObject("LabelBrightnessValue.AccessibleDescription")));
			this.LabelBrightnessValue.AccessibleName = ((string)(resources.GetObject("LabelBrightnessValue.AccessibleName")));
			this.LabelBrightnessValue.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("LabelBrightnessValue.Anchor")));
			this.LabelBrightnessValue.AutoSize = ((bool)(resources.GetObject("LabelBrightnessValue.AutoSize")));
			this.LabelBrightnessValue.BackColor = System.Drawing.Color.Transparent;
			this.LabelBrightnessValue.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("LabelBrightnessValue.Dock")));
			this.LabelBrightnessValue.Enabled = ((bool)(resources.GetObject("LabelBrightnessValue.Enabled")));
			this.LabelBrightnessValue.Font = ((System.Drawing.Font)(resources.GetObject("LabelBrightnessValue.Font")));
			this.LabelBrightnessValue.Image = ((System.Drawing.Image)(resources.GetObject("LabelBrightnessValue.Image")));
			this.LabelBrightnessValue.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("LabelBrightnessValue.ImageAlign")));
			this.LabelBrightnessValue.ImageIndex = ((int)(resources.GetObject("LabelBrightnessValue.ImageIndex")));
			this.LabelBrightnessValue.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("LabelBrightnessValue.ImeMode")));
			this.LabelBrightnessValue.Location = ((System.Drawing.Point)(resources.GetObject("LabelBrightnessValue.Location")));
			this.LabelBrightnessValue.Name = "LabelBrightnessValue";
			this.LabelBrightnessValue.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("LabelBrightnessValue.RightToLeft")));
			this.LabelBrightnessValue.Size = ((System.Drawing.Size)(resources.GetObject("LabelBrightnessValue.Size")));
			this.LabelBrightnessValue.TabIndex = ((int)(resources.GetObject("LabelBrightnessValue.TabIndex")));
			this.LabelBrightnessValue.Text = resources.GetString("LabelBrightnessValue.Text");
			this.LabelBrightnessValue.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("LabelBrightnessValue.TextAlign")));
			this.LabelBrightnessValue.Visible = ((bool)(resources.GetObject("LabelBrightnessValue.Visible")));
			// 
			// LabelBrightness
			// 
			this.LabelBrightness.AccessibleDescription = ((string)(resources.GetObject("LabelBrightness.AccessibleDescription")));
			this.LabelBrightness.AccessibleName = ((string)(resources.GetObject("LabelBrightness.AccessibleName")));
			this.LabelBrightness.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("LabelBrightness.Anchor")));
			this.LabelBrightness.AutoSize = ((bool)(resources.GetObject("LabelBrightness.AutoSize")));
			this.LabelBrightness.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("LabelBrightness.Dock")));
			this.LabelBrightness.Enabled = ((bool)(resources.GetObject("LabelBrightness.Enabled")));
			this.LabelBrightness.Font = ((System.Drawing.Font)(resources.GetObject("LabelBrightness.Font")));
			this.LabelBrightness.Image = ((System.Drawing.Image)(resources.GetObject("LabelBrightness.Image")));
			this.LabelBrightness.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("LabelBrightness.ImageAlign")));
			this.LabelBrightness.ImageIndex = ((int)(resources.GetObject("LabelBrightness.ImageIndex")));
			this.LabelBrightness.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("LabelBrightness.ImeMode")));
			this.LabelBrightness.Location = ((System.Drawing.Point)(resources.GetObject("LabelBrightness.Location")));
			this.LabelBrightness.Name = "LabelBrightness";
			this.LabelBrightness.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("LabelBrightness.RightToLeft")));
			this.LabelBrightness.Size = ((System.Drawing.Size)(resources.GetObject("LabelBrightness.Size")));
			this.LabelBrightness.TabIndex = ((int)(resources.GetObject("LabelBrightness.TabIndex")));
			this.LabelBrightness.Text = resources.GetString("LabelBrightness.Text");
			this.LabelBrightness.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("LabelBrightness.TextAlign")));
			this.LabelBrightness.Visible = ((bool)(resources.GetObject("LabelBrightness.Visible")));
			// 
			// TrackBarBrightness
			// 
			this.TrackBarBrightness.AccessibleDescription = ((string)(resources.GetObject("TrackBarBrightness.AccessibleDescription")));
			this.TrackBarBrightness.AccessibleName = ((string)(resources.GetObject("TrackBarBrightness.AccessibleName")));
			this.TrackBarBrightness.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("TrackBarBrightness.Anchor")));
			this.TrackBarBrightness.AutoSize = false;
			this.TrackBarBrightness.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("TrackBarBrightness.BackgroundImage")));
			this.TrackBarBrightness.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("TrackBarBrightness.Dock")));
			this.TrackBarBrightness.Enabled = ((bool)(resources.GetObject("TrackBarBrightness.Enabled")));
			this.TrackBarBrightness.Font = ((System.Drawing.Font)(resources.GetObject("TrackBarBrightness.Font")));
			this.TrackBarBrightness.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("TrackBarBrightness.ImeMode")));
			this.TrackBarBrightness.Location = ((System.Drawing.Point)(resources.GetObject("TrackBarBrightness.Location")));
			this.TrackBarBrightness.Name = "TrackBarBrightness";
			this.TrackBarBrightness.Orientation = ((System.Windows.Forms.Orientation)(resources.GetObject("TrackBarBrightness.Orientation")));
			this.TrackBarBrightness.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("TrackBarBrightness.RightToLeft")));
			this.TrackBarBrightness.Size = ((System.Drawing.Size)(resources.GetObject("TrackBarBrightness.Size")));
			this.TrackBarBrightness.TabIndex = ((int)(resources.GetObject("TrackBarBrightness.TabIndex")));
			this.TrackBarBrightness.Text = resources.GetString("TrackBarBrightness.Text");
			this.TrackBarBrightness.TickStyle = System.Windows.Forms.TickStyle.None;
			this.TrackBarBrightness.Visible = ((bool)(resources.GetObject("TrackBarBrightness.Visible")));
			this.TrackBarBrightness.ValueChanged += new System.EventHandler(this.TrackBar_ValueChanged);
			// 
			// PanelProcAmps
			// 
			this.PanelProcAmps.AccessibleDescription = ((string)(resources.GetObject("PanelProcAmps.AccessibleDescription")));
			this.PanelProcAmps.AccessibleName = ((string)(resources.GetObject("PanelProcAmps.AccessibleName")));
			this.PanelProcAmps.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("PanelProcAmps.Anchor")));
			this.PanelProcAmps.AutoScroll = ((bool)(resources.GetObject("PanelProcAmps.AutoScroll")));
			this.PanelProcAmps.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("PanelProcAmps.AutoScrollMargin")));
			this.PanelProcAmps.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("PanelProcAmps.AutoScrollMinSize")));
			this.PanelProcAmps.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(184)), ((System.Byte)(248)));
			this.PanelProcAmps.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("PanelProcAmps.BackgroundImage")));
			this.PanelProcAmps.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.PanelProcAmps.Controls.AddRange(new System.Windows.Forms.Control[] {
																						this.PanelAntiFlicker,
																						this.PanelGamma,
																						this.PanelSaturation,
																						this.PanelHue,
																						this.PanelContrast,
																						this.PanelBrightness,
																						this.PanelBlackAndWhite});
			this.PanelProcAmps.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("PanelProcAmps.Dock")));
			this.PanelProcAmps.Enabled = ((bool)(resources.GetObject("PanelProcAmps.Enabled")));
			this.PanelProcAmps.Font = ((System.Drawing.Font)(resources.GetObject("PanelProcAmps.Font")));
			this.PanelProcAmps.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("PanelProcAmps.ImeMode")));
			this.PanelProcAmps.Location = ((System.Drawing.Point)(resources.GetObject("PanelProcAmps.Location")));
			this.PanelProcAmps.Name = "PanelProcAmps";
			this.PanelProcAmps.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("PanelProcAmps.RightToLeft")));
			this.PanelProcAmps.Size = ((System.Drawing.Size)(resources.GetObject("PanelProcAmps.Size")));
			this.PanelProcAmps.TabIndex = ((int)(resources.GetObject("PanelProcAmps.TabIndex")));
			this.PanelProcAmps.TabStop = true;
			this.PanelProcAmps.Text = resources.GetString("PanelProcAmps.Text");
			this.PanelProcAmps.Visible = ((bool)(resources.GetObject("PanelProcAmps.Visible")));
			// 
			// PanelBlackAndWhite
			// 
			this.PanelBlackAndWhite.AccessibleDescription = ((string)(resources.GetObject("PanelBlackAndWhite.AccessibleDescription")));
			this.PanelBlackAndWhite.AccessibleName = ((string)(resources.GetObject("PanelBlackAndWhite.AccessibleName")));
			this.PanelBlackAndWhite.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("PanelBlackAndWhite.Anchor")));
			this.PanelBlackAndWhite.AutoScroll = ((bool)(resources.GetObject("PanelBlackAndWhite.AutoScroll")));
			this.PanelBlackAndWhite.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("PanelBlackAndWhite.AutoScrollMargin")));
			this.PanelBlackAndWhite.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("PanelBlackAndWhite.AutoScrollMinSize")));
			this.PanelBlackAndWhite.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("PanelBlackAndWhite.BackgroundImage")));
			this.PanelBlackAndWhite.Controls.AddRange(new System.Windows.Forms.Control[] {
																							 this.CheckBoxBlackAndWhite});
			this.PanelBlackAndWhite.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("PanelBlackAndWhite.Dock")));
			this.PanelBlackAndWhite.Enabled = ((bool)(resources.GetObject("PanelBlackAndWhite.Enabled")));
			this.PanelBlackAndWhite.Font = ((System.Drawing.Font)(resources.GetObject("PanelBlackAndWhite.Font")));
			this.PanelBlackAndWhite.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("PanelBlackAndWhite.ImeMode")));
			this.PanelBlackAndWhite.Location = ((System.Drawing.Point)(resources.GetObject("PanelBlackAndWhite.Location")));
			this.PanelBlackAndWhite.Name = "PanelBlackAndWhite";
			this.PanelBlackAndWhite.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("PanelBlackAndWhite.RightToLeft")));
			this.PanelBlackAndWhite.Size = ((System.Drawing.Size)(resources.GetObject("PanelBlackAndWhite.Size")));
			this.PanelBlackAndWhite.TabIndex = ((int)(resources.GetObject("PanelBlackAndWhite.TabIndex")));
			this.PanelBlackAndWhite.TabStop = true;
			this.PanelBlackAndWhite.Text = resources.GetString("PanelBlackAndWhite.Text");
			this.PanelBlackAndWhite.Visible = ((bool)(resources.GetObject("PanelBlackAndWhite.Visible")));
			// 
			// CheckBoxBlackAndWhite
			// 
			this.CheckBoxBlackAndWhite.AccessibleDescription = ((string)(resources.GetObject("CheckBoxBlackAndWhite.AccessibleDescription")));
			this.CheckBoxBlackAndWhite.AccessibleName = ((string)(resources.GetObject("CheckBoxBlackAndWhite.AccessibleName")));
			this.CheckBoxBlackAndWhite.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("CheckBoxBlackAndWhite.Anchor")));
			this.CheckBoxBlackAndWhite.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("CheckBoxBlackAndWhite.Appearance")));
			this.CheckBoxBlackAndWhite.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("CheckBoxBlackAndWhite.BackgroundImage")));
			this.CheckBoxBlackAndWhite.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("CheckBoxBlackAndWhite.CheckAlign")));
			this.CheckBoxBlackAndWhite.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("CheckBoxBlackAndWhite.Dock")));
			this.CheckBoxBlackAndWhite.Enabled = ((bool)(resources.GetObject("CheckBoxBlackAndWhite.Enabled")));
			this.CheckBoxBlackAndWhite.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("CheckBoxBlackAndWhite.FlatStyle")));
			this.CheckBoxBlackAndWhite.Font = ((System.Drawing.Font)(resources.GetObject("CheckBoxBlackAndWhite.Font")));
			this.CheckBoxBlackAndWhite.Image = ((System.Drawing.Image)(resources.GetObject("CheckBoxBlackAndWhite.Image")));
			this.CheckBoxBlackAndWhite.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("CheckBoxBlackAndWhite.ImageAlign")));
			this.CheckBoxBlackAndWhite.ImageIndex = ((int)(resources.GetObject("CheckBoxBlackAndWhite.ImageIndex")));
			this.CheckBoxBlackAndWhite.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("CheckBoxBlackAndWhite.ImeMode")));
			this.CheckBoxBlackAndWhite.Location = ((System.Drawing.Point)(resources.GetObject("CheckBoxBlackAndWhite.Location")));
			this.CheckBoxBlackAndWhite.Name = "CheckBoxBlackAndWhite";
			this.CheckBoxBlackAndWhite.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("CheckBoxBlackAndWhite.RightToLeft")));
			this.CheckBoxBlackAndWhite.Size = ((System.Drawing.Size)(resources.GetObject("CheckBoxBlackAndWhite.Size")));
			this.CheckBoxBlackAndWhite.TabIndex = ((int)(resources.GetObject("CheckBoxBlackAndWhite.TabIndex")));
			this.CheckBoxBlackAndWhite.Text = resources.GetString("CheckBoxBlackAndWhite.Text");
			this.CheckBoxBlackAndWhite.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("CheckBoxBlackAndWhite.TextAlign")));
			this.CheckBoxBlackAndWhite.Visible = ((bool)(resources.GetObject("CheckBoxBlackAndWhite.Visible")));
			this.CheckBoxBlackAndWhite.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
			// 
			// PanelVideoPlaybackOnTV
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
																		  this.ImageLinkRestoreFactoryDefaults,
																		  this.ImageLinkOK,
																		  this.ImageLinkCancel,
																		  this.PanelProcAmps,
																		  this.ImageLinkReset});
			this.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("$this.Dock")));
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "PanelVideoPlaybackOnTV";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.TabIndex = ((int)(resources.GetObject("$this.TabIndex")));
			this.Visible = ((bool)(resources.GetObject("$this.Visible")));
			this.Watermark = ((System.Drawing.Bitmap)(resources.GetObject("$this.Watermark")));
			this.Load += new System.EventHandler(this.PanelVideoPlaybackOnTV_Load);
			this.VisibleChanged += new System.EventHandler(this.PanelVideoPlaybackOnTV_VisibleChanged);
			this.PanelAntiFlicker.ResumeLayout(false);
			this.TrackBarAntiFlicker.EndInit();
			this.PanelGamma.ResumeLayout(false);
			this.TrackBarGamma.EndInit();
			this.PanelSaturation.ResumeLayout(false);
			this.TrackBarSaturation.EndInit();
			this.PanelHue.ResumeLayout(false);
			this.TrackBarHue.EndInit();
			this.PanelContrast.ResumeLayout(false);
			this.TrackBarContrast.EndInit();
			this.PanelBrightness.ResumeLayout(false);
			this.TrackBarBrightness.EndInit();
			this.PanelProcAmps.ResumeLayout(false);
			this.PanelBlackAndWhite.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region ControlSubPanel

		/// <summary>
		/// Title and description come from the string manager, so they follow the localized
		/// resources.
		/// </summary>
		string Matrox.PowerDesk.UI.ControlSubPanel.TitleText
		{
			get
			{
				return(StaticManagers.StringManager.GetString("PanelTitle.VideoPlaybackOnTV"));
			}
		}

		Image Matrox.PowerDesk.UI.ControlSubPanel.DefaultImage
		{
			get
			{
				return (mDefaultImage);
			}
		}

		string Matrox.PowerDesk.UI.ControlSubPanel.DefaultText
		{
			get
			{
				return(StaticManagers.StringManager.GetString("PanelVideoPlaybackOnTV.Description.Default"));
			}
		}

		#endregion

		///Set External Member.
		public IPowerDeskCompatibleAdapter ProcAmpsAdapter
		{
			// Write-only; nothing here reads the adapter back out.
			set{mAdapter = value;}
		}

		/// Called when panel is loading
		private void PanelVideoPlaybackOnTV_Load(object sender, System.EventArgs e)
		{
			// Looked up here rather than in the constructor because the panel has no form until it
			// is placed on one.
			mParentForm = this.FindForm();

			//Get the ControlDescriptionManager object from parent
			FormControlPanel oFormControlPanel = (FormControlPanel)this.Parent;
			// The direct cast requires the panel to sit directly inside a FormControlPanel; any
			// other parent throws InvalidCastException.
			mDescManager = oFormControlPanel.ControlDescriptionManager;

			//Get the description of all controls.
			string strDescBrightness		= StaticManagers.StringManager.GetString("ProcAmp.Description.Brightness");
			string strDescContrast			= StaticManagers.StringManager.GetString("ProcAmp.Description.Contrast");
			string strDescHue				= StaticManagers.StringManager.GetString("ProcAmp.Description.Hue");
			string strDescSaturation		= StaticManagers.StringManager.GetString("ProcAmp.Description.Saturation");
			string strDescGamma				= StaticManagers.StringManager.GetString("ProcAmp.Description.Gamma");
			string strDescAntiFlicker		= StaticManagers.StringManager.GetString("ProcAmp.Description.AntiFlicker");
			string strDescBlackAndWhite		= StaticManagers.StringManager.GetString("ProcAmp.Description.BlackAndWhite");
			string strDescRestoreDefaults	= StaticManagers.StringManager.GetString("ControlPanel.Description.RestoreDefaults");
			string strDescReset				= StaticManagers.StringManager.GetString("ControlPanel.Description.Reset");
			string strDescOK				= StaticManagers.StringManager.GetString("ControlPanel.Description.OK");
			string strDescCancel			= StaticManagers.StringManager.GetString("ControlPanel.Description.Cancel");

			//Register knowned control whose we need to udpate the description
			mDescManager.AddControl(this.LabelBrightness				, strDescBrightness);
			// Every part of a slider group (caption, slider, value label, group panel) gets the
			// same text, so whichever part is registered for a location shows one description.
			mDescManager.AddControl(this.TrackBarBrightness				, strDescBrightness);
			mDescManager.AddControl(this.LabelBrightnessValue  			, strDescBrightness);
			mDescManager.AddControl(this.PanelBrightness				, strDescBrightness);

			mDescManager.AddControl(this.LabelContrast					, strDescContrast);
			mDescManager.AddControl(this.TrackBarContrast  				, strDescContrast);
			mDescManager.AddControl(this.LabelContrastValue				, strDescContrast);
			mDescManager.AddControl(this.PanelContrast					, strDescContrast);

			mDescManager.AddControl(this.LabelHue						, strDescHue);
			mDescManager.AddControl(this.TrackBarHue					, strDescHue);
			mDescManager.AddControl(this.LabelHueValue					, strDescHue);
			mDescManager.AddControl(this.PanelHue						, strDescHue);

			mDescManager.AddControl(this.LabelSaturation				, strDescSaturation);
			mDescManager.AddControl(this.TrackBarSaturation				, strDescSaturation);
			mDescManager.AddControl(this.LabelSaturationValue			, strDescSaturation);
			mDescManager.AddControl(this.PanelSaturation				, strDescSaturation);

			mDescManager.AddControl(this.LabelGamma						, strDescGamma);
			mDescManager.AddControl(this.TrackBarGamma					, strDescGamma);
			mDescManager.AddControl(this.LabelGammaValue				, strDescGamma);
			mDescManager.AddControl(this.PanelGamma						, strDescGamma);

			mDescManager.AddControl(this.LabelAntiFlicker				, strDescAntiFlicker);
			mDescManager.AddControl(this.TrackBarAntiFlicker			, strDescAntiFlicker);
			mDescManager.AddControl(this.LabelAntiflickerValue			, strDescAntiFlicker);
			mDescManager.AddControl(this.PanelAntiFlicker				, strDescAntiFlicker);

			mDescManager.AddControl(this.CheckBoxBlackAndWhite			, strDescBlackAndWhite);
			mDescManager.AddControl(this.PanelBlackAndWhite				, strDescBlackAndWhite);

			mDescManager.AddControl(this.ImageLinkRestoreFactoryDefaults, strDescRestoreDefaults);
			mDescManager.AddControl(this.ImageLinkReset					, strDescReset);
			mDescManager.AddControl(this.ImageLinkOK					, strDescOK);
			mDescManager.AddControl(this.ImageLinkCancel				, strDescCancel);
		}

		private void ParentForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			RestoreOriginalSettings();
		}

		/// Called when Visibility is changed
		private void PanelVideoPlaybackOnTV_VisibleChanged(object sender, System.EventArgs e)
		{
			// Showing sets up the overlay, event hooks and snapshot; hiding tears down the overlay
			// and hooks in the opposite branch, so each show is paired with one hide.
			if( this.Visible == true )
			{
                if (mParentForm != null)
                {
                    // Lets closing the whole form while this panel is showing roll the proc amps
                    // back to the snapshot.
                    mParentForm.Closing += new System.ComponentModel.CancelEventHandler(ParentForm_Closing);
                }

				//if DVD Max is not on top then use overlay.
				if( DVDMax.IsSupported(mAdapter) )
				{
					IDVDMaxDualHead	dvdmax = DVDMaxDualHeadSingleton.GetInstance(mAdapter);

					// An overlay is created only when the DVDMax destination is not set on top.
					if( dvdmax.DestinationAttributes.OnTop != true )
					{
						//If there is a TV attached use its work area.
						foreach(IAttachedOutput attachedOutput in mAdapter.AttachedOutputs)
						{
							// The first attached output reporting a television monitor supplies
							// the overlay area; break keeps later TVs from replacing it.
							if( attachedOutput.PowerDeskCompatibleMonitor.Type == MonitorType.Television )
							{
								Rectangle fullscreenbounds = attachedOutput.WorkArea;
								// The overlay takes edges, not a size: a work area at (1024, 0) of
								// 720x480 passes 1024, 0, 1744, 480.
								mOverlayWndManager = new OverlayWindowManager(fullscreenbounds.Left, fullscreenbounds.Top, 
																			fullscreenbounds.Right, fullscreenbounds.Bottom);
								mOverlayWndManager.Show(true);
								break;
							}
						}

						//else if not use the DVD Max source's work area.
						if( mOverlayWndManager == null && dvdmax.Active )
						{
							// Fallback used only when no TV output produced an overlay and DVDMax
							// is active.
							Rectangle bounds = dvdmax.Source.WorkArea;
							mOverlayWndManager = new OverlayWindowManager(bounds.Left, bounds.Top, 
																		bounds.Right, bounds.Bottom);
							mOverlayWndManager.Show(true);
						}
					}
				}

				// Order matters: InitProcAmpsControls attaches the proc amps to the controls,
				// BackupOriginalSettings captures the baseline, and only then can
				// UpdateImageLinksAndLabelValue compare the controls with that baseline to enable
				// Reset.
				CustomSystemEvents.DisplayChanged += new System.EventHandler(this.DisplayChanged);
				InitProcAmpsControls();
				BackupOriginalSettings();
				UpdateImageLinksAndLabelValue();
			}
			else
			{
                if (mParentForm != null)
                {
                    mParentForm.Closing -= new System.ComponentModel.CancelEventHandler(ParentForm_Closing);
                }
				//Restore the desktop
				if(mOverlayWndManager != null)
				{
					mOverlayWndManager.Show(false);
					mOverlayWndManager = null;
				}
				// Display changes are listened to only while the panel is visible.
				CustomSystemEvents.DisplayChanged -= new System.EventHandler(this.DisplayChanged);
			}
		}

		/// Init all ProcAmps controls.
		private void InitProcAmpsControls()
		{
			// Two passes: the first clears every Tag and hides every group panel, the second
			// attaches the proc amps reported as adjustable and shows just the groups that
			// received one.
			mInternalUpdate = true;

			try
			{
				//Hide all controls.
				foreach(Control control in PanelProcAmps.Controls)
				{
					if(control is Panel)
					{	
						foreach(Control subcontrol in control.Controls)
						{	
							if(subcontrol is TrackBar || subcontrol is CheckBox)
							{
								// Clearing stale tags keeps a proc amp from an earlier adapter or
								// display state from surviving when it is no longer reported.
								subcontrol.Tag = null;                    
							}
						}
						control.Visible = false;
					}
				}
				
				// Get all ProcAmps which are ajustable.
				IProcAmp[] procamps = ProcAmp.GetAdjustable(mAdapter, ProcAmpCategory.Video);

				// Store the procamp on its UI control
				foreach( IProcAmp procamp in procamps )
				{
					// Types with no matching control fall through the switch and get no UI; a
					// later proc amp of the same type would replace the earlier tag.
					switch(procamp.Type)
					{
						case ProcAmpType.AntiFlicker:
							TrackBarAntiFlicker.Tag = procamp;
						break;
						
						case ProcAmpType.Brightness:
							TrackBarBrightness.Tag = procamp;
						break;

						case ProcAmpType.ColorKill:
							CheckBoxBlackAndWhite.Tag = procamp;
						break;

						case ProcAmpType.Contrast:
							TrackBarContrast.Tag = procamp;
						break;

						case ProcAmpType.Gamma:
							TrackBarGamma.Tag = procamp;
						break;

						case ProcAmpType.Hue:
							TrackBarHue.Tag = procamp;
						break;

						case ProcAmpType.Saturation:
							TrackBarSaturation.Tag = procamp;
						break;
					}
				}

                foreach (Control control in this.PanelProcAmps.Controls)
				{
					if(control is Panel)
					{					
						foreach(Control subcontrol in control.Controls)
						{									
							if(subcontrol.Tag != null && subcontrol.Tag is IProcAmp)
							{
								IProcAmp procamp = (IProcAmp)subcontrol.Tag;
                             
								if(subcontrol is TrackBar)
								{
									TrackBar trackbar = (TrackBar)subcontrol;
									// Value is assigned after the range because a TrackBar rejects
									// a Value outside Minimum..Maximum.
									trackbar.Maximum = procamp.Maximum;
									trackbar.Minimum = procamp.Minimum;
									// Keyboard and page steps move exactly one hardware increment;
									// a mouse drag can still land between steps, which
									// FindValidValue snaps.
									trackbar.SmallChange = procamp.Increment;
									trackbar.LargeChange = procamp.Increment;
									trackbar.Value = procamp.Current;
								}
								else if(subcontrol is CheckBox)
								{
									CheckBox checkbox = (CheckBox)subcontrol;

									// The colour-kill box uses inverted logic: checked means
									// Current is 0, unchecked means any other value.
									checkbox.Checked = ( procamp.Current == 0 );
								}

								//Visible this control.
								subcontrol.Parent.Visible = true;                                
							}
						}
					}     
				}//Enf of For

			}
			catch(Exception ex)
			{
				// On failure the error is logged and shown, and any controls already set up stay
				// as they are.
				Log.WriteException(ex);
				MessageBox.Show(this, StaticManagers.StringManager.GetString("Message.Text.Error"), StaticManagers.StringManager.GetString("Message.Caption.Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		
			mInternalUpdate = false;
		}

		/// Update images links and label value of each control.
		private void UpdateImageLinksAndLabelValue()
		{
			// Recomputes every value label and decides whether the Reset and Restore Factory
			// Defaults links are enabled.
			mInternalUpdate = true;

			try
			{
				//Flags
				bool bDiffersFromDefault = false;
				// Each flag turns true on the first control that differs (from its Default, or
				// from the snapshot) and then stays true; with no tagged controls both links end
				// up disabled.
				bool bNeedReset = false;

				foreach(Control control in this.PanelProcAmps.Controls)
				{
					if(control is Panel)
					{					
						foreach(Control subcontrol in control.Controls)
						{									
							if(subcontrol.Tag != null && subcontrol.Tag is IProcAmp)
							{
								IProcAmp procamp = (IProcAmp)subcontrol.Tag;
                             
								if(subcontrol is TrackBar)
								{
									TrackBar trackbar = (TrackBar)subcontrol;

									//Find corresponding label value and update its text value.
									Label LabelValue = FindCorrespondingLabelValue(trackbar);

									if(procamp.Type == ProcAmpType.Gamma)
									{
										// Gamma is shown as Current divided by 100 to two
										// decimals, so 220 displays as 2.20 using the current
										// culture's number format.
										decimal decValue = Decimal.Round((Decimal)procamp.Current/100, 2);
										LabelValue.Text = decValue.ToString("N");
									}
									else if(procamp.Type == ProcAmpType.Hue)
									{
										// Hue is displayed as the raw Current value.
										LabelValue.Text = procamp.Current.ToString();
									}
									else
									{
										// Other sliders show a step index from Minimum: with
										// Minimum -50, Increment 5 and Current 0 the label reads
										// 10.
										int intValue = (procamp.Current - procamp.Minimum)/procamp.Increment;
										LabelValue.Text = intValue.ToString();
									}							

									//One value is not equal at Factory Default 
									if( !bDiffersFromDefault && trackbar.Value != procamp.Default )
									{
										bDiffersFromDefault = true;		                            
									}

									//One value is not equal at original value
									if(	!bNeedReset && 
										mProcAmpOriginalValue != null && 
										trackbar.Value != (int)mProcAmpOriginalValue[procamp.Type] )
									{
										bNeedReset = true;
									}
								}
								else if(subcontrol is CheckBox)
								{
									// Compared under the same inverted mapping as in
									// InitProcAmpsControls: a Default of 0 means the box should be
									// checked.
									CheckBox checkbox = (CheckBox)subcontrol;

									//One value is not equal at Factory Default 
									if( !bDiffersFromDefault && checkbox.Checked  != (procamp.Default == 0) )
									{
										bDiffersFromDefault = true;		                            
									}

									//One value is not equal at original value
									if(	!bNeedReset && 
										mProcAmpOriginalValue != null && 
										checkbox.Checked != ( (int)mProcAmpOriginalValue[procamp.Type] == 0 ) )
									{
										bNeedReset = true;
									}
								}

							}
						}
					}     
				}//Enf of For
				
				//Enable or disable the image link.
				ImageLinkReset.Enabled					= bNeedReset;
				// Reset is offered only when something differs from the snapshot, and the
				// factory-default link only when something differs from Default.
				ImageLinkRestoreFactoryDefaults.Enabled	= bDiffersFromDefault;

			}
			catch(Exception ex)
			{
				Log.WriteException(ex);
				MessageBox.Show(this, StaticManagers.StringManager.GetString("Message.Text.Error"), StaticManagers.StringManager.GetString("Message.Caption.Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		
			mInternalUpdate = false;
		}

		/// Find the corresponding label value of a trackbar.
		/// This method find the first label which has a higher or equal x coordonate
		/// than the track bar one.
		private Label FindCorrespondingLabelValue(TrackBar trackbar)
		{
			try
			{
				// Returns the first Label in the parent's control order whose X is at or right of
				// the track bar's X, so it relies on the designer layout placing only the value
				// label there; it returns null if none qualifies or the lookup throws.
				Control ParentControl = trackbar.Parent;

				//Find it
				foreach(Control control in ParentControl.Controls)
				{					
					if(control is Label)
					{	
						if(control.Location.X >= trackbar.Location.X)
						{
							return (Label)control;
						}
					}
				}
			}
			catch(Exception ex)
			{
				Log.WriteException(ex);
				MessageBox.Show(this, StaticManagers.StringManager.GetString("Message.Text.Error"), StaticManagers.StringManager.GetString("Message.Caption.Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

			return null;
		}

		/// Save original setting to recover if needed
		private void BackupOriginalSettings()
		{
			// Reads the values from the hardware rather than the controls, so proc amps without a
			// control are captured too.
			try
			{
				//Get all ProcAmps which are ajustable.
				IProcAmp[] procamps = ProcAmp.GetAdjustable(mAdapter, ProcAmpCategory.Video);

				//Create hashtable.
				mProcAmpOriginalValue = new Hashtable();

				//Add all procamps original value.
				foreach( IProcAmp procamp in procamps )
				{
					// Hashtable.Add throws ArgumentException for a second proc amp of the same
					// type; the catch below then leaves a partial snapshot.
					mProcAmpOriginalValue.Add(procamp.Type, procamp.Current);
				}
			}
			catch(Exception ex)
			{
				Log.WriteException(ex);
				MessageBox.Show(this, StaticManagers.StringManager.GetString("Message.Text.Error"), StaticManagers.StringManager.GetString("Message.Caption.Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// Restore values to original settings
		private void RestoreOriginalSettings()
		{
			// Walks only the tagged controls, sets each from the snapshot with the handlers muted,
			// then writes the same value to the proc amp; it does nothing when no snapshot exists
			// yet.
			mInternalUpdate = true;

			try
			{
				//Restore original setting
				if(mProcAmpOriginalValue != null)
				{
					//Walk through panel's controls
					foreach(Control control in PanelProcAmps.Controls)
					{
						if(control is Panel)
						{					
							foreach(Control subcontrol in control.Controls)
							{									
								if(subcontrol.Tag != null && subcontrol.Tag is IProcAmp)
								{
									IProcAmp procamp = (IProcAmp)subcontrol.Tag;

									if(subcontrol is TrackBar)
									{
										TrackBar trackbar = (TrackBar)subcontrol;

										//Set back the original value.
										trackbar.Value = (int)mProcAmpOriginalValue[procamp.Type];
									}
									else if(subcontrol is CheckBox)
									{
										// The stored int is mapped back with the same rule: 0
										// checks the box.
										CheckBox checkbox = (CheckBox)subcontrol;

										//Set back the original state.
										checkbox.Checked = ((int)mProcAmpOriginalValue[procamp.Type]) == 0;
									}

									//Set back the original ProcAmp setting.
									procamp.Current = (int)mProcAmpOriginalValue[procamp.Type];
								}
							}
						}
					}
				}
			}
			catch(Exception ex)
			{
				Log.WriteException(ex);
				MessageBox.Show(this, StaticManagers.StringManager.GetString("Message.Text.Error"), StaticManagers.StringManager.GetString("Message.Caption.Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

			mInternalUpdate = false;
		}

		/// Restore values to manufacturer defaults
		private void RestoreManufacturerDefaults()
		{
			// Same walk as RestoreOriginalSettings but using each proc amp's Default for both the
			// control and the hardware.
			mInternalUpdate = true;

			try
			{
				//Walk through panel's controls.
				foreach(Control control in PanelProcAmps.Controls)
				{
					if(control is Panel)
					{					
						foreach(Control subcontrol in control.Controls)
						{								
							if(subcontrol.Tag != null && subcontrol.Tag is IProcAmp)
							{
								IProcAmp procamp = (IProcAmp)subcontrol.Tag;
									
								if(subcontrol is TrackBar)
								{
									TrackBar trackbar = (TrackBar)subcontrol;

									//Get the factory default setting.
									trackbar.Value = procamp.Default;
								}
								else if(subcontrol is CheckBox)
								{
									CheckBox checkbox = (CheckBox)subcontrol;

									//Get the factory default setting.
									checkbox.Checked = procamp.Default == 0;
								}

								//Restore the manufacturer defaults ProcAmp setting.
								procamp.Current = procamp.Default;
							}
						}
					}
				}
			}
			catch(Exception ex)
			{
				Log.WriteException(ex);
				MessageBox.Show(this, StaticManagers.StringManager.GetString("Message.Text.Error"), StaticManagers.StringManager.GetString("Message.Caption.Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

			mInternalUpdate = false;
		}

		/// Find a valid value according to the minimum and the increment.
		private int FindValidValue(TrackBar trackbar)
		{
			// Snaps the slider to the nearest Minimum + k*Increment. With Minimum 0 and Increment
			// 4: 5 gives remainder 1, below half, so 4; 7 gives remainder 3, so 8; 6 is exactly
			// half and also rounds up to 8.
			IProcAmp procamp = (IProcAmp)trackbar.Tag;

			//Find the milieu of the increment, if it upper we increase the value
			//else we decrease it.
			float fMilieu = (float)procamp.Increment / 2;
			// The slider cannot go below Minimum, so the remainder is never negative.
			int iMod = (trackbar.Value - procamp.Minimum) % procamp.Increment;
			int iNewValue = 0;

			// Rounding up is skipped if it would pass Maximum: with Maximum 10 and Increment 4, a
			// value of 10 becomes 8 instead of 12.
			if( iMod < fMilieu || trackbar.Value - iMod + procamp.Increment > procamp.Maximum )
			{

				iNewValue = trackbar.Value - iMod;
			}
			else
			{            
				iNewValue = trackbar.Value - iMod + procamp.Increment;
			}

			return iNewValue;
		}

		/// ClosePanel
		/// Close the panel
		private void ClosePanel()
		{
			//Set the control to the previous panel.
			FormControlPanel oFormControlPanel = (FormControlPanel)this.Parent;

			// Only navigates away; callers decide beforehand whether the snapshot is restored.
			oFormControlPanel.ShowPreviousSubPanel();
		}

		/// Reload the ProcAmps when the display changes, or close the panel if the adapter is gone
        #region DisplayChanged
        private void DisplayChanged(object sender, System.EventArgs e)
		{
			// While the adapter stays valid, controls and snapshot are rebuilt, so values set
			// before the display change become the new baseline for Reset.
			if( mAdapter.Valid )
			{
				InitProcAmpsControls();
				BackupOriginalSettings();
				UpdateImageLinksAndLabelValue();
			}
			else
			{
				// The snapshot is written back before the panel closes.
				RestoreOriginalSettings();
				ClosePanel();
			}
		}
        #endregion

		///TrackBar_ValueChanged
		///Called when the value of TrackBar is changed
		private void TrackBar_ValueChanged(object sender, System.EventArgs e)
		{
			// Ignores changes made by this panel's own code.
			if( mInternalUpdate ) return;

			try
			{
				//Set the new value.
				TrackBar trackbar = (TrackBar)sender;

				IProcAmp procamp = (IProcAmp)trackbar.Tag;

				//Find a valid value
				int iNewValue = FindValidValue(trackbar);

				//Set the new Proc Amp value.
				procamp.Current = iNewValue;
				// The proc amp gets the snapped value first. Setting the slider to a different
				// value raises this handler again, but that value is already on a step, so the
				// nested call reproduces it and stops.
				trackbar.Value = iNewValue;

				//Update the images links and label value.
				UpdateImageLinksAndLabelValue();
			}

			catch(Exception ex)
			{
				Log.WriteException(ex);
				MessageBox.Show(this, StaticManagers.StringManager.GetString("Message.Text.Error"), StaticManagers.StringManager.GetString("Message.Caption.Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		///CheckBox_CheckedChanged
		///Called when the value of CheckBox is changed
		private void CheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			if( mInternalUpdate ) return;

			try
			{
				//Set the new Proc Amp value.
				CheckBox checkbox = (CheckBox)sender;

				// Writes the inverse of the display mapping: checked writes 0, unchecked writes 1.
				IProcAmp procamp = (IProcAmp)checkbox.Tag;

				//Set the new value.
				procamp.Current = (checkbox.Checked) ? 0 : 1;

				//Update the images links and label value.
				UpdateImageLinksAndLabelValue();
			}
			catch(Exception ex)
			{
				Log.WriteException(ex);
				MessageBox.Show(this, StaticManagers.StringManager.GetString("Message.Text.Error"), StaticManagers.StringManager.GetString("Message.Caption.Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		///ImageLinkRestoreFactoryDefaults_Click
		///Called when the link is clicked
		private void ImageLinkRestoreFactoryDefaults_Click(object sender, System.EventArgs e)
		{
			// The refresh after the restore recomputes both flags, so Reset becomes available when
			// the defaults differ from the snapshot.
			RestoreManufacturerDefaults();
			UpdateImageLinksAndLabelValue();
		}

		///ImageLinkReset_Click
		///Called when the link is clicked
		private void ImageLinkReset_Click(object sender, System.EventArgs e)
		{
			// After restoring, both links are re-evaluated against the restored values.
			RestoreOriginalSettings();
			UpdateImageLinksAndLabelValue();
		}

		///ImageLinkOK_Click
		///Called when the OK link is clicked
		private void ImageLinkOK_Click(object sender, System.EventArgs e)
		{
			// Changes are already applied live, so OK only closes without touching the proc amps.
			ClosePanel();
		}

		///ImageLinkCancel_Click
		///Called when the Cancel link is clicked
		private void ImageLinkCancel_Click(object sender, System.EventArgs e)
		{
			//Restore original settings.
			RestoreOriginalSettings();
			// Cancel writes the snapshot back before leaving.
			ClosePanel();
		}
	}
}
