/*
 * Shows desktop quality options (large, alpha and color cursors, text anti-aliasing and 10-bit
 * desktop color) for the first display and adapter in the device lists, and writes the user's
 * changes back. Each time the panel becomes visible it fetches settings objects, subscribes to
 * their change events and to CustomSystemEvents.DisplayChanged, then runs a fixed refresh
 * sequence: InitAllControls shows only adjustable options, UpdateAllControls loads current values,
 * UpdateLastAppliedSettings snapshots them and UpdateApplyButton compares the controls to that
 * snapshot. The mInternalUpdate flag keeps programmatic control changes from reaching the
 * Apply-button logic. Hiding or disposing the panel removes the event subscriptions.
 */
using System.Drawing;
using System;
using System.Windows.Forms;

namespace Matrox.PowerDesk.UI
{
    /// <summary>
    /// Summary description for PanelQualityAndPerformanceForDesktop.
    /// </summary>
    internal class PanelQualityAndPerformanceForDesktop : SolleNix.PanelWatermark
        , ControlSubPanel
    {
        // Private control fields.
        private System.Windows.Forms.Panel PanelTasks;
        /// <summary>
        /// Each option sits in its own row panel, so hiding the row hides its controls, and the
        /// row's Visible value decides whether that option is loaded.
        /// </summary>
        private System.Windows.Forms.Panel PanelLargeCursors;
        private System.Windows.Forms.CheckBox CheckBoxLargeCursors;
        private System.Windows.Forms.Panel PanelAlphaCursors;
        private System.Windows.Forms.CheckBox CheckBoxAlphaCursors;
        private System.Windows.Forms.Panel PanelColorCursors;
        private System.Windows.Forms.CheckBox CheckBoxColorCursors;
        private System.Windows.Forms.Panel PanelTextAntiAliasing;
        private System.Windows.Forms.CheckBox CheckBoxTextAntiAliasing;
        /// <summary>
        /// Enabled only while some control differs from the last-applied snapshot.
        /// </summary>
        private SolleNix.ImageLink ImageLinkApply;
        private SolleNix.ImageLink ImageLinkCancel;
        private System.Windows.Forms.Panel Panel10BitsColors;
        private System.Windows.Forms.Label Label10BitsColors;
        private System.Windows.Forms.ComboBox ComboBox10BitsColors;
        private SolleNix.ImageLink ImageLinkOK;
        private SolleNix.ImageLink ImageLinkTextAntiAliasingGamma;

        // Private data fields.
        private Matrox.PowerDesk.Devices.IPowerDeskCompatibleDisplay mDisplay = null;
        private Matrox.PowerDesk.Devices.IPowerDeskCompatibleAdapter mAdapter = null;
        /// <summary>
        /// Settings objects are replaced in DisplayChanged, and the handlers must move from the old
        /// objects to the new ones each time.
        /// </summary>
        private Matrox.PowerDesk.Devices.IPowerDeskCompatibleDisplaySettings mDisplaySettings = null;
        private Matrox.PowerDesk.Devices.IPowerDeskCompatibleAdapterSettings mAdapterSettings = null;
        /// <summary>
        /// Snapshot of the values last loaded or applied, compared against the live controls to
        /// decide whether Apply is enabled and which settings ApplySettings writes.
        /// </summary>
        private bool mCheckBoxLargeCursorsChecked = false;
        private bool mCheckBoxAlphaCursorsChecked = false;
        private bool mCheckBoxColorCursorsChecked = false;
        private bool mCheckBoxTextAntiAliasingChecked = false;
        /// <summary>
        /// 0 means disabled and 1 means enabled, the same order UpdateAllControls and ApplySettings
        /// use.
        /// </summary>
        private int mComboBox10BitsColorsIndex = 0;
        /// <summary>
        /// True while code, not the user, sets control values, so the CheckedChanged and
        /// SelectedIndexChanged handlers skip UpdateApplyButton.
        /// </summary>
        private bool mInternalUpdate = false;
        private Image mDefaultImage = null;
        /// <summary>
        /// Non-null only while the gamma dialog is shown, so AdapterSettingsChanged can ignore
        /// events that the dialog raises.
        /// </summary>
        private FormTextAAGamma mFormTextAA = null;
        private ControlDescriptionManager mDescManager = null;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Constructor.
        /// </summary>
        public PanelQualityAndPerformanceForDesktop()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // Loaded once here and handed out through ControlSubPanel.DefaultImage.
            mDefaultImage = Matrox.ResourceManagement.SolvitraResourceReader.ReadImage(System.Reflection.Assembly.GetExecutingAssembly(), "Performance.png");
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Event cleanup runs only on explicit disposal, not from a finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                if (mAdapterSettings != null)
                {
                    // Removing a handler that was never added does nothing in C#, so these
                    // removals need no record of whether the panel was ever shown.
                    mAdapterSettings.AdapterSettingsChanged -= new Matrox.PowerDesk.Devices.AdapterSettingsChangeHandler(AdapterSettingsChanged);
                }
                if (mDisplaySettings != null)
                {
                    mDisplaySettings.DisplaySettingsChanged -= new Matrox.PowerDesk.Devices.DisplaySettingsChangeHandler(DisplaySettingsChanged);
                }
                // CustomSystemEvents is referenced through the type, so its handler list would
                // otherwise keep this panel reachable and call into it after disposal.
                CustomSystemEvents.DisplayChanged -= new EventHandler(DisplayChanged);
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PanelQualityAndPerformanceForDesktop));
            this.PanelTasks = new System.Windows.Forms.Panel();
            this.PanelLargeCursors = new System.Windows.Forms.Panel();
            this.CheckBoxLargeCursors = new System.Windows.Forms.CheckBox();
            this.PanelAlphaCursors = new System.Windows.Forms.Panel();
            this.CheckBoxAlphaCursors = new System.Windows.Forms.CheckBox();
            this.PanelColorCursors = new System.Windows.Forms.Panel();
            this.CheckBoxColorCursors = new System.Windows.Forms.CheckBox();
            this.Panel10BitsColors = new System.Windows.Forms.Panel();
            this.ComboBox10BitsColors = new System.Windows.Forms.ComboBox();
            this.Label10BitsColors = new System.Windows.Forms.Label();
            this.PanelTextAntiAliasing = new System.Windows.Forms.Panel();
            this.ImageLinkTextAntiAliasingGamma = new SolleNix.ImageLink();
            this.CheckBoxTextAntiAliasing = new System.Windows.Forms.CheckBox();
            this.ImageLinkApply = new SolleNix.ImageLink();
            this.ImageLinkCancel = new SolleNix.ImageLink();
            this.ImageLinkOK = new SolleNix.ImageLink();
            this.PanelTasks.SuspendLayout();
            this.PanelLargeCursors.SuspendLayout();
            this.PanelAlphaCursors.SuspendLayout();
            this.PanelColorCursors.SuspendLayout();
            this.Panel10BitsColors.SuspendLayout();
            this.PanelTextAntiAliasing.SuspendLayout();
            this.SuspendLayout();
            // 
            // PanelTasks
            // 
            this.PanelTasks.AccessibleDescription = resources.GetString("PanelTasks.AccessibleDescription");
            this.PanelTasks.AccessibleName = resources.GetString("PanelTasks.AccessibleName");
            this.PanelTasks.Anchor = (System.Windows.Forms.AnchorStyles)(resources.GetObject("PanelTasks.Anchor"));
            this.PanelTasks.AutoScroll = ((bool)(resources.GetObject("PanelTasks.AutoScroll")));
            this.PanelTasks.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("PanelTasks.AutoScrollMargin")));
            this.PanelTasks.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("PanelTasks.AutoScrollMinSize")));
            this.PanelTasks.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("PanelTasks.BackgroundImage")));
            this.PanelTasks.Controls.AddRange(new System.Windows.Forms.Control[] {
																					  this.PanelLargeCursors,
																					  this.PanelAlphaCursors,
																					  this.PanelColorCursors,
																					  this.Panel10BitsColors,
																					  this.PanelTextAntiAliasing});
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
            // PanelLargeCursors
            // 
            this.PanelLargeCursors.AccessibleDescription = resources.GetString("PanelLargeCursors.AccessibleDescription");
            this.PanelLargeCursors.AccessibleName = resources.GetString("PanelLargeCursors.AccessibleName");
            this.PanelLargeCursors.Anchor = (System.Windows.Forms.AnchorStyles)(resources.GetObject("PanelLargeCursors.Anchor"));
            this.PanelLargeCursors.AutoScroll = ((bool)(resources.GetObject("PanelLargeCursors.AutoScroll")));
            this.PanelLargeCursors.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("PanelLargeCursors.AutoScrollMargin")));
            this.PanelLargeCursors.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("PanelLargeCursors.AutoScrollMinSize")));
            this.PanelLargeCursors.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("PanelLargeCursors.BackgroundImage")));
            this.PanelLargeCursors.Controls.AddRange(new System.Windows.Forms.Control[] {
																							 this.CheckBoxLargeCursors});
            this.PanelLargeCursors.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("PanelLargeCursors.Dock")));
            this.PanelLargeCursors.Enabled = ((bool)(resources.GetObject("PanelLargeCursors.Enabled")));
            this.PanelLargeCursors.Font = ((System.Drawing.Font)(resources.GetObject("PanelLargeCursors.Font")));
            this.PanelLargeCursors.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("PanelLargeCursors.ImeMode")));
            this.PanelLargeCursors.Location = ((System.Drawing.Point)(resources.GetObject("PanelLargeCursors.Location")));
            this.PanelLargeCursors.Name = "PanelLargeCursors";
            this.PanelLargeCursors.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("PanelLargeCursors.RightToLeft")));
            this.PanelLargeCursors.Size = ((System.Drawing.Size)(resources.GetObject("PanelLargeCursors.Size")));
            this.PanelLargeCursors.TabIndex = ((int)(resources.GetObject("PanelLargeCursors.TabIndex")));
            this.PanelLargeCursors.TabStop = true;
            this.PanelLargeCursors.Text = resources.GetString("PanelLargeCursors.Text");
            this.PanelLargeCursors.Visible = ((bool)(resources.GetObject("PanelLargeCursors.Visible")));
            // 
            // CheckBoxLargeCursors
            // 
            this.CheckBoxLargeCursors.AccessibleDescription = resources.GetString("CheckBoxLargeCursors.AccessibleDescription");
            this.CheckBoxLargeCursors.AccessibleName = resources.GetString("CheckBoxLargeCursors.AccessibleName");
            this.CheckBoxLargeCursors.Anchor = (System.Windows.Forms.AnchorStyles)(resources.GetObject("CheckBoxLargeCursors.Anchor"));
            this.CheckBoxLargeCursors.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("CheckBoxLargeCursors.Appearance")));
            this.CheckBoxLargeCursors.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("CheckBoxLargeCursors.BackgroundImage")));
            this.CheckBoxLargeCursors.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("CheckBoxLargeCursors.CheckAlign")));
            this.CheckBoxLargeCursors.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("CheckBoxLargeCursors.Dock")));
            this.CheckBoxLargeCursors.Enabled = ((bool)(resources.GetObject("CheckBoxLargeCursors.Enabled")));
            this.CheckBoxLargeCursors.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("CheckBoxLargeCursors.FlatStyle")));
            this.CheckBoxLargeCursors.Font = ((System.Drawing.Font)(resources.GetObject("CheckBoxLargeCursors.Font")));
            this.CheckBoxLargeCursors.ForeColor = System.Drawing.SystemColors.ControlText;
            this.CheckBoxLargeCursors.Image = ((System.Drawing.Image)(resources.GetObject("CheckBoxLargeCursors.Image")));
            this.CheckBoxLargeCursors.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("CheckBoxLargeCursors.ImageAlign")));
            this.CheckBoxLargeCursors.ImageIndex = ((int)(resources.GetObject("CheckBoxLargeCursors.ImageIndex")));
            this.CheckBoxLargeCursors.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("CheckBoxLargeCursors.ImeMode")));
            this.CheckBoxLargeCursors.Location = ((System.Drawing.Point)(resources.GetObject("CheckBoxLargeCursors.Location")));
            this.CheckBoxLargeCursors.Name = "CheckBoxLargeCursors";
            this.CheckBoxLargeCursors.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("CheckBoxLargeCursors.RightToLeft")));
            this.CheckBoxLargeCursors.Size = ((System.Drawing.Size)(resources.GetObject("CheckBoxLargeCursors.Size")));
            this.CheckBoxLargeCursors.TabIndex = ((int)(resources.GetObject("CheckBoxLargeCursors.TabIndex")));
            this.CheckBoxLargeCursors.Text = resources.GetString("CheckBoxLargeCursors.Text");
            this.CheckBoxLargeCursors.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("CheckBoxLargeCursors.TextAlign")));
            this.CheckBoxLargeCursors.Visible = ((bool)(resources.GetObject("CheckBoxLargeCursors.Visible")));
            this.CheckBoxLargeCursors.CheckedChanged += new System.EventHandler(this.CheckBoxes_CheckedChanged);
            // 
            // PanelAlphaCursors
            // 
            this.PanelAlphaCursors.AccessibleDescription = resources.GetString("PanelAlphaCursors.AccessibleDescription");
            this.PanelAlphaCursors.AccessibleName = resources.GetString("PanelAlphaCursors.AccessibleName");
            this.PanelAlphaCursors.Anchor = (System.Windows.Forms.AnchorStyles)(resources.GetObject("PanelAlphaCursors.Anchor"));
            this.PanelAlphaCursors.AutoScroll = ((bool)(resources.GetObject("PanelAlphaCursors.AutoScroll")));
            this.PanelAlphaCursors.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("PanelAlphaCursors.AutoScrollMargin")));
            this.PanelAlphaCursors.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("PanelAlphaCursors.AutoScrollMinSize")));
            this.PanelAlphaCursors.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("PanelAlphaCursors.BackgroundImage")));
            this.PanelAlphaCursors.Controls.AddRange(new System.Windows.Forms.Control[] {
																							 this.CheckBoxAlphaCursors});
            this.PanelAlphaCursors.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("PanelAlphaCursors.Dock")));
            this.PanelAlphaCursors.Enabled = ((bool)(resources.GetObject("PanelAlphaCursors.Enabled")));
            this.PanelAlphaCursors.Font = ((System.Drawing.Font)(resources.GetObject("PanelAlphaCursors.Font")));
            this.PanelAlphaCursors.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("PanelAlphaCursors.ImeMode")));
            this.PanelAlphaCursors.Location = ((System.Drawing.Point)(resources.GetObject("PanelAlphaCursors.Location")));
            this.PanelAlphaCursors.Name = "PanelAlphaCursors";
            this.PanelAlphaCursors.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("PanelAlphaCursors.RightToLeft")));
            this.PanelAlphaCursors.Size = ((System.Drawing.Size)(resources.GetObject("PanelAlphaCursors.Size")));
            this.PanelAlphaCursors.TabIndex = ((int)(resources.GetObject("PanelAlphaCursors.TabIndex")));
            this.PanelAlphaCursors.TabStop = true;
            this.PanelAlphaCursors.Text = resources.GetString("PanelAlphaCursors.Text");
            this.PanelAlphaCursors.Visible = ((bool)(resources.GetObject("PanelAlphaCursors.Visible")));
            // 
            // CheckBoxAlphaCursors
            // 
            this.CheckBoxAlphaCursors.AccessibleDescription = resources.GetString("CheckBoxAlphaCursors.AccessibleDescription");
            this.CheckBoxAlphaCursors.AccessibleName = resources.GetString("CheckBoxAlphaCursors.AccessibleName");
            this.CheckBoxAlphaCursors.Anchor = (System.Windows.Forms.AnchorStyles)(resources.GetObject("CheckBoxAlphaCursors.Anchor"));
            this.CheckBoxAlphaCursors.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("CheckBoxAlphaCursors.Appearance")));
            this.CheckBoxAlphaCursors.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("CheckBoxAlphaCursors.BackgroundImage")));
            this.CheckBoxAlphaCursors.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("CheckBoxAlphaCursors.CheckAlign")));
            this.CheckBoxAlphaCursors.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("CheckBoxAlphaCursors.Dock")));
            this.CheckBoxAlphaCursors.Enabled = ((bool)(resources.GetObject("CheckBoxAlphaCursors.Enabled")));
            this.CheckBoxAlphaCursors.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("CheckBoxAlphaCursors.FlatStyle")));
            this.CheckBoxAlphaCursors.Font = ((System.Drawing.Font)(resources.GetObject("CheckBoxAlphaCursors.Font")));
            this.CheckBoxAlphaCursors.ForeColor = System.Drawing.SystemColors.ControlText;
            this.CheckBoxAlphaCursors.Image = ((System.Drawing.Image)(resources.GetObject("CheckBoxAlphaCursors.Image")));
            this.CheckBoxAlphaCursors.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("CheckBoxAlphaCursors.ImageAlign")));
            this.CheckBoxAlphaCursors.ImageIndex = ((int)(resources.GetObject("CheckBoxAlphaCursors.ImageIndex")));
            this.CheckBoxAlphaCursors.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("CheckBoxAlphaCursors.ImeMode")));
            this.CheckBoxAlphaCursors.Location = ((System.Drawing.Point)(resources.GetObject("CheckBoxAlphaCursors.Location")));
            this.CheckBoxAlphaCursors.Name = "CheckBoxAlphaCursors";
            this.CheckBoxAlphaCursors.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("CheckBoxAlphaCursors.RightToLeft")));
            this.CheckBoxAlphaCursors.Size = ((System.Drawing.Size)(resources.GetObject("CheckBoxAlphaCursors.Size")));
            this.CheckBoxAlphaCursors.TabIndex = ((int)(resources.GetObject("CheckBoxAlphaCursors.TabIndex")));
            this.CheckBoxAlphaCursors.Text = resources.GetString("CheckBoxAlphaCursors.Text");
            this.CheckBoxAlphaCursors.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("CheckBoxAlphaCursors.TextAlign")));
            this.CheckBoxAlphaCursors.Visible = ((bool)(resources.GetObject("CheckBoxAlphaCursors.Visible")));
            this.CheckBoxAlphaCursors.CheckedChanged += new System.EventHandler(this.CheckBoxes_CheckedChanged);
            // 
            // PanelColorCursors
            // 
            this.PanelColorCursors.AccessibleDescription = resources.GetString("PanelColorCursors.AccessibleDescription");
            this.PanelColorCursors.AccessibleName = resources.GetString("PanelColorCursors.AccessibleName");
            this.PanelColorCursors.Anchor = (System.Windows.Forms.AnchorStyles)(resources.GetObject("PanelColorCursors.Anchor"));
            this.PanelColorCursors.AutoScroll = ((bool)(resources.GetObject("PanelColorCursors.AutoScroll")));
            this.PanelColorCursors.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("PanelColorCursors.AutoScrollMargin")));
            this.PanelColorCursors.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("PanelColorCursors.AutoScrollMinSize")));
            this.PanelColorCursors.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("PanelColorCursors.BackgroundImage")));
            this.PanelColorCursors.Controls.AddRange(new System.Windows.Forms.Control[] {
																							 this.CheckBoxColorCursors});
            this.PanelColorCursors.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("PanelColorCursors.Dock")));
            this.PanelColorCursors.Enabled = ((bool)(resources.GetObject("PanelColorCursors.Enabled")));
            this.PanelColorCursors.Font = ((System.Drawing.Font)(resources.GetObject("PanelColorCursors.Font")));
            this.PanelColorCursors.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("PanelColorCursors.ImeMode")));
            this.PanelColorCursors.Location = ((System.Drawing.Point)(resources.GetObject("PanelColorCursors.Location")));
            this.PanelColorCursors.Name = "PanelColorCursors";
            this.PanelColorCursors.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("PanelColorCursors.RightToLeft")));
            this.PanelColorCursors.Size = ((System.Drawing.Size)(resources.GetObject("PanelColorCursors.Size")));
            this.PanelColorCursors.TabIndex = ((int)(resources.GetObject("PanelColorCursors.TabIndex")));
            this.PanelColorCursors.TabStop = true;
            this.PanelColorCursors.Text = resources.GetString("PanelColorCursors.Text");
            this.PanelColorCursors.Visible = ((bool)(resources.GetObject("PanelColorCursors.Visible")));
            // 
            // CheckBoxColorCursors
            // 
            this.CheckBoxColorCursors.AccessibleDescription = resources.GetString("CheckBoxColorCursors.AccessibleDescription");
            this.CheckBoxColorCursors.AccessibleName = resources.GetString("CheckBoxColorCursors.AccessibleName");
            this.CheckBoxColorCursors.Anchor = (System.Windows.Forms.AnchorStyles)(resources.GetObject("CheckBoxColorCursors.Anchor"));
            this.CheckBoxColorCursors.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("CheckBoxColorCursors.Appearance")));
            this.CheckBoxColorCursors.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("CheckBoxColorCursors.BackgroundImage")));
            this.CheckBoxColorCursors.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("CheckBoxColorCursors.CheckAlign")));
            this.CheckBoxColorCursors.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("CheckBoxColorCursors.Dock")));
            this.CheckBoxColorCursors.Enabled = ((bool)(resources.GetObject("CheckBoxColorCursors.Enabled")));
            this.CheckBoxColorCursors.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("CheckBoxColorCursors.FlatStyle")));
            this.CheckBoxColorCursors.Font = ((System.Drawing.Font)(resources.GetObject("CheckBoxColorCursors.Font")));
            this.CheckBoxColorCursors.ForeColor = System.Drawing.SystemColors.ControlText;
            this.CheckBoxColorCursors.Image = ((System.Drawing.Image)(resources.GetObject("CheckBoxColorCursors.Image")));
            this.CheckBoxColorCursors.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("CheckBoxColorCursors.ImageAlign")));
            this.CheckBoxColorCursors.ImageIndex = ((int)(resources.GetObject("CheckBoxColorCursors.ImageIndex")));
            this.CheckBoxColorCursors.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("CheckBoxColorCursors.ImeMode")));
            this.CheckBoxColorCursors.Location = ((System.Drawing.Point)(resources.GetObject("CheckBoxColorCursors.Location")));
            this.CheckBoxColorCursors.Name = "CheckBoxColorCursors";
            this.CheckBoxColorCursors.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("CheckBoxColorCursors.RightToLeft")));
            this.CheckBoxColorCursors.Size = ((System.Drawing.Size)(resources.GetObject("CheckBoxColorCursors.Size")));
            this.CheckBoxColorCursors.TabIndex = ((int)(resources.GetObject("CheckBoxColorCursors.TabIndex")));
            this.CheckBoxColorCursors.Text = resources.GetString("CheckBoxColorCursors.Text");
            this.CheckBoxColorCursors.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("CheckBoxColorCursors.TextAlign")));
            this.CheckBoxColorCursors.Visible = ((bool)(resources.GetObject("CheckBoxColorCursors.Visible")));
            this.CheckBoxColorCursors.CheckedChanged += new System.EventHandler(this.CheckBoxes_CheckedChanged);
            // 
            // Panel10BitsColors
            // 
            this.Panel10BitsColors.AccessibleDescription = resources.GetString("Panel10BitsColors.AccessibleDescription");
            this.Panel10BitsColors.AccessibleName = resources.GetString("Panel10BitsColors.AccessibleName");
            this.Panel10BitsColors.Anchor = (System.Windows.Forms.AnchorStyles)(resources.GetObject("Panel10BitsColors.Anchor"));
            this.Panel10BitsColors.AutoScroll = ((bool)(resources.GetObject("Panel10BitsColors.AutoScroll")));
            this.Panel10BitsColors.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("Panel10BitsColors.AutoScrollMargin")));
            this.Panel10BitsColors.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("Panel10BitsColors.AutoScrollMinSize")));
            this.Panel10BitsColors.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Panel10BitsColors.BackgroundImage")));
            this.Panel10BitsColors.Controls.AddRange(new System.Windows.Forms.Control[] {
																							 this.ComboBox10BitsColors,
																							 this.Label10BitsColors});
            this.Panel10BitsColors.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("Panel10BitsColors.Dock")));
            this.Panel10BitsColors.Enabled = ((bool)(resources.GetObject("Panel10BitsColors.Enabled")));
            this.Panel10BitsColors.Font = ((System.Drawing.Font)(resources.GetObject("Panel10BitsColors.Font")));
            this.Panel10BitsColors.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("Panel10BitsColors.ImeMode")));
            this.Panel10BitsColors.Location = ((System.Drawing.Point)(resources.GetObject("Panel10BitsColors.Location")));
            this.Panel10BitsColors.Name = "Panel10BitsColors";
            this.Panel10BitsColors.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("Panel10BitsColors.RightToLeft")));
            this.Panel10BitsColors.Size = ((System.Drawing.Size)(resources.GetObject("Panel10BitsColors.Size")));
            this.Panel10BitsColors.TabIndex = ((int)(resources.GetObject("Panel10BitsColors.TabIndex")));
            this.Panel10BitsColors.TabStop = true;
            this.Panel10BitsColors.Text = resources.GetString("Panel10BitsColors.Text");
            this.Panel10BitsColors.Visible = ((bool)(resources.GetObject("Panel10BitsColors.Visible")));
            // 
            // ComboBox10BitsColors
            // 
            this.ComboBox10BitsColors.AccessibleDescription = resources.GetString("ComboBox10BitsColors.AccessibleDescription");
            this.ComboBox10BitsColors.AccessibleName = resources.GetString("ComboBox10BitsColors.AccessibleName");
            this.ComboBox10BitsColors.Anchor = (System.Windows.Forms.AnchorStyles)(resources.GetObject("ComboBox10BitsColors.Anchor"));
            this.ComboBox10BitsColors.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ComboBox10BitsColors.BackgroundImage")));
            this.ComboBox10BitsColors.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ComboBox10BitsColors.Dock")));
            this.ComboBox10BitsColors.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBox10BitsColors.Enabled = ((bool)(resources.GetObject("ComboBox10BitsColors.Enabled")));
            this.ComboBox10BitsColors.Font = ((System.Drawing.Font)(resources.GetObject("ComboBox10BitsColors.Font")));
            this.ComboBox10BitsColors.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ComboBox10BitsColors.ImeMode")));
            this.ComboBox10BitsColors.IntegralHeight = ((bool)(resources.GetObject("ComboBox10BitsColors.IntegralHeight")));
            this.ComboBox10BitsColors.ItemHeight = ((int)(resources.GetObject("ComboBox10BitsColors.ItemHeight")));
            this.ComboBox10BitsColors.Items.AddRange(new object[] {
                                                                      resources.GetString("ComboBox10BitsColors.Items.Items"),
                                                                      resources.GetString("ComboBox10BitsColors.Items.Items1")});
            this.ComboBox10BitsColors.Location = ((System.Drawing.Point)(resources.GetObject("ComboBox10BitsColors.Location")));
            this.ComboBox10BitsColors.MaxDropDownItems = ((int)(resources.GetObject("ComboBox10BitsColors.MaxDropDownItems")));
            this.ComboBox10BitsColors.MaxLength = ((int)(resources.GetObject("ComboBox10BitsColors.MaxLength")));
            this.ComboBox10BitsColors.Name = "ComboBox10BitsColors";
            this.ComboBox10BitsColors.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ComboBox10BitsColors.RightToLeft")));
            this.ComboBox10BitsColors.Size = ((System.Drawing.Size)(resources.GetObject("ComboBox10BitsColors.Size")));
            this.ComboBox10BitsColors.TabIndex = ((int)(resources.GetObject("ComboBox10BitsColors.TabIndex")));
            this.ComboBox10BitsColors.Text = resources.GetString("ComboBox10BitsColors.Text");
            this.ComboBox10BitsColors.Visible = ((bool)(resources.GetObject("ComboBox10BitsColors.Visible")));
            this.ComboBox10BitsColors.SelectedIndexChanged += new System.EventHandler(this.ComboBoxes_SelectedIndexChanged);
            // 
            // Label10BitsColors
            // 
            this.Label10BitsColors.AccessibleDescription = resources.GetString("Label10BitsColors.AccessibleDescription");
            this.Label10BitsColors.AccessibleName = resources.GetString("Label10BitsColors.AccessibleName");
            this.Label10BitsColors.Anchor = (System.Windows.Forms.AnchorStyles)(resources.GetObject("Label10BitsColors.Anchor"));
            this.Label10BitsColors.AutoSize = ((bool)(resources.GetObject("Label10BitsColors.AutoSize")));
            this.Label10BitsColors.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("Label10BitsColors.Dock")));
            this.Label10BitsColors.Enabled = ((bool)(resources.GetObject("Label10BitsColors.Enabled")));
            this.Label10BitsColors.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.Label10BitsColors.Font = ((System.Drawing.Font)(resources.GetObject("Label10BitsColors.Font")));
            this.Label10BitsColors.Image = ((System.Drawing.Image)(resources.GetObject("Label10BitsColors.Image")));
            this.Label10BitsColors.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Label10BitsColors.ImageAlign")));
            this.Label10BitsColors.ImageIndex = ((int)(resources.GetObject("Label10BitsColors.ImageIndex")));
            this.Label10BitsColors.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("Label10BitsColors.ImeMode")));
            this.Label10BitsColors.Location = ((System.Drawing.Point)(resources.GetObject("Label10BitsColors.Location")));
            this.Label10BitsColors.Name = "Label10BitsColors";
            this.Label10BitsColors.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("Label10BitsColors.RightToLeft")));
            this.Label10BitsColors.Size = ((System.Drawing.Size)(resources.GetObject("Label10BitsColors.Size")));
            this.Label10BitsColors.TabIndex = ((int)(resources.GetObject("Label10BitsColors.TabIndex")));
            this.Label10BitsColors.Text = resources.GetString("Label10BitsColors.Text");
            this.Label10BitsColors.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Label10BitsColors.TextAlign")));
            this.Label10BitsColors.Visible = ((bool)(resources.GetObject("Label10BitsColors.Visible")));
            // 
            // PanelTextAntiAliasing
            // 
            this.PanelTextAntiAliasing.AccessibleDescription = resources.GetString("PanelTextAntiAliasing.AccessibleDescription");
            this.PanelTextAntiAliasing.AccessibleName = resources.GetString("PanelTextAntiAliasing.AccessibleName");
            this.PanelTextAntiAliasing.Anchor = (System.Windows.Forms.AnchorStyles)(resources.GetObject("PanelTextAntiAliasing.Anchor"));
            this.PanelTextAntiAliasing.AutoScroll = ((bool)(resources.GetObject("PanelTextAntiAliasing.AutoScroll")));
            this.PanelTextAntiAliasing.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("PanelTextAntiAliasing.AutoScrollMargin")));
            this.PanelTextAntiAliasing.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("PanelTextAntiAliasing.AutoScrollMinSize")));
            this.PanelTextAntiAliasing.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("PanelTextAntiAliasing.BackgroundImage")));
            this.PanelTextAntiAliasing.Controls.AddRange(new System.Windows.Forms.Control[] {
																								 this.ImageLinkTextAntiAliasingGamma,
																								 this.CheckBoxTextAntiAliasing});
            this.PanelTextAntiAliasing.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("PanelTextAntiAliasing.Dock")));
            this.PanelTextAntiAliasing.Enabled = ((bool)(resources.GetObject("PanelTextAntiAliasing.Enabled")));
            this.PanelTextAntiAliasing.Font = ((System.Drawing.Font)(resources.GetObject("PanelTextAntiAliasing.Font")));
            this.PanelTextAntiAliasing.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("PanelTextAntiAliasing.ImeMode")));
            this.PanelTextAntiAliasing.Location = ((System.Drawing.Point)(resources.GetObject("PanelTextAntiAliasing.Location")));
            this.PanelTextAntiAliasing.Name = "PanelTextAntiAliasing";
            this.PanelTextAntiAliasing.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("PanelTextAntiAliasing.RightToLeft")));
            this.PanelTextAntiAliasing.Size = ((System.Drawing.Size)(resources.GetObject("PanelTextAntiAliasing.Size")));
            this.PanelTextAntiAliasing.TabIndex = ((int)(resources.GetObject("PanelTextAntiAliasing.TabIndex")));
            this.PanelTextAntiAliasing.TabStop = true;
            this.PanelTextAntiAliasing.Text = resources.GetString("PanelTextAntiAliasing.Text");
            this.PanelTextAntiAliasing.Visible = ((bool)(resources.GetObject("PanelTextAntiAliasing.Visible")));
            // 
            // ImageLinkTextAntiAliasingGamma
            // 
            this.ImageLinkTextAntiAliasingGamma.AccessibleDescription = resources.GetString("ImageLinkTextAntiAliasingGamma.AccessibleDescription");
            this.ImageLinkTextAntiAliasingGamma.AccessibleName = resources.GetString("ImageLinkTextAntiAliasingGamma.AccessibleName");
            this.ImageLinkTextAntiAliasingGamma.ActiveLinkColor = System.Drawing.SystemColors.ControlText;
            this.ImageLinkTextAntiAliasingGamma.Anchor = (System.Windows.Forms.AnchorStyles)(resources.GetObject("ImageLinkTextAntiAliasingGamma.Anchor"));
            this.ImageLinkTextAntiAliasingGamma.AutoScroll = ((bool)(resources.GetObject("ImageLinkTextAntiAliasingGamma.AutoScroll")));
            this.ImageLinkTextAntiAliasingGamma.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ImageLinkTextAntiAliasingGamma.AutoScrollMargin")));
            this.ImageLinkTextAntiAliasingGamma.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ImageLinkTextAntiAliasingGamma.AutoScrollMinSize")));
            this.ImageLinkTextAntiAliasingGamma.BackColor = System.Drawing.Color.Transparent;
            this.ImageLinkTextAntiAliasingGamma.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ImageLinkTextAntiAliasingGamma.BackgroundImage")));
            this.ImageLinkTextAntiAliasingGamma.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ImageLinkTextAntiAliasingGamma.Dock")));
            this.ImageLinkTextAntiAliasingGamma.Enabled = ((bool)(resources.GetObject("ImageLinkTextAntiAliasingGamma.Enabled")));
            this.ImageLinkTextAntiAliasingGamma.Font = ((System.Drawing.Font)(resources.GetObject("ImageLinkTextAntiAliasingGamma.Font")));
            this.ImageLinkTextAntiAliasingGamma.HoveringImage = ((System.Drawing.Image)(resources.GetObject("ImageLinkTextAntiAliasingGamma.HoveringImage")));
            this.ImageLinkTextAntiAliasingGamma.HoverLinkColor = System.Drawing.SystemColors.HotTrack;
            this.ImageLinkTextAntiAliasingGamma.Image = ((System.Drawing.Image)(resources.GetObject("ImageLinkTextAntiAliasingGamma.Image")));
            this.ImageLinkTextAntiAliasingGamma.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ImageLinkTextAntiAliasingGamma.ImeMode")));
            this.ImageLinkTextAntiAliasingGamma.LinkColor = System.Drawing.SystemColors.ControlText;
            this.ImageLinkTextAntiAliasingGamma.Location = ((System.Drawing.Point)(resources.GetObject("ImageLinkTextAntiAliasingGamma.Location")));
            this.ImageLinkTextAntiAliasingGamma.Margin = 2;
            this.ImageLinkTextAntiAliasingGamma.Name = "ImageLinkTextAntiAliasingGamma";
            this.ImageLinkTextAntiAliasingGamma.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ImageLinkTextAntiAliasingGamma.RightToLeft")));
            this.ImageLinkTextAntiAliasingGamma.Size = ((System.Drawing.Size)(resources.GetObject("ImageLinkTextAntiAliasingGamma.Size")));
            this.ImageLinkTextAntiAliasingGamma.TabIndex = ((int)(resources.GetObject("ImageLinkTextAntiAliasingGamma.TabIndex")));
            this.ImageLinkTextAntiAliasingGamma.TabStop = true;
            this.ImageLinkTextAntiAliasingGamma.Text = resources.GetString("ImageLinkTextAntiAliasingGamma.Text");
            this.ImageLinkTextAntiAliasingGamma.Visible = ((bool)(resources.GetObject("ImageLinkTextAntiAliasingGamma.Visible")));
            this.ImageLinkTextAntiAliasingGamma.Click += new System.EventHandler(this.ImageLinkTextAntiAliasingGamma_Click);
            // 
            // CheckBoxTextAntiAliasing
            // 
            this.CheckBoxTextAntiAliasing.AccessibleDescription = resources.GetString("CheckBoxTextAntiAliasing.AccessibleDescription");
            this.CheckBoxTextAntiAliasing.AccessibleName = resources.GetString("CheckBoxTextAntiAliasing.AccessibleName");
            this.CheckBoxTextAntiAliasing.Anchor = (System.Windows.Forms.AnchorStyles)(resources.GetObject("CheckBoxTextAntiAliasing.Anchor"));
            this.CheckBoxTextAntiAliasing.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("CheckBoxTextAntiAliasing.Appearance")));
            this.CheckBoxTextAntiAliasing.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("CheckBoxTextAntiAliasing.BackgroundImage")));
            this.CheckBoxTextAntiAliasing.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("CheckBoxTextAntiAliasing.CheckAlign")));
            this.CheckBoxTextAntiAliasing.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("CheckBoxTextAntiAliasing.Dock")));
            this.CheckBoxTextAntiAliasing.Enabled = ((bool)(resources.GetObject("CheckBoxTextAntiAliasing.Enabled")));
            this.CheckBoxTextAntiAliasing.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("CheckBoxTextAntiAliasing.FlatStyle")));
            this.CheckBoxTextAntiAliasing.Font = ((System.Drawing.Font)(resources.GetObject("CheckBoxTextAntiAliasing.Font")));
            this.CheckBoxTextAntiAliasing.ForeColor = System.Drawing.SystemColors.ControlText;
            this.CheckBoxTextAntiAliasing.Image = ((System.Drawing.Image)(resources.GetObject("CheckBoxTextAntiAliasing.Image")));
            this.CheckBoxTextAntiAliasing.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("CheckBoxTextAntiAliasing.ImageAlign")));
            this.CheckBoxTextAntiAliasing.ImageIndex = ((int)(resources.GetObject("CheckBoxTextAntiAliasing.ImageIndex")));
            this.CheckBoxTextAntiAliasing.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("CheckBoxTextAntiAliasing.ImeMode")));
            this.CheckBoxTextAntiAliasing.Location = ((System.Drawing.Point)(resources.GetObject("CheckBoxTextAntiAliasing.Location")));
            this.CheckBoxTextAntiAliasing.Name = "CheckBoxTextAntiAliasing";
            this.CheckBoxTextAntiAliasing.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("CheckBoxTextAntiAliasing.RightToLeft")));
            this.CheckBoxTextAntiAliasing.Size = ((System.Drawing.Size)(resources.GetObject("CheckBoxTextAntiAliasing.Size")));
            this.CheckBoxTextAntiAliasing.TabIndex = ((int)(resources.GetObject("CheckBoxTextAntiAliasing.TabIndex")));
            this.CheckBoxTextAntiAliasing.Text = resources.GetString("CheckBoxTextAntiAliasing.Text");
            this.CheckBoxTextAntiAliasing.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("CheckBoxTextAntiAliasing.TextAlign")));
            this.CheckBoxTextAntiAliasing.Visible = ((bool)(resources.GetObject("CheckBoxTextAntiAliasing.Visible")));
            this.CheckBoxTextAntiAliasing.CheckedChanged += new System.EventHandler(this.CheckBoxes_CheckedChanged);
            // 
            // ImageLinkApply
            // 
            this.ImageLinkApply.AccessibleDescription = resources.GetString("ImageLinkApply.AccessibleDescription");
            this.ImageLinkApply.AccessibleName = resources.GetString("ImageLinkApply.AccessibleName");
            this.ImageLinkApply.ActiveLinkColor = System.Drawing.SystemColors.ControlText;
            this.ImageLinkApply.Anchor = (System.Windows.Forms.AnchorStyles)(resources.GetObject("ImageLinkApply.Anchor"));
            this.ImageLinkApply.AutoScroll = ((bool)(resources.GetObject("ImageLinkApply.AutoScroll")));
            this.ImageLinkApply.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ImageLinkApply.AutoScrollMargin")));
            this.ImageLinkApply.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ImageLinkApply.AutoScrollMinSize")));
            this.ImageLinkApply.BackColor = System.Drawing.Color.Transparent;
            this.ImageLinkApply.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ImageLinkApply.BackgroundImage")));
            this.ImageLinkApply.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ImageLinkApply.Dock")));
            this.ImageLinkApply.Enabled = ((bool)(resources.GetObject("ImageLinkApply.Enabled")));
            this.ImageLinkApply.Font = ((System.Drawing.Font)(resources.GetObject("ImageLinkApply.Font")));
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
            this.ImageLinkCancel.AccessibleDescription = resources.GetString("ImageLinkCancel.AccessibleDescription");
            this.ImageLinkCancel.AccessibleName = resources.GetString("ImageLinkCancel.AccessibleName");
            this.ImageLinkCancel.ActiveLinkColor = System.Drawing.SystemColors.ControlText;
            this.ImageLinkCancel.Anchor = (System.Windows.Forms.AnchorStyles)(resources.GetObject("ImageLinkCancel.Anchor"));
            this.ImageLinkCancel.AutoScroll = ((bool)(resources.GetObject("ImageLinkCancel.AutoScroll")));
            this.ImageLinkCancel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ImageLinkCancel.AutoScrollMargin")));
            this.ImageLinkCancel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ImageLinkCancel.AutoScrollMinSize")));
            this.ImageLinkCancel.BackColor = System.Drawing.Color.Transparent;
            this.ImageLinkCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ImageLinkCancel.BackgroundImage")));
            this.ImageLinkCancel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ImageLinkCancel.Dock")));
            this.ImageLinkCancel.Enabled = ((bool)(resources.GetObject("ImageLinkCancel.Enabled")));
            this.ImageLinkCancel.Font = ((System.Drawing.Font)(resources.GetObject("ImageLinkCancel.Font")));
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
            // ImageLinkOK
            // 
            this.ImageLinkOK.AccessibleDescription = resources.GetString("ImageLinkOK.AccessibleDescription");
            this.ImageLinkOK.AccessibleName = resources.GetString("ImageLinkOK.AccessibleName");
            this.ImageLinkOK.ActiveLinkColor = System.Drawing.SystemColors.ControlText;
            this.ImageLinkOK.Anchor = (System.Windows.Forms.AnchorStyles)(resources.GetObject("ImageLinkOK.Anchor"));
            this.ImageLinkOK.AutoScroll = ((bool)(resources.GetObject("ImageLinkOK.AutoScroll")));
            this.ImageLinkOK.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ImageLinkOK.AutoScrollMargin")));
            this.ImageLinkOK.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ImageLinkOK.AutoScrollMinSize")));
            this.ImageLinkOK.BackColor = System.Drawing.Color.Transparent;
            this.ImageLinkOK.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ImageLinkOK.BackgroundImage")));
            this.ImageLinkOK.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ImageLinkOK.Dock")));
            this.ImageLinkOK.Enabled = ((bool)(resources.GetObject("ImageLinkOK.Enabled")));
            this.ImageLinkOK.Font = ((System.Drawing.Font)(resources.GetObject("ImageLinkOK.Font")));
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
            // PanelQualityAndPerformanceForDesktop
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
																		   this.ImageLinkOK,
																		   this.PanelTasks,
																		   this.ImageLinkCancel,
																		   this.ImageLinkApply});
            this.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("$this.Dock")));
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "PanelQualityAndPerformanceForDesktop";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            this.TabIndex = ((int)(resources.GetObject("$this.TabIndex")));
            this.Visible = ((bool)(resources.GetObject("$this.Visible")));
            this.Watermark = ((System.Drawing.Image)(resources.GetObject("$this.Watermark")));
            this.Load += new System.EventHandler(this.PanelQualityAndPerformanceForDesktop_Load);
            this.VisibleChanged += new System.EventHandler(this.PanelQualityAndPerformanceForDesktop_VisibleChanged);
            this.PanelTasks.ResumeLayout(false);
            this.PanelLargeCursors.ResumeLayout(false);
            this.PanelAlphaCursors.ResumeLayout(false);
            this.PanelColorCursors.ResumeLayout(false);
            this.Panel10BitsColors.ResumeLayout(false);
            this.PanelTextAntiAliasing.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

        #region INTERFACE: ControlSubPanel

        // PUBLIC PROPERTIES

        string ControlSubPanel.TitleText
        {
            // Title text is looked up on every read, not cached.
            get { return StaticManagers.StringManager.GetString("PanelTitle.QualityAndPerformance.Desktop"); }
        }

        /// <summary>
        /// Returns the image read in the constructor.
        /// </summary>
        Image ControlSubPanel.DefaultImage
        {
            get { return mDefaultImage;	}
        }

        string ControlSubPanel.DefaultText
        {
            // Default description, looked up on every read.
            get { return StaticManagers.StringManager.GetString("PanelQualityAndPerformanceForDesktop.Description.Default"); }
        }

        #endregion

        #region EVENT HANDLERS

        // Event handler for Load event.
        private void PanelQualityAndPerformanceForDesktop_Load(object sender, System.EventArgs e)
        {
            // Requires the parent to be a FormControlPanel when Load fires; any other parent type
            // makes the cast throw.
            FormControlPanel aControlPanel = (FormControlPanel)Parent;
            // Get Control Description Manager
            mDescManager = aControlPanel.ControlDescriptionManager;
            // Add Control descriptions.
            string strTextAAControlDesc = StaticManagers.StringManager.GetString("PanelQualityAndPerformanceForDesktop.Description.TextAntiAliasing");
            // Each option's description is fetched once and shared by the row panel and every
            // control inside it.
            string str10BITSColorControlDesc = StaticManagers.StringManager.GetString("PanelQualityAndPerformanceForDesktop.Description.TenBitsColor");
            string strCursorsColorControlDesc = StaticManagers.StringManager.GetString("PanelQualityAndPerformanceForDesktop.Description.ColorCursors");
            string strCursorsAlphaControlDesc = StaticManagers.StringManager.GetString("PanelQualityAndPerformanceForDesktop.Description.AlphaCursors");
            string strCursorsLargeControlDesc = StaticManagers.StringManager.GetString("PanelQualityAndPerformanceForDesktop.Description.LargeCursors");
            string strControlPnlOK = StaticManagers.StringManager.GetString("ControlPanel.Description.OK");
            string strControlPnlCancel = StaticManagers.StringManager.GetString("ControlPanel.Description.Cancel");
            string strControlPnlApply = StaticManagers.StringManager.GetString("ControlPanel.Description.Apply");

            // Registering both the row panel and its child controls gives the same description
            // wherever the pointer is within that row.
            mDescManager.AddControl(PanelTextAntiAliasing, strTextAAControlDesc);
            mDescManager.AddControl(CheckBoxTextAntiAliasing, strTextAAControlDesc);
            mDescManager.AddControl(ImageLinkTextAntiAliasingGamma, strTextAAControlDesc);
            mDescManager.AddControl(Panel10BitsColors, str10BITSColorControlDesc);
            mDescManager.AddControl(Label10BitsColors, str10BITSColorControlDesc);
            mDescManager.AddControl(ComboBox10BitsColors, str10BITSColorControlDesc);
            mDescManager.AddControl(PanelColorCursors, strCursorsColorControlDesc);
            mDescManager.AddControl(CheckBoxColorCursors, strCursorsColorControlDesc);
            mDescManager.AddControl(PanelAlphaCursors, strCursorsAlphaControlDesc);
            mDescManager.AddControl(CheckBoxAlphaCursors, strCursorsAlphaControlDesc);
            mDescManager.AddControl(PanelLargeCursors, strCursorsLargeControlDesc);
            mDescManager.AddControl(CheckBoxLargeCursors, strCursorsLargeControlDesc);
            // The OK, Cancel and Apply descriptions are shared control-panel strings, not strings
            // specific to this panel.
            mDescManager.AddControl(ImageLinkOK, strControlPnlOK);
            mDescManager.AddControl(ImageLinkCancel, strControlPnlCancel);
            mDescManager.AddControl(ImageLinkApply, strControlPnlApply);
        }

        // Events handler for VisibleChanged event.
        private void PanelQualityAndPerformanceForDesktop_VisibleChanged(object sender, EventArgs e)
        {
            // Runs on every show and every hide, so the subscribe and unsubscribe branches must
            // stay balanced.
            if (this.Visible)
            {
                // Get the first available display and adapter.
                mDisplay = Matrox.PowerDesk.Devices.PowerDeskCompatibleDisplay.All[0];
                // Index 0 of each device list is taken without a count check, so the panel always
                // edits the first display and the first adapter.
                mAdapter = Matrox.PowerDesk.Devices.PowerDeskCompatibleAdapter.All[0];
                mAdapterSettings = Matrox.PowerDesk.Devices.PowerDeskCompatibleAdapterSettings.FromAdapter(mAdapter);
                // Adds a handler on each show; the else branch removes it on hide, so repeated
                // show and hide cycles do not stack handlers.
                mAdapterSettings.AdapterSettingsChanged += new Matrox.PowerDesk.Devices.AdapterSettingsChangeHandler(AdapterSettingsChanged);
                mDisplaySettings = Matrox.PowerDesk.Devices.PowerDeskCompatibleDisplaySettings.FromDisplay(mDisplay);
                mDisplaySettings.DisplaySettingsChanged += new Matrox.PowerDesk.Devices.DisplaySettingsChangeHandler(DisplaySettingsChanged);
                CustomSystemEvents.DisplayChanged += new EventHandler(DisplayChanged);
                // Order matters: InitAllControls sets row visibility that UpdateAllControls reads,
                // and the snapshot is taken before UpdateApplyButton so Apply starts disabled.
                InitAllControls();
                UpdateAllControls();
                UpdateLastAppliedSettings();
                UpdateApplyButton();
            }
            else
            {
                // The settings fields stay null until the first show, so a hide that comes first
                // would otherwise fail here.
                if (mAdapterSettings != null) 
                {
                    mAdapterSettings.AdapterSettingsChanged -= new Matrox.PowerDesk.Devices.AdapterSettingsChangeHandler(AdapterSettingsChanged);
                }
                if (mDisplaySettings != null)
                {
                    mDisplaySettings.DisplaySettingsChanged -= new Matrox.PowerDesk.Devices.DisplaySettingsChangeHandler(DisplaySettingsChanged);
                }
                CustomSystemEvents.DisplayChanged -= new EventHandler(DisplayChanged);
            }
        }

        #endregion

        #region PRIVATE METHODS

        // Inits all controls
        private void InitAllControls()
        {
            // Setting row visibility can change focus and layout, so the guard is raised before
            // any control is touched.
            mInternalUpdate = true;
            try
            {
                // The chained assignment gives Visible and Enabled the same IsAdjustable result;
                // an option the hardware cannot change is hidden, not just greyed out.
                PanelTextAntiAliasing.Visible = PanelTextAntiAliasing.Enabled = mAdapterSettings.IsAdjustable(Matrox.PowerDesk.Devices.PowerDeskCompatibleAdapterSettingsId.TextAntiAliasing);
                PanelLargeCursors.Visible = PanelLargeCursors.Enabled = mDisplaySettings.IsAdjustable(Matrox.PowerDesk.Devices.PowerDeskCompatibleDisplaySettingsId.LargeCursor);
                PanelAlphaCursors.Visible = PanelAlphaCursors.Enabled = mDisplaySettings.IsAdjustable(Matrox.PowerDesk.Devices.PowerDeskCompatibleDisplaySettingsId.AlphaCursor);
                PanelColorCursors.Visible = PanelColorCursors.Enabled = mDisplaySettings.IsAdjustable(Matrox.PowerDesk.Devices.PowerDeskCompatibleDisplaySettingsId.ColorCursor);				
                Panel10BitsColors.Visible = Panel10BitsColors.Enabled = mAdapterSettings.IsAdjustable(Matrox.PowerDesk.Devices.PowerDeskCompatibleAdapterSettingsId.Desktop10bits);
            }
            catch (Exception exc)
            {
                // An exception stops the remaining rows from being set; they keep their previous
                // visibility.
                Log.WriteException(exc);
                MessageBox.Show(this, StaticManagers.StringManager.GetString("Message.Text.Error"), StaticManagers.StringManager.GetString("Message.Caption.Error"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            // Reached after any Exception, because the catch handles all of them.
            mInternalUpdate = false;
        }

        // Updates all controls
        private void UpdateAllControls()
        {
            // Loading values fires CheckedChanged and SelectedIndexChanged, which this flag
            // silences.
            mInternalUpdate = true;
            try
            {
                // Hidden rows are skipped, so their controls keep stale values; the snapshot still
                // matches them, so they never enable Apply.
                if (PanelTextAntiAliasing.Visible)
                {
                    // Text anti-aliasing is read from the global TextAntiAliasing setting, not
                    // from the adapter settings object.
                    CheckBoxTextAntiAliasing.Checked = Matrox.PowerDesk.TextAntiAliasing.Enabled;
                }
                if (PanelLargeCursors.Visible)
                {
                    CheckBoxLargeCursors.Checked = mDisplaySettings.LargeCursor;
                }
                if (PanelAlphaCursors.Visible)
                {
                    CheckBoxAlphaCursors.Checked = mDisplaySettings.AlphaCursor;
                }
                if (PanelColorCursors.Visible)
                {
                    CheckBoxColorCursors.Checked = mDisplaySettings.ColorCursor;
                }                
                if (Panel10BitsColors.Visible)
                {
                    // Maps the adapter value to a combo index: Enabled gives 1, and Disabled or
                    // any other value gives 0.
                    switch (mAdapterSettings.Desktop10bits)
                    {
                        case Matrox.PowerDesk.Devices.Desktop10bits.Enabled:
                            ComboBox10BitsColors.SelectedIndex = 1;
                            break;
                        case Matrox.PowerDesk.Devices.Desktop10bits.Disabled:
                        default:
                            ComboBox10BitsColors.SelectedIndex = 0;
                            break;
                    }
                }
            }
            catch (Exception exc)
            {
                Log.WriteException(exc);
                MessageBox.Show(this, StaticManagers.StringManager.GetString("Message.Text.Error"), StaticManagers.StringManager.GetString("Message.Caption.Error"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            mInternalUpdate = false;
        }

        // Enables the Apply button if current state differs from last applied one
        private void UpdateApplyButton()
        {
            // Apply is enabled if at least one of the five values differs from the snapshot,
            // hidden controls included.
            bool bEnableApplyButton = false;
            if (mCheckBoxLargeCursorsChecked != CheckBoxLargeCursors.Checked)
            {
                bEnableApplyButton = true;
            }
            if (mCheckBoxAlphaCursorsChecked != CheckBoxAlphaCursors.Checked)
            {
                bEnableApplyButton = true;
            }
            if (mCheckBoxColorCursorsChecked != CheckBoxColorCursors.Checked)
            {
                bEnableApplyButton = true;
            }
            if (mCheckBoxTextAntiAliasingChecked != CheckBoxTextAntiAliasing.Checked)
            {
                bEnableApplyButton = true;
            }
            if (mComboBox10BitsColorsIndex != ComboBox10BitsColors.SelectedIndex)
            {
                bEnableApplyButton = true;
            }
            ImageLinkApply.Enabled = bEnableApplyButton;
        }

        // Updates Last Applied Settings
        private void UpdateLastAppliedSettings()
        {
            // Copies the live control values, so it must run only after UpdateAllControls or a
            // successful apply, never while the user has unapplied edits they want to keep.
            mCheckBoxLargeCursorsChecked = CheckBoxLargeCursors.Checked;
            mCheckBoxAlphaCursorsChecked = CheckBoxAlphaCursors.Checked;
            mCheckBoxColorCursorsChecked = CheckBoxColorCursors.Checked;
            mCheckBoxTextAntiAliasingChecked = CheckBoxTextAntiAliasing.Checked;
            mComboBox10BitsColorsIndex = ComboBox10BitsColors.SelectedIndex;
        }

        // Applys all changes made
        private void ApplySettings()
        {
            try
            {
                // Only visible options that differ from the snapshot are written, so unchanged or
                // unsupported settings are never sent to the device.
                if (CheckBoxLargeCursors.Visible)
                {
                    if (mCheckBoxLargeCursorsChecked != CheckBoxLargeCursors.Checked)
                    {
                        // Assignments here change the settings object; Applier.PromptAndApply
                        // below is the step that puts them into effect.
                        mDisplaySettings.LargeCursor = CheckBoxLargeCursors.Checked;
                    }
                }
                if (CheckBoxAlphaCursors.Visible)
                {
                    if (mCheckBoxAlphaCursorsChecked != CheckBoxAlphaCursors.Checked)
                    {
                        mDisplaySettings.AlphaCursor = CheckBoxAlphaCursors.Checked;
                    }
                }
                if (CheckBoxColorCursors.Visible)
                {
                    if (mCheckBoxColorCursorsChecked != CheckBoxColorCursors.Checked)
                    {
                        mDisplaySettings.ColorCursor = CheckBoxColorCursors.Checked;
                    }
                }
                if (ComboBox10BitsColors.Visible)
                {
                    if(mComboBox10BitsColorsIndex != ComboBox10BitsColors.SelectedIndex)
                    {
                        // Inverse of the mapping in UpdateAllControls: index 1 gives Enabled, and
                        // 0 or any other index gives Disabled.
                        switch (ComboBox10BitsColors.SelectedIndex)
                        {
                            case 1:
                                mAdapterSettings.Desktop10bits = Matrox.PowerDesk.Devices.Desktop10bits.Enabled;
                                break;
                            case 0:
                            default:
                                mAdapterSettings.Desktop10bits = Matrox.PowerDesk.Devices.Desktop10bits.Disabled;
                                break;
                        }
                    }
                }
                // Text anti-aliasing is applied only when PromptAndApply returns true, so
                // declining the prompt leaves it unchanged.
                if (Applier.PromptAndApply(this, mDisplaySettings, mAdapterSettings))
                {
                    if (CheckBoxTextAntiAliasing.Visible)
                    {
                        if (mCheckBoxTextAntiAliasingChecked != CheckBoxTextAntiAliasing.Checked)
                        {
                            // Only this snapshot field is updated here; the Apply handler
                            // refreshes the others afterwards through UpdateLastAppliedSettings.
                            mCheckBoxTextAntiAliasingChecked = CheckBoxTextAntiAliasing.Checked;
                            Matrox.PowerDesk.TextAntiAliasing.Enabled = mCheckBoxTextAntiAliasingChecked;
                            // Redraws the desktop so the new anti-aliasing state is shown at once.
                            Matrox.PowerDesk.Win32Wrapper.Win32Windows.ForceDesktopRedraw();
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                // A failure is logged and reported, and execution returns to the caller; OK still
                // closes the panel afterwards.
                Log.WriteException(exc);
                MessageBox.Show(this, StaticManagers.StringManager.GetString("Message.Text.Error"), StaticManagers.StringManager.GetString("Message.Caption.Error"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        // Goes back to the previous sub panel
        private void ClosePanel()
        {
            // Same FormControlPanel parent precondition as the Load handler.
            FormControlPanel aControlPanel = (FormControlPanel)Parent;
            aControlPanel.ShowPreviousSubPanel();
        }
        #endregion

        #region Message handlers

        // Adapter Settings Changed
        private void AdapterSettingsChanged(object sender)
        {
            // && binds tighter than ||, so the test reads null or (neither this panel nor the open
            // gamma dialog). Example: a change raised by the gamma dialog while it is open is
            // skipped; once the dialog closes, mFormTextAA is null again.
            if (sender == null || sender != this && sender != mFormTextAA)
            {
                // Any outside change discards unapplied edits, because the values are reloaded and
                // the snapshot is retaken.
                InitAllControls();
                UpdateAllControls();
                UpdateLastAppliedSettings();
                UpdateApplyButton();
            }
        }

        // Display Setting Changed
        private void DisplaySettingsChanged(object sender)
        {
            // Skips changes this panel raised itself; unlike the adapter handler, a null sender
            // also triggers a refresh.
            if (sender != this)
            {
                InitAllControls();
                UpdateAllControls();
                UpdateLastAppliedSettings();
                UpdateApplyButton();
            }
        }

        // Display Changed
        private void DisplayChanged(object sender, EventArgs e)
        {
            // Check if the current adapter and display are not valid anymore.
            if (!mDisplay.Valid || !mAdapter.Valid)
            {
                // Close panel
                ClosePanel();
            }
            else
            {
                // We need to update controls.
                mAdapterSettings.AdapterSettingsChanged -= new Matrox.PowerDesk.Devices.AdapterSettingsChangeHandler(AdapterSettingsChanged);
                // Unhooking before the field is replaced matters; afterwards the old object is no
                // longer reachable from here.
                mAdapterSettings = Matrox.PowerDesk.Devices.PowerDeskCompatibleAdapterSettings.FromAdapter(mAdapter);
                // New settings objects are fetched because the display configuration changed.
                // The old ones' events are unhooked and the new ones' hooked up so later changes
                // still refresh this panel.
                mAdapterSettings.AdapterSettingsChanged += new Matrox.PowerDesk.Devices.AdapterSettingsChangeHandler(AdapterSettingsChanged);
                // Same replacement for the display settings object, unhook first, then fetch and
                // hook.
                mDisplaySettings.DisplaySettingsChanged -= new Matrox.PowerDesk.Devices.DisplaySettingsChangeHandler(DisplaySettingsChanged);
                mDisplaySettings = Matrox.PowerDesk.Devices.PowerDeskCompatibleDisplaySettings.FromDisplay(mDisplay);
                mDisplaySettings.DisplaySettingsChanged += new Matrox.PowerDesk.Devices.DisplaySettingsChangeHandler(DisplaySettingsChanged);
                // Full refresh, since the new configuration may change which options are
                // adjustable; pending edits are lost.
                InitAllControls();
                UpdateAllControls();
                UpdateLastAppliedSettings();
                UpdateApplyButton();
            }
        }

        // Event handler for CheckedChanged event of CheckBoxes of this panel.
        private void CheckBoxes_CheckedChanged(object sender, EventArgs e)
        {
            // Only user changes reach UpdateApplyButton; loads done by code are filtered out by
            // mInternalUpdate.
            if (!mInternalUpdate)
            {
                // Update Apply button
                UpdateApplyButton();
            }
        }

        // Event handler for SelectedIndexChanged event of ComboBoxes of this panel.
        private void ComboBoxes_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same filter as the checkbox handler, for the 10-bit color combo.
            if (!mInternalUpdate)
            {
                // Update Apply button
                UpdateApplyButton();
            }
        }

        // Event handler for Click event of ImageLinkTextAntiAliasingGamma control.
        private void ImageLinkTextAntiAliasingGamma_Click(object sender, EventArgs e)
        {
            // mFormTextAA is set for exactly the duration of the modal ShowDialog call, which lets
            // AdapterSettingsChanged ignore the dialog's own events.
            mFormTextAA = new FormTextAAGamma(mAdapter);
            mFormTextAA.ShowDialog(this);
            // The dialog is disposed explicitly, then the field is cleared so later adapter events
            // are handled again.
            mFormTextAA.Dispose();
            mFormTextAA = null;
        }

        // Event handler for Cancel click event.
        private void ImageLinkCancel_Click(object sender, System.EventArgs e)
        {
            // Leaves without applying; the next show reloads values from the devices, so unapplied
            // edits are dropped.
            ClosePanel();
        }

        // Event handler for OK click event.
        private void ImageLinkOK_Click(object sender, System.EventArgs e)
        {
            // The panel closes even if applying failed or the prompt was declined.
            ApplySettings();
            ClosePanel();
        }

        // Event handler for Click event on Apply button
        private void ImageLinkApply_Click(object sender, EventArgs e)
        {
            // After applying, values are reread from the devices and resnapshotted, so Apply is
            // disabled again unless a setting did not take effect.
            ApplySettings();
            UpdateAllControls();
            UpdateLastAppliedSettings();
            UpdateApplyButton();
        }

        #endregion
	}
}
