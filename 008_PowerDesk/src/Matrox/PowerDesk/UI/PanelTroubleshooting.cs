/*
 * A settings sub-panel that shows three checkboxes for the first adapter and its first display,
 * hiding each one whose setting cannot be adjusted. While the panel is visible it listens for
 * adapter, display and system display-change events, and it removes those listeners when hidden or
 * disposed. The state of each checkbox at the last load or apply is kept so that Apply is enabled
 * only while something differs. On Apply or OK, only the changed, adjustable values are written to
 * the settings objects, which are then passed together to Applier.PromptAndApply.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Matrox.PowerDesk.Devices;

namespace Matrox.PowerDesk.UI
{
	/// <summary>
	/// Summary description for PanelTroubleshooting.
	/// </summary>
	internal class PanelTroubleshooting : SolleNix.PanelWatermark, ControlSubPanel
	{
		/// <summary>
		/// Snapshot of each checkbox taken by UpdateLastAppliedSettings. UpdateApplyState and
		/// ApplySettings compare it against the live Checked value to detect edits.
		/// </summary>
		private bool mCheckBoxBusMastering;
		private bool mCheckBoxAltFillPoly;
		private bool mCheckBoxDevBits;

		#region Windows Forms Controls

		private System.Windows.Forms.Panel PanelContainer;
		private SolleNix.ImageLink ImageLinkApply;
		private SolleNix.ImageLink ImageLinkCancel;
		private SolleNix.ImageLink ImageLinkOK;
		private System.Windows.Forms.Panel PanelAltFillPoly;
		private System.Windows.Forms.CheckBox CheckBoxAltFillPoly;
		private System.Windows.Forms.Panel PanelDevBits;
		private System.Windows.Forms.CheckBox CheckBoxDevBits;
		private System.Windows.Forms.Panel PanelBusMastering;
		private System.Windows.Forms.CheckBox CheckBoxBusMastering;

		#endregion

		// used to manipulate the settings of the adapter
		private IPowerDeskCompatibleAdapterSettings     mAdapterSettings    = null;
		private IPowerDeskCompatibleDisplaySettings     mDisplaySettings    = null;

		// used to dynamically update the device list
		private IPowerDeskCompatibleDisplay     mDisplay    = null;
		/// <summary>
		/// Set to the first adapter and its first display each time the panel becomes visible.
		/// DisplayChanged checks their Valid flags to decide whether to rebuild the panel or close
		/// it.
		/// </summary>
		private IPowerDeskCompatibleAdapter     mAdapter    = null;

		private Image           mDefaultImage       = null;
		/// <summary>
		/// True while UpdateAllControls writes checkbox values, so the resulting CheckedChanged
		/// events do not recompute the Apply state halfway through a refresh.
		/// </summary>
		private bool            mInternalUpdate     = false;

		// manager to control description panel behavior when the mouse hovers on a control
		ControlDescriptionManager mDescManager = null;

		// Required designer variable.
		private System.ComponentModel.Container components = null;


		public PanelTroubleshooting() 
		{
			// Required for Windows Form Designer support
			InitializeComponent();

			// Loaded once from this assembly's resources and returned through
			// ControlSubPanel.DefaultImage.
			mDefaultImage = Matrox.ResourceManagement.SolvitraResourceReader.ReadImage(System.Reflection.Assembly.GetExecutingAssembly() , "Documentation.png");
		}


		/// <summary>
		/// Unsubscribing with a new delegate works because delegates compare equal by target and
		/// method. The static CustomSystemEvents.DisplayChanged event would otherwise keep a
		/// reference to this panel after disposal.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
				
				if(mAdapterSettings != null)
					mAdapterSettings.AdapterSettingsChanged -= new AdapterSettingsChangeHandler(AdapterSettingsChanged);

				if(mDisplaySettings != null)
					mDisplaySettings.DisplaySettingsChanged -= new DisplaySettingsChangeHandler(DisplaySettingsChanged);

				CustomSystemEvents.DisplayChanged -= new EventHandler(DisplayChanged);
			}
			base.Dispose( disposing );
		}

        //******************************************************************
        //   Function     : InitializeComponent()
        //   Parameters   : None        
        //   Return Value : void        
        //*****************************************************************
        #region Generated Code
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PanelTroubleshooting));
            this.PanelContainer = new System.Windows.Forms.Panel();
            this.PanelBusMastering = new System.Windows.Forms.Panel();
            this.CheckBoxBusMastering = new System.Windows.Forms.CheckBox();
            this.PanelAltFillPoly = new System.Windows.Forms.Panel();
            this.CheckBoxAltFillPoly = new System.Windows.Forms.CheckBox();
            this.PanelDevBits = new System.Windows.Forms.Panel();
            this.CheckBoxDevBits = new System.Windows.Forms.CheckBox();
            this.ImageLinkOK = new SolleNix.ImageLink();
            this.ImageLinkApply = new SolleNix.ImageLink();
            this.ImageLinkCancel = new SolleNix.ImageLink();
            this.PanelContainer.SuspendLayout();
            this.PanelBusMastering.SuspendLayout();
            this.PanelAltFillPoly.SuspendLayout();
            this.PanelDevBits.SuspendLayout();
            this.SuspendLayout();
            // 
            // PanelContainer
            // 
            this.PanelContainer.AccessibleDescription = ((string)(resources.GetObject("PanelContainer.AccessibleDescription")));
            this.PanelContainer.AccessibleName = ((string)(resources.GetObject("PanelContainer.AccessibleName")));
            this.PanelContainer.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("PanelContainer.Anchor")));
            this.PanelContainer.AutoScroll = ((bool)(resources.GetObject("PanelContainer.AutoScroll")));
            this.PanelContainer.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("PanelContainer.AutoScrollMargin")));
            this.PanelContainer.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("PanelContainer.AutoScrollMinSize")));
            this.PanelContainer.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("PanelContainer.BackgroundImage")));
            this.PanelContainer.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                         this.PanelBusMastering,
                                                                                         this.PanelAltFillPoly,
                                                                                         this.PanelDevBits});
            this.PanelContainer.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("PanelContainer.Dock")));
            this.PanelContainer.Enabled = ((bool)(resources.GetObject("PanelContainer.Enabled")));
            this.PanelContainer.Font = ((System.Drawing.Font)(resources.GetObject("PanelContainer.Font")));
            this.PanelContainer.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("PanelContainer.ImeMode")));
            this.PanelContainer.Location = ((System.Drawing.Point)(resources.GetObject("PanelContainer.Location")));
            this.PanelContainer.Name = "PanelContainer";
            this.PanelContainer.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("PanelContainer.RightToLeft")));
            this.PanelContainer.Size = ((System.Drawing.Size)(resources.GetObject("PanelContainer.Size")));
            this.PanelContainer.TabIndex = ((int)(resources.GetObject("PanelContainer.TabIndex")));
            this.PanelContainer.TabStop = true;
            this.PanelContainer.Text = resources.GetString("PanelContainer.Text");
            this.PanelContainer.Visible = ((bool)(resources.GetObject("PanelContainer.Visible")));
            // 
            // PanelBusMastering
            // 
            this.PanelBusMastering.AccessibleDescription = ((string)(resources.GetObject("PanelBusMastering.AccessibleDescription")));
            this.PanelBusMastering.AccessibleName = ((string)(resources.GetObject("PanelBusMastering.AccessibleName")));
            this.PanelBusMastering.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("PanelBusMastering.Anchor")));
            this.PanelBusMastering.AutoScroll = ((bool)(resources.GetObject("PanelBusMastering.AutoScroll")));
            this.PanelBusMastering.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("PanelBusMastering.AutoScrollMargin")));
            this.PanelBusMastering.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("PanelBusMastering.AutoScrollMinSize")));
            this.PanelBusMastering.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("PanelBusMastering.BackgroundImage")));
            this.PanelBusMastering.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                            this.CheckBoxBusMastering});
            this.PanelBusMastering.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("PanelBusMastering.Dock")));
            this.PanelBusMastering.Enabled = ((bool)(resources.GetObject("PanelBusMastering.Enabled")));
            this.PanelBusMastering.Font = ((System.Drawing.Font)(resources.GetObject("PanelBusMastering.Font")));
            this.PanelBusMastering.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("PanelBusMastering.ImeMode")));
            this.PanelBusMastering.Location = ((System.Drawing.Point)(resources.GetObject("PanelBusMastering.Location")));
            this.PanelBusMastering.Name = "PanelBusMastering";
            this.PanelBusMastering.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("PanelBusMastering.RightToLeft")));
            this.PanelBusMastering.Size = ((System.Drawing.Size)(resources.GetObject("PanelBusMastering.Size")));
            this.PanelBusMastering.TabIndex = ((int)(resources.GetObject("PanelBusMastering.TabIndex")));
            this.PanelBusMastering.TabStop = true;
            this.PanelBusMastering.Text = resources.GetString("PanelBusMastering.Text");
            this.PanelBusMastering.Visible = ((bool)(resources.GetObject("PanelBusMastering.Visible")));
            // 
            // CheckBoxBusMastering
            // 
            this.CheckBoxBusMastering.AccessibleDescription = ((string)(resources.GetObject("CheckBoxBusMastering.AccessibleDescription")));
            this.CheckBoxBusMastering.AccessibleName = ((string)(resources.GetObject("CheckBoxBusMastering.AccessibleName")));
            this.CheckBoxBusMastering.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("CheckBoxBusMastering.Anchor")));
            this.CheckBoxBusMastering.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("CheckBoxBusMastering.Appearance")));
            this.CheckBoxBusMastering.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("CheckBoxBusMastering.BackgroundImage")));
            this.CheckBoxBusMastering.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("CheckBoxBusMastering.CheckAlign")));
            this.CheckBoxBusMastering.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("CheckBoxBusMastering.Dock")));
            this.CheckBoxBusMastering.Enabled = ((bool)(resources.GetObject("CheckBoxBusMastering.Enabled")));
            this.CheckBoxBusMastering.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("CheckBoxBusMastering.FlatStyle")));
            this.CheckBoxBusMastering.Font = ((System.Drawing.Font)(resources.GetObject("CheckBoxBusMastering.Font")));
            this.CheckBoxBusMastering.Image = ((System.Drawing.Image)(resources.GetObject("CheckBoxBusMastering.Image")));
            this.CheckBoxBusMastering.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("CheckBoxBusMastering.ImageAlign")));
            this.CheckBoxBusMastering.ImageIndex = ((int)(resources.GetObject("CheckBoxBusMastering.ImageIndex")));
            this.CheckBoxBusMastering.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("CheckBoxBusMastering.ImeMode")));
            this.CheckBoxBusMastering.Location = ((System.Drawing.Point)(resources.GetObject("CheckBoxBusMastering.Location")));
            this.CheckBoxBusMastering.Name = "CheckBoxBusMastering";
            this.CheckBoxBusMastering.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("CheckBoxBusMastering.RightToLeft")));
            this.CheckBoxBusMastering.Size = ((System.Drawing.Size)(resources.GetObject("CheckBoxBusMastering.Size")));
            this.CheckBoxBusMastering.TabIndex = ((int)(resources.GetObject("CheckBoxBusMastering.TabIndex")));
            this.CheckBoxBusMastering.Text = resources.GetString("CheckBoxBusMastering.Text");
            this.CheckBoxBusMastering.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("CheckBoxBusMastering.TextAlign")));
            this.CheckBoxBusMastering.Visible = ((bool)(resources.GetObject("CheckBoxBusMastering.Visible")));
            this.CheckBoxBusMastering.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // 
            // PanelAltFillPoly
            // 
            this.PanelAltFillPoly.AccessibleDescription = ((string)(resources.GetObject("PanelAltFillPoly.AccessibleDescription")));
            this.PanelAltFillPoly.AccessibleName = ((string)(resources.GetObject("PanelAltFillPoly.AccessibleName")));
            this.PanelAltFillPoly.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("PanelAltFillPoly.Anchor")));
            this.PanelAltFillPoly.AutoScroll = ((bool)(resources.GetObject("PanelAltFillPoly.AutoScroll")));
            this.PanelAltFillPoly.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("PanelAltFillPoly.AutoScrollMargin")));
            this.PanelAltFillPoly.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("PanelAltFillPoly.AutoScrollMinSize")));
            this.PanelAltFillPoly.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("PanelAltFillPoly.BackgroundImage")));
            this.PanelAltFillPoly.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                           this.CheckBoxAltFillPoly});
            this.PanelAltFillPoly.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("PanelAltFillPoly.Dock")));
            this.PanelAltFillPoly.Enabled = ((bool)(resources.GetObject("PanelAltFillPoly.Enabled")));
            this.PanelAltFillPoly.Font = ((System.Drawing.Font)(resources.GetObject("PanelAltFillPoly.Font")));
            this.PanelAltFillPoly.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("PanelAltFillPoly.ImeMode")));
            this.PanelAltFillPoly.Location = ((System.Drawing.Point)(resources.GetObject("PanelAltFillPoly.Location")));
            this.PanelAltFillPoly.Name = "PanelAltFillPoly";
            this.PanelAltFillPoly.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("PanelAltFillPoly.RightToLeft")));
            this.PanelAltFillPoly.Size = ((System.Drawing.Size)(resources.GetObject("PanelAltFillPoly.Size")));
            this.PanelAltFillPoly.TabIndex = ((int)(resources.GetObject("PanelAltFillPoly.TabIndex")));
            this.PanelAltFillPoly.TabStop = true;
            this.PanelAltFillPoly.Text = resources.GetString("PanelAltFillPoly.Text");
            this.PanelAltFillPoly.Visible = ((bool)(resources.GetObject("PanelAltFillPoly.Visible")));
            // 
            // CheckBoxAltFillPoly
            // 
            this.CheckBoxAltFillPoly.AccessibleDescription = ((string)(resources.GetObject("CheckBoxAltFillPoly.AccessibleDescription")));
            this.CheckBoxAltFillPoly.AccessibleName = ((string)(resources.GetObject("CheckBoxAltFillPoly.AccessibleName")));
            this.CheckBoxAltFillPoly.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("CheckBoxAltFillPoly.Anchor")));
            this.CheckBoxAltFillPoly.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("CheckBoxAltFillPoly.Appearance")));
            this.CheckBoxAltFillPoly.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("CheckBoxAltFillPoly.BackgroundImage")));
            this.CheckBoxAltFillPoly.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("CheckBoxAltFillPoly.CheckAlign")));
            this.CheckBoxAltFillPoly.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("CheckBoxAltFillPoly.Dock")));
            this.CheckBoxAltFillPoly.Enabled = ((bool)(resources.GetObject("CheckBoxAltFillPoly.Enabled")));
            this.CheckBoxAltFillPoly.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("CheckBoxAltFillPoly.FlatStyle")));
            this.CheckBoxAltFillPoly.Font = ((System.Drawing.Font)(resources.GetObject("CheckBoxAltFillPoly.Font")));
            this.CheckBoxAltFillPoly.Image = ((System.Drawing.Image)(resources.GetObject("CheckBoxAltFillPoly.Image")));
            this.CheckBoxAltFillPoly.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("CheckBoxAltFillPoly.ImageAlign")));
            this.CheckBoxAltFillPoly.ImageIndex = ((int)(resources.GetObject("CheckBoxAltFillPoly.ImageIndex")));
            this.CheckBoxAltFillPoly.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("CheckBoxAltFillPoly.ImeMode")));
            this.CheckBoxAltFillPoly.Location = ((System.Drawing.Point)(resources.GetObject("CheckBoxAltFillPoly.Location")));
            this.CheckBoxAltFillPoly.Name = "CheckBoxAltFillPoly";
            this.CheckBoxAltFillPoly.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("CheckBoxAltFillPoly.RightToLeft")));
            this.CheckBoxAltFillPoly.Size = ((System.Drawing.Size)(resources.GetObject("CheckBoxAltFillPoly.Size")));
            this.CheckBoxAltFillPoly.TabIndex = ((int)(resources.GetObject("CheckBoxAltFillPoly.TabIndex")));
            this.CheckBoxAltFillPoly.Text = resources.GetString("CheckBoxAltFillPoly.Text");
            this.CheckBoxAltFillPoly.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("CheckBoxAltFillPoly.TextAlign")));
            this.CheckBoxAltFillPoly.Visible = ((bool)(resources.GetObject("CheckBoxAltFillPoly.Visible")));
            this.CheckBoxAltFillPoly.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // 
            // PanelDevBits
            // 
            this.PanelDevBits.AccessibleDescription = ((string)(resources.GetObject("PanelDevBits.AccessibleDescription")));
            this.PanelDevBits.AccessibleName = ((string)(resources.GetObject("PanelDevBits.AccessibleName")));
            this.PanelDevBits.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("PanelDevBits.Anchor")));
            this.PanelDevBits.AutoScroll = ((bool)(resources.GetObject("PanelDevBits.AutoScroll")));
            this.PanelDevBits.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("PanelDevBits.AutoScrollMargin")));
            this.PanelDevBits.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("PanelDevBits.AutoScrollMinSize")));
            this.PanelDevBits.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("PanelDevBits.BackgroundImage")));
            this.PanelDevBits.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                       this.CheckBoxDevBits});
            this.PanelDevBits.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("PanelDevBits.Dock")));
            this.PanelDevBits.Enabled = ((bool)(resources.GetObject("PanelDevBits.Enabled")));
            this.PanelDevBits.Font = ((System.Drawing.Font)(resources.GetObject("PanelDevBits.Font")));
            this.PanelDevBits.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("PanelDevBits.ImeMode")));
            this.PanelDevBits.Location = ((System.Drawing.Point)(resources.GetObject("PanelDevBits.Location")));
            this.PanelDevBits.Name = "PanelDevBits";
            this.PanelDevBits.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("PanelDevBits.RightToLeft")));
            this.PanelDevBits.Size = ((System.Drawing.Size)(resources.GetObject("PanelDevBits.Size")));
            this.PanelDevBits.TabIndex = ((int)(resources.GetObject("PanelDevBits.TabIndex")));
            this.PanelDevBits.TabStop = true;
            this.PanelDevBits.Text = resources.GetString("PanelDevBits.Text");
            this.PanelDevBits.Visible = ((bool)(resources.GetObject("PanelDevBits.Visible")));
            // 
            // CheckBoxDevBits
            // 
            this.CheckBoxDevBits.AccessibleDescription = ((string)(resources.GetObject("CheckBoxDevBits.AccessibleDescription")));
            this.CheckBoxDevBits.AccessibleName = ((string)(resources.GetObject("CheckBoxDevBits.AccessibleName")));
            this.CheckBoxDevBits.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("CheckBoxDevBits.Anchor")));
            this.CheckBoxDevBits.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("CheckBoxDevBits.Appearance")));
            this.CheckBoxDevBits.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("CheckBoxDevBits.BackgroundImage")));
            this.CheckBoxDevBits.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("CheckBoxDevBits.CheckAlign")));
            this.CheckBoxDevBits.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("CheckBoxDevBits.Dock")));
            this.CheckBoxDevBits.Enabled = ((bool)(resources.GetObject("CheckBoxDevBits.Enabled")));
            this.CheckBoxDevBits.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("CheckBoxDevBits.FlatStyle")));
            this.CheckBoxDevBits.Font = ((System.Drawing.Font)(resources.GetObject("CheckBoxDevBits.Font")));
            this.CheckBoxDevBits.Image = ((System.Drawing.Image)(resources.GetObject("CheckBoxDevBits.Image")));
            this.CheckBoxDevBits.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("CheckBoxDevBits.ImageAlign")));
            this.CheckBoxDevBits.ImageIndex = ((int)(resources.GetObject("CheckBoxDevBits.ImageIndex")));
            this.CheckBoxDevBits.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("CheckBoxDevBits.ImeMode")));
            this.CheckBoxDevBits.Location = ((System.Drawing.Point)(resources.GetObject("CheckBoxDevBits.Location")));
            this.CheckBoxDevBits.Name = "CheckBoxDevBits";
            this.CheckBoxDevBits.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("CheckBoxDevBits.RightToLeft")));
            this.CheckBoxDevBits.Size = ((System.Drawing.Size)(resources.GetObject("CheckBoxDevBits.Size")));
            this.CheckBoxDevBits.TabIndex = ((int)(resources.GetObject("CheckBoxDevBits.TabIndex")));
            this.CheckBoxDevBits.Text = resources.GetString("CheckBoxDevBits.Text");
            this.CheckBoxDevBits.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("CheckBoxDevBits.TextAlign")));
            this.CheckBoxDevBits.Visible = ((bool)(resources.GetObject("CheckBoxDevBits.Visible")));
            this.CheckBoxDevBits.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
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
            this.ImageLinkOK.Margin = 2;
            this.ImageLinkOK.Name = "ImageLinkOK";
            this.ImageLinkOK.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ImageLinkOK.RightToLeft")));
            this.ImageLinkOK.Size = ((System.Drawing.Size)(resources.GetObject("ImageLinkOK.Size")));
            this.ImageLinkOK.TabIndex = ((int)(resources.GetObject("ImageLinkOK.TabIndex")));
            this.ImageLinkOK.TabStop = true;
            this.ImageLinkOK.Text = resources.GetString("ImageLinkOK.Text");
            this.ImageLinkOK.Visible = ((bool)(resources.GetObject("ImageLinkOK.Visible")));
            this.ImageLinkOK.Click += new System.EventHandler(this.ImageLinkOK_Click);
            // 
            // ImageLinkApply
            // 
            this.ImageLinkApply.AccessibleDescription = ((string)(resources.GetObject("ImageLinkApply.AccessibleDescription")));
            this.ImageLinkApply.AccessibleName = ((string)(resources.GetObject("ImageLinkApply.AccessibleName")));
            this.ImageLinkApply.ActiveLinkColor = System.Drawing.SystemColors.ControlText;
            this.ImageLinkApply.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ImageLinkApply.Anchor")));
            this.ImageLinkApply.AutoScroll = ((bool)(resources.GetObject("ImageLinkApply.AutoScroll")));
            this.ImageLinkApply.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ImageLinkApply.AutoScrollMargin")));
            this.ImageLinkApply.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ImageLinkApply.AutoScrollMinSize")));
            this.ImageLinkApply.BackColor = System.Drawing.Color.Transparent;
            this.ImageLinkApply.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ImageLinkApply.BackgroundImage")));
            this.ImageLinkApply.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ImageLinkApply.Dock")));
            this.ImageLinkApply.Enabled = ((bool)(resources.GetObject("ImageLinkApply.Enabled")));
            this.ImageLinkApply.Font = ((System.Drawing.Font)(resources.GetObject("ImageLinkApply.Font")));
            this.ImageLinkApply.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ImageLinkApply.HoveringImage = ((System.Drawing.Image)(resources.GetObject("ImageLinkApply.HoveringImage")));
            this.ImageLinkApply.HoverLinkColor = System.Drawing.SystemColors.HotTrack;
            this.ImageLinkApply.Image = ((System.Drawing.Image)(resources.GetObject("ImageLinkApply.Image")));
            this.ImageLinkApply.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ImageLinkApply.ImeMode")));
            this.ImageLinkApply.LinkColor = System.Drawing.SystemColors.ControlText;
            this.ImageLinkApply.Location = ((System.Drawing.Point)(resources.GetObject("ImageLinkApply.Location")));
            this.ImageLinkApply.Margin = 2;
            this.ImageLinkApply.Name = "ImageLinkApply";
            this.ImageLinkApply.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ImageLinkApply.RightToLeft")));
            this.ImageLinkApply.Size = ((System.Drawing.Size)(resources.GetObject("ImageLinkApply.Size")));
            this.ImageLinkApply.TabIndex = ((int)(resources.GetObject("ImageLinkApply.TabIndex")));
            this.ImageLinkApply.TabStop = true;
            this.ImageLinkApply.Text = resources.GetString("ImageLinkApply.Text");
            this.ImageLinkApply.Visible = ((bool)(resources.GetObject("ImageLinkApply.Visible")));
            this.ImageLinkApply.Click += new System.EventHandler(this.ImageLinkApply_Click);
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
            this.ImageLinkCancel.Margin = 2;
            this.ImageLinkCancel.Name = "ImageLinkCancel";
            this.ImageLinkCancel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ImageLinkCancel.RightToLeft")));
            this.ImageLinkCancel.Size = ((System.Drawing.Size)(resources.GetObject("ImageLinkCancel.Size")));
            this.ImageLinkCancel.TabIndex = ((int)(resources.GetObject("ImageLinkCancel.TabIndex")));
            this.ImageLinkCancel.TabStop = true;
            this.ImageLinkCancel.Text = resources.GetString("ImageLinkCancel.Text");
            this.ImageLinkCancel.Visible = ((bool)(resources.GetObject("ImageLinkCancel.Visible")));
            this.ImageLinkCancel.Click += new System.EventHandler(this.ImageLinkCancel_Click);
            // 
            // PanelTroubleshooting
            // 
            this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
            this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
            this.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("$this.Anchor")));
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackColor = Color.FromArgb(160,184,248);
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                          this.ImageLinkOK,
                                                                          this.ImageLinkApply,
                                                                          this.ImageLinkCancel,
                                                                          this.PanelContainer});
            this.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("$this.Dock")));
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "PanelTroubleshooting";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            this.TabIndex = ((int)(resources.GetObject("$this.TabIndex")));
            this.Visible = ((bool)(resources.GetObject("$this.Visible")));
            this.Watermark = ((System.Drawing.Bitmap)(resources.GetObject("$this.Watermark")));
            this.Load += new System.EventHandler(this.PanelTroubleshooting_Load);
            this.VisibleChanged += new System.EventHandler(this.PanelTroubleshooting_VisibleChanged);
            this.PanelContainer.ResumeLayout(false);
            this.PanelBusMastering.ResumeLayout(false);
            this.PanelAltFillPoly.ResumeLayout(false);
            this.PanelDevBits.ResumeLayout(false);
            this.ResumeLayout(false);

        }


		#endregion Generated Code

		#region ControlSubPanel implementation

		string ControlSubPanel.TitleText
		{
			get
			{
				// Title and default text are looked up on every read, so they follow whatever the
				// string manager returns at that moment.
				return StaticManagers.StringManager.GetString("PanelTitle.Help.TroubleshootingSettings");
			}
		}

		Image ControlSubPanel.DefaultImage
		{
			get
			{
				return mDefaultImage;
			}
		}

		string ControlSubPanel.DefaultText
		{
			get
			{
				return StaticManagers.StringManager.GetString("PanelTroubleshooting.Description.Default");
			}
		}

		#endregion 

		#region Event responders


		/// <summary>
		/// Parent is cast directly to FormControlPanel, so the panel must be hosted by one; any
		/// other parent throws InvalidCastException here.
		/// </summary>
		private void PanelTroubleshooting_Load(object sender, System.EventArgs e)
		{
			FormControlPanel parent = (FormControlPanel)Parent;
			mDescManager = parent.ControlDescriptionManager;

			String DescStringAltFillPoly = StaticManagers.StringManager.GetString("TroubleshootingPanel.Description.AltFillPoly");
			String DescStringDevBits = StaticManagers.StringManager.GetString("TroubleshootingPanel.Description.DevBits");
			String DescStringBusMaster = StaticManagers.StringManager.GetString("TroubleshootingPanel.Description.BusMastering");
			String DescStringApply = StaticManagers.StringManager.GetString("ControlPanel.Description.Apply");
			String DescStringCancel = StaticManagers.StringManager.GetString("ControlPanel.Description.Cancel");
			String DescStringOK = StaticManagers.StringManager.GetString("ControlPanel.Description.OK");

			// Each row panel and its checkbox share one description, so hovering anywhere on the
			// row shows the same text.
			mDescManager.AddControl(PanelAltFillPoly, DescStringAltFillPoly);
			mDescManager.AddControl(CheckBoxAltFillPoly, DescStringAltFillPoly);

			mDescManager.AddControl(PanelDevBits, DescStringDevBits);
			mDescManager.AddControl(CheckBoxDevBits, DescStringDevBits);

			mDescManager.AddControl(PanelBusMastering, DescStringBusMaster);
			mDescManager.AddControl(CheckBoxBusMastering, DescStringBusMaster);

			mDescManager.AddControl(ImageLinkApply, DescStringApply);
			mDescManager.AddControl(ImageLinkCancel, DescStringCancel);
			mDescManager.AddControl(ImageLinkOK, DescStringOK);
		}

		// this function is called when the panel visibility changes
		private void PanelTroubleshooting_VisibleChanged(object sender, System.EventArgs e)
		{
			// if the control panel is visible
			if (this.Visible) 
			{
				// Only the first adapter and its first display are handled; these are fetched
				// again, with new settings objects, every time the panel is shown.
				mAdapter    = PowerDeskCompatibleAdapter.All[0];
				mDisplay    = mAdapter.PowerDeskCompatibleDisplays[0];

				mAdapterSettings = PowerDeskCompatibleAdapterSettings.FromAdapter(mAdapter);
				// Subscriptions are added on each show and removed in the hidden branch below, so
				// repeated show/hide cycles do not stack handlers.
				mAdapterSettings.AdapterSettingsChanged += new AdapterSettingsChangeHandler(AdapterSettingsChanged);

				mDisplaySettings = PowerDeskCompatibleDisplaySettings.FromDisplay(mDisplay);
				mDisplaySettings.DisplaySettingsChanged += new DisplaySettingsChangeHandler(DisplaySettingsChanged);

				CustomSystemEvents.DisplayChanged += new EventHandler(DisplayChanged);

				// Order matters: InitAllControls sets row visibility that UpdateAllControls reads,
				// and the snapshot is taken after the values load, so Apply starts disabled.
				InitAllControls();
				UpdateAllControls();
				UpdateLastAppliedSettings();
				UpdateApplyState();
			}
			else 
			{
				// The null checks cover a panel that becomes hidden before it was ever shown.
				if(mAdapterSettings != null)
					mAdapterSettings.AdapterSettingsChanged -= new AdapterSettingsChangeHandler(AdapterSettingsChanged);

				if(mDisplaySettings != null)
					mDisplaySettings.DisplaySettingsChanged -= new DisplaySettingsChangeHandler(DisplaySettingsChanged);

				CustomSystemEvents.DisplayChanged -= new EventHandler(DisplayChanged);
			}
		}


		#endregion

		// function that hides/shows panel items based on settings adjustability
		private void InitAllControls()
		{
			try 
			{

				// The chained assignment gives Visible and Enabled the same IsAdjustable result,
				// so an unsupported setting's row is both hidden and inert.
				PanelBusMastering.Visible = PanelBusMastering.Enabled = mAdapterSettings.IsAdjustable(PowerDeskCompatibleAdapterSettingsId.BusMastering);
				PanelDevBits.Visible = PanelDevBits.Enabled = mDisplaySettings.IsAdjustable(PowerDeskCompatibleDisplaySettingsId.DeviceBitmapCaching);
				PanelAltFillPoly.Visible = PanelAltFillPoly.Enabled = mDisplaySettings.IsAdjustable(PowerDeskCompatibleDisplaySettingsId.AlternateFillPolygons);
			}
			catch(Exception exc) 
			{
				// Any failure is logged and reported, and rows set before the exception keep their
				// new state.
				Log.WriteException(exc);
				MessageBox.Show(this, StaticManagers.StringManager.GetString("Message.Text.Error"), 
					StaticManagers.StringManager.GetString("Message.Caption.Error"), 
					MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		// function that reads and sets the values of the controls on the panel
		private void UpdateAllControls()
		{
			mInternalUpdate = true;
			
			try 
			{
				// A checkbox reports not visible when InitAllControls hid its container row, so
				// unsupported settings are never read from the settings objects.
				if (CheckBoxBusMastering.Visible) CheckBoxBusMastering.Checked = mAdapterSettings.BusMastering;
				if (CheckBoxDevBits.Visible) CheckBoxDevBits.Checked = mDisplaySettings.DeviceBitmapCaching;
				if (CheckBoxAltFillPoly.Visible) CheckBoxAltFillPoly.Checked = mDisplaySettings.AlternateFillPolygons;
			}
			catch(Exception exc) 
			{
				Log.WriteException(exc);
				MessageBox.Show(this, StaticManagers.StringManager.GetString("Message.Text.Error"), 
					StaticManagers.StringManager.GetString("Message.Caption.Error"), 
					MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

			// Reached after both success and a caught exception, so the flag is always cleared.
			mInternalUpdate = false;
		}

		// function that applies the settings
		private void ApplySettings()
		{
			try 
			{
				// A value is written only if it is adjustable and differs from the snapshot; for
				// example, snapshot false and box now checked sets BusMastering to true. Both
				// settings objects are then handed to Applier.PromptAndApply together.
				if(mAdapterSettings.IsAdjustable(PowerDeskCompatibleAdapterSettingsId.BusMastering) && (mCheckBoxBusMastering != CheckBoxBusMastering.Checked)) mAdapterSettings.BusMastering = CheckBoxBusMastering.Checked;
				if(mDisplaySettings.IsAdjustable(PowerDeskCompatibleDisplaySettingsId.DeviceBitmapCaching) && (mCheckBoxDevBits != CheckBoxDevBits.Checked)) mDisplaySettings.DeviceBitmapCaching = CheckBoxDevBits.Checked;
				if(mDisplaySettings.IsAdjustable(PowerDeskCompatibleDisplaySettingsId.AlternateFillPolygons) && (mCheckBoxAltFillPoly != CheckBoxAltFillPoly.Checked)) mDisplaySettings.AlternateFillPolygons = CheckBoxAltFillPoly.Checked;

				Applier.PromptAndApply(this, new object[] {mAdapterSettings, mDisplaySettings});
			}
			catch(Exception exc) 
			{
				Log.WriteException(exc);
				MessageBox.Show(this, StaticManagers.StringManager.GetString("Message.Text.Error"), 
					StaticManagers.StringManager.GetString("Message.Caption.Error"), 
					MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		// function that stores the last applied/displayed state for settings changed on the panel
		private void UpdateLastAppliedSettings()
		{
			// Hidden checkboxes are captured as well; because their values never change, they can
			// never enable Apply.
			mCheckBoxBusMastering = CheckBoxBusMastering.Checked;
			mCheckBoxAltFillPoly = CheckBoxAltFillPoly.Checked;
			mCheckBoxDevBits = CheckBoxDevBits.Checked;
		}

		// function that changes the enable state of the Apply button acording to the changed settings
		private void UpdateApplyState()
		{
			// Apply is enabled if any checkbox differs from its snapshot; for example, unchecking
			// a box that was checked at load enables it, and checking it again disables it.
			ImageLinkApply.Enabled = (mCheckBoxBusMastering != CheckBoxBusMastering.Checked) ||
									(mCheckBoxAltFillPoly != CheckBoxAltFillPoly.Checked) ||
									(mCheckBoxDevBits != CheckBoxDevBits.Checked);
		}

		// function that closes the panel
		private void ClosePanel()
		{
			// Closing hands control back to the host, which shows the previously displayed
			// sub-panel.
			FormControlPanel parent = (FormControlPanel)Parent;
			parent.ShowPreviousSubPanel();
		}


		#region Event handlers

		// change handler for the adapter settings, this function is called wheter the settings are changed
		private void AdapterSettingsChanged(Object sender)
		{
			// check if we are not the ones who changed the settings
			if(sender != this) 
			{
				// The full refresh runs only when the sender is not this panel. It re-evaluates
				// adjustability, reloads values and re-snapshots, so any unapplied edits on the
				// panel are discarded.
				InitAllControls();
				UpdateAllControls();
				UpdateLastAppliedSettings();
				UpdateApplyState();
			}
		}

		// change handler for the display settings, this function is called wheter the settings are changed
		private void DisplaySettingsChanged(Object sender)
		{
			// check if we are not the ones who changed the settings
			if(sender != this) 
			{
				// Same refresh sequence as for adapter changes, triggered by the display settings
				// object.
				InitAllControls();
				UpdateAllControls();
				UpdateLastAppliedSettings();
				UpdateApplyState();
			}
		}

		// this handler gets called when the panel is visible and the display changes, we should check and sees if that display is being modified.
		private void DisplayChanged(object sender, EventArgs e)
		{
			// if the display we handle has been modified, we should re-setup this panel else close it
			if (mDisplay.Valid && mAdapter.Valid) 
			{
				// Fresh settings objects are created after a display change so that they reflect
				// the new device state. The old objects' handlers are removed first.
				mAdapterSettings.AdapterSettingsChanged -= new AdapterSettingsChangeHandler(AdapterSettingsChanged);
				mAdapterSettings = PowerDeskCompatibleAdapterSettings.FromAdapter(mAdapter);
				mAdapterSettings.AdapterSettingsChanged += new AdapterSettingsChangeHandler(AdapterSettingsChanged);

				mDisplaySettings.DisplaySettingsChanged -= new DisplaySettingsChangeHandler(DisplaySettingsChanged);
				mDisplaySettings = PowerDeskCompatibleDisplaySettings.FromDisplay(mDisplay);
				mDisplaySettings.DisplaySettingsChanged += new DisplaySettingsChangeHandler(DisplaySettingsChanged);

				// The rebuild uses the new settings objects, so visibility and values reflect the
				// device state after the change.
				InitAllControls();
				UpdateAllControls();
				UpdateLastAppliedSettings();
				UpdateApplyState();
			}
			else 
			{
				// If either the adapter or the display is no longer valid, the panel leaves
				// instead of showing settings for a device that is gone.
				ClosePanel();
			}
		}


		// function that enables the Apply button wether a control changes state
		private void CheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			// Only user clicks reach UpdateApplyState; programmatic refreshes are filtered out by
			// mInternalUpdate.
			if(!mInternalUpdate) UpdateApplyState();
		}

		private void ImageLinkCancel_Click(object sender, System.EventArgs e)
		{
			ClosePanel();
		}

		private void ImageLinkOK_Click(object sender, System.EventArgs e)
		{
			// OK applies and then closes without rereading, since the panel is leaving.
			ApplySettings();
			ClosePanel();
		}

		private void ImageLinkApply_Click(object sender, System.EventArgs e)
		{
			// After applying, values are reread from the settings objects and re-snapshotted, so
			// the boxes show the stored state and Apply becomes disabled again.
			ApplySettings();
			UpdateAllControls();
			UpdateLastAppliedSettings();
			UpdateApplyState();
		}


		#endregion
	}
}
