/*
 * Settings panel that shows and edits the window-management features held by a hook manager
 * plugin: window rollup, snap to monitor edge with a threshold, saving application positions,
 * maximize to display or desktop, opening programs on a chosen monitor, and centering popups. Each
 * time the panel becomes visible, or the display configuration changes, UpdateControlValues
 * reloads every feature from the registry into the controls while mInternalUpdate is set.
 * Afterwards each control handler writes its value into the feature object and saves it to the
 * registry right away. IsMultiMonitor decides which options are enabled and which items the
 * center-popup list holds. Specific monitors are picked in a modal FormMonitorSelection dialog and
 * shown as formatted strings. The panel expects a FormControlPanel as its parent, for hover
 * descriptions and back navigation.
 */
#region

#region Using Directives

using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using SolleNix;
#endregion

// From QuickDesk.cs -----
using Matrox.PowerDesk.Hooks;
using static Matrox.PowerDesk.Hooks.MaxView;
using static Matrox.PowerDesk.Hooks.CenterDialog;
using Matrox.PowerDesk.Devices;
using Matrox.ResourceManagement;
using Microsoft.Win32;

namespace Matrox.PowerDesk.UI
{
    #endregion

    /// <summary>
    /// PanelDesktopMgt.
    /// </summary>
    internal class PanelDesktopManagement : SolleNix.PanelWatermark, ControlSubPanel
    {
        #region Class Members and Constructor/Destructor

        #region Controls

        private ImageLink ImageLinkBack;

        /// <summary>
        /// Holds the seven per-feature sub-panels; the three image links sit beside it directly on
        /// this panel.
        /// </summary>
        private Panel PanelMainContainer;
        private Panel PanelMaxView;
        private ComboBox ComboBoxMaxView;
        private CheckBox CheckBoxMaxView;
        private Panel PanelMaxToDesktop;
        private CheckBox CheckBoxMaxToDesktop;
        private Panel PanelCenterPopup;
        private ComboBox ComboBoxCenterPopup;
        private CheckBox CheckBoxCenterPopup;
        private Panel PanelOpenProgInMon;
        private CheckBox CheckBoxOpenProgInMon;
        private Panel PanelSaveAppPos;
        private CheckBox CheckBoxSaveAppPos;
        private Panel PanelSnapToMonEdge;
        private CheckBox CheckBoxSnapToMonEdge;
        private CheckBox CheckBoxRollupWnd;
        private Panel PanelRollup;

        private ImageLink ImageLinkDisplayProperties;

        private Label Treshold;
        private NumericUpDown NumericUpDownTreshold;
        private LinkLabel LinkLabelOpenProgInMon;
        private ImageLink ImageLinkMultiDesk;
        private Label LabelSnapToEdgeUnit;

        #endregion Controls

        // Localizable String
        private string mInDisplaySingle = null;
        /// <summary>
        /// Both format strings are filled lazily by the properties below; null means not fetched
        /// yet.
        /// </summary>
        private string mInDisplayMerge = null;


        // From QuickDesk.cs
        private HookMgr mHookMgr = null;
        /// <summary>
        /// Result of IsMultiMonitor, refreshed on each UpdateControlValues; it decides which
        /// options are enabled, how many items the center-popup list holds and how its indices map
        /// to policies.
        /// </summary>
        private bool mMultiMonFeatureMakeSense = false;
        /// <summary>
        /// True while UpdateControlValues pushes stored settings into controls; every handler
        /// checks it, so programmatic Checked, Value and SelectedIndex changes do not write back to
        /// the hook manager or the registry.
        /// </summary>
        private bool mInternalUpdate = false;

        // Panel Default Image
        private Image mDefaultImage = null;
        // Control Description Manager for autoinformation
        private ControlDescriptionManager mDescManager = null;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private Container components = null;

