/*
 * Shows and edits the DVDMax settings of the adapter behind one output, as a sub-panel of the
 * control panel form. Each time the panel becomes visible it resolves the adapter from
 * SourceOutput, checks DVDMax support, gets the shared dual-head object and subscribes to its
 * change event. It then runs InitAllControls, UpdateAllControls, UpdateLastAppliedSettings and
 * UpdateApplyButton in that order. User edits are compared with the snapshot fields to enable
 * Apply. ApplySettings writes only the attributes whose controls differ from the snapshot, then
 * calls Applier.PromptAndApply. The mInternalUpdate flag keeps control events raised by code from
 * being treated as user edits.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;

using Matrox;
using SolleNix;
using Matrox.ResourceManagement;
using Matrox.PowerDesk.Devices;
using Matrox.PowerDesk.Settings;
using Matrox.PowerDesk.Features;

namespace Matrox.PowerDesk.UI
{
	/// <summary>Summary description for PanelDVDMaxSettings.</summary>
	internal class PanelDVDMaxSettings : PanelWatermark, ControlSubPanel
	{
		private GroupBox GroupBoxAdvancedSettings;
		private CheckBox CheckBoxScaleOnPageFlip;
		private CheckBox CheckBoxPreserveSourceCropping;
		private GroupBox GroupBoxAspectRatio;
		private ComboBox ComboBoxVideoAspectRatio;
		private Label LabelVideoAspectRatio;
		private ComboBox ComboBoxTVAspectRatio;
		private Label LabelTVAspectRatio;
		private RadioButton RadioButtonPreserveAspectRatio;
		private RadioButton RadioButtonFullScreen;
		private ImageLink ImageLinkApply;
		private ImageLink ImageLinkCancel;
		private ImageLink ImageLinkOK;

		/// <summary>
		/// Set only when DVDMax is supported on the adapter. The panel subscribes to its
		/// DVDMaxChanged event while visible and unsubscribes when hidden or disposed.
		/// </summary>
		private IDVDMaxDualHead mDVDMaxDH = null;
		private IAttachedOutput mSourceOutput = null;
		private IPowerDeskCompatibleAdapter mAdapter = null;

		// Storage to know whether we need to Apply().
		private int mComboBoxTVAspectRatioIndex = 0;
		/// <summary>
		/// These snapshots are filled by UpdateLastAppliedSettings from the controls, not from the
		/// device. UpdateApplyButton and ApplySettings compare the live controls against them.
		/// </summary>
		private int mComboBoxVideoAspectRatioIndex = 0;
		private bool mRadioButtonPreserveAspectRatioSelected = false;
		private bool mRadioButtonPreserveFullScreenSelected = false;
		private bool mCheckBoxPreserveSourceCroppingChecked = false;
		private bool mCheckBoxScaleOnPageFlipChecked = false;

		/// <summary>
		/// Read from the dual-head attributes in InitAllControls. They drive each control's Enabled
		/// state, and UpdateAspectRatioControls reuses two of them.
		/// </summary>
		private bool mPreserveCroppingAdjustable = false;
		private bool mSyncMethodAdjustable = false;
		private bool mAspectRatioAdjustable = false;
		private bool mPreserveAspectRatioAdjustable = false;

		/// <summary>
		/// These gate every read, write and comparison of the matching attribute. A false flag
		/// hides the control, and its value is then never applied.
		/// </summary>
		private bool mPreserveCroppingSupported = false;
		private bool mSyncMethodSupported = false;
		private bool mAspectRatioSupported = false;
		private bool mPreserveAspectRatioSupported = false;

		/// <summary>
		/// True while code changes control values, so SettingsControl_Accessed ignores the
		/// CheckedChanged and SelectedIndexChanged events this raises.
		/// </summary>
		private bool mInternalUpdate = false;
		/// <summary>
		/// Refreshed on every show. When false, UpdateAllControls and ApplySettings return at once
		/// and InitAllControls hides every setting control.
		/// </summary>
		private bool mDVDMaxSupported = false;

		private Image mDefaultImage = null;

		/// <summary>
		/// Taken from the parent form in the Load handler. It maps each control to the description
		/// text the form shows for it.
		/// </summary>
		private ControlDescriptionManager mDescManager = null;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public PanelDVDMaxSettings()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// The DefaultImage property hands back this image, read once from the assembly's
			// embedded resources.
			mDefaultImage = SolvitraResourceReader.ReadImage(Assembly.GetExecutingAssembly(), "DVD Settings.png");
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}

				if (mDVDMaxDH != null)
				{
					// Removing with a new delegate works because delegates compare equal when they
					// share target and method.
					mDVDMaxDH.DVDMaxChanged -= new FeatureChangeHandler(DVDMaxChanged);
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PanelDVDMaxSettings));
			this.GroupBoxAdvancedSettings = new System.Windows.Forms.GroupBox();
			this.CheckBoxScaleOnPageFlip = new System.Windows.Forms.CheckBox();
			this.CheckBoxPreserveSourceCropping = new System.Windows.Forms.CheckBox();
			this.GroupBoxAspectRatio = new System.Windows.Forms.GroupBox();
			this.ComboBoxVideoAspectRatio = new System.Windows.Forms.ComboBox();
			this.LabelVideoAspectRatio = new System.Windows.Forms.Label();
			this.RadioButtonPreserveAspectRatio = new System.Windows.Forms.RadioButton();
			this.RadioButtonFullScreen = new System.Windows.Forms.RadioButton();
			this.ComboBoxTVAspectRatio = new System.Windows.Forms.ComboBox();
			this.LabelTVAspectRatio = new System.Windows.Forms.Label();
			this.ImageLinkApply = new SolleNix.ImageLink();
			this.ImageLinkCancel = new SolleNix.ImageLink();
			this.ImageLinkOK = new SolleNix.ImageLink();
			this.GroupBoxAdvancedSettings.SuspendLayout();
			this.GroupBoxAspectRatio.SuspendLayout();
			this.SuspendLayout();
			// 
			// GroupBoxAdvancedSettings
			// 
			this.GroupBoxAdvancedSettings.AccessibleDescription = ((string)(resources.GetObject("GroupBoxAdvancedSettings.AccessibleDescription")));
			this.GroupBoxAdvancedSettings.AccessibleName = ((string)(resources.GetObject("GroupBoxAdvancedSettings.AccessibleName")));
			this.GroupBoxAdvancedSettings.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("GroupBoxAdvancedSettings.Anchor")));
			this.GroupBoxAdvancedSettings.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("GroupBoxAdvancedSettings.BackgroundImage")));
			this.GroupBoxAdvancedSettings.Controls.AddRange(new System.Windows.Forms.Control[] {
																								   this.CheckBoxScaleOnPageFlip,
																								   this.CheckBoxPreserveSourceCropping});
			this.GroupBoxAdvancedSettings.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("GroupBoxAdvancedSettings.Dock")));
			this.GroupBoxAdvancedSettings.Enabled = ((bool)(resources.GetObject("GroupBoxAdvancedSettings.Enabled")));
			this.GroupBoxAdvancedSettings.Font = ((System.Drawing.Font)(resources.GetObject("GroupBoxAdvancedSettings.Font")));
			this.GroupBoxAdvancedSettings.ForeColor = System.Drawing.SystemColors.ControlText;
			this.GroupBoxAdvancedSettings.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("GroupBoxAdvancedSettings.ImeMode")));
			this.GroupBoxAdvancedSettings.Location = ((System.Drawing.Point)(resources.GetObject("GroupBoxAdvancedSettings.Location")));
			this.GroupBoxAdvancedSettings.Name = "GroupBoxAdvancedSettings";
			this.GroupBoxAdvancedSettings.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("GroupBoxAdvancedSettings.RightToLeft")));
			this.GroupBoxAdvancedSettings.Size = ((System.Drawing.Size)(resources.GetObject("GroupBoxAdvancedSettings.Size")));
			this.GroupBoxAdvancedSettings.TabIndex = ((int)(resources.GetObject("GroupBoxAdvancedSettings.TabIndex")));
			this.GroupBoxAdvancedSettings.TabStop = false;
			this.GroupBoxAdvancedSettings.Text = resources.GetString("GroupBoxAdvancedSettings.Text");
			this.GroupBoxAdvancedSettings.Visible = ((bool)(resources.GetObject("GroupBoxAdvancedSettings.Visible")));
			// 
			// CheckBoxScaleOnPageFlip
			// 
			this.CheckBoxScaleOnPageFlip.AccessibleDescription = ((string)(resources.GetObject("CheckBoxScaleOnPageFlip.AccessibleDescription")));
			this.CheckBoxScaleOnPageFlip.AccessibleName = ((string)(resources.GetObject("CheckBoxScaleOnPageFlip.AccessibleName")));
			this.CheckBoxScaleOnPageFlip.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("CheckBoxScaleOnPageFlip.Anchor")));
			this.CheckBoxScaleOnPageFlip.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("CheckBoxScaleOnPageFlip.Appearance")));
			this.CheckBoxScaleOnPageFlip.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("CheckBoxScaleOnPageFlip.BackgroundImage")));
			this.CheckBoxScaleOnPageFlip.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("CheckBoxScaleOnPageFlip.CheckAlign")));
			this.CheckBoxScaleOnPageFlip.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("CheckBoxScaleOnPageFlip.Dock")));
			this.CheckBoxScaleOnPageFlip.Enabled = ((bool)(resources.GetObject("CheckBoxScaleOnPageFlip.Enabled")));
			this.CheckBoxScaleOnPageFlip.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("CheckBoxScaleOnPageFlip.FlatStyle")));
			this.CheckBoxScaleOnPageFlip.Font = ((System.Drawing.Font)(resources.GetObject("CheckBoxScaleOnPageFlip.Font")));
			this.CheckBoxScaleOnPageFlip.ForeColor = System.Drawing.SystemColors.ControlText;
			this.CheckBoxScaleOnPageFlip.Image = ((System.Drawing.Image)(resources.GetObject("CheckBoxScaleOnPageFlip.Image")));
			this.CheckBoxScaleOnPageFlip.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("CheckBoxScaleOnPageFlip.ImageAlign")));
			this.CheckBoxScaleOnPageFlip.ImageIndex = ((int)(resources.GetObject("CheckBoxScaleOnPageFlip.ImageIndex")));
			this.CheckBoxScaleOnPageFlip.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("CheckBoxScaleOnPageFlip.ImeMode")));
			this.CheckBoxScaleOnPageFlip.Location = ((System.Drawing.Point)(resources.GetObject("CheckBoxScaleOnPageFlip.Location")));
			this.CheckBoxScaleOnPageFlip.Name = "CheckBoxScaleOnPageFlip";
			this.CheckBoxScaleOnPageFlip.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("CheckBoxScaleOnPageFlip.RightToLeft")));
			this.CheckBoxScaleOnPageFlip.Size = ((System.Drawing.Size)(resources.GetObject("CheckBoxScaleOnPageFlip.Size")));
			this.CheckBoxScaleOnPageFlip.TabIndex = ((int)(resources.GetObject("CheckBoxScaleOnPageFlip.TabIndex")));
			this.CheckBoxScaleOnPageFlip.Text = resources.GetString("CheckBoxScaleOnPageFlip.Text");
			this.CheckBoxScaleOnPageFlip.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("CheckBoxScaleOnPageFlip.TextAlign")));
			this.CheckBoxScaleOnPageFlip.Visible = ((bool)(resources.GetObject("CheckBoxScaleOnPageFlip.Visible")));
			this.CheckBoxScaleOnPageFlip.CheckedChanged += new System.EventHandler(this.SettingsControl_Accessed);
			// 
			// CheckBoxPreserveSourceCropping
			// 
			this.CheckBoxPreserveSourceCropping.AccessibleDescription = ((string)(resources.GetObject("CheckBoxPreserveSourceCropping.AccessibleDescription")));
			this.CheckBoxPreserveSourceCropping.AccessibleName = ((string)(resources.GetObject("CheckBoxPreserveSourceCropping.AccessibleName")));
			this.CheckBoxPreserveSourceCropping.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("CheckBoxPreserveSourceCropping.Anchor")));
			this.CheckBoxPreserveSourceCropping.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("CheckBoxPreserveSourceCropping.Appearance")));
			this.CheckBoxPreserveSourceCropping.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("CheckBoxPreserveSourceCropping.BackgroundImage")));
			this.CheckBoxPreserveSourceCropping.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("CheckBoxPreserveSourceCropping.CheckAlign")));
			this.CheckBoxPreserveSourceCropping.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("CheckBoxPreserveSourceCropping.Dock")));
			this.CheckBoxPreserveSourceCropping.Enabled = ((bool)(resources.GetObject("CheckBoxPreserveSourceCropping.Enabled")));
			this.CheckBoxPreserveSourceCropping.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("CheckBoxPreserveSourceCropping.FlatStyle")));
			this.CheckBoxPreserveSourceCropping.Font = ((System.Drawing.Font)(resources.GetObject("CheckBoxPreserveSourceCropping.Font")));
			this.CheckBoxPreserveSourceCropping.ForeColor = System.Drawing.SystemColors.ControlText;
			this.CheckBoxPreserveSourceCropping.Image = ((System.Drawing.Image)(resources.GetObject("CheckBoxPreserveSourceCropping.Image")));
			this.CheckBoxPreserveSourceCropping.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("CheckBoxPreserveSourceCropping.ImageAlign")));
			this.CheckBoxPreserveSourceCropping.ImageIndex = ((int)(resources.GetObject("CheckBoxPreserveSourceCropping.ImageIndex")));
			this.CheckBoxPreserveSourceCropping.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("CheckBoxPreserveSourceCropping.ImeMode")));
			this.CheckBoxPreserveSourceCropping.Location = ((System.Drawing.Point)(resources.GetObject("CheckBoxPreserveSourceCropping.Location")));
			this.CheckBoxPreserveSourceCropping.Name = "CheckBoxPreserveSourceCropping";
			this.CheckBoxPreserveSourceCropping.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("CheckBoxPreserveSourceCropping.RightToLeft")));
			this.CheckBoxPreserveSourceCropping.Size = ((System.Drawing.Size)(resources.GetObject("CheckBoxPreserveSourceCropping.Size")));
			this.CheckBoxPreserveSourceCropping.TabIndex = ((int)(resources.GetObject("CheckBoxPreserveSourceCropping.TabIndex")));
			this.CheckBoxPreserveSourceCropping.Text = resources.GetString("CheckBoxPreserveSourceCropping.Text");
			this.CheckBoxPreserveSourceCropping.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("CheckBoxPreserveSourceCropping.TextAlign")));
			this.CheckBoxPreserveSourceCropping.Visible = ((bool)(resources.GetObject("CheckBoxPreserveSourceCropping.Visible")));
			this.CheckBoxPreserveSourceCropping.CheckedChanged += new System.EventHandler(this.SettingsControl_Accessed);
			// 
			// GroupBoxAspectRatio
			// 
			this.GroupBoxAspectRatio.AccessibleDescription = ((string)(resources.GetObject("GroupBoxAspectRatio.AccessibleDescription")));
			this.GroupBoxAspectRatio.AccessibleName = ((string)(resources.GetObject("GroupBoxAspectRatio.AccessibleName")));
			this.GroupBoxAspectRatio.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("GroupBoxAspectRatio.Anchor")));
			this.GroupBoxAspectRatio.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("GroupBoxAspectRatio.BackgroundImage")));
			this.GroupBoxAspectRatio.Controls.AddRange(new System.Windows.Forms.Control[] {
																							  this.ComboBoxVideoAspectRatio,
																							  this.LabelVideoAspectRatio,
																							  this.RadioButtonPreserveAspectRatio,
																							  this.RadioButtonFullScreen,
																							  this.ComboBoxTVAspectRatio,
																							  this.LabelTVAspectRatio});
			this.GroupBoxAspectRatio.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("GroupBoxAspectRatio.Dock")));
			this.GroupBoxAspectRatio.Enabled = ((bool)(resources.GetObject("GroupBoxAspectRatio.Enabled")));
			this.GroupBoxAspectRatio.Font = ((System.Drawing.Font)(resources.GetObject("GroupBoxAspectRatio.Font")));
			this.GroupBoxAspectRatio.ForeColor = System.Drawing.SystemColors.ControlText;
			this.GroupBoxAspectRatio.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("GroupBoxAspectRatio.ImeMode")));
			this.GroupBoxAspectRatio.Location = ((System.Drawing.Point)(resources.GetObject("GroupBoxAspectRatio.Location")));
			this.GroupBoxAspectRatio.Name = "GroupBoxAspectRatio";
			this.GroupBoxAspectRatio.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("GroupBoxAspectRatio.RightToLeft")));
			this.GroupBoxAspectRatio.Size = ((System.Drawing.Size)(resources.GetObject("GroupBoxAspectRatio.Size")));
			this.GroupBoxAspectRatio.TabIndex = ((int)(resources.GetObject("GroupBoxAspectRatio.TabIndex")));
			this.GroupBoxAspectRatio.TabStop = false;
			this.GroupBoxAspectRatio.Text = resources.GetString("GroupBoxAspectRatio.Text");
			this.GroupBoxAspectRatio.Visible = ((bool)(resources.GetObject("GroupBoxAspectRatio.Visible")));
			// 
			// ComboBoxVideoAspectRatio
			// 
			this.ComboBoxVideoAspectRatio.AccessibleDescription = ((string)(resources.GetObject("ComboBoxVideoAspectRatio.AccessibleDescription")));
			this.ComboBoxVideoAspectRatio.AccessibleName = ((string)(resources.GetObject("ComboBoxVideoAspectRatio.AccessibleName")));
			this.ComboBoxVideoAspectRatio.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ComboBoxVideoAspectRatio.Anchor")));
			this.ComboBoxVideoAspectRatio.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ComboBoxVideoAspectRatio.BackgroundImage")));
			this.ComboBoxVideoAspectRatio.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ComboBoxVideoAspectRatio.Dock")));
			this.ComboBoxVideoAspectRatio.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ComboBoxVideoAspectRatio.DropDownWidth = 121;
			this.ComboBoxVideoAspectRatio.Enabled = ((bool)(resources.GetObject("ComboBoxVideoAspectRatio.Enabled")));
			this.ComboBoxVideoAspectRatio.Font = ((System.Drawing.Font)(resources.GetObject("ComboBoxVideoAspectRatio.Font")));
			this.ComboBoxVideoAspectRatio.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ComboBoxVideoAspectRatio.ImeMode")));
			this.ComboBoxVideoAspectRatio.IntegralHeight = ((bool)(resources.GetObject("ComboBoxVideoAspectRatio.IntegralHeight")));
			this.ComboBoxVideoAspectRatio.ItemHeight = ((int)(resources.GetObject("ComboBoxVideoAspectRatio.ItemHeight")));
			this.ComboBoxVideoAspectRatio.Items.AddRange(new object[] {
																		  resources.GetString("ComboBoxVideoAspectRatio.Items.Items"),
																		  resources.GetString("ComboBoxVideoAspectRatio.Items.Items1")});
			this.ComboBoxVideoAspectRatio.Location = ((System.Drawing.Point)(resources.GetObject("ComboBoxVideoAspectRatio.Location")));
			this.ComboBoxVideoAspectRatio.MaxDropDownItems = ((int)(resources.GetObject("ComboBoxVideoAspectRatio.MaxDropDownItems")));
			this.ComboBoxVideoAspectRatio.MaxLength = ((int)(resources.GetObject("ComboBoxVideoAspectRatio.MaxLength")));
			this.ComboBoxVideoAspectRatio.Name = "ComboBoxVideoAspectRatio";
			this.ComboBoxVideoAspectRatio.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ComboBoxVideoAspectRatio.RightToLeft")));
			this.ComboBoxVideoAspectRatio.Size = ((System.Drawing.Size)(resources.GetObject("ComboBoxVideoAspectRatio.Size")));
			this.ComboBoxVideoAspectRatio.TabIndex = ((int)(resources.GetObject("ComboBoxVideoAspectRatio.TabIndex")));
			this.ComboBoxVideoAspectRatio.Text = resources.GetString("ComboBoxVideoAspectRatio.Text");
			this.ComboBoxVideoAspectRatio.Visible = ((bool)(resources.GetObject("ComboBoxVideoAspectRatio.Visible")));
			this.ComboBoxVideoAspectRatio.SelectedIndexChanged += new System.EventHandler(this.SettingsControl_Accessed);
			// 
			// LabelVideoAspectRatio
			// 
			this.LabelVideoAspectRatio.AccessibleDescription = ((string)(resources.GetObject("LabelVideoAspectRatio.AccessibleDescription")));
			this.LabelVideoAspectRatio.AccessibleName = ((string)(resources.GetObject("LabelVideoAspectRatio.AccessibleName")));
			this.LabelVideoAspectRatio.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("LabelVideoAspectRatio.Anchor")));
			this.LabelVideoAspectRatio.AutoSize = ((bool)(resources.GetObject("LabelVideoAspectRatio.AutoSize")));
			this.LabelVideoAspectRatio.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("LabelVideoAspectRatio.Dock")));
			this.LabelVideoAspectRatio.Enabled = ((bool)(resources.GetObject("LabelVideoAspectRatio.Enabled")));
			this.LabelVideoAspectRatio.Font = ((System.Drawing.Font)(resources.GetObject("LabelVideoAspectRatio.Font")));
			this.LabelVideoAspectRatio.Image = ((System.Drawing.Image)(resources.GetObject("LabelVideoAspectRatio.Image")));
			this.LabelVideoAspectRatio.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("LabelVideoAspectRatio.ImageAlign")));
			this.LabelVideoAspectRatio.ImageIndex = ((int)(resources.GetObject("LabelVideoAspectRatio.ImageIndex")));
			this.LabelVideoAspectRatio.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("LabelVideoAspectRatio.ImeMode")));
			this.LabelVideoAspectRatio.Location = ((System.Drawing.Point)(resources.GetObject("LabelVideoAspectRatio.Location")));
			this.LabelVideoAspectRatio.Name = "LabelVideoAspectRatio";
			this.LabelVideoAspectRatio.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("LabelVideoAspectRatio.RightToLeft")));
			this.LabelVideoAspectRatio.Size = ((System.Drawing.Size)(resources.GetObject("LabelVideoAspectRatio.Size")));
			this.LabelVideoAspectRatio.TabIndex = ((int)(resources.GetObject("LabelVideoAspectRatio.TabIndex")));
			this.LabelVideoAspectRatio.Text = resources.GetString("LabelVideoAspectRatio.Text");
			this.LabelVideoAspectRatio.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("LabelVideoAspectRatio.TextAlign")));
			this.LabelVideoAspectRatio.Visible = ((bool)(resources.GetObject("LabelVideoAspectRatio.Visible")));
			// 
			// RadioButtonPreserveAspectRatio
			// 
			this.RadioButtonPreserveAspectRatio.AccessibleDescription = ((string)(resources.GetObject("RadioButtonPreserveAspectRatio.AccessibleDescription")));
			this.RadioButtonPreserveAspectRatio.AccessibleName = ((string)(resources.GetObject("RadioButtonPreserveAspectRatio.AccessibleName")));
			this.RadioButtonPreserveAspectRatio.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("RadioButtonPreserveAspectRatio.Anchor")));
			this.RadioButtonPreserveAspectRatio.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("RadioButtonPreserveAspectRatio.Appearance")));
			this.RadioButtonPreserveAspectRatio.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("RadioButtonPreserveAspectRatio.BackgroundImage")));
			this.RadioButtonPreserveAspectRatio.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("RadioButtonPreserveAspectRatio.CheckAlign")));
			this.RadioButtonPreserveAspectRatio.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("RadioButtonPreserveAspectRatio.Dock")));
			this.RadioButtonPreserveAspectRatio.Enabled = ((bool)(resources.GetObject("RadioButtonPreserveAspectRatio.Enabled")));
			this.RadioButtonPreserveAspectRatio.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("RadioButtonPreserveAspectRatio.FlatStyle")));
			this.RadioButtonPreserveAspectRatio.Font = ((System.Drawing.Font)(resources.GetObject("RadioButtonPreserveAspectRatio.Font")));
			this.RadioButtonPreserveAspectRatio.Image = ((System.Drawing.Image)(resources.GetObject("RadioButtonPreserveAspectRatio.Image")));
			this.RadioButtonPreserveAspectRatio.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("RadioButtonPreserveAspectRatio.ImageAlign")));
			this.RadioButtonPreserveAspectRatio.ImageIndex = ((int)(resources.GetObject("RadioButtonPreserveAspectRatio.ImageIndex")));
			this.RadioButtonPreserveAspectRatio.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("RadioButtonPreserveAspectRatio.ImeMode")));
			this.RadioButtonPreserveAspectRatio.Location = ((System.Drawing.Point)(resources.GetObject("RadioButtonPreserveAspectRatio.Location")));
			this.RadioButtonPreserveAspectRatio.Name = "RadioButtonPreserveAspectRatio";
			this.RadioButtonPreserveAspectRatio.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("RadioButtonPreserveAspectRatio.RightToLeft")));
			this.RadioButtonPreserveAspectRatio.Size = ((System.Drawing.Size)(resources.GetObject("RadioButtonPreserveAspectRatio.Size")));
			this.RadioButtonPreserveAspectRatio.TabIndex = ((int)(resources.GetObject("RadioButtonPreserveAspectRatio.TabIndex")));
			this.RadioButtonPreserveAspectRatio.TabStop = true;
			this.RadioButtonPreserveAspectRatio.Text = resources.GetString("RadioButtonPreserveAspectRatio.Text");
			this.RadioButtonPreserveAspectRatio.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("RadioButtonPreserveAspectRatio.TextAlign")));
			this.RadioButtonPreserveAspectRatio.Visible = ((bool)(resources.GetObject("RadioButtonPreserveAspectRatio.Visible")));
			this.RadioButtonPreserveAspectRatio.CheckedChanged += new System.EventHandler(this.SettingsControl_Accessed);
			// 
			// RadioButtonFullScreen
			// 
			this.RadioButtonFullScreen.AccessibleDescription = ((string)(resources.GetObject("RadioButtonFullScreen.AccessibleDescription")));
			this.RadioButtonFullScreen.AccessibleName = ((string)(resources.GetObject("RadioButtonFullScreen.AccessibleName")));
			this.RadioButtonFullScreen.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("RadioButtonFullScreen.Anchor")));
			this.RadioButtonFullScreen.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("RadioButtonFullScreen.Appearance")));
			this.RadioButtonFullScreen.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("RadioButtonFullScreen.BackgroundImage")));
			this.RadioButtonFullScreen.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("RadioButtonFullScreen.CheckAlign")));
			this.RadioButtonFullScreen.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("RadioButtonFullScreen.Dock")));
			this.RadioButtonFullScreen.Enabled = ((bool)(resources.GetObject("RadioButtonFullScreen.Enabled")));
			this.RadioButtonFullScreen.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("RadioButtonFullScreen.FlatStyle")));
			this.RadioButtonFullScreen.Font = ((System.Drawing.Font)(resources.GetObject("RadioButtonFullScreen.Font")));
			this.RadioButtonFullScreen.Image = ((System.Drawing.Image)(resources.GetObject("RadioButtonFullScreen.Image")));
			this.RadioButtonFullScreen.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("RadioButtonFullScreen.ImageAlign")));
			this.RadioButtonFullScreen.ImageIndex = ((int)(resources.GetObject("RadioButtonFullScreen.ImageIndex")));
			this.RadioButtonFullScreen.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("RadioButtonFullScreen.ImeMode")));
			this.RadioButtonFullScreen.Location = ((System.Drawing.Point)(resources.GetObject("RadioButtonFullScreen.Location")));
			this.RadioButtonFullScreen.Name = "RadioButtonFullScreen";
			this.RadioButtonFullScreen.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("RadioButtonFullScreen.RightToLeft")));
			this.RadioButtonFullScreen.Size = ((System.Drawing.Size)(resources.GetObject("RadioButtonFullScreen.Size")));
			this.RadioButtonFullScreen.TabIndex = ((int)(resources.GetObject("RadioButtonFullScreen.TabIndex")));
			this.RadioButtonFullScreen.TabStop = true;
			this.RadioButtonFullScreen.Text = resources.GetString("RadioButtonFullScreen.Text");
			this.RadioButtonFullScreen.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("RadioButtonFullScreen.TextAlign")));
			this.RadioButtonFullScreen.Visible = ((bool)(resources.GetObject("RadioButtonFullScreen.Visible")));
			this.RadioButtonFullScreen.CheckedChanged += new System.EventHandler(this.SettingsControl_Accessed);
			// 
			// ComboBoxTVAspectRatio
			// 
			this.ComboBoxTVAspectRatio.AccessibleDescription = ((string)(resources.GetObject("ComboBoxTVAspectRatio.AccessibleDescription")));
			this.ComboBoxTVAspectRatio.AccessibleName = ((string)(resources.GetObject("ComboBoxTVAspectRatio.AccessibleName")));
			this.ComboBoxTVAspectRatio.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ComboBoxTVAspectRatio.Anchor")));
			this.ComboBoxTVAspectRatio.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ComboBoxTVAspectRatio.BackgroundImage")));
			this.ComboBoxTVAspectRatio.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ComboBoxTVAspectRatio.Dock")));
			this.ComboBoxTVAspectRatio.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ComboBoxTVAspectRatio.DropDownWidth = 121;
			this.ComboBoxTVAspectRatio.Enabled = ((bool)(resources.GetObject("ComboBoxTVAspectRatio.Enabled")));
			this.ComboBoxTVAspectRatio.Font = ((System.Drawing.Font)(resources.GetObject("ComboBoxTVAspectRatio.Font")));
			this.ComboBoxTVAspectRatio.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ComboBoxTVAspectRatio.ImeMode")));
			this.ComboBoxTVAspectRatio.IntegralHeight = ((bool)(resources.GetObject("ComboBoxTVAspectRatio.IntegralHeight")));
			this.ComboBoxTVAspectRatio.ItemHeight = ((int)(resources.GetObject("ComboBoxTVAspectRatio.ItemHeight")));
			this.ComboBoxTVAspectRatio.Items.AddRange(new object[] {
																	   resources.GetString("ComboBoxTVAspectRatio.Items.Items"),
																	   resources.GetString("ComboBoxTVAspectRatio.Items.Items1")});
			this.ComboBoxTVAspectRatio.Location = ((System.Drawing.Point)(resources.GetObject("ComboBoxTVAspectRatio.Location")));
			this.ComboBoxTVAspectRatio.MaxDropDownItems = ((int)(resources.GetObject("ComboBoxTVAspectRatio.MaxDropDownItems")));
			this.ComboBoxTVAspectRatio.MaxLength = ((int)(resources.GetObject("ComboBoxTVAspectRatio.MaxLength")));
			this.ComboBoxTVAspectRatio.Name = "ComboBoxTVAspectRatio";
			this.ComboBoxTVAspectRatio.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ComboBoxTVAspectRatio.RightToLeft")));
			this.ComboBoxTVAspectRatio.Size = ((System.Drawing.Size)(resources.GetObject("ComboBoxTVAspectRatio.Size")));
			this.ComboBoxTVAspectRatio.TabIndex = ((int)(resources.GetObject("ComboBoxTVAspectRatio.TabIndex")));
			this.ComboBoxTVAspectRatio.Text = resources.GetString("ComboBoxTVAspectRatio.Text");
			this.ComboBoxTVAspectRatio.Visible = ((bool)(resources.GetObject("ComboBoxTVAspectRatio.Visible")));
			this.ComboBoxTVAspectRatio.SelectedIndexChanged += new System.EventHandler(this.SettingsControl_Accessed);
			// 
			// LabelTVAspectRatio
			// 
			this.LabelTVAspectRatio.AccessibleDescription = ((string)(resources.GetObject("LabelTVAspectRatio.AccessibleDescription")));
			this.LabelTVAspectRatio.AccessibleName = ((string)(resources.GetObject("LabelTVAspectRatio.AccessibleName")));
			this.LabelTVAspectRatio.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("LabelTVAspectRatio.Anchor")));
			this.LabelTVAspectRatio.AutoSize = ((bool)(resources.GetObject("LabelTVAspectRatio.AutoSize")));
			this.LabelTVAspectRatio.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("LabelTVAspectRatio.Dock")));
			this.LabelTVAspectRatio.Enabled = ((bool)(resources.GetObject("LabelTVAspectRatio.Enabled")));
			this.LabelTVAspectRatio.Font = ((System.Drawing.Font)(resources.GetObject("LabelTVAspectRatio.Font")));
			this.LabelTVAspectRatio.Image = ((System.Drawing.Image)(resources.GetObject("LabelTVAspectRatio.Image")));
			this.LabelTVAspectRatio.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("LabelTVAspectRatio.ImageAlign")));
			this.LabelTVAspectRatio.ImageIndex = ((int)(resources.GetObject("LabelTVAspectRatio.ImageIndex")));
			this.LabelTVAspectRatio.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("LabelTVAspectRatio.ImeMode")));
			this.LabelTVAspectRatio.Location = ((System.Drawing.Point)(resources.GetObject("LabelTVAspectRatio.Location")));
			this.LabelTVAspectRatio.Name = "LabelTVAspectRatio";
			this.LabelTVAspectRatio.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("LabelTVAspectRatio.RightToLeft")));
			this.LabelTVAspectRatio.Size = ((System.Drawing.Size)(resources.GetObject("LabelTVAspectRatio.Size")));
			this.LabelTVAspectRatio.TabIndex = ((int)(resources.GetObject("LabelTVAspectRatio.TabIndex")));
			this.LabelTVAspectRatio.Text = resources.GetString("LabelTVAspectRatio.Text");
			this.LabelTVAspectRatio.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("LabelTVAspectRatio.TextAlign")));
			this.LabelTVAspectRatio.Visible = ((bool)(resources.GetObject("LabelTVAspectRatio.Visible")));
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
			this.ImageLinkApply.Margin = ((int)(resources.GetObject("ImageLinkApply.Margin")));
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
			this.ImageLinkCancel.Margin = ((int)(resources.GetObject("ImageLinkCancel.Margin")));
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
			this.ImageLinkOK.Margin = ((int)(resources.GetObject("ImageLinkOK.Margin")));
			this.ImageLinkOK.Name = "ImageLinkOK";
			this.ImageLinkOK.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ImageLinkOK.RightToLeft")));
			this.ImageLinkOK.Size = ((System.Drawing.Size)(resources.GetObject("ImageLinkOK.Size")));
			this.ImageLinkOK.TabIndex = ((int)(resources.GetObject("ImageLinkOK.TabIndex")));
			this.ImageLinkOK.TabStop = true;
			this.ImageLinkOK.Text = resources.GetString("ImageLinkOK.Text");
			this.ImageLinkOK.Visible = ((bool)(resources.GetObject("ImageLinkOK.Visible")));
			this.ImageLinkOK.Click += new System.EventHandler(this.ImageLinkOK_Click);
			// 
			// PanelDVDMaxSettings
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
																		  this.ImageLinkApply,
																		  this.ImageLinkCancel,
																		  this.GroupBoxAdvancedSettings,
																		  this.GroupBoxAspectRatio});
			this.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("$this.Dock")));
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ForeColor = System.Drawing.Color.White;
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "PanelDVDMaxSettings";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.TabIndex = ((int)(resources.GetObject("$this.TabIndex")));
			this.Visible = ((bool)(resources.GetObject("$this.Visible")));
			this.Watermark = ((System.Drawing.Image)(resources.GetObject("$this.Watermark")));
			this.Load += new System.EventHandler(this.PanelDVDMaxSettings_Load);
			this.VisibleChanged += new System.EventHandler(this.PanelDVDMaxSettings_VisibleChanged);
			this.GroupBoxAdvancedSettings.ResumeLayout(false);
			this.GroupBoxAspectRatio.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region ControlSubPanel Members

		string ControlSubPanel.TitleText
		{
			get
			{
				return StaticManagers.StringManager.GetString("PanelTitle.DVDMax.Settings");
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
				return StaticManagers.StringManager.GetString("PanelDVDMaxSettings.Description.Default");
			}
		}

		/// <summary>
		/// This must be set before the panel becomes visible; a null or invalid output makes the
		/// VisibleChanged handler throw and show the error box.
		/// </summary>
		public IAttachedOutput SourceOutput
		{
			set
			{
				mSourceOutput = value;
			}
		}

		#endregion

		#region Event Handlers

		private void PanelDVDMaxSettings_Load(object sender, System.EventArgs e)
		{
			// The cast requires the panel to be hosted directly in a FormControlPanel. ClosePanel
			// relies on the same rule.
			FormControlPanel parent = (FormControlPanel)this.Parent;
			mDescManager = parent.ControlDescriptionManager;

			string checkBoxScaleOnPageFlipDescription 
				= StaticManagers.StringManager.GetString("PanelDVDMaxSettings.Description.ScaleOnPageFlip");
			string checkBoxPreserveSourceCroppingDescription 
				= StaticManagers.StringManager.GetString("PanelDVDMaxSettings.Description.PreserveSourceCropping");
			string comboBoxVideoAspectRatioDescription
				= StaticManagers.StringManager.GetString("PanelDVDMaxSettings.Description.VideoAspectRatio");
			string comboBoxTVAspectRatioDescription
				= StaticManagers.StringManager.GetString("PanelDVDMaxSettings.Description.TVAspectRatio");
			string radioButtonFullScreenDescription
				= StaticManagers.StringManager.GetString("PanelDVDMaxSettings.Description.FullScreen");
			string radioButtonPreserveAspectRatioDescription
				= StaticManagers.StringManager.GetString("PanelDVDMaxSettings.Description.PreserveAspectRatio");
			string applyDescription
				= StaticManagers.StringManager.GetString("ControlPanel.Description.Apply");
			string okDescription
				= StaticManagers.StringManager.GetString("ControlPanel.Description.OK");
			string cancelDescription
				= StaticManagers.StringManager.GetString("ControlPanel.Description.Cancel");

			// Each label shares its combo box's text, so hovering either one shows the same
			// description.
			mDescManager.AddControl(CheckBoxScaleOnPageFlip, checkBoxScaleOnPageFlipDescription);
			mDescManager.AddControl(CheckBoxPreserveSourceCropping, checkBoxPreserveSourceCroppingDescription);
			mDescManager.AddControl(LabelVideoAspectRatio, comboBoxVideoAspectRatioDescription);
			mDescManager.AddControl(ComboBoxVideoAspectRatio, comboBoxVideoAspectRatioDescription);
			mDescManager.AddControl(LabelTVAspectRatio, comboBoxTVAspectRatioDescription);
			mDescManager.AddControl(ComboBoxTVAspectRatio, comboBoxTVAspectRatioDescription);
			mDescManager.AddControl(RadioButtonFullScreen, radioButtonFullScreenDescription);
			mDescManager.AddControl(RadioButtonPreserveAspectRatio, radioButtonPreserveAspectRatioDescription);
			mDescManager.AddControl(ImageLinkApply, applyDescription);
			mDescManager.AddControl(ImageLinkOK, okDescription);
			mDescManager.AddControl(ImageLinkCancel, cancelDescription);
		}

		private void PanelDVDMaxSettings_VisibleChanged(object sender, System.EventArgs e)
		{
			try
			{
				if (Visible)
				{
					// The adapter and support flag are looked up on every show, so a change of
					// adapter or driver state is seen each time the panel is opened.
					if (mSourceOutput != null && mSourceOutput.Valid)
					{
						mAdapter = mSourceOutput.PowerDeskCompatibleAdapter;
						mDVDMaxSupported = DVDMax.IsSupported(mAdapter);
						if (mDVDMaxSupported)
						{
							mDVDMaxDH = DVDMaxDualHeadSingleton.GetInstance(mAdapter);
							// This subscription pairs with the removal in the hidden branch below
							// and with the one in Dispose.
							mDVDMaxDH.DVDMaxChanged += new FeatureChangeHandler(DVDMaxChanged);
						}
					}
					else
					{
						// The throw is caught below. With no adapter resolved, it ends in the
						// generic error box and the panel stays open.
						throw new InvalidOperationException("Source not specified");
					}

					// The order matters. Init sets the supported and adjustable flags that Update
					// needs. The snapshot is then taken from the freshly loaded controls, so
					// UpdateApplyButton finds no difference and Apply starts disabled.
					InitAllControls();
					UpdateAllControls();
					UpdateLastAppliedSettings();
					UpdateApplyButton();
				}
				else
				{
					if (mDVDMaxDH != null)
					{
						mDVDMaxDH.DVDMaxChanged -= new FeatureChangeHandler(DVDMaxChanged);
					}
				}
			}
			catch(Exception ex)
			{
				Log.WriteException(ex);
				// If the adapter no longer supports DVDMax, a warning is shown and the previous
				// sub-panel returns. Any other failure shows a generic error and leaves the panel
				// open. Every catch in this class follows this pattern.
				if (mAdapter != null && !DVDMax.IsSupported(mAdapter))
				{
                    MessageBox.Show(this, StaticManagers.StringManager.GetString("Message.Text.FeatureSupport")
                        , StaticManagers.StringManager.GetString("Message.Caption.Warning")
                        , MessageBoxButtons.OK, MessageBoxIcon.Warning);
					ClosePanel();
				}
				else
				{
					MessageBox.Show(this, StaticManagers.StringManager.GetString("Message.Text.Error")
						, StaticManagers.StringManager.GetString("Message.Caption.Error")
						, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		private void InitAllControls()
		{
			mInternalUpdate = true;
			try
			{
				// When unsupported, the flags keep their old values, but the visibility lines
				// below still hide everything because each one also tests mDVDMaxSupported.
				if (mDVDMaxSupported)
				{
					mPreserveCroppingSupported 
						= mDVDMaxDH.SourceAttributes.IsSupported(DVDMaxSourceAttribute.PreserveCropping);
					mSyncMethodSupported 
						= mDVDMaxDH.SourceAttributes.IsSupported(DVDMaxSourceAttribute.SyncMethod);
					mAspectRatioSupported 
						= mDVDMaxDH.DestinationAttributes.IsSupported(DVDMaxDestinationAttribute.AspectRatio);
					mPreserveAspectRatioSupported 
						= mDVDMaxDH.SourceAttributes.IsSupported(DVDMaxSourceAttribute.PreserveAspectRatio);

					mPreserveCroppingAdjustable 
						= mDVDMaxDH.SourceAttributes.IsAdjustable(DVDMaxSourceAttribute.PreserveCropping);
					mSyncMethodAdjustable 
						= mDVDMaxDH.SourceAttributes.IsAdjustable(DVDMaxSourceAttribute.SyncMethod);
					mAspectRatioAdjustable 
						= mDVDMaxDH.DestinationAttributes.IsAdjustable(DVDMaxDestinationAttribute.AspectRatio);
					mPreserveAspectRatioAdjustable 
						= mDVDMaxDH.SourceAttributes.IsAdjustable(DVDMaxSourceAttribute.PreserveAspectRatio);

					// The video combo and both radio buttons share the PreserveAspectRatio
					// adjustability, because one attribute backs all three.
					CheckBoxPreserveSourceCropping.Enabled = mPreserveCroppingAdjustable;
					CheckBoxScaleOnPageFlip.Enabled = mSyncMethodAdjustable;
					ComboBoxTVAspectRatio.Enabled = mAspectRatioAdjustable;
					ComboBoxVideoAspectRatio.Enabled = mPreserveAspectRatioAdjustable;
					RadioButtonPreserveAspectRatio.Enabled = mPreserveAspectRatioAdjustable;
					RadioButtonFullScreen.Enabled = mPreserveAspectRatioAdjustable;
				}

				CheckBoxPreserveSourceCropping.Visible = mDVDMaxSupported && mPreserveCroppingSupported;
				CheckBoxScaleOnPageFlip.Visible = mDVDMaxSupported && mSyncMethodSupported;
				ComboBoxTVAspectRatio.Visible = mDVDMaxSupported && mAspectRatioSupported;
				ComboBoxVideoAspectRatio.Visible = mDVDMaxSupported && mPreserveAspectRatioSupported;
				RadioButtonPreserveAspectRatio.Visible = mDVDMaxSupported && mPreserveAspectRatioSupported;
				RadioButtonFullScreen.Visible = mDVDMaxSupported && mPreserveAspectRatioSupported;
			}
			catch(Exception ex)
			{
				Log.WriteException(ex);
				if (mAdapter != null && !DVDMax.IsSupported(mAdapter))
				{
                    MessageBox.Show(this, StaticManagers.StringManager.GetString("Message.Text.FeatureSupport")
                        , StaticManagers.StringManager.GetString("Message.Caption.Warning")
                        , MessageBoxButtons.OK, MessageBoxIcon.Warning);
					ClosePanel();
				}
				else
				{
					MessageBox.Show(this, StaticManagers.StringManager.GetString("Message.Text.Error")
						, StaticManagers.StringManager.GetString("Message.Caption.Error")
						, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}

			// This is reset after the try/catch, so a failure cannot leave user events suppressed.
			mInternalUpdate = false;
		}

		private void UpdateAllControls()
		{
			if (!mDVDMaxSupported)
				return;

			mInternalUpdate = true;
			try
			{
				if (mPreserveCroppingSupported)
				{
					CheckBoxPreserveSourceCropping.Checked = mDVDMaxDH.SourceAttributes.PreserveCropping;
				}
				if (mSyncMethodSupported)
				{
					CheckBoxScaleOnPageFlip.Checked = (mDVDMaxDH.SourceAttributes.SyncMethod == DVDMaxSyncMethod.ScaleOnPageFlip);
				}
				if (mAspectRatioSupported)
				{
					// DestinationAttributes.AspectRatio maps SixteenByNine to index 1. FourByThree
					// or any other value maps to index 0, matching the two combo items.
					switch (mDVDMaxDH.DestinationAttributes.AspectRatio)
					{
						case DVDMaxAspectRatio.SixteenByNine:
							ComboBoxTVAspectRatio.SelectedIndex = 1;
							break;
						case DVDMaxAspectRatio.FourByThree:
						default:
							ComboBoxTVAspectRatio.SelectedIndex = 0;
							break;
					}
				}
				if (mPreserveAspectRatioSupported)
				{
					// MaxViewing maps to index 1. Every other value, including StretchToFit, maps
					// to index 0. StretchToFit is instead shown by the radio buttons below.
					switch (mDVDMaxDH.SourceAttributes.PreserveAspectRatio)
					{
						case DVDMaxPreserveAspectRatioMethod.MaxViewing:
							ComboBoxVideoAspectRatio.SelectedIndex = 1;
							break;
						case DVDMaxPreserveAspectRatioMethod.ForceSourceAspectRatio:
						default:
							ComboBoxVideoAspectRatio.SelectedIndex = 0;
							break;
					}
				}
				if (mPreserveAspectRatioSupported)
				{
					// The radio pair is set explicitly on both sides, and the checked button gets
					// focus.
					if (mDVDMaxDH.SourceAttributes.PreserveAspectRatio == DVDMaxPreserveAspectRatioMethod.StretchToFit)
					{
						RadioButtonFullScreen.Checked = true;
						RadioButtonFullScreen.Focus();
						RadioButtonPreserveAspectRatio.Checked = false;
					}
					else
					{
						RadioButtonFullScreen.Checked = false;
						RadioButtonPreserveAspectRatio.Checked = true;
						RadioButtonPreserveAspectRatio.Focus();
					}
				}
				// This runs last, so the combos' Enabled state reflects the radio button just
				// loaded.
				UpdateAspectRatioControls();
			}
			catch(Exception ex)
			{
				Log.WriteException(ex);
				if (mAdapter != null && !DVDMax.IsSupported(mAdapter))
				{
                    MessageBox.Show(this, StaticManagers.StringManager.GetString("Message.Text.FeatureSupport")
                        , StaticManagers.StringManager.GetString("Message.Caption.Warning")
                        , MessageBoxButtons.OK, MessageBoxIcon.Warning);
					ClosePanel();
				}
				else
				{
					MessageBox.Show(this, StaticManagers.StringManager.GetString("Message.Text.Error")
						, StaticManagers.StringManager.GetString("Message.Caption.Error")
						, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}

			mInternalUpdate = false;
		}

		private void UpdateAspectRatioControls()
		{
			mInternalUpdate = true;
			// For example, with Full screen checked both combos are disabled even if adjustable.
			// With Preserve checked, each combo follows its own adjustability flag.
			ComboBoxTVAspectRatio.Enabled = !RadioButtonFullScreen.Checked && mAspectRatioAdjustable;
			ComboBoxVideoAspectRatio.Enabled = !RadioButtonFullScreen.Checked && mPreserveAspectRatioAdjustable;
			mInternalUpdate = false;
		}

		private void UpdateApplyButton()
		{
			// Each test runs only while bChanged is still false, so the first difference found
			// decides the result.
			bool bChanged = false;

			if (mPreserveCroppingSupported 
				&& mCheckBoxPreserveSourceCroppingChecked != CheckBoxPreserveSourceCropping.Checked)
			{
				bChanged = true;
			}
			if (!bChanged && mSyncMethodSupported 
				&& mCheckBoxScaleOnPageFlipChecked != CheckBoxScaleOnPageFlip.Checked)
			{
				bChanged = true;
			}

			//TV Aspect Ratio, Video Aspect Ratio, Full Screen and Preserve Aspect Ratio.
			//Whether Apply button should be enabled depends on the selection of Full Screen or Preserve Aspect Ratio radio buttons.
			if (!RadioButtonFullScreen.Checked)
			{
				// While Full screen is checked, combo differences are ignored because
				// ApplySettings would not write them. Switching Full screen on or off still counts
				// through the radio comparisons below.
				if (!bChanged && mAspectRatioSupported
					&& mComboBoxTVAspectRatioIndex != ComboBoxTVAspectRatio.SelectedIndex)
				{
					bChanged = true;
				}
				
				if (!bChanged && mPreserveAspectRatioSupported 
					&& mComboBoxVideoAspectRatioIndex != ComboBoxVideoAspectRatio.SelectedIndex)
				{
					bChanged = true;
				}
			}

			if (!bChanged && mPreserveAspectRatioSupported 
				&& mRadioButtonPreserveFullScreenSelected != RadioButtonFullScreen.Checked) 
			{
				bChanged = true;
			}

			if (!bChanged && mPreserveAspectRatioSupported 
				&& mRadioButtonPreserveAspectRatioSelected != RadioButtonPreserveAspectRatio.Checked)
			{
				bChanged = true;
			}

			// Apply stays disabled when every control matches the snapshot, including after the
			// user reverts an edit by hand.
			ImageLinkApply.Enabled = bChanged;
		}

		private void UpdateLastAppliedSettings()
		{
			// The callers run this after UpdateAllControls, so the snapshot mirrors the device
			// values just loaded.
			mCheckBoxPreserveSourceCroppingChecked = CheckBoxPreserveSourceCropping.Checked;
			mCheckBoxScaleOnPageFlipChecked = CheckBoxScaleOnPageFlip.Checked;
			mComboBoxTVAspectRatioIndex = ComboBoxTVAspectRatio.SelectedIndex;
			mComboBoxVideoAspectRatioIndex = ComboBoxVideoAspectRatio.SelectedIndex;
			mRadioButtonPreserveFullScreenSelected = RadioButtonFullScreen.Checked;
			mRadioButtonPreserveAspectRatioSelected = RadioButtonPreserveAspectRatio.Checked;
		}

		private void ApplySettings()
		{
			if (!mDVDMaxSupported)
				return;

			try
			{
				// Full screen writes StretchToFit only when that radio was newly selected. The
				// combo values are left untouched in that case.
				if (RadioButtonFullScreen.Checked)
				{
					if (mPreserveAspectRatioSupported 
						&& RadioButtonFullScreen.Checked != mRadioButtonPreserveFullScreenSelected)
					{
						mDVDMaxDH.SourceAttributes.PreserveAspectRatio 
							= DVDMaxPreserveAspectRatioMethod.StretchToFit;
					}
				}
				else
				{
					// Only set TV aspect ratio if it changed or preserve aspect ratio was newly selected.
					if (mAspectRatioSupported)
					{
						// For example, going from Full screen back to Preserve with the TV combo
						// still at index 0 differs on the radio, so FourByThree is written again.
						if (mRadioButtonPreserveAspectRatioSelected != RadioButtonPreserveAspectRatio.Checked
							|| ComboBoxTVAspectRatio.SelectedIndex != mComboBoxTVAspectRatioIndex)
						{
							switch (ComboBoxTVAspectRatio.SelectedIndex)
							{
								case 1:
									mDVDMaxDH.DestinationAttributes.AspectRatio = DVDMaxAspectRatio.SixteenByNine;
									break;
								case 0:
								default:
									mDVDMaxDH.DestinationAttributes.AspectRatio = DVDMaxAspectRatio.FourByThree;
									break;
							}
						}
					}

					// Only set video aspect ratio if it changed or preserve aspect ratio was newly selected.
					if (mPreserveAspectRatioSupported)
					{
						if (mRadioButtonPreserveAspectRatioSelected != RadioButtonPreserveAspectRatio.Checked
							|| ComboBoxVideoAspectRatio.SelectedIndex != mComboBoxVideoAspectRatioIndex)
						{
							// Index 0 writes ForceSourceAspectRatio and any other index writes
							// MaxViewing. This mirrors the mapping used when loading.
							if (ComboBoxVideoAspectRatio.SelectedIndex == 0)
							{
								mDVDMaxDH.SourceAttributes.PreserveAspectRatio 
									= DVDMaxPreserveAspectRatioMethod.ForceSourceAspectRatio;
							}
							else
							{
								mDVDMaxDH.SourceAttributes.PreserveAspectRatio 
									= DVDMaxPreserveAspectRatioMethod.MaxViewing;
							}
						}
					}
				}

				if (mSyncMethodSupported)
				{
					// The sync method is written only when the checkbox changed. Unchecked maps to
					// DirectDraw.
					if (CheckBoxScaleOnPageFlip.Checked != mCheckBoxScaleOnPageFlipChecked)
					{
						if (CheckBoxScaleOnPageFlip.Checked)
						{
							mDVDMaxDH.SourceAttributes.SyncMethod 
								= DVDMaxSyncMethod.ScaleOnPageFlip;
						}
						else
						{
							mDVDMaxDH.SourceAttributes.SyncMethod 
								= DVDMaxSyncMethod.DirectDraw;
						}
					}
				}

				if (mPreserveCroppingSupported)
				{
					if (mCheckBoxPreserveSourceCroppingChecked != CheckBoxPreserveSourceCropping.Checked)
					{
						mDVDMaxDH.SourceAttributes.PreserveCropping = CheckBoxPreserveSourceCropping.Checked;
					}
				}

				// This call is reached even when no attribute was written in this pass. Exceptions
				// from it land in the shared catch below.
				Applier.PromptAndApply(this, mDVDMaxDH);
			}
			catch(Exception ex)
			{
				Log.WriteException(ex);
				if (mAdapter != null && !DVDMax.IsSupported(mAdapter))
				{
                    MessageBox.Show(this, StaticManagers.StringManager.GetString("Message.Text.FeatureSupport")
                        , StaticManagers.StringManager.GetString("Message.Caption.Warning")
                        , MessageBoxButtons.OK, MessageBoxIcon.Warning);
					ClosePanel();
				}
				else
				{
					MessageBox.Show(this, StaticManagers.StringManager.GetString("Message.Text.Error")
						, StaticManagers.StringManager.GetString("Message.Caption.Error")
						, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		private void ClosePanel()
		{
			// This returns to the previous sub-panel of the hosting form.
			FormControlPanel parent = (FormControlPanel)this.Parent;
			parent.ShowPreviousSubPanel();
		}

		private void DVDMaxChanged(object sender, FeatureChanges changes)
		{
			// Events whose sender is this panel are ignored.
			if (sender != this)
			{
				// Destination or plug changes close the panel. An adjustability change reruns the
				// full refresh, which replaces any unapplied edits with device values and takes a
				// new snapshot.
				if ((changes & FeatureChanges.DestinationChanges) == FeatureChanges.DestinationChanges 
					|| (changes & FeatureChanges.Plugged) == FeatureChanges.Plugged)
				{
					ClosePanel();
					return;
				}
				
				if ((changes & FeatureChanges.Adjustability) == FeatureChanges.Adjustability)
				{
					InitAllControls();
					UpdateAllControls();
					UpdateLastAppliedSettings();
					UpdateApplyButton();
				}
			}
		}

		private void SettingsControl_Accessed(object sender, System.EventArgs e)
		{
			// Only user edits reach here. Each one refreshes the combos' Enabled state and
			// re-evaluates Apply.
			if (!mInternalUpdate)
			{
				UpdateAspectRatioControls();
				UpdateApplyButton();
			}
		}

		private void ImageLinkApply_Click(object sender, System.EventArgs e)
		{
			// After applying, the controls are reloaded from the device and the snapshot is
			// retaken, so Apply disables until the next edit.
			ApplySettings();
			UpdateAllControls();
			UpdateLastAppliedSettings();
			UpdateApplyButton();
		}

		private void ImageLinkOK_Click(object sender, System.EventArgs e)
		{
			// ApplySettings handles its own exceptions, so the panel closes even when applying
			// failed.
			ApplySettings();
			ClosePanel();
		}

		private void ImageLinkCancel_Click(object sender, System.EventArgs e)
		{
			// Nothing is written. The controls are reloaded from the device the next time the
			// panel is shown.
			ClosePanel();
		}

		#endregion

	}
}