        /// <summary>
        /// Constructor
        /// </summary>
        public PanelDesktopManagement()
            : base()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // Init Default Panel Image
            mDefaultImage = SolvitraResourceReader.ReadImage(Assembly.GetExecutingAssembly(), "Desktop Management.png");
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only an explicit Dispose releases the designer components and removes the
            // DisplayChanged subscription; removing with a new delegate works because delegates
            // compare equal by target and method.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                // Cleanup
                CustomSystemEvents.DisplayChanged -= new EventHandler(DisplayChanged);
            }
            base.Dispose(disposing);
        }

        #region Localizable Strings Property

        /// <summary>
        /// Display formatted string for single-monitor
        /// Localizable String Property
        /// </summary>
        private string InDisplaySingle
        {
            get
            {
                // Fetched once and then cached; if the string manager returns null the field stays
                // null and the lookup repeats on the next read.
                if (this.mInDisplaySingle == null)
                {
                    this.mInDisplaySingle = StaticManagers.StringManager.GetString("PanelDesktopManagement.DisplaySingle");
                }
                return this.mInDisplaySingle;
            }
        }

        /// <summary>
        /// Display formatted string for multi-monitor
        /// Localizable String Property
        /// </summary>
        private string InDisplayMerge
        {
            get
            {
                if (this.mInDisplayMerge == null)
                {
                    this.mInDisplayMerge = StaticManagers.StringManager.GetString("PanelDesktopManagement.DisplayMerge");
                }
                return this.mInDisplayMerge;
            }
        }

        #endregion Localizable Strings Property

        #region Class Members Defition Code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PanelDesktopManagement));

            // ADD LOCALIZED CONTROLS

            #region Controls

            ////////////////////////////////////
            //// Containter Panel
            ////////////////////////////////////

            this.PanelMainContainer = new Panel();
            this.PanelMaxView = new Panel();
            this.PanelMaxToDesktop = new Panel();
            this.PanelCenterPopup = new Panel();
            this.PanelOpenProgInMon = new Panel();
            this.PanelSaveAppPos = new Panel();
            this.PanelSnapToMonEdge = new Panel();
            this.PanelRollup = new Panel();

            // CheckBoxes
            this.CheckBoxMaxView = new CheckBox();
            this.CheckBoxMaxToDesktop = new CheckBox();
            this.CheckBoxCenterPopup = new CheckBox();
            this.CheckBoxOpenProgInMon = new CheckBox();
            this.CheckBoxSaveAppPos = new CheckBox();
            this.CheckBoxSnapToMonEdge = new CheckBox();
            this.CheckBoxRollupWnd = new CheckBox();

            // ComboBoxes
            this.ComboBoxMaxView = new ComboBox();
            this.ComboBoxCenterPopup = new ComboBox();

            this.LabelSnapToEdgeUnit = new Label();
            this.Treshold = new Label();
            this.NumericUpDownTreshold = new NumericUpDown();

            this.LinkLabelOpenProgInMon = new LinkLabel();

            // Back button
            this.ImageLinkBack = new ImageLink();
            this.ImageLinkDisplayProperties = new ImageLink();
            this.ImageLinkMultiDesk = new ImageLink();

            #endregion Controls

            this.PanelMainContainer.SuspendLayout();
            this.PanelMaxView.SuspendLayout();
            this.PanelMaxToDesktop.SuspendLayout();
            this.PanelCenterPopup.SuspendLayout();
            this.PanelOpenProgInMon.SuspendLayout();
            this.PanelSaveAppPos.SuspendLayout();
            this.PanelSnapToMonEdge.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDownTreshold)).BeginInit();
            this.PanelRollup.SuspendLayout();
            this.SuspendLayout();
            // 
            // PanelMainContainer
            // 
            this.PanelMainContainer.AccessibleDescription = ((string)(resources.GetObject("PanelMainContainer.AccessibleDescription")));
            this.PanelMainContainer.AccessibleName = ((string)(resources.GetObject("PanelMainContainer.AccessibleName")));
            this.PanelMainContainer.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("PanelMainContainer.Anchor")));
            this.PanelMainContainer.AutoScroll = ((bool)(resources.GetObject("PanelMainContainer.AutoScroll")));
            this.PanelMainContainer.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("PanelMainContainer.AutoScrollMargin")));
            this.PanelMainContainer.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("PanelMainContainer.AutoScrollMinSize")));
            this.PanelMainContainer.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("PanelMainContainer.BackgroundImage")));
            this.PanelMainContainer.BorderStyle = BorderStyle.FixedSingle;
            this.PanelMainContainer.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.PanelMaxView,
                this.PanelMaxToDesktop,
                this.PanelCenterPopup,
                this.PanelOpenProgInMon,
                this.PanelSaveAppPos,
                this.PanelSnapToMonEdge,
                this.PanelRollup});
            this.PanelMainContainer.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("PanelMainContainer.Dock")));
            this.PanelMainContainer.Enabled = ((bool)(resources.GetObject("PanelMainContainer.Enabled")));
            this.PanelMainContainer.Font = ((System.Drawing.Font)(resources.GetObject("PanelMainContainer.Font")));
            this.PanelMainContainer.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("PanelMainContainer.ImeMode")));
            this.PanelMainContainer.Location = ((System.Drawing.Point)(resources.GetObject("PanelMainContainer.Location")));
            this.PanelMainContainer.Name = "PanelMainContainer";
            this.PanelMainContainer.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("PanelMainContainer.RightToLeft")));
            this.PanelMainContainer.Size = ((System.Drawing.Size)(resources.GetObject("PanelMainContainer.Size")));
            this.PanelMainContainer.TabIndex = ((int)(resources.GetObject("PanelMainContainer.TabIndex")));
            this.PanelMainContainer.TabStop = true;
            this.PanelMainContainer.Text = resources.GetString("PanelMainContainer.Text");
            this.PanelMainContainer.Visible = ((bool)(resources.GetObject("PanelMainContainer.Visible")));
            // 
            // PanelMaxView
            // 
            this.PanelMaxView.AccessibleDescription = ((string)(resources.GetObject("PanelMaxView.AccessibleDescription")));
            this.PanelMaxView.AccessibleName = ((string)(resources.GetObject("PanelMaxView.AccessibleName")));
            this.PanelMaxView.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("PanelMaxView.Anchor")));
            this.PanelMaxView.AutoScroll = ((bool)(resources.GetObject("PanelMaxView.AutoScroll")));
            this.PanelMaxView.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("PanelMaxView.AutoScrollMargin")));
            this.PanelMaxView.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("PanelMaxView.AutoScrollMinSize")));
            this.PanelMaxView.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("PanelMaxView.BackgroundImage")));
            this.PanelMaxView.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.ComboBoxMaxView,
                this.CheckBoxMaxView});
            this.PanelMaxView.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("PanelMaxView.Dock")));
            this.PanelMaxView.Enabled = ((bool)(resources.GetObject("PanelMaxView.Enabled")));
            this.PanelMaxView.Font = ((System.Drawing.Font)(resources.GetObject("PanelMaxView.Font")));
            this.PanelMaxView.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("PanelMaxView.ImeMode")));
            this.PanelMaxView.Location = ((System.Drawing.Point)(resources.GetObject("PanelMaxView.Location")));
            this.PanelMaxView.Name = "PanelMaxView";
            this.PanelMaxView.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("PanelMaxView.RightToLeft")));
            this.PanelMaxView.Size = ((System.Drawing.Size)(resources.GetObject("PanelMaxView.Size")));
            this.PanelMaxView.TabIndex = ((int)(resources.GetObject("PanelMaxView.TabIndex")));
            this.PanelMaxView.TabStop = true;
            this.PanelMaxView.Text = resources.GetString("PanelMaxView.Text");
            this.PanelMaxView.Visible = ((bool)(resources.GetObject("PanelMaxView.Visible")));
            // 
            // ComboBoxMaxView
            // 
            this.ComboBoxMaxView.AccessibleDescription = ((string)(resources.GetObject("ComboBoxMaxView.AccessibleDescription")));
            this.ComboBoxMaxView.AccessibleName = ((string)(resources.GetObject("ComboBoxMaxView.AccessibleName")));
            this.ComboBoxMaxView.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ComboBoxMaxView.Anchor")));
            this.ComboBoxMaxView.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ComboBoxMaxView.BackgroundImage")));
            this.ComboBoxMaxView.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ComboBoxMaxView.Dock")));
            this.ComboBoxMaxView.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ComboBoxMaxView.DropDownWidth = 256;
            this.ComboBoxMaxView.Enabled = ((bool)(resources.GetObject("ComboBoxMaxView.Enabled")));
            this.ComboBoxMaxView.Font = ((System.Drawing.Font)(resources.GetObject("ComboBoxMaxView.Font")));
            this.ComboBoxMaxView.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ComboBoxMaxView.ImeMode")));
            this.ComboBoxMaxView.IntegralHeight = ((bool)(resources.GetObject("ComboBoxMaxView.IntegralHeight")));
            this.ComboBoxMaxView.ItemHeight = ((int)(resources.GetObject("ComboBoxMaxView.ItemHeight")));
            this.ComboBoxMaxView.Items.AddRange(new object[] {
                resources.GetString("ComboBoxMaxView.Items.Items"),
                resources.GetString("ComboBoxMaxView.Items.Items1"),
                resources.GetString("ComboBoxMaxView.Items.Items2")});
            this.ComboBoxMaxView.Location = ((System.Drawing.Point)(resources.GetObject("ComboBoxMaxView.Location")));
            this.ComboBoxMaxView.MaxDropDownItems = ((int)(resources.GetObject("ComboBoxMaxView.MaxDropDownItems")));
            this.ComboBoxMaxView.MaxLength = ((int)(resources.GetObject("ComboBoxMaxView.MaxLength")));
            this.ComboBoxMaxView.Name = "ComboBoxMaxView";
            this.ComboBoxMaxView.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ComboBoxMaxView.RightToLeft")));
            this.ComboBoxMaxView.Size = ((System.Drawing.Size)(resources.GetObject("ComboBoxMaxView.Size")));
            this.ComboBoxMaxView.TabIndex = ((int)(resources.GetObject("ComboBoxMaxView.TabIndex")));
            this.ComboBoxMaxView.Text = resources.GetString("ComboBoxMaxView.Text");
            this.ComboBoxMaxView.Visible = ((bool)(resources.GetObject("ComboBoxMaxView.Visible")));
            this.ComboBoxMaxView.SelectedIndexChanged += new System.EventHandler(this.ComboBoxMaxView_SelectedIndexChanged);
            // 
            // CheckBoxMaxView
            // 
            this.CheckBoxMaxView.AccessibleDescription = ((string)(resources.GetObject("CheckBoxMaxView.AccessibleDescription")));
            this.CheckBoxMaxView.AccessibleName = ((string)(resources.GetObject("CheckBoxMaxView.AccessibleName")));
            this.CheckBoxMaxView.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("CheckBoxMaxView.Anchor")));
            this.CheckBoxMaxView.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("CheckBoxMaxView.Appearance")));
            this.CheckBoxMaxView.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("CheckBoxMaxView.BackgroundImage")));
            this.CheckBoxMaxView.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("CheckBoxMaxView.CheckAlign")));
            this.CheckBoxMaxView.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("CheckBoxMaxView.Dock")));
            this.CheckBoxMaxView.Enabled = ((bool)(resources.GetObject("CheckBoxMaxView.Enabled")));
            this.CheckBoxMaxView.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("CheckBoxMaxView.FlatStyle")));
            this.CheckBoxMaxView.Font = ((System.Drawing.Font)(resources.GetObject("CheckBoxMaxView.Font")));
            this.CheckBoxMaxView.Image = ((System.Drawing.Image)(resources.GetObject("CheckBoxMaxView.Image")));
            this.CheckBoxMaxView.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("CheckBoxMaxView.ImageAlign")));
            this.CheckBoxMaxView.ImageIndex = ((int)(resources.GetObject("CheckBoxMaxView.ImageIndex")));
            this.CheckBoxMaxView.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("CheckBoxMaxView.ImeMode")));
            this.CheckBoxMaxView.Location = ((System.Drawing.Point)(resources.GetObject("CheckBoxMaxView.Location")));
            this.CheckBoxMaxView.Name = "CheckBoxMaxView";
            this.CheckBoxMaxView.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("CheckBoxMaxView.RightToLeft")));
            this.CheckBoxMaxView.Size = ((System.Drawing.Size)(resources.GetObject("CheckBoxMaxView.Size")));
            this.CheckBoxMaxView.TabIndex = ((int)(resources.GetObject("CheckBoxMaxView.TabIndex")));
            this.CheckBoxMaxView.Text = resources.GetString("CheckBoxMaxView.Text");
            this.CheckBoxMaxView.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("CheckBoxMaxView.TextAlign")));
            this.CheckBoxMaxView.Visible = ((bool)(resources.GetObject("CheckBoxMaxView.Visible")));
            this.CheckBoxMaxView.CheckedChanged += new System.EventHandler(this.CheckBoxMaxView_CheckedChanged);

            // 
            // PanelMaxToDesktop
            // 
            this.PanelMaxToDesktop.AccessibleDescription = ((string)(resources.GetObject("PanelMaxToDesktop.AccessibleDescription")));
            this.PanelMaxToDesktop.AccessibleName = ((string)(resources.GetObject("PanelMaxToDesktop.AccessibleName")));
            this.PanelMaxToDesktop.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("PanelMaxToDesktop.Anchor")));
            this.PanelMaxToDesktop.AutoScroll = ((bool)(resources.GetObject("PanelMaxToDesktop.AutoScroll")));
            this.PanelMaxToDesktop.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("PanelMaxToDesktop.AutoScrollMargin")));
            this.PanelMaxToDesktop.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("PanelMaxToDesktop.AutoScrollMinSize")));
            this.PanelMaxToDesktop.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("PanelMaxToDesktop.BackgroundImage")));
            this.PanelMaxToDesktop.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.CheckBoxMaxToDesktop});
            this.PanelMaxToDesktop.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("PanelMaxToDesktop.Dock")));
            this.PanelMaxToDesktop.Enabled = ((bool)(resources.GetObject("PanelMaxToDesktop.Enabled")));
            this.PanelMaxToDesktop.Font = ((System.Drawing.Font)(resources.GetObject("PanelMaxToDesktop.Font")));
            this.PanelMaxToDesktop.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("PanelMaxToDesktop.ImeMode")));
            this.PanelMaxToDesktop.Location = ((System.Drawing.Point)(resources.GetObject("PanelMaxToDesktop.Location")));
            this.PanelMaxToDesktop.Name = "PanelMaxToDesktop";
            this.PanelMaxToDesktop.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("PanelMaxToDesktop.RightToLeft")));
            this.PanelMaxToDesktop.Size = ((System.Drawing.Size)(resources.GetObject("PanelMaxToDesktop.Size")));
            this.PanelMaxToDesktop.TabIndex = ((int)(resources.GetObject("PanelMaxToDesktop.TabIndex")));
            this.PanelMaxToDesktop.TabStop = true;
            this.PanelMaxToDesktop.Text = resources.GetString("PanelMaxToDesktop.Text");
            this.PanelMaxToDesktop.Visible = ((bool)(resources.GetObject("PanelMaxToDesktop.Visible")));
            // 
            // CheckBoxMaxToDesktop
            // 
            this.CheckBoxMaxToDesktop.AccessibleDescription = ((string)(resources.GetObject("CheckBoxMaxToDesktop.AccessibleDescription")));
            this.CheckBoxMaxToDesktop.AccessibleName = ((string)(resources.GetObject("CheckBoxMaxToDesktop.AccessibleName")));
            this.CheckBoxMaxToDesktop.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("CheckBoxMaxToDesktop.Anchor")));
            this.CheckBoxMaxToDesktop.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("CheckBoxMaxToDesktop.Appearance")));
            this.CheckBoxMaxToDesktop.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("CheckBoxMaxToDesktop.BackgroundImage")));
            this.CheckBoxMaxToDesktop.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("CheckBoxMaxToDesktop.CheckAlign")));
            this.CheckBoxMaxToDesktop.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("CheckBoxMaxToDesktop.Dock")));
            this.CheckBoxMaxToDesktop.Enabled = ((bool)(resources.GetObject("CheckBoxMaxToDesktop.Enabled")));
            this.CheckBoxMaxToDesktop.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("CheckBoxMaxToDesktop.FlatStyle")));
            this.CheckBoxMaxToDesktop.Font = ((System.Drawing.Font)(resources.GetObject("CheckBoxMaxToDesktop.Font")));
            this.CheckBoxMaxToDesktop.Image = ((System.Drawing.Image)(resources.GetObject("CheckBoxMaxToDesktop.Image")));
            this.CheckBoxMaxToDesktop.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("CheckBoxMaxToDesktop.ImageAlign")));
            this.CheckBoxMaxToDesktop.ImageIndex = ((int)(resources.GetObject("CheckBoxMaxToDesktop.ImageIndex")));
            this.CheckBoxMaxToDesktop.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("CheckBoxMaxToDesktop.ImeMode")));
            this.CheckBoxMaxToDesktop.Location = ((System.Drawing.Point)(resources.GetObject("CheckBoxMaxToDesktop.Location")));
            this.CheckBoxMaxToDesktop.Name = "CheckBoxMaxToDesktop";
            this.CheckBoxMaxToDesktop.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("CheckBoxMaxToDesktop.RightToLeft")));
            this.CheckBoxMaxToDesktop.Size = ((System.Drawing.Size)(resources.GetObject("CheckBoxMaxToDesktop.Size")));
            this.CheckBoxMaxToDesktop.TabIndex = ((int)(resources.GetObject("CheckBoxMaxToDesktop.TabIndex")));
            this.CheckBoxMaxToDesktop.Text = resources.GetString("CheckBoxMaxToDesktop.Text");
            this.CheckBoxMaxToDesktop.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("CheckBoxMaxToDesktop.TextAlign")));
            this.CheckBoxMaxToDesktop.Visible = ((bool)(resources.GetObject("CheckBoxMaxToDesktop.Visible")));
            this.CheckBoxMaxToDesktop.CheckedChanged += new System.EventHandler(this.CheckBoxMaxToDesktop_CheckedChanged);
            // 
            // PanelCenterPopup
            // 
            this.PanelCenterPopup.AccessibleDescription = ((string)(resources.GetObject("PanelCenterPopup.AccessibleDescription")));
            this.PanelCenterPopup.AccessibleName = ((string)(resources.GetObject("PanelCenterPopup.AccessibleName")));
            this.PanelCenterPopup.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("PanelCenterPopup.Anchor")));
            this.PanelCenterPopup.AutoScroll = ((bool)(resources.GetObject("PanelCenterPopup.AutoScroll")));
            this.PanelCenterPopup.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("PanelCenterPopup.AutoScrollMargin")));
            this.PanelCenterPopup.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("PanelCenterPopup.AutoScrollMinSize")));
            this.PanelCenterPopup.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("PanelCenterPopup.BackgroundImage")));
            this.PanelCenterPopup.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.ComboBoxCenterPopup,
                this.CheckBoxCenterPopup});
            this.PanelCenterPopup.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("PanelCenterPopup.Dock")));
            this.PanelCenterPopup.Enabled = ((bool)(resources.GetObject("PanelCenterPopup.Enabled")));
            this.PanelCenterPopup.Font = ((System.Drawing.Font)(resources.GetObject("PanelCenterPopup.Font")));
            this.PanelCenterPopup.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("PanelCenterPopup.ImeMode")));
            this.PanelCenterPopup.Location = ((System.Drawing.Point)(resources.GetObject("PanelCenterPopup.Location")));
            this.PanelCenterPopup.Name = "PanelCenterPopup";
            this.PanelCenterPopup.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("PanelCenterPopup.RightToLeft")));
            this.PanelCenterPopup.Size = ((System.Drawing.Size)(resources.GetObject("PanelCenterPopup.Size")));
            this.PanelCenterPopup.TabIndex = ((int)(resources.GetObject("PanelCenterPopup.TabIndex")));
            this.PanelCenterPopup.TabStop = true;
            this.PanelCenterPopup.Text = resources.GetString("PanelCenterPopup.Text");
            this.PanelCenterPopup.Visible = ((bool)(resources.GetObject("PanelCenterPopup.Visible")));
            // 
            // ComboBoxCenterPopup
            // 
            this.ComboBoxCenterPopup.AccessibleDescription = ((string)(resources.GetObject("ComboBoxCenterPopup.AccessibleDescription")));
            this.ComboBoxCenterPopup.AccessibleName = ((string)(resources.GetObject("ComboBoxCenterPopup.AccessibleName")));
            this.ComboBoxCenterPopup.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ComboBoxCenterPopup.Anchor")));
            this.ComboBoxCenterPopup.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ComboBoxCenterPopup.BackgroundImage")));
            this.ComboBoxCenterPopup.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ComboBoxCenterPopup.Dock")));
            this.ComboBoxCenterPopup.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ComboBoxCenterPopup.DropDownWidth = 256;
            this.ComboBoxCenterPopup.Enabled = ((bool)(resources.GetObject("ComboBoxCenterPopup.Enabled")));
            this.ComboBoxCenterPopup.Font = ((System.Drawing.Font)(resources.GetObject("ComboBoxCenterPopup.Font")));
            this.ComboBoxCenterPopup.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ComboBoxCenterPopup.ImeMode")));
            this.ComboBoxCenterPopup.IntegralHeight = ((bool)(resources.GetObject("ComboBoxCenterPopup.IntegralHeight")));
            this.ComboBoxCenterPopup.ItemHeight = ((int)(resources.GetObject("ComboBoxCenterPopup.ItemHeight")));
            this.ComboBoxCenterPopup.Items.AddRange(new object[] {
                resources.GetString("ComboBoxCenterPopup.Items.Items"),
                resources.GetString("ComboBoxCenterPopup.Items.Items1"),
                resources.GetString("ComboBoxCenterPopup.Items.Items2"),
                resources.GetString("ComboBoxCenterPopup.Items.Items3"),
                resources.GetString("ComboBoxCenterPopup.Items.Items4")});
            this.ComboBoxCenterPopup.Location = ((System.Drawing.Point)(resources.GetObject("ComboBoxCenterPopup.Location")));
            this.ComboBoxCenterPopup.MaxDropDownItems = ((int)(resources.GetObject("ComboBoxCenterPopup.MaxDropDownItems")));
            this.ComboBoxCenterPopup.MaxLength = ((int)(resources.GetObject("ComboBoxCenterPopup.MaxLength")));
            this.ComboBoxCenterPopup.Name = "ComboBoxCenterPopup";
            this.ComboBoxCenterPopup.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ComboBoxCenterPopup.RightToLeft")));
            this.ComboBoxCenterPopup.Size = ((System.Drawing.Size)(resources.GetObject("ComboBoxCenterPopup.Size")));
            this.ComboBoxCenterPopup.TabIndex = ((int)(resources.GetObject("ComboBoxCenterPopup.TabIndex")));
            this.ComboBoxCenterPopup.Text = resources.GetString("ComboBoxCenterPopup.Text");
            this.ComboBoxCenterPopup.Visible = ((bool)(resources.GetObject("ComboBoxCenterPopup.Visible")));
            this.ComboBoxCenterPopup.SelectedIndexChanged += new System.EventHandler(this.ComboBoxCenterPopup_SelectedIndexChanged);
            // 
            // CheckBoxCenterPopup
            // 
            this.CheckBoxCenterPopup.AccessibleDescription = ((string)(resources.GetObject("CheckBoxCenterPopup.AccessibleDescription")));
            this.CheckBoxCenterPopup.AccessibleName = ((string)(resources.GetObject("CheckBoxCenterPopup.AccessibleName")));
            this.CheckBoxCenterPopup.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("CheckBoxCenterPopup.Anchor")));
            this.CheckBoxCenterPopup.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("CheckBoxCenterPopup.Appearance")));
            this.CheckBoxCenterPopup.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("CheckBoxCenterPopup.BackgroundImage")));
            this.CheckBoxCenterPopup.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("CheckBoxCenterPopup.CheckAlign")));
            this.CheckBoxCenterPopup.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("CheckBoxCenterPopup.Dock")));
            this.CheckBoxCenterPopup.Enabled = ((bool)(resources.GetObject("CheckBoxCenterPopup.Enabled")));
            this.CheckBoxCenterPopup.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("CheckBoxCenterPopup.FlatStyle")));
            this.CheckBoxCenterPopup.Font = ((System.Drawing.Font)(resources.GetObject("CheckBoxCenterPopup.Font")));
            this.CheckBoxCenterPopup.Image = ((System.Drawing.Image)(resources.GetObject("CheckBoxCenterPopup.Image")));
            this.CheckBoxCenterPopup.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("CheckBoxCenterPopup.ImageAlign")));
            this.CheckBoxCenterPopup.ImageIndex = ((int)(resources.GetObject("CheckBoxCenterPopup.ImageIndex")));
            this.CheckBoxCenterPopup.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("CheckBoxCenterPopup.ImeMode")));
            this.CheckBoxCenterPopup.Location = ((System.Drawing.Point)(resources.GetObject("CheckBoxCenterPopup.Location")));
            this.CheckBoxCenterPopup.Name = "CheckBoxCenterPopup";
            this.CheckBoxCenterPopup.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("CheckBoxCenterPopup.RightToLeft")));
            this.CheckBoxCenterPopup.Size = ((System.Drawing.Size)(resources.GetObject("CheckBoxCenterPopup.Size")));
            this.CheckBoxCenterPopup.TabIndex = ((int)(resources.GetObject("CheckBoxCenterPopup.TabIndex")));
            this.CheckBoxCenterPopup.Text = resources.GetString("CheckBoxCenterPopup.Text");
            this.CheckBoxCenterPopup.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("CheckBoxCenterPopup.TextAlign")));
            this.CheckBoxCenterPopup.Visible = ((bool)(resources.GetObject("CheckBoxCenterPopup.Visible")));
            this.CheckBoxCenterPopup.CheckedChanged += new System.EventHandler(this.CheckBoxCenterPopup_CheckedChanged);
            // 
            // PanelOpenProgInMon
            // 
            this.PanelOpenProgInMon.AccessibleDescription = ((string)(resources.GetObject("PanelOpenProgInMon.AccessibleDescription")));
            this.PanelOpenProgInMon.AccessibleName = ((string)(resources.GetObject("PanelOpenProgInMon.AccessibleName")));
            this.PanelOpenProgInMon.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("PanelOpenProgInMon.Anchor")));
            this.PanelOpenProgInMon.AutoScroll = ((bool)(resources.GetObject("PanelOpenProgInMon.AutoScroll")));
            this.PanelOpenProgInMon.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("PanelOpenProgInMon.AutoScrollMargin")));
            this.PanelOpenProgInMon.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("PanelOpenProgInMon.AutoScrollMinSize")));
            this.PanelOpenProgInMon.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("PanelOpenProgInMon.BackgroundImage")));
            this.PanelOpenProgInMon.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.LinkLabelOpenProgInMon,
                this.CheckBoxOpenProgInMon});
            this.PanelOpenProgInMon.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("PanelOpenProgInMon.Dock")));
            this.PanelOpenProgInMon.Enabled = ((bool)(resources.GetObject("PanelOpenProgInMon.Enabled")));
            this.PanelOpenProgInMon.Font = ((System.Drawing.Font)(resources.GetObject("PanelOpenProgInMon.Font")));
            this.PanelOpenProgInMon.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("PanelOpenProgInMon.ImeMode")));
            this.PanelOpenProgInMon.Location = ((System.Drawing.Point)(resources.GetObject("PanelOpenProgInMon.Location")));
            this.PanelOpenProgInMon.Name = "PanelOpenProgInMon";
            this.PanelOpenProgInMon.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("PanelOpenProgInMon.RightToLeft")));
            this.PanelOpenProgInMon.Size = ((System.Drawing.Size)(resources.GetObject("PanelOpenProgInMon.Size")));
            this.PanelOpenProgInMon.TabIndex = ((int)(resources.GetObject("PanelOpenProgInMon.TabIndex")));
            this.PanelOpenProgInMon.TabStop = true;
            this.PanelOpenProgInMon.Text = resources.GetString("PanelOpenProgInMon.Text");
            this.PanelOpenProgInMon.Visible = ((bool)(resources.GetObject("PanelOpenProgInMon.Visible")));
            // 
            // LinkLabelOpenProgInMon
            // 
            this.LinkLabelOpenProgInMon.AccessibleDescription = ((string)(resources.GetObject("LinkLabelOpenProgInMon.AccessibleDescription")));
            this.LinkLabelOpenProgInMon.AccessibleName = ((string)(resources.GetObject("LinkLabelOpenProgInMon.AccessibleName")));
            this.LinkLabelOpenProgInMon.ActiveLinkColor = System.Drawing.Color.Blue;
            this.LinkLabelOpenProgInMon.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("LinkLabelOpenProgInMon.Anchor")));
            this.LinkLabelOpenProgInMon.AutoSize = ((bool)(resources.GetObject("LinkLabelOpenProgInMon.AutoSize")));
            this.LinkLabelOpenProgInMon.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(184)))), ((int)(((byte)(248)))));
            this.LinkLabelOpenProgInMon.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("LinkLabelOpenProgInMon.Dock")));
            this.LinkLabelOpenProgInMon.Enabled = ((bool)(resources.GetObject("LinkLabelOpenProgInMon.Enabled")));
            this.LinkLabelOpenProgInMon.Font = ((System.Drawing.Font)(resources.GetObject("LinkLabelOpenProgInMon.Font")));
            this.LinkLabelOpenProgInMon.Image = ((System.Drawing.Image)(resources.GetObject("LinkLabelOpenProgInMon.Image")));
            this.LinkLabelOpenProgInMon.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("LinkLabelOpenProgInMon.ImageAlign")));
            this.LinkLabelOpenProgInMon.ImageIndex = ((int)(resources.GetObject("LinkLabelOpenProgInMon.ImageIndex")));
            this.LinkLabelOpenProgInMon.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("LinkLabelOpenProgInMon.ImeMode")));
            this.LinkLabelOpenProgInMon.LinkArea = ((System.Windows.Forms.LinkArea)(resources.GetObject("LinkLabelOpenProgInMon.LinkArea")));
            this.LinkLabelOpenProgInMon.LinkColor = System.Drawing.Color.Blue;
            this.LinkLabelOpenProgInMon.Location = ((System.Drawing.Point)(resources.GetObject("LinkLabelOpenProgInMon.Location")));
            this.LinkLabelOpenProgInMon.Name = "LinkLabelOpenProgInMon";
            this.LinkLabelOpenProgInMon.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("LinkLabelOpenProgInMon.RightToLeft")));
            this.LinkLabelOpenProgInMon.Size = ((System.Drawing.Size)(resources.GetObject("LinkLabelOpenProgInMon.Size")));
            this.LinkLabelOpenProgInMon.TabIndex = ((int)(resources.GetObject("LinkLabelOpenProgInMon.TabIndex")));
            this.LinkLabelOpenProgInMon.TabStop = true;
            this.LinkLabelOpenProgInMon.Text = resources.GetString("LinkLabelOpenProgInMon.Text");
            this.LinkLabelOpenProgInMon.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("LinkLabelOpenProgInMon.TextAlign")));
            this.LinkLabelOpenProgInMon.Visible = ((bool)(resources.GetObject("LinkLabelOpenProgInMon.Visible")));
            this.LinkLabelOpenProgInMon.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLabelOpenProgInMon_LinkClicked);
            // 
            // CheckBoxOpenProgInMon
            // 
            this.CheckBoxOpenProgInMon.AccessibleDescription = ((string)(resources.GetObject("CheckBoxOpenProgInMon.AccessibleDescription")));
            this.CheckBoxOpenProgInMon.AccessibleName = ((string)(resources.GetObject("CheckBoxOpenProgInMon.AccessibleName")));
            this.CheckBoxOpenProgInMon.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("CheckBoxOpenProgInMon.Anchor")));
            this.CheckBoxOpenProgInMon.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("CheckBoxOpenProgInMon.Appearance")));
            this.CheckBoxOpenProgInMon.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("CheckBoxOpenProgInMon.BackgroundImage")));
            this.CheckBoxOpenProgInMon.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("CheckBoxOpenProgInMon.CheckAlign")));
            this.CheckBoxOpenProgInMon.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("CheckBoxOpenProgInMon.Dock")));
            this.CheckBoxOpenProgInMon.Enabled = ((bool)(resources.GetObject("CheckBoxOpenProgInMon.Enabled")));
            this.CheckBoxOpenProgInMon.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("CheckBoxOpenProgInMon.FlatStyle")));
            this.CheckBoxOpenProgInMon.Font = ((System.Drawing.Font)(resources.GetObject("CheckBoxOpenProgInMon.Font")));
            this.CheckBoxOpenProgInMon.Image = ((System.Drawing.Image)(resources.GetObject("CheckBoxOpenProgInMon.Image")));
            this.CheckBoxOpenProgInMon.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("CheckBoxOpenProgInMon.ImageAlign")));
            this.CheckBoxOpenProgInMon.ImageIndex = ((int)(resources.GetObject("CheckBoxOpenProgInMon.ImageIndex")));
            this.CheckBoxOpenProgInMon.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("CheckBoxOpenProgInMon.ImeMode")));
            this.CheckBoxOpenProgInMon.Location = ((System.Drawing.Point)(resources.GetObject("CheckBoxOpenProgInMon.Location")));
            this.CheckBoxOpenProgInMon.Name = "CheckBoxOpenProgInMon";
            this.CheckBoxOpenProgInMon.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("CheckBoxOpenProgInMon.RightToLeft")));
            this.CheckBoxOpenProgInMon.Size = ((System.Drawing.Size)(resources.GetObject("CheckBoxOpenProgInMon.Size")));
            this.CheckBoxOpenProgInMon.TabIndex = ((int)(resources.GetObject("CheckBoxOpenProgInMon.TabIndex")));
            this.CheckBoxOpenProgInMon.Text = resources.GetString("CheckBoxOpenProgInMon.Text");
            this.CheckBoxOpenProgInMon.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("CheckBoxOpenProgInMon.TextAlign")));
            this.CheckBoxOpenProgInMon.Visible = ((bool)(resources.GetObject("CheckBoxOpenProgInMon.Visible")));
            this.CheckBoxOpenProgInMon.CheckedChanged += new System.EventHandler(this.CheckBoxOpenProgInMon_CheckedChanged);
            // 
            // PanelSaveAppPos
            // 
            this.PanelSaveAppPos.AccessibleDescription = ((string)(resources.GetObject("PanelSaveAppPos.AccessibleDescription")));
            this.PanelSaveAppPos.AccessibleName = ((string)(resources.GetObject("PanelSaveAppPos.AccessibleName")));
            this.PanelSaveAppPos.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("PanelSaveAppPos.Anchor")));
            this.PanelSaveAppPos.AutoScroll = ((bool)(resources.GetObject("PanelSaveAppPos.AutoScroll")));
            this.PanelSaveAppPos.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("PanelSaveAppPos.AutoScrollMargin")));
            this.PanelSaveAppPos.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("PanelSaveAppPos.AutoScrollMinSize")));
            this.PanelSaveAppPos.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("PanelSaveAppPos.BackgroundImage")));
            this.PanelSaveAppPos.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.CheckBoxSaveAppPos});
            this.PanelSaveAppPos.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("PanelSaveAppPos.Dock")));
            this.PanelSaveAppPos.Enabled = ((bool)(resources.GetObject("PanelSaveAppPos.Enabled")));
            this.PanelSaveAppPos.Font = ((System.Drawing.Font)(resources.GetObject("PanelSaveAppPos.Font")));
            this.PanelSaveAppPos.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("PanelSaveAppPos.ImeMode")));
            this.PanelSaveAppPos.Location = ((System.Drawing.Point)(resources.GetObject("PanelSaveAppPos.Location")));
            this.PanelSaveAppPos.Name = "PanelSaveAppPos";
            this.PanelSaveAppPos.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("PanelSaveAppPos.RightToLeft")));
            this.PanelSaveAppPos.Size = ((System.Drawing.Size)(resources.GetObject("PanelSaveAppPos.Size")));
            this.PanelSaveAppPos.TabIndex = ((int)(resources.GetObject("PanelSaveAppPos.TabIndex")));
            this.PanelSaveAppPos.TabStop = true;
            this.PanelSaveAppPos.Text = resources.GetString("PanelSaveAppPos.Text");
            this.PanelSaveAppPos.Visible = ((bool)(resources.GetObject("PanelSaveAppPos.Visible")));
            // 
            // CheckBoxSaveAppPos
            // 
            this.CheckBoxSaveAppPos.AccessibleDescription = ((string)(resources.GetObject("CheckBoxSaveAppPos.AccessibleDescription")));
            this.CheckBoxSaveAppPos.AccessibleName = ((string)(resources.GetObject("CheckBoxSaveAppPos.AccessibleName")));
            this.CheckBoxSaveAppPos.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("CheckBoxSaveAppPos.Anchor")));
            this.CheckBoxSaveAppPos.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("CheckBoxSaveAppPos.Appearance")));
            this.CheckBoxSaveAppPos.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("CheckBoxSaveAppPos.BackgroundImage")));
            this.CheckBoxSaveAppPos.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("CheckBoxSaveAppPos.CheckAlign")));
            this.CheckBoxSaveAppPos.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("CheckBoxSaveAppPos.Dock")));
            this.CheckBoxSaveAppPos.Enabled = ((bool)(resources.GetObject("CheckBoxSaveAppPos.Enabled")));
            this.CheckBoxSaveAppPos.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("CheckBoxSaveAppPos.FlatStyle")));
            this.CheckBoxSaveAppPos.Font = ((System.Drawing.Font)(resources.GetObject("CheckBoxSaveAppPos.Font")));
            this.CheckBoxSaveAppPos.Image = ((System.Drawing.Image)(resources.GetObject("CheckBoxSaveAppPos.Image")));
            this.CheckBoxSaveAppPos.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("CheckBoxSaveAppPos.ImageAlign")));
            this.CheckBoxSaveAppPos.ImageIndex = ((int)(resources.GetObject("CheckBoxSaveAppPos.ImageIndex")));
            this.CheckBoxSaveAppPos.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("CheckBoxSaveAppPos.ImeMode")));
            this.CheckBoxSaveAppPos.Location = ((System.Drawing.Point)(resources.GetObject("CheckBoxSaveAppPos.Location")));
            this.CheckBoxSaveAppPos.Name = "CheckBoxSaveAppPos";
            this.CheckBoxSaveAppPos.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("CheckBoxSaveAppPos.RightToLeft")));
            this.CheckBoxSaveAppPos.Size = ((System.Drawing.Size)(resources.GetObject("CheckBoxSaveAppPos.Size")));
            this.CheckBoxSaveAppPos.TabIndex = ((int)(resources.GetObject("CheckBoxSaveAppPos.TabIndex")));
            this.CheckBoxSaveAppPos.Text = resources.GetString("CheckBoxSaveAppPos.Text");
            this.CheckBoxSaveAppPos.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("CheckBoxSaveAppPos.TextAlign")));
            this.CheckBoxSaveAppPos.Visible = ((bool)(resources.GetObject("CheckBoxSaveAppPos.Visible")));
            this.CheckBoxSaveAppPos.CheckedChanged += new System.EventHandler(this.CheckBoxSaveAppPos_CheckedChanged);
            // 
            // PanelSnapToMonEdge
            // 
            this.PanelSnapToMonEdge.AccessibleDescription = ((string)(resources.GetObject("PanelSnapToMonEdge.AccessibleDescription")));
            this.PanelSnapToMonEdge.AccessibleName = ((string)(resources.GetObject("PanelSnapToMonEdge.AccessibleName")));
            this.PanelSnapToMonEdge.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("PanelSnapToMonEdge.Anchor")));
            this.PanelSnapToMonEdge.AutoScroll = ((bool)(resources.GetObject("PanelSnapToMonEdge.AutoScroll")));
            this.PanelSnapToMonEdge.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("PanelSnapToMonEdge.AutoScrollMargin")));
            this.PanelSnapToMonEdge.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("PanelSnapToMonEdge.AutoScrollMinSize")));
            this.PanelSnapToMonEdge.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("PanelSnapToMonEdge.BackgroundImage")));
            this.PanelSnapToMonEdge.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.LabelSnapToEdgeUnit,
                this.Treshold,
                this.CheckBoxSnapToMonEdge,
                this.NumericUpDownTreshold});
            this.PanelSnapToMonEdge.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("PanelSnapToMonEdge.Dock")));
            this.PanelSnapToMonEdge.Enabled = ((bool)(resources.GetObject("PanelSnapToMonEdge.Enabled")));
            this.PanelSnapToMonEdge.Font = ((System.Drawing.Font)(resources.GetObject("PanelSnapToMonEdge.Font")));
            this.PanelSnapToMonEdge.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("PanelSnapToMonEdge.ImeMode")));
            this.PanelSnapToMonEdge.Location = ((System.Drawing.Point)(resources.GetObject("PanelSnapToMonEdge.Location")));
            this.PanelSnapToMonEdge.Name = "PanelSnapToMonEdge";
            this.PanelSnapToMonEdge.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("PanelSnapToMonEdge.RightToLeft")));
            this.PanelSnapToMonEdge.Size = ((System.Drawing.Size)(resources.GetObject("PanelSnapToMonEdge.Size")));
            this.PanelSnapToMonEdge.TabIndex = ((int)(resources.GetObject("PanelSnapToMonEdge.TabIndex")));
            this.PanelSnapToMonEdge.TabStop = true;
            this.PanelSnapToMonEdge.Text = resources.GetString("PanelSnapToMonEdge.Text");
            this.PanelSnapToMonEdge.Visible = ((bool)(resources.GetObject("PanelSnapToMonEdge.Visible")));
            // 
            // LabelSnapToEdgeUnit
            // 
            this.LabelSnapToEdgeUnit.AccessibleDescription = ((string)(resources.GetObject("LabelSnapToEdgeUnit.AccessibleDescription")));
            this.LabelSnapToEdgeUnit.AccessibleName = ((string)(resources.GetObject("LabelSnapToEdgeUnit.AccessibleName")));
            this.LabelSnapToEdgeUnit.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("LabelSnapToEdgeUnit.Anchor")));
            this.LabelSnapToEdgeUnit.AutoSize = ((bool)(resources.GetObject("LabelSnapToEdgeUnit.AutoSize")));
            this.LabelSnapToEdgeUnit.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("LabelSnapToEdgeUnit.Dock")));
            this.LabelSnapToEdgeUnit.Enabled = ((bool)(resources.GetObject("LabelSnapToEdgeUnit.Enabled")));
            this.LabelSnapToEdgeUnit.Font = ((System.Drawing.Font)(resources.GetObject("LabelSnapToEdgeUnit.Font")));
            this.LabelSnapToEdgeUnit.Image = ((System.Drawing.Image)(resources.GetObject("LabelSnapToEdgeUnit.Image")));
            this.LabelSnapToEdgeUnit.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("LabelSnapToEdgeUnit.ImageAlign")));
            this.LabelSnapToEdgeUnit.ImageIndex = ((int)(resources.GetObject("LabelSnapToEdgeUnit.ImageIndex")));
            this.LabelSnapToEdgeUnit.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("LabelSnapToEdgeUnit.ImeMode")));
            this.LabelSnapToEdgeUnit.Location = ((System.Drawing.Point)(resources.GetObject("LabelSnapToEdgeUnit.Location")));
            this.LabelSnapToEdgeUnit.Name = "LabelSnapToEdgeUnit";
            this.LabelSnapToEdgeUnit.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("LabelSnapToEdgeUnit.RightToLeft")));
            this.LabelSnapToEdgeUnit.Size = ((System.Drawing.Size)(resources.GetObject("LabelSnapToEdgeUnit.Size")));
            this.LabelSnapToEdgeUnit.TabIndex = ((int)(resources.GetObject("LabelSnapToEdgeUnit.TabIndex")));
            this.LabelSnapToEdgeUnit.Text = resources.GetString("LabelSnapToEdgeUnit.Text");
            this.LabelSnapToEdgeUnit.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("LabelSnapToEdgeUnit.TextAlign")));
            this.LabelSnapToEdgeUnit.Visible = ((bool)(resources.GetObject("LabelSnapToEdgeUnit.Visible")));
            // 
            // Treshold
            // 
            this.Treshold.AccessibleDescription = ((string)(resources.GetObject("Treshold.AccessibleDescription")));
            this.Treshold.AccessibleName = ((string)(resources.GetObject("Treshold.AccessibleName")));
            this.Treshold.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("Treshold.Anchor")));
            this.Treshold.AutoSize = ((bool)(resources.GetObject("Treshold.AutoSize")));
            this.Treshold.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("Treshold.Dock")));
            this.Treshold.Enabled = ((bool)(resources.GetObject("Treshold.Enabled")));
            this.Treshold.Font = ((System.Drawing.Font)(resources.GetObject("Treshold.Font")));
            this.Treshold.Image = ((System.Drawing.Image)(resources.GetObject("Treshold.Image")));
            this.Treshold.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Treshold.ImageAlign")));
            this.Treshold.ImageIndex = ((int)(resources.GetObject("Treshold.ImageIndex")));
            this.Treshold.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("Treshold.ImeMode")));
            this.Treshold.Location = ((System.Drawing.Point)(resources.GetObject("Treshold.Location")));
            this.Treshold.Name = "Treshold";
            this.Treshold.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("Treshold.RightToLeft")));
            this.Treshold.Size = ((System.Drawing.Size)(resources.GetObject("Treshold.Size")));
            this.Treshold.TabIndex = ((int)(resources.GetObject("Treshold.TabIndex")));
            this.Treshold.Text = resources.GetString("Treshold.Text");
            this.Treshold.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Treshold.TextAlign")));
            this.Treshold.Visible = ((bool)(resources.GetObject("Treshold.Visible")));
            // 
            // CheckBoxSnapToMonEdge
            // 
            this.CheckBoxSnapToMonEdge.AccessibleDescription = ((string)(resources.GetObject("CheckBoxSnapToMonEdge.AccessibleDescription")));
            this.CheckBoxSnapToMonEdge.AccessibleName = ((string)(resources.GetObject("CheckBoxSnapToMonEdge.AccessibleName")));
            this.CheckBoxSnapToMonEdge.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("CheckBoxSnapToMonEdge.Anchor")));
            this.CheckBoxSnapToMonEdge.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("CheckBoxSnapToMonEdge.Appearance")));
            this.CheckBoxSnapToMonEdge.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("CheckBoxSnapToMonEdge.BackgroundImage")));
            this.CheckBoxSnapToMonEdge.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("CheckBoxSnapToMonEdge.CheckAlign")));
            this.CheckBoxSnapToMonEdge.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("CheckBoxSnapToMonEdge.Dock")));
            this.CheckBoxSnapToMonEdge.Enabled = ((bool)(resources.GetObject("CheckBoxSnapToMonEdge.Enabled")));
            this.CheckBoxSnapToMonEdge.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("CheckBoxSnapToMonEdge.FlatStyle")));
            this.CheckBoxSnapToMonEdge.Font = ((System.Drawing.Font)(resources.GetObject("CheckBoxSnapToMonEdge.Font")));
            this.CheckBoxSnapToMonEdge.Image = ((System.Drawing.Image)(resources.GetObject("CheckBoxSnapToMonEdge.Image")));
            this.CheckBoxSnapToMonEdge.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("CheckBoxSnapToMonEdge.ImageAlign")));
            this.CheckBoxSnapToMonEdge.ImageIndex = ((int)(resources.GetObject("CheckBoxSnapToMonEdge.ImageIndex")));
            this.CheckBoxSnapToMonEdge.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("CheckBoxSnapToMonEdge.ImeMode")));
            this.CheckBoxSnapToMonEdge.Location = ((System.Drawing.Point)(resources.GetObject("CheckBoxSnapToMonEdge.Location")));
            this.CheckBoxSnapToMonEdge.Name = "CheckBoxSnapToMonEdge";
            this.CheckBoxSnapToMonEdge.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("CheckBoxSnapToMonEdge.RightToLeft")));
            this.CheckBoxSnapToMonEdge.Size = ((System.Drawing.Size)(resources.GetObject("CheckBoxSnapToMonEdge.Size")));
            this.CheckBoxSnapToMonEdge.TabIndex = ((int)(resources.GetObject("CheckBoxSnapToMonEdge.TabIndex")));
            this.CheckBoxSnapToMonEdge.Text = resources.GetString("CheckBoxSnapToMonEdge.Text");
            this.CheckBoxSnapToMonEdge.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("CheckBoxSnapToMonEdge.TextAlign")));
            this.CheckBoxSnapToMonEdge.Visible = ((bool)(resources.GetObject("CheckBoxSnapToMonEdge.Visible")));
            this.CheckBoxSnapToMonEdge.CheckedChanged += new System.EventHandler(this.CheckBoxSnapToMonEdge_CheckedChanged);
            // 
            // NumericUpDownTreshold
            // 
            this.NumericUpDownTreshold.AccessibleDescription = ((string)(resources.GetObject("NumericUpDownTreshold.AccessibleDescription")));
            this.NumericUpDownTreshold.AccessibleName = ((string)(resources.GetObject("NumericUpDownTreshold.AccessibleName")));
            this.NumericUpDownTreshold.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("NumericUpDownTreshold.Anchor")));
            this.NumericUpDownTreshold.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("NumericUpDownTreshold.Dock")));
            this.NumericUpDownTreshold.Enabled = ((bool)(resources.GetObject("NumericUpDownTreshold.Enabled")));
            this.NumericUpDownTreshold.Font = ((System.Drawing.Font)(resources.GetObject("NumericUpDownTreshold.Font")));
            this.NumericUpDownTreshold.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("NumericUpDownTreshold.ImeMode")));
            this.NumericUpDownTreshold.Location = ((System.Drawing.Point)(resources.GetObject("NumericUpDownTreshold.Location")));
            this.NumericUpDownTreshold.Name = "NumericUpDownTreshold";
            this.NumericUpDownTreshold.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("NumericUpDownTreshold.RightToLeft")));
            this.NumericUpDownTreshold.Size = ((System.Drawing.Size)(resources.GetObject("NumericUpDownTreshold.Size")));
            this.NumericUpDownTreshold.TabIndex = ((int)(resources.GetObject("NumericUpDownTreshold.TabIndex")));
            this.NumericUpDownTreshold.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("NumericUpDownTreshold.TextAlign")));
            this.NumericUpDownTreshold.ThousandsSeparator = ((bool)(resources.GetObject("NumericUpDownTreshold.ThousandsSeparator")));
            this.NumericUpDownTreshold.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("NumericUpDownTreshold.UpDownAlign")));
            this.NumericUpDownTreshold.Visible = ((bool)(resources.GetObject("NumericUpDownTreshold.Visible")));
            this.NumericUpDownTreshold.ValueChanged += new System.EventHandler(this.NumericUpDownTreshold_ValueChanged);
            this.NumericUpDownTreshold.Leave += new System.EventHandler(this.NumericUpDownTreshold_Leave);

            // 
            // PanelRollup
            // 
            this.PanelRollup.AccessibleDescription = ((string)(resources.GetObject("PanelRollup.AccessibleDescription")));
            this.PanelRollup.AccessibleName = ((string)(resources.GetObject("PanelRollup.AccessibleName")));
            this.PanelRollup.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("PanelRollup.Anchor")));
            this.PanelRollup.AutoScroll = ((bool)(resources.GetObject("PanelRollup.AutoScroll")));
            this.PanelRollup.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("PanelRollup.AutoScrollMargin")));
            this.PanelRollup.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("PanelRollup.AutoScrollMinSize")));
            this.PanelRollup.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("PanelRollup.BackgroundImage")));
            this.PanelRollup.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.CheckBoxRollupWnd});
            this.PanelRollup.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("PanelRollup.Dock")));
            this.PanelRollup.Enabled = ((bool)(resources.GetObject("PanelRollup.Enabled")));
            this.PanelRollup.Font = ((System.Drawing.Font)(resources.GetObject("PanelRollup.Font")));
            this.PanelRollup.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("PanelRollup.ImeMode")));
            this.PanelRollup.Location = ((System.Drawing.Point)(resources.GetObject("PanelRollup.Location")));
            this.PanelRollup.Name = "PanelRollup";
            this.PanelRollup.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("PanelRollup.RightToLeft")));
            this.PanelRollup.Size = ((System.Drawing.Size)(resources.GetObject("PanelRollup.Size")));
            this.PanelRollup.TabIndex = ((int)(resources.GetObject("PanelRollup.TabIndex")));
            this.PanelRollup.TabStop = true;
            this.PanelRollup.Text = resources.GetString("PanelRollup.Text");
            this.PanelRollup.Visible = ((bool)(resources.GetObject("PanelRollup.Visible")));
            // 
            // CheckBoxRollupWnd
            // 
            this.CheckBoxRollupWnd.AccessibleDescription = ((string)(resources.GetObject("CheckBoxRollupWnd.AccessibleDescription")));
            this.CheckBoxRollupWnd.AccessibleName = ((string)(resources.GetObject("CheckBoxRollupWnd.AccessibleName")));
            this.CheckBoxRollupWnd.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("CheckBoxRollupWnd.Anchor")));
            this.CheckBoxRollupWnd.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("CheckBoxRollupWnd.Appearance")));
            this.CheckBoxRollupWnd.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("CheckBoxRollupWnd.BackgroundImage")));
            this.CheckBoxRollupWnd.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("CheckBoxRollupWnd.CheckAlign")));
            this.CheckBoxRollupWnd.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("CheckBoxRollupWnd.Dock")));
            this.CheckBoxRollupWnd.Enabled = ((bool)(resources.GetObject("CheckBoxRollupWnd.Enabled")));
            this.CheckBoxRollupWnd.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("CheckBoxRollupWnd.FlatStyle")));
            this.CheckBoxRollupWnd.Font = ((System.Drawing.Font)(resources.GetObject("CheckBoxRollupWnd.Font")));
            this.CheckBoxRollupWnd.Image = ((System.Drawing.Image)(resources.GetObject("CheckBoxRollupWnd.Image")));
            this.CheckBoxRollupWnd.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("CheckBoxRollupWnd.ImageAlign")));
            this.CheckBoxRollupWnd.ImageIndex = ((int)(resources.GetObject("CheckBoxRollupWnd.ImageIndex")));
            this.CheckBoxRollupWnd.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("CheckBoxRollupWnd.ImeMode")));
            this.CheckBoxRollupWnd.Location = ((System.Drawing.Point)(resources.GetObject("CheckBoxRollupWnd.Location")));
            this.CheckBoxRollupWnd.Name = "CheckBoxRollupWnd";
            this.CheckBoxRollupWnd.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("CheckBoxRollupWnd.RightToLeft")));
            this.CheckBoxRollupWnd.Size = ((System.Drawing.Size)(resources.GetObject("CheckBoxRollupWnd.Size")));
            this.CheckBoxRollupWnd.TabIndex = ((int)(resources.GetObject("CheckBoxRollupWnd.TabIndex")));
            this.CheckBoxRollupWnd.Text = resources.GetString("CheckBoxRollupWnd.Text");
            this.CheckBoxRollupWnd.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("CheckBoxRollupWnd.TextAlign")));
            this.CheckBoxRollupWnd.Visible = ((bool)(resources.GetObject("CheckBoxRollupWnd.Visible")));
            this.CheckBoxRollupWnd.CheckedChanged += new System.EventHandler(this.CheckBoxRollupWnd_CheckedChanged);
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
            // ImageLinkMultiDesk
            // 
            this.ImageLinkMultiDesk.AccessibleDescription = ((string)(resources.GetObject("ImageLinkMultiDesk.AccessibleDescription")));
            this.ImageLinkMultiDesk.AccessibleName = ((string)(resources.GetObject("ImageLinkMultiDesk.AccessibleName")));
            this.ImageLinkMultiDesk.ActiveLinkColor = System.Drawing.SystemColors.ControlText;
            this.ImageLinkMultiDesk.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ImageLinkMultiDesk.Anchor")));
            this.ImageLinkMultiDesk.AutoScroll = ((bool)(resources.GetObject("ImageLinkMultiDesk.AutoScroll")));
            this.ImageLinkMultiDesk.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ImageLinkMultiDesk.AutoScrollMargin")));
            this.ImageLinkMultiDesk.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ImageLinkMultiDesk.AutoScrollMinSize")));
            this.ImageLinkMultiDesk.BackColor = System.Drawing.Color.Transparent;
            this.ImageLinkMultiDesk.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ImageLinkMultiDesk.BackgroundImage")));
            this.ImageLinkMultiDesk.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ImageLinkMultiDesk.Dock")));
            this.ImageLinkMultiDesk.Enabled = ((bool)(resources.GetObject("ImageLinkMultiDesk.Enabled")));
            this.ImageLinkMultiDesk.Font = ((System.Drawing.Font)(resources.GetObject("ImageLinkMultiDesk.Font")));
            this.ImageLinkMultiDesk.HoveringImage = ((System.Drawing.Image)(resources.GetObject("ImageLinkMultiDesk.HoveringImage")));
            this.ImageLinkMultiDesk.HoverLinkColor = System.Drawing.SystemColors.ControlText;
            this.ImageLinkMultiDesk.Image = ((System.Drawing.Image)(resources.GetObject("ImageLinkMultiDesk.Image")));
            this.ImageLinkMultiDesk.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ImageLinkMultiDesk.ImeMode")));
            this.ImageLinkMultiDesk.LinkColor = System.Drawing.SystemColors.ControlText;
            this.ImageLinkMultiDesk.Location = ((System.Drawing.Point)(resources.GetObject("ImageLinkMultiDesk.Location")));
            this.ImageLinkMultiDesk.Name = "ImageLinkMultiDesk";
            this.ImageLinkMultiDesk.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ImageLinkMultiDesk.RightToLeft")));
            this.ImageLinkMultiDesk.Size = ((System.Drawing.Size)(resources.GetObject("ImageLinkMultiDesk.Size")));
            this.ImageLinkMultiDesk.TabIndex = ((int)(resources.GetObject("ImageLinkMultiDesk.TabIndex")));
            this.ImageLinkMultiDesk.TabStop = true;
            this.ImageLinkMultiDesk.Text = resources.GetString("ImageLinkMultiDesk.Text");
            this.ImageLinkMultiDesk.Visible = ((bool)(resources.GetObject("ImageLinkMultiDesk.Visible")));
            this.ImageLinkMultiDesk.Click += new System.EventHandler(this.ImageLinkMultiDesk_Click);

            
            // ADD FORM CONTROLS
            
            // 
            // PanelDesktopManagement
            // 
            this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
            this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
            this.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("$this.Anchor")));
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(184)))), ((int)(((byte)(248)))));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.ImageLinkMultiDesk,
                this.ImageLinkDisplayProperties,
                this.ImageLinkBack,
                this.PanelMainContainer});
            this.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("$this.Dock")));
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "PanelDesktopManagement";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            this.TabIndex = ((int)(resources.GetObject("$this.TabIndex")));
            this.Visible = ((bool)(resources.GetObject("$this.Visible")));
            this.Watermark = ((System.Drawing.Image)(resources.GetObject("$this.Watermark")));
            this.Load += new System.EventHandler(this.PanelDesktopManagement_Load);
            this.VisibleChanged += new System.EventHandler(this.PanelDesktopManagement_VisibleChanged);
            this.PanelMainContainer.ResumeLayout(false);
            this.PanelMaxView.ResumeLayout(false);
            this.PanelMaxToDesktop.ResumeLayout(false);
            this.PanelCenterPopup.ResumeLayout(false);
            this.PanelOpenProgInMon.ResumeLayout(false);
            this.PanelSaveAppPos.ResumeLayout(false);
            this.PanelSnapToMonEdge.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDownTreshold)).EndInit();
            this.PanelRollup.ResumeLayout(false);
            this.ResumeLayout(false);

        } // End InitializeComponent()

        #endregion
        #endregion

        #region ControlSubPanel implementation

        // SubPanel Title
        string ControlSubPanel.TitleText
        {
            // Unlike the two format strings, the title and the default text are looked up on every
            // read, not cached.
            get
            {
                return StaticManagers.StringManager.GetString("PanelTitle.DesktopManagement");
            }
        }

        // SubPanel Image
        Image ControlSubPanel.DefaultImage
        {
            get
            {
                // Returns the image read once in the constructor, the same instance on every call.
                return mDefaultImage;
            }
        }

        // SubPanel Default Description
        string ControlSubPanel.DefaultText
        {
            get
            {
                return StaticManagers.StringManager.GetString("PanelDesktopManagement.Description.Default");
            }
        }

        #endregion // ControlSubPanel implementation

        #region UI Events and Methods

        // Handle the loading event
        private void PanelDesktopManagement_Load(object sender, EventArgs e)
        {
            // Set Description Manager
            FormControlPanel ctrlPanel = (FormControlPanel)this.Parent;
            // Assumes the direct parent is a FormControlPanel; any other parent type throws
            // InvalidCastException here. The manager it exposes supplies the hover descriptions
            // registered below.
            this.mDescManager = ctrlPanel.ControlDescriptionManager;
            // Get Descriptions
            string descMaxView = StaticManagers.StringManager.GetString("PanelDesktopManagement.Description.MaxView");
            string descMaxToDesktop = StaticManagers.StringManager.GetString("PanelDesktopManagement.Description.MaxToDesktop");
            string descCenterPopup = StaticManagers.StringManager.GetString("PanelDesktopManagement.Description.CenterPopup");
            string descOpenProgInMon = StaticManagers.StringManager.GetString("PanelDesktopManagement.Description.OpenProgInMon");
            string descSaveAppPos = StaticManagers.StringManager.GetString("PanelDesktopManagement.Description.SaveAppPos");
            string descSnapToMonEdge = StaticManagers.StringManager.GetString("PanelDesktopManagement.Description.SnapToMonEdge");
            string descBack = StaticManagers.StringManager.GetString("ControlPanel.Description.Back");
            string descRollupWnd = StaticManagers.StringManager.GetString("PanelDesktopManagement.Description.RolllupWnd");
            string descDisplayProp = StaticManagers.StringManager.GetString("ControlPanel.Description.DisplayProperties");
            string descMultiDesk = StaticManagers.StringManager.GetString("ControlPanel.Description.MultiDesk");
            // Add Controls for the Description
            this.mDescManager.AddControl(this.PanelMaxView, descMaxView);
            // Each feature's panel and every control inside it get the same text, so hovering
            // anywhere in a row shows one description.
            this.mDescManager.AddControl(this.ComboBoxMaxView, descMaxView);
            this.mDescManager.AddControl(this.CheckBoxMaxView, descMaxView);
            this.mDescManager.AddControl(this.PanelMaxToDesktop, descMaxToDesktop);
            this.mDescManager.AddControl(this.CheckBoxMaxToDesktop, descMaxToDesktop);
            this.mDescManager.AddControl(this.PanelCenterPopup, descCenterPopup);
            this.mDescManager.AddControl(this.ComboBoxCenterPopup, descCenterPopup);
            this.mDescManager.AddControl(this.CheckBoxCenterPopup, descCenterPopup);
            this.mDescManager.AddControl(this.PanelOpenProgInMon, descOpenProgInMon);
            this.mDescManager.AddControl(this.LinkLabelOpenProgInMon, descOpenProgInMon);
            this.mDescManager.AddControl(this.CheckBoxOpenProgInMon, descOpenProgInMon);
            this.mDescManager.AddControl(this.PanelSaveAppPos, descSaveAppPos);
            this.mDescManager.AddControl(this.CheckBoxSaveAppPos, descSaveAppPos);
            this.mDescManager.AddControl(this.PanelSnapToMonEdge, descSnapToMonEdge);
            this.mDescManager.AddControl(this.CheckBoxSnapToMonEdge, descSnapToMonEdge);
            this.mDescManager.AddControl(this.Treshold, descSnapToMonEdge);
            this.mDescManager.AddControl(this.NumericUpDownTreshold, descSnapToMonEdge);
            this.mDescManager.AddControl(this.LabelSnapToEdgeUnit, descSnapToMonEdge);
            // The back link uses a description shared with other control-panel pages rather than
            // one specific to this panel.
            this.mDescManager.AddControl(this.ImageLinkBack, descBack);
            // Rollup Window
            this.mDescManager.AddControl(this.PanelRollup, descRollupWnd);
            this.mDescManager.AddControl(this.CheckBoxRollupWnd, descRollupWnd);
            // Hyperlinks
            this.mDescManager.AddControl(ImageLinkDisplayProperties, descDisplayProp);
            this.mDescManager.AddControl(ImageLinkMultiDesk, descMultiDesk);
        }

        // Handle phasing in/out of the panel
        private void PanelDesktopManagement_VisibleChanged(object sender, EventArgs e)
        {
            // Settings are reloaded on every show, not only on Load, so values changed elsewhere
            // while the panel was hidden appear. VisibleChanged fires only on an actual change, so
            // each show adds one DisplayChanged handler and the next hide removes it.
            if (this.Visible == true)
            {
                this.UpdateControlValues();
                // Hide hyperlink if PDMMD executable doesnt exists (the checkbox will be updated)
                string multiDeskPath = GetMultiDeskPath();
                // File.Exists returns false for a null path, so the link hides when the registry
                // key is absent; if only the value is missing, the path is just the file name with
                // a leading backslash and is checked as is.
                this.ImageLinkMultiDesk.Visible = File.Exists(multiDeskPath);

                // Add Event Handle
                CustomSystemEvents.DisplayChanged += new System.EventHandler(this.DisplayChanged);
            }
            else
                CustomSystemEvents.DisplayChanged -= new EventHandler(this.DisplayChanged);
        }

        // Handle display configuration changes
        private void DisplayChanged(object sender, EventArgs e)
        {
            // A monitor being added or removed can change IsMultiMonitor, so the full reload
            // reruns the enable logic and rebuilds both combo box item lists.
            this.UpdateControlValues();
            // Invalidate(true) also repaints the child controls.
            this.Invalidate(true);
        }

        // Closes this subpanel
        private void ClosePanel()
        {
            // Navigation is handed to the hosting FormControlPanel, with the same parent-type
            // assumption as in Load.
            FormControlPanel ctrlPanel = (FormControlPanel)this.Parent;
            ctrlPanel.ShowPreviousSubPanel();
        }

        // Update control values
        private void UpdateControlValues()
        {
            // Set first so the Checked, Value and SelectedIndex assignments below, which raise the
            // handlers, skip their registry writes; it is cleared again at the end.
            mInternalUpdate = true;

            // Start HooksMgr
            mMultiMonFeatureMakeSense = IsMultiMonitor();
            // Restore Hook Prefs
            HookManager.RestoreAllFromRegistry();

            // Update Chekboxes/combobox status
            // Rollup Window
            this.CheckBoxRollupWnd.Checked = HookManager.WindowShadeFeature.Enabled;
            // Snap to Window
            this.CheckBoxSnapToMonEdge.Checked = HookManager.SnapToWindowFeature.Enabled;
            // Cast to decimal for the NumericUpDown. No Minimum or Maximum is set, so the defaults
            // of 0 to 100 apply, and a stored threshold outside that range makes this assignment
            // throw ArgumentOutOfRangeException.
            this.NumericUpDownTreshold.Value = (decimal)HookManager.SnapToWindowFeature.Threshold;
            // Set explicitly because CheckedChanged, and so its handler, does not fire when
            // Checked already has the assigned value.
            this.NumericUpDownTreshold.Enabled = CheckBoxSnapToMonEdge.Checked;
            // Save Application Position
            this.CheckBoxSaveAppPos.Checked = HookManager.WndSaveRestorePosFeature.Enabled;
            // Maximize to Desktop - Grayed out if on Single Monitor
            this.CheckBoxMaxToDesktop.Checked = HookManager.MaxViewFeature.Enabled && HookManager.MaxViewFeature.ProcessControl;
            // The checked state is still loaded on a single monitor; only Enabled reflects the
            // multi-monitor test.
            this.CheckBoxMaxToDesktop.Enabled = mMultiMonFeatureMakeSense;
            // Open Application in xxx - Grayed out if on Single Monitor
            UpdateOpenAppLinkLabel();
            this.CheckBoxOpenProgInMon.Checked = HookManager.OpenApplicationOnDisplayFeature.Enabled;
            
            this.CheckBoxOpenProgInMon.Enabled = mMultiMonFeatureMakeSense;
            // Runs after the Checked assignment because that handler sets the link's Enabled from
            // Checked alone; this line then adds the multi-monitor condition.
            this.LinkLabelOpenProgInMon.Enabled = mMultiMonFeatureMakeSense && this.CheckBoxOpenProgInMon.Checked;
            // Maximize to display - Grayed out if on Single Monitor
            UpdateMaxViewComboBox();
            // Checked only when the feature is on with a real policy; Enabled with a Disabled
            // policy stands for Maximize to Desktop alone, the state
            // CheckBoxMaxView_CheckedChanged writes.
            this.CheckBoxMaxView.Checked = HookManager.MaxViewFeature.Enabled && (HookManager.MaxViewFeature.Policy != MaxViewPolicy.Disabled);
            // The list was rebuilt first so item 1 holds the current monitor text before it is
            // selected; the handler this raises is skipped because of the guard.
            this.ComboBoxMaxView.SelectedIndex = GetMaxViewSelectedIndexFromHookMgrMaxviewIndex();

            this.CheckBoxMaxView.Enabled = mMultiMonFeatureMakeSense;
            // Same override as for the link label: the CheckBoxMaxView handler set Enabled from
            // Checked only, and the multi-monitor condition is added here.
            this.ComboBoxMaxView.Enabled = this.mMultiMonFeatureMakeSense && this.CheckBoxMaxView.Checked;
            // Center Popup - Single or Multi Monitor
            UpdateCenterPopupComboBox();
            this.CheckBoxCenterPopup.Checked = HookManager.CenterDialogFeature.Enabled;
            // The index mapping depends on mMultiMonFeatureMakeSense, so UpdateCenterPopupComboBox
            // must already have set the matching number of items.
            this.ComboBoxCenterPopup.SelectedIndex = GetCenterPopupSelectedIndexFromHookMgrCenterPopupIndex();
            // Not gated by the multi-monitor test, because centering is offered on a single
            // monitor too.
            this.ComboBoxCenterPopup.Enabled = this.CheckBoxCenterPopup.Checked;

            mInternalUpdate = false;
        }

        /// <summary>
        /// Rollup Window
        /// </summary>
        private void CheckBoxRollupWnd_CheckedChanged(object sender, EventArgs e)
        {
            // Every handler follows this pattern: a guarded write to the feature object, then
            // SaveToRegistry so the change is stored at once.
            if (!mInternalUpdate)
            {
                HookManager.WindowShadeFeature.Enabled = this.CheckBoxRollupWnd.Checked;
                HookManager.WindowShadeFeature.SaveToRegistry();
            }
        }

        /// <summary>
        /// Snap to Monitor Edge
        /// </summary>
        private void CheckBoxSnapToMonEdge_CheckedChanged(object sender, EventArgs e)
        {
            if (!mInternalUpdate)
            {
                HookManager.SnapToWindowFeature.Enabled = this.CheckBoxSnapToMonEdge.Checked;
                HookManager.SnapToWindowFeature.SaveToRegistry();
            }
            // Outside the guard so the threshold box follows the checkbox during reloads as well.
            this.NumericUpDownTreshold.Enabled = CheckBoxSnapToMonEdge.Checked;
        }

        /// <summary>
        /// Snap Treshold changed
        /// </summary>
        private void NumericUpDownTreshold_ValueChanged(object sender, EventArgs e)
        {
            if (!mInternalUpdate)
            {
                // The decimal value is cast to int, dropping any fraction.
                HookManager.SnapToWindowFeature.Threshold = (int)this.NumericUpDownTreshold.Value;
                HookManager.SnapToWindowFeature.SaveToRegistry();
            }
        }

        /// <summary>
        /// Snap Treshold control left
        /// </summary>
        private void NumericUpDownTreshold_Leave(object sender, EventArgs e)
        {
            if (!mInternalUpdate)
            {
                // Writes the value again when focus leaves the box, so the stored threshold
                // matches what the control holds once editing ends.
                HookManager.SnapToWindowFeature.Threshold = (int)this.NumericUpDownTreshold.Value;
                HookManager.SnapToWindowFeature.SaveToRegistry();
            }
        }

        /// <summary>
        /// Save app Position
        /// </summary>
        private void CheckBoxSaveAppPos_CheckedChanged(object sender, EventArgs e)
        {
            if (!mInternalUpdate)
            {
                HookManager.WndSaveRestorePosFeature.Enabled = this.CheckBoxSaveAppPos.Checked;
                HookManager.WndSaveRestorePosFeature.SaveToRegistry();
            }
        }

        /// <summary>
        /// Maximize to Desktop
        /// </summary>
        private void CheckBoxMaxToDesktop_CheckedChanged(object sender, EventArgs e)
        {
            // Delegates to UpdateMaxViewFeature because this checkbox and CheckBoxMaxView together
            // decide both Enabled and ProcessControl.
            UpdateMaxViewFeature();
        }

        // Update MaxView Feature
        private void UpdateMaxViewFeature()
        {
            if (!mInternalUpdate)
            {
                if (!CheckBoxMaxToDesktop.Checked && !CheckBoxMaxView.Checked)
                {	// Maximize to Desktop disabled, Maximize to Display disabled = MaxView OFF
                    HookManager.MaxViewFeature.Enabled = false;
                    HookManager.MaxViewFeature.ProcessControl = false;
                }
                else if (!CheckBoxMaxToDesktop.Checked && CheckBoxMaxView.Checked)
                {	// Maximize to Desktop disabled, Maximize to Display enabled = MaxView ON, Display maximized windows at single monitor size
                    HookManager.MaxViewFeature.Enabled = true;
                    HookManager.MaxViewFeature.ProcessControl = false;
                }
                else
                {	// Maximize to Desktop enabled, Maximize to Display x = MaxView ON, MaxToDesktop ON
                    HookManager.MaxViewFeature.Enabled = true;
                    HookManager.MaxViewFeature.ProcessControl = true;
                }
                // The policy is recomputed from the checkbox and the combo box in every branch;
                // for example, Desktop checked with View unchecked gives Enabled true,
                // ProcessControl true, Policy Disabled.
                HookManager.MaxViewFeature.Policy =
                    (Matrox.PowerDesk.Hooks.MaxView.MaxViewPolicy)GetHookMgrMaxViewIndexFromMaxViewSelectedIndex();
                HookManager.MaxViewFeature.SaveToRegistry();
            }
            // Outside the guard; here Enabled follows CheckBoxMaxView alone.
            this.ComboBoxMaxView.Enabled = this.CheckBoxMaxView.Checked;
        }

        // Get the Proper HookMgr Maxview Policy from the
        // ComboBoxMaxView selected Index
        private int GetHookMgrMaxViewIndexFromMaxViewSelectedIndex()
        {
            if (CheckBoxMaxView.Checked)
            {
                // Index 0 maps to all displays, and indices 1 and 2 both map to the manual display
                // policy, so the monitor-picker entry never yields a policy of its own; unchecked
                // gives Disabled.
                if (ComboBoxMaxView.SelectedIndex == 0)	// All Monitors
                {
                    return ((int)MaxViewPolicy.DisplayOnAllDisplays);
                }
                else
                {
                    return ((int)MaxViewPolicy.DisplayOnManualDisplay);
                }
            }
            else
                return ((int)MaxViewPolicy.Disabled);
        }

        // Open on xxx
        private void CheckBoxOpenProgInMon_CheckedChanged(object sender, EventArgs e)
        {
            if (!mInternalUpdate)
            {
                HookManager.OpenApplicationOnDisplayFeature.Enabled = this.CheckBoxOpenProgInMon.Checked;
                HookManager.OpenApplicationOnDisplayFeature.SaveToRegistry();
            }
            // Outside the guard; during a reload UpdateControlValues overrides this afterwards
            // with the multi-monitor condition.
            this.LinkLabelOpenProgInMon.Enabled = this.CheckBoxOpenProgInMon.Checked;
        }

        // handle the LinkLabelOpenProgInMon CLick
        private void LinkLabelOpenProgInMon_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Set the FormMonitorSelection
            FormMonitorSelection monSel = new FormMonitorSelection();
            // Preselects the stored display and output; the last argument tells the dialog how to
            // read the output number, matching the field that is stored back below.
            monSel.SelectMonitor
                (
                HookManager.OpenApplicationOnDisplayFeature.Display,
                HookManager.OpenApplicationOnDisplayFeature.Output,
                HookManager.UseRelativeOutputPosition
                );
            if (monSel.ShowDialog(this) == DialogResult.OK)
            {
                // Stores OutputOrder or OutputIndex according to the same flag, so SelectMonitor
                // reads the saved number the same way next time.
                if (HookManager.UseRelativeOutputPosition)
                {
                    HookManager.OpenApplicationOnDisplayFeature.Output = monSel.SelectedDisplay.OutputOrder;
                }
                else
                {
                    HookManager.OpenApplicationOnDisplayFeature.Output = monSel.SelectedDisplay.OutputIndex;
                }
                HookManager.OpenApplicationOnDisplayFeature.Display = monSel.SelectedDisplay.DisplayID;
                HookManager.OpenApplicationOnDisplayFeature.SaveToRegistry();
                // The label text is refreshed only on OK; Cancel leaves both the feature and the
                // label unchanged.
                UpdateOpenAppLinkLabel();

            }
            // Disposed explicitly because a form shown with ShowDialog is not disposed when it
            // closes.
            monSel.Dispose();
        }

        // Update LinkLabelOpenProgInMon
        private void UpdateOpenAppLinkLabel()
        {
            // set LinkLabelOpenProgInMon.Text & LinkArea
            string monString = GetMonitorStringFromMonitorInfo(HookManager.OpenApplicationOnDisplayFeature.Display, HookManager.OpenApplicationOnDisplayFeature.Output);
            LinkLabelOpenProgInMon.Text = monString;
            // LinkArea spans the whole freshly formatted text, so every character of the label is
            // clickable.
            LinkLabelOpenProgInMon.LinkArea = new LinkArea(0, monString.Length);
        }

        // Max view feature has been changed
        private void CheckBoxMaxView_CheckedChanged(object sender, EventArgs e)
        {
            if (!mInternalUpdate)
            {
                // Enabled first follows the checkbox and is then forced back on if Maximize to
                // Desktop still needs the feature. Otherwise the combo handler reapplies the
                // policy for the current index, which opens the monitor dialog when index 2 is
                // selected, and saves on its own before the save below.
                HookManager.MaxViewFeature.Enabled = this.CheckBoxMaxView.Checked;
                // Correct the behavior
                if (CheckBoxMaxToDesktop.Checked && !CheckBoxMaxView.Checked)
                {
                    HookManager.MaxViewFeature.Enabled = true;
                    // Keeps the feature on for CheckBoxMaxToDesktop while no display policy
                    // applies; ProcessControl stays as UpdateMaxViewFeature last set it.
                    HookManager.MaxViewFeature.Policy = MaxViewPolicy.Disabled;
                }
                else
                    ComboBoxMaxView_SelectedIndexChanged(sender, e);

                HookManager.MaxViewFeature.SaveToRegistry();
            }
            this.ComboBoxMaxView.Enabled = this.CheckBoxMaxView.Checked;
        }

        // Max view Policy has been changed
        private void ComboBoxMaxView_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!mInternalUpdate)
            {
                // Only Policy is set here; Enabled and ProcessControl are left to the two checkbox
                // handlers.
                switch (ComboBoxMaxView.SelectedIndex)
                {
                    case 0: // "All Monitors"
                        HookManager.MaxViewFeature.Policy = MaxViewPolicy.DisplayOnAllDisplays;
                        break;
                    case 1: // "This Monitor"
                        HookManager.MaxViewFeature.Policy = MaxViewPolicy.DisplayOnManualDisplay;
                        break;
                    case 2: // Monitor selection
                        // Opens the monitor dialog, which then moves the selection to 1 or 0; that
                        // change raises this handler again, so the policy comes from the case for
                        // the new index.
                        PromptMonitorSelectionDialogForMaxView();
                        break;
                }
                HookManager.MaxViewFeature.SaveToRegistry();
            }
        }

        // Get DisplayID & OutputIndex For MaxView Feature 
        private int PromptMonitorSelectionDialogForMaxView()
        {
            int returnValue = 0;
            // Set the FormMonitorSelection
            FormMonitorSelection monSel = new FormMonitorSelection();
            monSel.SelectMonitor
                (
                HookManager.MaxViewFeature.Display,
                HookManager.MaxViewFeature.Output,
                HookManager.UseRelativeOutputPosition
                );
            // Display and Output change only on OK; both paths then change the selected index.
            if (monSel.ShowDialog(this) == DialogResult.OK)
            {
                if (HookManager.UseRelativeOutputPosition)
                {
                    HookManager.MaxViewFeature.Output = monSel.SelectedDisplay.OutputOrder;
                }
                else
                {
                    HookManager.MaxViewFeature.Output = monSel.SelectedDisplay.OutputIndex;
                }
                HookManager.MaxViewFeature.Display = monSel.SelectedDisplay.DisplayID;
                // Display and Output are saved and the item text rebuilt, so index 1 shows the
                // chosen monitor before it is selected.
                HookManager.MaxViewFeature.SaveToRegistry();
                UpdateMaxViewComboBox();
                this.ComboBoxMaxView.SelectedIndex = 1;
            }
            else
            {	// Canceled revert to old value
                // Cancel selects index 0, all displays, whatever was selected before the dialog
                // opened.
                this.ComboBoxMaxView.SelectedIndex = 0;
            }
            monSel.Dispose();
            return returnValue;
        }
        
        // Update MaxView ComboBox
        private void UpdateMaxViewComboBox()
        {
            ComboBoxMaxView.BeginUpdate();
            string monString = GetMonitorStringFromMonitorInfo(HookManager.MaxViewFeature.Display, HookManager.MaxViewFeature.Output);
            // Item 1 is the monitor-specific entry; removing and reinserting it replaces its text,
            // and BeginUpdate/EndUpdate prevent a repaint between the two steps. The designer
            // gives the list three items, so index 1 exists.
            this.ComboBoxMaxView.Items.RemoveAt(1);
            this.ComboBoxMaxView.Items.Insert(1, monString);
            ComboBoxMaxView.EndUpdate();
        }

        // Get the MaxView ComboBox Feature
        private int GetMaxViewSelectedIndexFromHookMgrMaxviewIndex()
        {
            // Only DisplayOnManualDisplay maps to 1; every other policy, and a disabled feature,
            // shows 0. Index 2 is never returned, since that entry only opens the dialog.
            if (HookManager.MaxViewFeature.Enabled)
            {
                if (HookManager.MaxViewFeature.Policy == MaxViewPolicy.DisplayOnManualDisplay)
                    return 1;
                else
                    return 0;
            }
            return 0;
        }

        /// <summary>
        /// Center Popup 
        /// </summary>
        private void CheckBoxCenterPopup_CheckedChanged(object sender, EventArgs e)
        {
            if (!mInternalUpdate)
            {
                HookManager.CenterDialogFeature.Enabled = this.CheckBoxCenterPopup.Checked;
                HookManager.CenterDialogFeature.SaveToRegistry();
            }
            // Outside the guard so the combo box follows the checkbox during reloads as well.
            this.ComboBoxCenterPopup.Enabled = this.CheckBoxCenterPopup.Checked;
        }

        // Center Popup combo box update
        private void ComboBoxCenterPopup_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!mInternalUpdate)
            {
                // If one monitor, only offer center only and active monitor
                if (!mMultiMonFeatureMakeSense)
                {
                    // On a single monitor the list holds only Center and Active, so indices 0 and
                    // 1 map to those two; with several monitors all five entries apply.
                    switch (ComboBoxCenterPopup.SelectedIndex)
                    {
                        case 0: // Center
                            HookManager.CenterDialogFeature.Policy = CenterDialog_Policy.CENTERDIALOG_POLICY_CENTER;
                            break;
                        case 1: // active Monitor
                            HookManager.CenterDialogFeature.Policy = CenterDialog_Policy.CENTERDIALOG_POLICY_ACTIVE_MONITOR;
                            break;
                    }
                }
                else
                {
                    switch (ComboBoxCenterPopup.SelectedIndex)
                    {
                        case 0: // Center
                            HookManager.CenterDialogFeature.Policy = CenterDialog_Policy.CENTERDIALOG_POLICY_CENTER;
                            break;
                        case 1: // primary Monitor
                            HookManager.CenterDialogFeature.Policy = CenterDialog_Policy.CENTERDIALOG_POLICY_PRIMARY_MONITOR;
                            break;
                        case 2: // active Monitor
                            HookManager.CenterDialogFeature.Policy = CenterDialog_Policy.CENTERDIALOG_POLICY_ACTIVE_MONITOR;
                            break;
                        case 3: // last active Monitor
                            HookManager.CenterDialogFeature.Policy = CenterDialog_Policy.CENTERDIALOG_POLICY_LAST_USED_MONITOR;
                            break;
                        case 4: // specific Monitor
                            // Opens the dialog; on OK it selects index 3 and on cancel index 0,
                            // and that selection change runs this switch again with the new index.
                            PromptMonitorSelectionDialogForCenterPopup();
                            break;
                    }
                }
                HookManager.CenterDialogFeature.SaveToRegistry();
            }
        }

        // Get DisplayID & OutputIndex For CenterPopup
        private int PromptMonitorSelectionDialogForCenterPopup()
        {
            int returnValue = 0;

            // Set the FormMonitorSelection
            FormMonitorSelection monSel = new FormMonitorSelection();
            monSel.SelectMonitor
                (
                HookManager.CenterDialogFeature.Display,
                HookManager.CenterDialogFeature.Output,
                HookManager.UseRelativeOutputPosition
                );
            if (monSel.ShowDialog(this) == DialogResult.OK)
            {
                if (HookManager.UseRelativeOutputPosition)
                {
                    HookManager.CenterDialogFeature.Output = monSel.SelectedDisplay.OutputOrder;
                }
                else
                {
                    HookManager.CenterDialogFeature.Output = monSel.SelectedDisplay.OutputIndex;
                }
                HookManager.CenterDialogFeature.Display = monSel.SelectedDisplay.DisplayID;
                // Display and Output are saved before the list is rebuilt, so item 3 shows the
                // chosen monitor.
                HookManager.CenterDialogFeature.SaveToRegistry();
                UpdateCenterPopupComboBox();
                ComboBoxCenterPopup.SelectedIndex = 3;
            }
            else
            {	// Canceled
                this.ComboBoxCenterPopup.SelectedIndex = 0;
            }
            monSel.Dispose();
            return returnValue;
        
        }

        // Update the CenterPopup ComboBox
        private void UpdateCenterPopupComboBox()
        {
            ComboBoxCenterPopup.BeginUpdate();
            // Switches between the two-item and the five-item list only when the count does not
            // already match, so repeated reloads leave the list stable.
            if (!mMultiMonFeatureMakeSense)
            {
                // Removed in descending order so the lower indices stay valid; from five items
                // this leaves the original items 0 and 2 as the new 0 and 1, matching the
                // single-monitor switch.
                if (ComboBoxCenterPopup.Items.Count > 2)
                {
                    ComboBoxCenterPopup.Items.RemoveAt(4);
                    ComboBoxCenterPopup.Items.RemoveAt(3);
                    ComboBoxCenterPopup.Items.RemoveAt(1);
                }
            }
            else
            {
                // Insert Primary if needed
                if (ComboBoxCenterPopup.Items.Count < 3)
                {
                    // Rebuilds from the two-item state [0,2]: inserting at 1 gives [0,1,2], at 3
                    // gives [0,1,2,3], and at 4 gives all five in designer order. A new
                    // ResourceManager reads the same resources InitializeComponent used.
                    System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PanelDesktopManagement));
                    this.ComboBoxCenterPopup.Items.Insert(1, resources.GetString("ComboBoxCenterPopup.Items.Items1"));
                    this.ComboBoxCenterPopup.Items.Insert(3, resources.GetString("ComboBoxCenterPopup.Items.Items3"));
                    this.ComboBoxCenterPopup.Items.Insert(4, resources.GetString("ComboBoxCenterPopup.Items.Items4"));
                }
                // Item 3 is replaced with the formatted monitor text on every multi-monitor call,
                // including right after the reinsertion above.
                string monString = GetMonitorStringFromMonitorInfo(this.HookManager.CenterDialogFeature.Display, this.HookManager.CenterDialogFeature.Output);
                ComboBoxCenterPopup.Items.RemoveAt(3);
                ComboBoxCenterPopup.Items.Insert(3, monString);
            }
            ComboBoxCenterPopup.EndUpdate();
        }

        // Get the CenterPopup Feature Index Selected
        private int GetCenterPopupSelectedIndexFromHookMgrCenterPopupIndex()
        {
            // In the single-monitor list, primary, last-used and any other policy fall back to 0,
            // Center.
            if (!mMultiMonFeatureMakeSense)
            {
                switch (HookManager.CenterDialogFeature.Policy)
                {
                    case CenterDialog_Policy.CENTERDIALOG_POLICY_CENTER:
                        return 0;
                    case CenterDialog_Policy.CENTERDIALOG_POLICY_ACTIVE_MONITOR:
                        return 1;
                    default:
                        return 0;
                }
            }
            else
            {
                // Mirrors the multi-monitor switch in the selection handler; no policy maps to 4,
                // which only opens the dialog.
                switch (HookManager.CenterDialogFeature.Policy)
                {
                    case CenterDialog_Policy.CENTERDIALOG_POLICY_CENTER:
                        return 0;
                    case CenterDialog_Policy.CENTERDIALOG_POLICY_PRIMARY_MONITOR:
                        return 1;
                    case CenterDialog_Policy.CENTERDIALOG_POLICY_ACTIVE_MONITOR:
                        return 2;
                    case CenterDialog_Policy.CENTERDIALOG_POLICY_LAST_USED_MONITOR:
                        return 3;
                    default:
                        return 0;
                }
            }
        }
        #endregion

        #region Utility methods

        // Check the current IDisplay is in multi-display
        private bool IsMultiMonitor()
        {
            // More than one attached display counts as multi-monitor; failing that, a compatible
            // primary display with more than one attached output also counts.
            if (AttachedDisplay.All.Length > 1)
            {
                return true;
            }
            else
            {
                IDisplay primaryDisplay = AttachedDisplay.PrimaryDisplay;
                if (PowerDeskCompatibleDisplay.IsCompatible(primaryDisplay))
                {
                    IPowerDeskCompatibleDisplay primaryDisplayAsPDCD = PowerDeskCompatibleDisplay.FromDisplay(primaryDisplay);
                    if (primaryDisplayAsPDCD.AttachedOutputs.Length > 1)
                        return true;
                }
            }
            return false;
        }

        // Get the formatted Monitor String corresponding to Display/Output
        private string GetMonitorStringFromMonitorInfo(int displayID, int outputIndex)
        {
            // Resolves the display and output pair with the same relative-or-absolute output flag
            // the dialogs use.
            SelectedDisplayData monInfo = new SelectedDisplayData(displayID, outputIndex, HookManager.UseRelativeOutputPosition);
            if (monInfo.CurrentDisplayMode != SelectedDisplayData.DisplayMode.DisplayModeMerge)
            {
                // The single format gets one argument, the Windows display index; the merge format
                // also gets the output symbol as a second argument.
                return String.Format(this.InDisplaySingle, monInfo.WindowsDisplayIndex);
            }
            else	// DisplayModeMerge Mode
            {
                return String.Format(this.InDisplayMerge, monInfo.WindowsDisplayIndex, monInfo.OutputSymbol);
            }
        }


        /// <summary>
        /// Get the Hook manager
        /// </summary>
		private HookMgr HookManager
		{
			get
			{
				// Searched once among plugin types that implement IStartable and cached; if no
				// type equals HookMgr the field stays null and the search runs again on the next
				// access.
				if (this.mHookMgr == null)
				{
					// Get the list of the active plugin
					System.Type[] pluginsIStartable = Matrox.PowerDesk.Plugins.PluginFinder.GetTypesByInterface(Matrox.PowerDesk.PowerDeskPlugins.Plugins, typeof(IStartable));

					// Go thru them until we reach the Hook manager
					foreach (System.Type plugin in pluginsIStartable)
					{
						if (plugin.Equals(typeof(HookMgr)))
						{	// Get the instance of the hook manager object
							// The running instance is fetched from PluginInstances, not
							// constructed here.
							this.mHookMgr = (HookMgr)(Matrox.PowerDesk.Plugins.PluginInstances.GetPlugin(plugin));
							break;
						}
					}
				}
				return (this.mHookMgr);
			}
		}

        #region Hypertext links events handlers (RawStarter)

        // Handling the display hyperlink clic
        private void ImageLinkDisplayProperties_Click(object sender, EventArgs e)
        {
            Process process = new Process();
            // Runs the desk.cpl control panel applet through rundll32; UseShellExecute lets the
            // shell resolve the executable.
            process.StartInfo.FileName = "rundll32.exe";
            process.StartInfo.Arguments = "shell32.dll,Control_RunDLL desk.cpl,,3";
            process.StartInfo.UseShellExecute = true;
            process.Start();
        }

        // Handling the multidesk hyperlink clic
        private void ImageLinkMultiDesk_Click(object sender, EventArgs e)
        {
            Process process = new Process();
            // Uses the same registry lookup that decides whether this link is visible; the result
            // is read again at click time, not cached.
            process.StartInfo.FileName = GetMultiDeskPath();
            process.StartInfo.UseShellExecute = true;
            process.Start();
        }

        // Handling a back button event
        private void ImageLinkBack_Click(object sender, EventArgs e)
        {
            this.ClosePanel();
        }

        /// <summary>
        /// Get the MultiDesk Path From the Registry
        /// </summary>
        /// <returns>it returns the path or null if not found in the registry</returns>
        private string GetMultiDeskPath()
        {
            string multideskPath = null;
            // Opens the subkey under HKEY_LOCAL_MACHINE read-only; OpenSubKey returns null when
            // the key is missing, and the method then returns null.
            RegistryKey path = Registry.LocalMachine.OpenSubKey("Software\\Matrox\\PowerDesk\\Version8\\CurrentSettings\\Paths");
            if (path != null)
            {
                multideskPath = (string)path.GetValue("MultiDesk");
                // Appending to a null value gives just the file name part, because string
                // concatenation treats null as empty.
                multideskPath += "\\PDMMD.exe";
                // The key is closed only on the path where it was opened.
                path.Close();
            }
            return multideskPath;
        }
        #endregion
        #endregion // UI Events and Methods
    }
}
