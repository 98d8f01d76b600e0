/*
 * Shows the first adapter's desktop configuration and lets the user switch between single, clone,
 * merged and independent multi-display modes. The constructor loads the icon and splash images,
 * choosing a TV set when any output's monitor is a TV. Load registers hover descriptions and tags
 * each mode link with a DesktopModeData. Becoming visible fetches the adapter settings and, when
 * supported, the clone feature, subscribes to their change events, checks the radio button
 * matching the current mode and refreshes the links. Clicking a mode link writes
 * CurrentDesktopUsageMode, whose setter changes the desktop mode and clone state and applies them.
 * Outside changes refresh the panel or close it, and hiding unsubscribes.
 */
using System;
using System.Drawing;
using System.Diagnostics;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;
using Microsoft.Win32;
using Matrox.PowerDesk;
using Matrox.PowerDesk.Devices;
using SolleNix;
using Matrox.PowerDesk.Features;
using Matrox.ResourceManagement;
using Matrox.MatroxUtilities;
using Matrox.PowerDesk.Escapes;

namespace Matrox.PowerDesk.UI
{
	/// <summary>
	/// Summary description for PanelMultiDisplaySettings.
	/// </summary>
	internal partial class PanelMultiDisplaySettings : PanelWatermark, ControlSubPanel
	{
        private System.Windows.Forms.Panel PanelTasks;
		private SolleNix.ImageLink ImageLinkBack;
		private SolleNix.ImageLink ImageLinkSingleNoFeature;
		private SolleNix.ImageLink ImageLinkSingle;
		private SolleNix.ImageLink ImageLinkMultiDisplays;
		private SolleNix.ImageLink ImageLinkMultiDisplaysFeaturesOnThird;
		private SolleNix.ImageLink ImageLinkClone;
		private SolleNix.ImageLink ImageLinkMerge2;
		private SolleNix.ImageLink ImageLinkMerge2FeaturesOnThird;
		private SolleNix.ImageLink ImageLinkMerge3;
		private System.Windows.Forms.Label LabelAvailableConfigurations;
		private SolleNix.ImageLink ImageLinkDisplayProperties;
		private System.Windows.Forms.RadioButton RadioButtonThree;
		private System.Windows.Forms.RadioButton RadioButtonOne;
		private System.Windows.Forms.RadioButton RadioButtonTwo;
		/// <summary>
		/// Settings object for mAdapter that is read for the current and supported desktop modes
		/// and written by the CurrentDesktopUsageMode setter; it is replaced on every display
		/// change, so nothing else should hold on to it.
		/// </summary>
		private IPowerDeskCompatibleAdapterSettings mAdapterSettings = null;
		/// <summary>
		/// Clone feature instance for mAdapter; it stays null until clone is found to be supported,
		/// and every use is guarded by mCloneSupported.
		/// </summary>
		private ICloneDualHead mCloneDH = null;
		/// <summary>
		/// Set while the update methods run, so that CheckedChanged events they cause return at
		/// once in RadioButton_CheckedChanged instead of recursing into UpdateControlsVisibility.
		/// </summary>
		private bool mInternalUpdate = false;
		/// <summary>
		/// Result of the clone support check made when the panel is shown, or later in the setter;
		/// when true, mCloneDH is expected to be non-null.
		/// </summary>
		private bool mCloneSupported = false;
		private System.Windows.Forms.GroupBox GroupBoxNumberOfMonitors;
		private SolleNix.ImageLink ImageLinkSetMergeOutputsLayout;
		private System.Windows.Forms.Label LabelCurrentSelectionTitle;
		private System.Windows.Forms.Label LabelCurrentSelection;
		private System.Windows.Forms.PictureBox PictureBoxCurrentSelection;
		private SolleNix.ImageLink ImageLinkHelp;
		private System.Windows.Forms.Label LabelDisplaysTitle;
		/// <summary>
		/// First adapter in the system, chosen in the constructor; every query and setting in this
		/// panel goes through it.
		/// </summary>
		IPowerDeskCompatibleAdapter mAdapter = null;
		private Color mSelectedColor = Color.Silver;
		/// <summary>
		/// Image returned through ControlSubPanel.DefaultImage.
		/// </summary>
		private Image mDefaultImage = null;
		// splash screens for images
		private Image  mSingleNoFeatureSplash = null;
		private Image  mSingleFeaturesOnSecondSplash = null;
		private Image  mCloneSplash = null;
		private Image  mMerge2Splash = null;
		private Image  mMerge2FeaturesOnThirdSplash = null;
		private Image  mMultiDisplaySplash = null;
		private Image  mMultiDisplayFeaturesOnThirdSplash = null;
		private Image  mMerge3Splash = null;
		// icons, i.e. the clickable images in the panel
		private Image  mSingleNoFeatureIcon = null;
		private Image  mSingleFeaturesOnSecondIcon = null;
		private Image  mCloneIcon = null;
		private Image  mMerge2Icon = null;
		private Image  mMerge2FeaturesOnThirdIcon = null;
		private Image  mMultiDisplayIcon = null;
		private Image  mMultiDisplayFeaturesOnThirdIcon = null;
		private Image  mMerge3Icon = null;
		// manager that keeps track of hovering
		private ControlDescriptionManager mDescManager = null;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Per-link record stored in each mode link's Tag. mode identifies the configuration,
		/// numberOfMonitorsUsed is compared with the 1, 2 or 3 held in the radio buttons' Tags, and
		/// the images and text are copied to the current-selection controls. Because this is a
		/// struct, reading it from Tag gives a copy, so changing a field of that copy leaves the
		/// Tag unchanged.
		/// </summary>
		private struct DesktopModeData
		{
			public DesktopModeData(DesktopUsageMode thisMode, int thisNumberOfMonitorsUsed,
				Image splash, Image icon, string description)
			{
				mode = thisMode;
				numberOfMonitorsUsed = thisNumberOfMonitorsUsed;
				splashImage = splash;
				iconImage = icon;
				descriptionText = description;
			}

			public DesktopUsageMode  mode;
			public int  numberOfMonitorsUsed;
			public Image  splashImage;
			public Image  iconImage;
			public string descriptionText;
		}

		/// <summary>
		/// Chooses the adapter before loading any image, because FeaturesSupportedInMerge3 queries
		/// mAdapter to pick the Merge3 image set.
		/// </summary>
		public PanelMultiDisplaySettings()
		{
			// This call is required by the Windows.Forms Designer.
			this.InitializeComponent();

			bool tvPresent = false;

			mAdapter = PowerDeskCompatibleAdapter.All[0];
			
			// find out if we are dealing with mobility card with a TV encoder. Use different icon.
			// Try to do a cast on one of the output, the Auto monitor will fail
			foreach (IOutput op in mAdapter.Outputs)
			{
				// A monitor lookup that throws is logged and skipped, so one unusable output does
				// not stop the scan of the rest; the first TV monitor found ends the loop.
				try
				{
					IPowerDeskCompatibleMonitor monitor = PowerDeskCompatibleMonitor.FromOutput(op);

					if (monitor.Type == MonitorType.TV)
					{
						tvPresent = true;
						break;
					}
				}
				catch(Exception ex)
				{
					Log.WriteException(ex);
				}
			}
			
			Assembly a = Assembly.GetExecutingAssembly();		
			mDefaultImage = SolvitraResourceReader.ReadImage(a,"Desktop Use.png");
			// icons that will start a display mode
			mSingleNoFeatureIcon = SolvitraResourceReader.ReadImage(a,"1 icon.png");
			// larger splash screens for each display mode
			mSingleNoFeatureSplash = SolvitraResourceReader.ReadImage(a,"1 splash.png");
			// Merge3 uses a different image pair when neither feature checked by
			// FeaturesSupportedInMerge3 is available for that layout; Load also renames its link
			// in that case.
			if(FeaturesSupportedInMerge3)
			{
				mMerge3Icon = SolvitraResourceReader.ReadImage(a,"3_stretched icon.png");
				mMerge3Splash = SolvitraResourceReader.ReadImage(a,"3_stretched splash.png");
			}
			else
			{
				mMerge3Icon = SolvitraResourceReader.ReadImage(a,"3_stretched_no_features icon.png");
				mMerge3Splash = SolvitraResourceReader.ReadImage(a,"3_stretched_no_features splash.png");
			}

			// Both branches fill the same six splash fields and six icon fields, so the rest of
			// the panel does not need to know whether a TV is present.
			if (!tvPresent)
			{
				// now same as above but for non-TV adapters
				mSingleFeaturesOnSecondSplash = SolvitraResourceReader.ReadImage(a,"1+1 splash.png");
				mCloneSplash = SolvitraResourceReader.ReadImage(a,"1+1_clone splash.png");
				mMerge2Splash = SolvitraResourceReader.ReadImage(a,"2_stretched splash.png");
				mMerge2FeaturesOnThirdSplash = SolvitraResourceReader.ReadImage(a,"2+1_stretched splash.png");
				mMultiDisplaySplash = SolvitraResourceReader.ReadImage(a,"2_independent splash.png");
				mMultiDisplayFeaturesOnThirdSplash = SolvitraResourceReader.ReadImage(a,"2+1_independent splash.png");

				mSingleFeaturesOnSecondIcon = SolvitraResourceReader.ReadImage(a,"1+1 icon.png");
				mCloneIcon = SolvitraResourceReader.ReadImage(a,"1+1_clone icon.png");
				mMerge2Icon = SolvitraResourceReader.ReadImage(a,"2_stretched icon.png");
				mMerge2FeaturesOnThirdIcon = SolvitraResourceReader.ReadImage(a,"2+1_stretched icon.png");
				mMultiDisplayIcon = SolvitraResourceReader.ReadImage(a,"2_independent icon.png");
				mMultiDisplayFeaturesOnThirdIcon = SolvitraResourceReader.ReadImage(a,"2+1_independent icon.png");
			}
			else
			{
				// now same as above but for TV adapters
				mSingleFeaturesOnSecondSplash = SolvitraResourceReader.ReadImage(a,"1+1_TV splash.png");
				mCloneSplash = SolvitraResourceReader.ReadImage(a,"1+1_clone_TV splash.png");
				mMerge2Splash = SolvitraResourceReader.ReadImage(a,"2_stretched_TV splash.png");
				mMerge2FeaturesOnThirdSplash = SolvitraResourceReader.ReadImage(a,"2+1_stretched_TV splash.png");
				mMultiDisplaySplash = SolvitraResourceReader.ReadImage(a,"2_independent_TV splash.png");
				mMultiDisplayFeaturesOnThirdSplash = SolvitraResourceReader.ReadImage(a,"2+1_independent_TV splash.png");

				mSingleFeaturesOnSecondIcon = SolvitraResourceReader.ReadImage(a,"1+1_TV icon.png");
				mCloneIcon = SolvitraResourceReader.ReadImage(a,"1+1_clone_TV icon.png");
				mMerge2Icon = SolvitraResourceReader.ReadImage(a,"2_stretched_TV icon.png");
				mMerge2FeaturesOnThirdIcon = SolvitraResourceReader.ReadImage(a,"2+1_stretched_TV icon.png");
				mMultiDisplayIcon = SolvitraResourceReader.ReadImage(a,"2_independent_TV icon.png");
				mMultiDisplayFeaturesOnThirdIcon = SolvitraResourceReader.ReadImage(a,"2+1_independent_TV icon.png");
	
			}

			// Disable help button if help is not present
			this.ImageLinkHelp.Visible = PowerDeskHelp.Present;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Removes the same handlers that the hide path removes, in case the panel is disposed
			// while still visible and subscribed; removing with a new delegate works because
			// delegates compare equal by target and method.
			if( disposing )
			{
				if(components != null)
					components.Dispose();

				if (mCloneDH != null)
					mCloneDH.CloneChanged -= new FeatureChangeHandler(CloneChanged);
				if (mAdapterSettings != null)
					mAdapterSettings.AdapterSettingsChanged -= new AdapterSettingsChangeHandler(AdapterSettingsChanged); 

				CustomSystemEvents.DisplayChanged -= new System.EventHandler(DisplayChanged);
			}
			base.Dispose( disposing );
		}
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PanelMultiDisplaySettings));
            this.PanelTasks = new System.Windows.Forms.Panel();
            this.ImageLinkMerge3 = new SolleNix.ImageLink();
            this.ImageLinkMerge2FeaturesOnThird = new SolleNix.ImageLink();
            this.ImageLinkMultiDisplaysFeaturesOnThird = new SolleNix.ImageLink();
            this.ImageLinkClone = new SolleNix.ImageLink();
            this.ImageLinkMerge2 = new SolleNix.ImageLink();
            this.ImageLinkMultiDisplays = new SolleNix.ImageLink();
            this.ImageLinkSingle = new SolleNix.ImageLink();
            this.ImageLinkSingleNoFeature = new SolleNix.ImageLink();
            this.ImageLinkBack = new SolleNix.ImageLink();
            this.LabelAvailableConfigurations = new System.Windows.Forms.Label();
            this.ImageLinkDisplayProperties = new SolleNix.ImageLink();
            this.RadioButtonThree = new System.Windows.Forms.RadioButton();
            this.RadioButtonOne = new System.Windows.Forms.RadioButton();
            this.RadioButtonTwo = new System.Windows.Forms.RadioButton();
            this.GroupBoxNumberOfMonitors = new System.Windows.Forms.GroupBox();
            this.LabelDisplaysTitle = new System.Windows.Forms.Label();
            this.ImageLinkSetMergeOutputsLayout = new SolleNix.ImageLink();
            this.ImageLinkHelp = new SolleNix.ImageLink();
            this.LabelCurrentSelectionTitle = new System.Windows.Forms.Label();
            this.LabelCurrentSelection = new System.Windows.Forms.Label();
            this.PictureBoxCurrentSelection = new System.Windows.Forms.PictureBox();
            this.PanelTasks.SuspendLayout();
            this.GroupBoxNumberOfMonitors.SuspendLayout();
            this.SuspendLayout();
            // 
            // PanelTasks
            // 
            this.PanelTasks.AccessibleDescription = ((string)(resources.GetObject("PanelTasks.AccessibleDescription")));
            this.PanelTasks.AccessibleName = ((string)(resources.GetObject("PanelTasks.AccessibleName")));
            this.PanelTasks.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("PanelTasks.Anchor")));
            this.PanelTasks.AutoScroll = ((bool)(resources.GetObject("PanelTasks.AutoScroll")));
            this.PanelTasks.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("PanelTasks.AutoScrollMargin")));
            this.PanelTasks.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("PanelTasks.AutoScrollMinSize")));
            this.PanelTasks.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("PanelTasks.BackgroundImage")));
            this.PanelTasks.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.PanelTasks.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.ImageLinkMerge3,
            this.ImageLinkMerge2FeaturesOnThird,
            this.ImageLinkMultiDisplaysFeaturesOnThird,
            this.ImageLinkClone,
            this.ImageLinkMerge2,
            this.ImageLinkMultiDisplays,
            this.ImageLinkSingle,
            this.ImageLinkSingleNoFeature});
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
            // ImageLinkMerge3
            // 
            this.ImageLinkMerge3.AccessibleDescription = ((string)(resources.GetObject("ImageLinkMerge3.AccessibleDescription")));
            this.ImageLinkMerge3.AccessibleName = ((string)(resources.GetObject("ImageLinkMerge3.AccessibleName")));
            this.ImageLinkMerge3.ActiveLinkColor = System.Drawing.SystemColors.ControlText;
            this.ImageLinkMerge3.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ImageLinkMerge3.Anchor")));
            this.ImageLinkMerge3.AutoScroll = ((bool)(resources.GetObject("ImageLinkMerge3.AutoScroll")));
            this.ImageLinkMerge3.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ImageLinkMerge3.AutoScrollMargin")));
            this.ImageLinkMerge3.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ImageLinkMerge3.AutoScrollMinSize")));
            this.ImageLinkMerge3.BackColor = System.Drawing.Color.Transparent;
            this.ImageLinkMerge3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ImageLinkMerge3.BackgroundImage")));
            this.ImageLinkMerge3.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ImageLinkMerge3.Dock")));
            this.ImageLinkMerge3.Enabled = ((bool)(resources.GetObject("ImageLinkMerge3.Enabled")));
            this.ImageLinkMerge3.Font = ((System.Drawing.Font)(resources.GetObject("ImageLinkMerge3.Font")));
            this.ImageLinkMerge3.HoverLinkColor = System.Drawing.SystemColors.HotTrack;
            this.ImageLinkMerge3.Image = ((System.Drawing.Bitmap)(resources.GetObject("ImageLinkMerge3.Image")));
            this.ImageLinkMerge3.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ImageLinkMerge3.ImeMode")));
            this.ImageLinkMerge3.LinkColor = System.Drawing.SystemColors.ControlText;
            this.ImageLinkMerge3.Location = ((System.Drawing.Point)(resources.GetObject("ImageLinkMerge3.Location")));
            this.ImageLinkMerge3.Name = "ImageLinkMerge3";
            this.ImageLinkMerge3.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ImageLinkMerge3.RightToLeft")));
            this.ImageLinkMerge3.Size = ((System.Drawing.Size)(resources.GetObject("ImageLinkMerge3.Size")));
            this.ImageLinkMerge3.TabIndex = ((int)(resources.GetObject("ImageLinkMerge3.TabIndex")));
            this.ImageLinkMerge3.TabStop = true;
            this.ImageLinkMerge3.Text = resources.GetString("ImageLinkMerge3.Text");
            this.ImageLinkMerge3.Visible = ((bool)(resources.GetObject("ImageLinkMerge3.Visible")));
            this.ImageLinkMerge3.Click += new System.EventHandler(this.ImageLinkMultiDisplaySettings_Click);
            // 
            // ImageLinkMerge2FeaturesOnThird
            // 
            this.ImageLinkMerge2FeaturesOnThird.AccessibleDescription = ((string)(resources.GetObject("ImageLinkMerge2FeaturesOnThird.AccessibleDescription")));
            this.ImageLinkMerge2FeaturesOnThird.AccessibleName = ((string)(resources.GetObject("ImageLinkMerge2FeaturesOnThird.AccessibleName")));
            this.ImageLinkMerge2FeaturesOnThird.ActiveLinkColor = System.Drawing.SystemColors.ControlText;
            this.ImageLinkMerge2FeaturesOnThird.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ImageLinkMerge2FeaturesOnThird.Anchor")));
            this.ImageLinkMerge2FeaturesOnThird.AutoScroll = ((bool)(resources.GetObject("ImageLinkMerge2FeaturesOnThird.AutoScroll")));
            this.ImageLinkMerge2FeaturesOnThird.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ImageLinkMerge2FeaturesOnThird.AutoScrollMargin")));
            this.ImageLinkMerge2FeaturesOnThird.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ImageLinkMerge2FeaturesOnThird.AutoScrollMinSize")));
            this.ImageLinkMerge2FeaturesOnThird.BackColor = System.Drawing.Color.Transparent;
            this.ImageLinkMerge2FeaturesOnThird.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ImageLinkMerge2FeaturesOnThird.BackgroundImage")));
            this.ImageLinkMerge2FeaturesOnThird.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ImageLinkMerge2FeaturesOnThird.Dock")));
            this.ImageLinkMerge2FeaturesOnThird.Enabled = ((bool)(resources.GetObject("ImageLinkMerge2FeaturesOnThird.Enabled")));
            this.ImageLinkMerge2FeaturesOnThird.Font = ((System.Drawing.Font)(resources.GetObject("ImageLinkMerge2FeaturesOnThird.Font")));
            this.ImageLinkMerge2FeaturesOnThird.HoverLinkColor = System.Drawing.SystemColors.HotTrack;
            this.ImageLinkMerge2FeaturesOnThird.Image = ((System.Drawing.Bitmap)(resources.GetObject("ImageLinkMerge2FeaturesOnThird.Image")));
            this.ImageLinkMerge2FeaturesOnThird.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ImageLinkMerge2FeaturesOnThird.ImeMode")));
            this.ImageLinkMerge2FeaturesOnThird.LinkColor = System.Drawing.SystemColors.ControlText;
            this.ImageLinkMerge2FeaturesOnThird.Location = ((System.Drawing.Point)(resources.GetObject("ImageLinkMerge2FeaturesOnThird.Location")));
            this.ImageLinkMerge2FeaturesOnThird.Name = "ImageLinkMerge2FeaturesOnThird";
            this.ImageLinkMerge2FeaturesOnThird.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ImageLinkMerge2FeaturesOnThird.RightToLeft")));
            this.ImageLinkMerge2FeaturesOnThird.Size = ((System.Drawing.Size)(resources.GetObject("ImageLinkMerge2FeaturesOnThird.Size")));
            this.ImageLinkMerge2FeaturesOnThird.TabIndex = ((int)(resources.GetObject("ImageLinkMerge2FeaturesOnThird.TabIndex")));
            this.ImageLinkMerge2FeaturesOnThird.TabStop = true;
            this.ImageLinkMerge2FeaturesOnThird.Text = resources.GetString("ImageLinkMerge2FeaturesOnThird.Text");
            this.ImageLinkMerge2FeaturesOnThird.Visible = ((bool)(resources.GetObject("ImageLinkMerge2FeaturesOnThird.Visible")));
            this.ImageLinkMerge2FeaturesOnThird.Click += new System.EventHandler(this.ImageLinkMultiDisplaySettings_Click);
            // 
            // ImageLinkMultiDisplaysFeaturesOnThird
            // 
            this.ImageLinkMultiDisplaysFeaturesOnThird.AccessibleDescription = ((string)(resources.GetObject("ImageLinkMultiDisplaysFeaturesOnThird.AccessibleDescription")));
            this.ImageLinkMultiDisplaysFeaturesOnThird.AccessibleName = ((string)(resources.GetObject("ImageLinkMultiDisplaysFeaturesOnThird.AccessibleName")));
            this.ImageLinkMultiDisplaysFeaturesOnThird.ActiveLinkColor = System.Drawing.SystemColors.ControlText;
            this.ImageLinkMultiDisplaysFeaturesOnThird.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ImageLinkMultiDisplaysFeaturesOnThird.Anchor")));
            this.ImageLinkMultiDisplaysFeaturesOnThird.AutoScroll = ((bool)(resources.GetObject("ImageLinkMultiDisplaysFeaturesOnThird.AutoScroll")));
            this.ImageLinkMultiDisplaysFeaturesOnThird.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ImageLinkMultiDisplaysFeaturesOnThird.AutoScrollMargin")));
            this.ImageLinkMultiDisplaysFeaturesOnThird.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ImageLinkMultiDisplaysFeaturesOnThird.AutoScrollMinSize")));
            this.ImageLinkMultiDisplaysFeaturesOnThird.BackColor = System.Drawing.Color.Transparent;
            this.ImageLinkMultiDisplaysFeaturesOnThird.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ImageLinkMultiDisplaysFeaturesOnThird.BackgroundImage")));
            this.ImageLinkMultiDisplaysFeaturesOnThird.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ImageLinkMultiDisplaysFeaturesOnThird.Dock")));
            this.ImageLinkMultiDisplaysFeaturesOnThird.Enabled = ((bool)(resources.GetObject("ImageLinkMultiDisplaysFeaturesOnThird.Enabled")));
            this.ImageLinkMultiDisplaysFeaturesOnThird.Font = ((System.Drawing.Font)(resources.GetObject("ImageLinkMultiDisplaysFeaturesOnThird.Font")));
            this.ImageLinkMultiDisplaysFeaturesOnThird.HoverLinkColor = System.Drawing.SystemColors.HotTrack;
            this.ImageLinkMultiDisplaysFeaturesOnThird.Image = ((System.Drawing.Bitmap)(resources.GetObject("ImageLinkMultiDisplaysFeaturesOnThird.Image")));
            this.ImageLinkMultiDisplaysFeaturesOnThird.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ImageLinkMultiDisplaysFeaturesOnThird.ImeMode")));
            this.ImageLinkMultiDisplaysFeaturesOnThird.LinkColor = System.Drawing.SystemColors.ControlText;
            this.ImageLinkMultiDisplaysFeaturesOnThird.Location = ((System.Drawing.Point)(resources.GetObject("ImageLinkMultiDisplaysFeaturesOnThird.Location")));
            this.ImageLinkMultiDisplaysFeaturesOnThird.Name = "ImageLinkMultiDisplaysFeaturesOnThird";
            this.ImageLinkMultiDisplaysFeaturesOnThird.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ImageLinkMultiDisplaysFeaturesOnThird.RightToLeft")));
            this.ImageLinkMultiDisplaysFeaturesOnThird.Size = ((System.Drawing.Size)(resources.GetObject("ImageLinkMultiDisplaysFeaturesOnThird.Size")));
            this.ImageLinkMultiDisplaysFeaturesOnThird.TabIndex = ((int)(resources.GetObject("ImageLinkMultiDisplaysFeaturesOnThird.TabIndex")));
            this.ImageLinkMultiDisplaysFeaturesOnThird.TabStop = true;
            this.ImageLinkMultiDisplaysFeaturesOnThird.Text = resources.GetString("ImageLinkMultiDisplaysFeaturesOnThird.Text");
            this.ImageLinkMultiDisplaysFeaturesOnThird.Visible = ((bool)(resources.GetObject("ImageLinkMultiDisplaysFeaturesOnThird.Visible")));
            this.ImageLinkMultiDisplaysFeaturesOnThird.Click += new System.EventHandler(this.ImageLinkMultiDisplaySettings_Click);
            // 
            // ImageLinkClone
            // 
            this.ImageLinkClone.AccessibleDescription = ((string)(resources.GetObject("ImageLinkClone.AccessibleDescription")));
            this.ImageLinkClone.AccessibleName = ((string)(resources.GetObject("ImageLinkClone.AccessibleName")));
            this.ImageLinkClone.ActiveLinkColor = System.Drawing.SystemColors.ControlText;
            this.ImageLinkClone.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ImageLinkClone.Anchor")));
            this.ImageLinkClone.AutoScroll = ((bool)(resources.GetObject("ImageLinkClone.AutoScroll")));
            this.ImageLinkClone.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ImageLinkClone.AutoScrollMargin")));
            this.ImageLinkClone.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ImageLinkClone.AutoScrollMinSize")));
            this.ImageLinkClone.BackColor = System.Drawing.Color.Transparent;
            this.ImageLinkClone.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ImageLinkClone.BackgroundImage")));
            this.ImageLinkClone.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ImageLinkClone.Dock")));
            this.ImageLinkClone.Enabled = ((bool)(resources.GetObject("ImageLinkClone.Enabled")));
            this.ImageLinkClone.Font = ((System.Drawing.Font)(resources.GetObject("ImageLinkClone.Font")));
            this.ImageLinkClone.HoverLinkColor = System.Drawing.SystemColors.HotTrack;
            this.ImageLinkClone.Image = ((System.Drawing.Bitmap)(resources.GetObject("ImageLinkClone.Image")));
            this.ImageLinkClone.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ImageLinkClone.ImeMode")));
            this.ImageLinkClone.LinkColor = System.Drawing.SystemColors.ControlText;
            this.ImageLinkClone.Location = ((System.Drawing.Point)(resources.GetObject("ImageLinkClone.Location")));
            this.ImageLinkClone.Name = "ImageLinkClone";
            this.ImageLinkClone.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ImageLinkClone.RightToLeft")));
            this.ImageLinkClone.Size = ((System.Drawing.Size)(resources.GetObject("ImageLinkClone.Size")));
            this.ImageLinkClone.TabIndex = ((int)(resources.GetObject("ImageLinkClone.TabIndex")));
            this.ImageLinkClone.TabStop = true;
            this.ImageLinkClone.Text = resources.GetString("ImageLinkClone.Text");
            this.ImageLinkClone.Visible = ((bool)(resources.GetObject("ImageLinkClone.Visible")));
            this.ImageLinkClone.Click += new System.EventHandler(this.ImageLinkMultiDisplaySettings_Click);
            // 
            // ImageLinkMerge2
            // 
            this.ImageLinkMerge2.AccessibleDescription = ((string)(resources.GetObject("ImageLinkMerge2.AccessibleDescription")));
            this.ImageLinkMerge2.AccessibleName = ((string)(resources.GetObject("ImageLinkMerge2.AccessibleName")));
            this.ImageLinkMerge2.ActiveLinkColor = System.Drawing.SystemColors.ControlText;
            this.ImageLinkMerge2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ImageLinkMerge2.Anchor")));
            this.ImageLinkMerge2.AutoScroll = ((bool)(resources.GetObject("ImageLinkMerge2.AutoScroll")));
            this.ImageLinkMerge2.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ImageLinkMerge2.AutoScrollMargin")));
            this.ImageLinkMerge2.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ImageLinkMerge2.AutoScrollMinSize")));
            this.ImageLinkMerge2.BackColor = System.Drawing.Color.Transparent;
            this.ImageLinkMerge2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ImageLinkMerge2.BackgroundImage")));
            this.ImageLinkMerge2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ImageLinkMerge2.Dock")));
            this.ImageLinkMerge2.Enabled = ((bool)(resources.GetObject("ImageLinkMerge2.Enabled")));
            this.ImageLinkMerge2.Font = ((System.Drawing.Font)(resources.GetObject("ImageLinkMerge2.Font")));
            this.ImageLinkMerge2.HoverLinkColor = System.Drawing.SystemColors.HotTrack;
            this.ImageLinkMerge2.Image = ((System.Drawing.Bitmap)(resources.GetObject("ImageLinkMerge2.Image")));
            this.ImageLinkMerge2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ImageLinkMerge2.ImeMode")));
            this.ImageLinkMerge2.LinkColor = System.Drawing.SystemColors.ControlText;
            this.ImageLinkMerge2.Location = ((System.Drawing.Point)(resources.GetObject("ImageLinkMerge2.Location")));
            this.ImageLinkMerge2.Name = "ImageLinkMerge2";
            this.ImageLinkMerge2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ImageLinkMerge2.RightToLeft")));
            this.ImageLinkMerge2.Size = ((System.Drawing.Size)(resources.GetObject("ImageLinkMerge2.Size")));
            this.ImageLinkMerge2.TabIndex = ((int)(resources.GetObject("ImageLinkMerge2.TabIndex")));
            this.ImageLinkMerge2.TabStop = true;
            this.ImageLinkMerge2.Text = resources.GetString("ImageLinkMerge2.Text");
            this.ImageLinkMerge2.Visible = ((bool)(resources.GetObject("ImageLinkMerge2.Visible")));
            this.ImageLinkMerge2.Click += new System.EventHandler(this.ImageLinkMultiDisplaySettings_Click);
            // 
            // ImageLinkMultiDisplays
            // 
            this.ImageLinkMultiDisplays.AccessibleDescription = ((string)(resources.GetObject("ImageLinkMultiDisplays.AccessibleDescription")));
            this.ImageLinkMultiDisplays.AccessibleName = ((string)(resources.GetObject("ImageLinkMultiDisplays.AccessibleName")));
            this.ImageLinkMultiDisplays.ActiveLinkColor = System.Drawing.SystemColors.ControlText;
            this.ImageLinkMultiDisplays.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ImageLinkMultiDisplays.Anchor")));
            this.ImageLinkMultiDisplays.AutoScroll = ((bool)(resources.GetObject("ImageLinkMultiDisplays.AutoScroll")));
            this.ImageLinkMultiDisplays.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ImageLinkMultiDisplays.AutoScrollMargin")));
            this.ImageLinkMultiDisplays.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ImageLinkMultiDisplays.AutoScrollMinSize")));
            this.ImageLinkMultiDisplays.BackColor = System.Drawing.Color.Transparent;
            this.ImageLinkMultiDisplays.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ImageLinkMultiDisplays.BackgroundImage")));
            this.ImageLinkMultiDisplays.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ImageLinkMultiDisplays.Dock")));
            this.ImageLinkMultiDisplays.Enabled = ((bool)(resources.GetObject("ImageLinkMultiDisplays.Enabled")));
            this.ImageLinkMultiDisplays.Font = ((System.Drawing.Font)(resources.GetObject("ImageLinkMultiDisplays.Font")));
            this.ImageLinkMultiDisplays.HoverLinkColor = System.Drawing.SystemColors.HotTrack;
            this.ImageLinkMultiDisplays.Image = ((System.Drawing.Bitmap)(resources.GetObject("ImageLinkMultiDisplays.Image")));
            this.ImageLinkMultiDisplays.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ImageLinkMultiDisplays.ImeMode")));
            this.ImageLinkMultiDisplays.LinkColor = System.Drawing.SystemColors.ControlText;
            this.ImageLinkMultiDisplays.Location = ((System.Drawing.Point)(resources.GetObject("ImageLinkMultiDisplays.Location")));
            this.ImageLinkMultiDisplays.Name = "ImageLinkMultiDisplays";
            this.ImageLinkMultiDisplays.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ImageLinkMultiDisplays.RightToLeft")));
            this.ImageLinkMultiDisplays.Size = ((System.Drawing.Size)(resources.GetObject("ImageLinkMultiDisplays.Size")));
            this.ImageLinkMultiDisplays.TabIndex = ((int)(resources.GetObject("ImageLinkMultiDisplays.TabIndex")));
            this.ImageLinkMultiDisplays.TabStop = true;
            this.ImageLinkMultiDisplays.Text = resources.GetString("ImageLinkMultiDisplays.Text");
            this.ImageLinkMultiDisplays.Visible = ((bool)(resources.GetObject("ImageLinkMultiDisplays.Visible")));
            this.ImageLinkMultiDisplays.Click += new System.EventHandler(this.ImageLinkMultiDisplaySettings_Click);
            // 
            // ImageLinkSingle
            // 
            this.ImageLinkSingle.AccessibleDescription = ((string)(resources.GetObject("ImageLinkSingle.AccessibleDescription")));
            this.ImageLinkSingle.AccessibleName = ((string)(resources.GetObject("ImageLinkSingle.AccessibleName")));
            this.ImageLinkSingle.ActiveLinkColor = System.Drawing.SystemColors.ControlText;
            this.ImageLinkSingle.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ImageLinkSingle.Anchor")));
            this.ImageLinkSingle.AutoScroll = ((bool)(resources.GetObject("ImageLinkSingle.AutoScroll")));
            this.ImageLinkSingle.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ImageLinkSingle.AutoScrollMargin")));
            this.ImageLinkSingle.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ImageLinkSingle.AutoScrollMinSize")));
            this.ImageLinkSingle.BackColor = System.Drawing.Color.Transparent;
            this.ImageLinkSingle.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ImageLinkSingle.BackgroundImage")));
            this.ImageLinkSingle.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ImageLinkSingle.Dock")));
            this.ImageLinkSingle.Enabled = ((bool)(resources.GetObject("ImageLinkSingle.Enabled")));
            this.ImageLinkSingle.Font = ((System.Drawing.Font)(resources.GetObject("ImageLinkSingle.Font")));
            this.ImageLinkSingle.HoverLinkColor = System.Drawing.SystemColors.HotTrack;
            this.ImageLinkSingle.Image = ((System.Drawing.Bitmap)(resources.GetObject("ImageLinkSingle.Image")));
            this.ImageLinkSingle.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ImageLinkSingle.ImeMode")));
            this.ImageLinkSingle.LinkColor = System.Drawing.SystemColors.ControlText;
            this.ImageLinkSingle.Location = ((System.Drawing.Point)(resources.GetObject("ImageLinkSingle.Location")));
            this.ImageLinkSingle.Name = "ImageLinkSingle";
            this.ImageLinkSingle.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ImageLinkSingle.RightToLeft")));
            this.ImageLinkSingle.Size = ((System.Drawing.Size)(resources.GetObject("ImageLinkSingle.Size")));
            this.ImageLinkSingle.TabIndex = ((int)(resources.GetObject("ImageLinkSingle.TabIndex")));
            this.ImageLinkSingle.TabStop = true;
            this.ImageLinkSingle.Text = resources.GetString("ImageLinkSingle.Text");
            this.ImageLinkSingle.Visible = ((bool)(resources.GetObject("ImageLinkSingle.Visible")));
            this.ImageLinkSingle.Click += new System.EventHandler(this.ImageLinkMultiDisplaySettings_Click);
            // 
            // ImageLinkSingleNoFeature
            // 
            this.ImageLinkSingleNoFeature.AccessibleDescription = ((string)(resources.GetObject("ImageLinkSingleNoFeature.AccessibleDescription")));
            this.ImageLinkSingleNoFeature.AccessibleName = ((string)(resources.GetObject("ImageLinkSingleNoFeature.AccessibleName")));
            this.ImageLinkSingleNoFeature.ActiveLinkColor = System.Drawing.SystemColors.ControlText;
            this.ImageLinkSingleNoFeature.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ImageLinkSingleNoFeature.Anchor")));
            this.ImageLinkSingleNoFeature.AutoScroll = ((bool)(resources.GetObject("ImageLinkSingleNoFeature.AutoScroll")));
            this.ImageLinkSingleNoFeature.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ImageLinkSingleNoFeature.AutoScrollMargin")));
            this.ImageLinkSingleNoFeature.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ImageLinkSingleNoFeature.AutoScrollMinSize")));
            this.ImageLinkSingleNoFeature.BackColor = System.Drawing.Color.Transparent;
            this.ImageLinkSingleNoFeature.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ImageLinkSingleNoFeature.BackgroundImage")));
            this.ImageLinkSingleNoFeature.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ImageLinkSingleNoFeature.Dock")));
            this.ImageLinkSingleNoFeature.Enabled = ((bool)(resources.GetObject("ImageLinkSingleNoFeature.Enabled")));
            this.ImageLinkSingleNoFeature.Font = ((System.Drawing.Font)(resources.GetObject("ImageLinkSingleNoFeature.Font")));
            this.ImageLinkSingleNoFeature.HoverLinkColor = System.Drawing.SystemColors.HotTrack;
            this.ImageLinkSingleNoFeature.Image = ((System.Drawing.Bitmap)(resources.GetObject("ImageLinkSingleNoFeature.Image")));
            this.ImageLinkSingleNoFeature.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ImageLinkSingleNoFeature.ImeMode")));
            this.ImageLinkSingleNoFeature.LinkColor = System.Drawing.SystemColors.ControlText;
            this.ImageLinkSingleNoFeature.Location = ((System.Drawing.Point)(resources.GetObject("ImageLinkSingleNoFeature.Location")));
            this.ImageLinkSingleNoFeature.Name = "ImageLinkSingleNoFeature";
            this.ImageLinkSingleNoFeature.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ImageLinkSingleNoFeature.RightToLeft")));
            this.ImageLinkSingleNoFeature.Size = ((System.Drawing.Size)(resources.GetObject("ImageLinkSingleNoFeature.Size")));
            this.ImageLinkSingleNoFeature.TabIndex = ((int)(resources.GetObject("ImageLinkSingleNoFeature.TabIndex")));
            this.ImageLinkSingleNoFeature.TabStop = true;
            this.ImageLinkSingleNoFeature.Text = resources.GetString("ImageLinkSingleNoFeature.Text");
            this.ImageLinkSingleNoFeature.Visible = ((bool)(resources.GetObject("ImageLinkSingleNoFeature.Visible")));
            this.ImageLinkSingleNoFeature.Click += new System.EventHandler(this.ImageLinkMultiDisplaySettings_Click);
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
            this.ImageLinkBack.HoveringImage = ((System.Drawing.Bitmap)(resources.GetObject("ImageLinkBack.HoveringImage")));
            this.ImageLinkBack.HoverLinkColor = System.Drawing.SystemColors.HotTrack;
            this.ImageLinkBack.Image = ((System.Drawing.Bitmap)(resources.GetObject("ImageLinkBack.Image")));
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
            // LabelAvailableConfigurations
            // 
            this.LabelAvailableConfigurations.AccessibleDescription = ((string)(resources.GetObject("LabelAvailableConfigurations.AccessibleDescription")));
            this.LabelAvailableConfigurations.AccessibleName = ((string)(resources.GetObject("LabelAvailableConfigurations.AccessibleName")));
            this.LabelAvailableConfigurations.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("LabelAvailableConfigurations.Anchor")));
            this.LabelAvailableConfigurations.AutoSize = ((bool)(resources.GetObject("LabelAvailableConfigurations.AutoSize")));
            this.LabelAvailableConfigurations.BackColor = System.Drawing.Color.Transparent;
            this.LabelAvailableConfigurations.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("LabelAvailableConfigurations.Dock")));
            this.LabelAvailableConfigurations.Enabled = ((bool)(resources.GetObject("LabelAvailableConfigurations.Enabled")));
            this.LabelAvailableConfigurations.Font = ((System.Drawing.Font)(resources.GetObject("LabelAvailableConfigurations.Font")));
            this.LabelAvailableConfigurations.Image = ((System.Drawing.Image)(resources.GetObject("LabelAvailableConfigurations.Image")));
            this.LabelAvailableConfigurations.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("LabelAvailableConfigurations.ImageAlign")));
            this.LabelAvailableConfigurations.ImageIndex = ((int)(resources.GetObject("LabelAvailableConfigurations.ImageIndex")));
            this.LabelAvailableConfigurations.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("LabelAvailableConfigurations.ImeMode")));
            this.LabelAvailableConfigurations.Location = ((System.Drawing.Point)(resources.GetObject("LabelAvailableConfigurations.Location")));
            this.LabelAvailableConfigurations.Name = "LabelAvailableConfigurations";
            this.LabelAvailableConfigurations.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("LabelAvailableConfigurations.RightToLeft")));
            this.LabelAvailableConfigurations.Size = ((System.Drawing.Size)(resources.GetObject("LabelAvailableConfigurations.Size")));
            this.LabelAvailableConfigurations.TabIndex = ((int)(resources.GetObject("LabelAvailableConfigurations.TabIndex")));
            this.LabelAvailableConfigurations.Text = resources.GetString("LabelAvailableConfigurations.Text");
            this.LabelAvailableConfigurations.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("LabelAvailableConfigurations.TextAlign")));
            this.LabelAvailableConfigurations.Visible = ((bool)(resources.GetObject("LabelAvailableConfigurations.Visible")));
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
            this.ImageLinkDisplayProperties.HoveringImage = ((System.Drawing.Bitmap)(resources.GetObject("ImageLinkDisplayProperties.HoveringImage")));
            this.ImageLinkDisplayProperties.HoverLinkColor = System.Drawing.SystemColors.HotTrack;
            this.ImageLinkDisplayProperties.Image = ((System.Drawing.Bitmap)(resources.GetObject("ImageLinkDisplayProperties.Image")));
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
            // RadioButtonThree
            // 
            this.RadioButtonThree.AccessibleDescription = ((string)(resources.GetObject("RadioButtonThree.AccessibleDescription")));
            this.RadioButtonThree.AccessibleName = ((string)(resources.GetObject("RadioButtonThree.AccessibleName")));
            this.RadioButtonThree.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("RadioButtonThree.Anchor")));
            this.RadioButtonThree.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("RadioButtonThree.Appearance")));
            this.RadioButtonThree.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(184)), ((System.Byte)(248)));
            this.RadioButtonThree.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("RadioButtonThree.BackgroundImage")));
            this.RadioButtonThree.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("RadioButtonThree.CheckAlign")));
            this.RadioButtonThree.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("RadioButtonThree.Dock")));
            this.RadioButtonThree.Enabled = ((bool)(resources.GetObject("RadioButtonThree.Enabled")));
            this.RadioButtonThree.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("RadioButtonThree.FlatStyle")));
            this.RadioButtonThree.Font = ((System.Drawing.Font)(resources.GetObject("RadioButtonThree.Font")));
            this.RadioButtonThree.ForeColor = System.Drawing.SystemColors.ControlText;
            this.RadioButtonThree.Image = ((System.Drawing.Image)(resources.GetObject("RadioButtonThree.Image")));
            this.RadioButtonThree.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("RadioButtonThree.ImageAlign")));
            this.RadioButtonThree.ImageIndex = ((int)(resources.GetObject("RadioButtonThree.ImageIndex")));
            this.RadioButtonThree.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("RadioButtonThree.ImeMode")));
            this.RadioButtonThree.Location = ((System.Drawing.Point)(resources.GetObject("RadioButtonThree.Location")));
            this.RadioButtonThree.Name = "RadioButtonThree";
            this.RadioButtonThree.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("RadioButtonThree.RightToLeft")));
            this.RadioButtonThree.Size = ((System.Drawing.Size)(resources.GetObject("RadioButtonThree.Size")));
            this.RadioButtonThree.TabIndex = ((int)(resources.GetObject("RadioButtonThree.TabIndex")));
            this.RadioButtonThree.TabStop = true;
            this.RadioButtonThree.Text = resources.GetString("RadioButtonThree.Text");
            this.RadioButtonThree.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("RadioButtonThree.TextAlign")));
            this.RadioButtonThree.Visible = ((bool)(resources.GetObject("RadioButtonThree.Visible")));
            this.RadioButtonThree.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
            // 
            // RadioButtonOne
            // 
            this.RadioButtonOne.AccessibleDescription = ((string)(resources.GetObject("RadioButtonOne.AccessibleDescription")));
            this.RadioButtonOne.AccessibleName = ((string)(resources.GetObject("RadioButtonOne.AccessibleName")));
            this.RadioButtonOne.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("RadioButtonOne.Anchor")));
            this.RadioButtonOne.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("RadioButtonOne.Appearance")));
            this.RadioButtonOne.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(184)), ((System.Byte)(248)));
            this.RadioButtonOne.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("RadioButtonOne.BackgroundImage")));
            this.RadioButtonOne.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("RadioButtonOne.CheckAlign")));
            this.RadioButtonOne.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("RadioButtonOne.Dock")));
            this.RadioButtonOne.Enabled = ((bool)(resources.GetObject("RadioButtonOne.Enabled")));
            this.RadioButtonOne.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("RadioButtonOne.FlatStyle")));
            this.RadioButtonOne.Font = ((System.Drawing.Font)(resources.GetObject("RadioButtonOne.Font")));
            this.RadioButtonOne.ForeColor = System.Drawing.SystemColors.ControlText;
            this.RadioButtonOne.Image = ((System.Drawing.Image)(resources.GetObject("RadioButtonOne.Image")));
            this.RadioButtonOne.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("RadioButtonOne.ImageAlign")));
            this.RadioButtonOne.ImageIndex = ((int)(resources.GetObject("RadioButtonOne.ImageIndex")));
            this.RadioButtonOne.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("RadioButtonOne.ImeMode")));
            this.RadioButtonOne.Location = ((System.Drawing.Point)(resources.GetObject("RadioButtonOne.Location")));
            this.RadioButtonOne.Name = "RadioButtonOne";
            this.RadioButtonOne.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("RadioButtonOne.RightToLeft")));
            this.RadioButtonOne.Size = ((System.Drawing.Size)(resources.GetObject("RadioButtonOne.Size")));
            this.RadioButtonOne.TabIndex = ((int)(resources.GetObject("RadioButtonOne.TabIndex")));
            this.RadioButtonOne.TabStop = true;
            this.RadioButtonOne.Text = resources.GetString("RadioButtonOne.Text");
            this.RadioButtonOne.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("RadioButtonOne.TextAlign")));
            this.RadioButtonOne.Visible = ((bool)(resources.GetObject("RadioButtonOne.Visible")));
            this.RadioButtonOne.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
            // 
            // RadioButtonTwo
            // 
            this.RadioButtonTwo.AccessibleDescription = ((string)(resources.GetObject("RadioButtonTwo.AccessibleDescription")));
            this.RadioButtonTwo.AccessibleName = ((string)(resources.GetObject("RadioButtonTwo.AccessibleName")));
            this.RadioButtonTwo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("RadioButtonTwo.Anchor")));
            this.RadioButtonTwo.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("RadioButtonTwo.Appearance")));
            this.RadioButtonTwo.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(184)), ((System.Byte)(248)));
            this.RadioButtonTwo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("RadioButtonTwo.BackgroundImage")));
            this.RadioButtonTwo.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("RadioButtonTwo.CheckAlign")));
            this.RadioButtonTwo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("RadioButtonTwo.Dock")));
            this.RadioButtonTwo.Enabled = ((bool)(resources.GetObject("RadioButtonTwo.Enabled")));
            this.RadioButtonTwo.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("RadioButtonTwo.FlatStyle")));
            this.RadioButtonTwo.Font = ((System.Drawing.Font)(resources.GetObject("RadioButtonTwo.Font")));
            this.RadioButtonTwo.ForeColor = System.Drawing.SystemColors.ControlText;
            this.RadioButtonTwo.Image = ((System.Drawing.Image)(resources.GetObject("RadioButtonTwo.Image")));
            this.RadioButtonTwo.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("RadioButtonTwo.ImageAlign")));
            this.RadioButtonTwo.ImageIndex = ((int)(resources.GetObject("RadioButtonTwo.ImageIndex")));
            this.RadioButtonTwo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("RadioButtonTwo.ImeMode")));
            this.RadioButtonTwo.Location = ((System.Drawing.Point)(resources.GetObject("RadioButtonTwo.Location")));
            this.RadioButtonTwo.Name = "RadioButtonTwo";
            this.RadioButtonTwo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("RadioButtonTwo.RightToLeft")));
            this.RadioButtonTwo.Size = ((System.Drawing.Size)(resources.GetObject("RadioButtonTwo.Size")));
            this.RadioButtonTwo.TabIndex = ((int)(resources.GetObject("RadioButtonTwo.TabIndex")));
            this.RadioButtonTwo.TabStop = true;
            this.RadioButtonTwo.Text = resources.GetString("RadioButtonTwo.Text");
            this.RadioButtonTwo.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("RadioButtonTwo.TextAlign")));
            this.RadioButtonTwo.Visible = ((bool)(resources.GetObject("RadioButtonTwo.Visible")));
            this.RadioButtonTwo.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
            // 
            // GroupBoxNumberOfMonitors
            // 
            this.GroupBoxNumberOfMonitors.AccessibleDescription = ((string)(resources.GetObject("GroupBoxNumberOfMonitors.AccessibleDescription")));
            this.GroupBoxNumberOfMonitors.AccessibleName = ((string)(resources.GetObject("GroupBoxNumberOfMonitors.AccessibleName")));
            this.GroupBoxNumberOfMonitors.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("GroupBoxNumberOfMonitors.Anchor")));
            this.GroupBoxNumberOfMonitors.BackColor = System.Drawing.Color.Transparent;
            this.GroupBoxNumberOfMonitors.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("GroupBoxNumberOfMonitors.BackgroundImage")));
            this.GroupBoxNumberOfMonitors.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.LabelDisplaysTitle,
            this.RadioButtonThree,
            this.RadioButtonTwo,
            this.RadioButtonOne,
            this.PanelTasks});
            this.GroupBoxNumberOfMonitors.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("GroupBoxNumberOfMonitors.Dock")));
            this.GroupBoxNumberOfMonitors.Enabled = ((bool)(resources.GetObject("GroupBoxNumberOfMonitors.Enabled")));
            this.GroupBoxNumberOfMonitors.Font = ((System.Drawing.Font)(resources.GetObject("GroupBoxNumberOfMonitors.Font")));
            this.GroupBoxNumberOfMonitors.ForeColor = System.Drawing.SystemColors.ControlText;
            this.GroupBoxNumberOfMonitors.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("GroupBoxNumberOfMonitors.ImeMode")));
            this.GroupBoxNumberOfMonitors.Location = ((System.Drawing.Point)(resources.GetObject("GroupBoxNumberOfMonitors.Location")));
            this.GroupBoxNumberOfMonitors.Name = "GroupBoxNumberOfMonitors";
            this.GroupBoxNumberOfMonitors.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("GroupBoxNumberOfMonitors.RightToLeft")));
            this.GroupBoxNumberOfMonitors.Size = ((System.Drawing.Size)(resources.GetObject("GroupBoxNumberOfMonitors.Size")));
            this.GroupBoxNumberOfMonitors.TabIndex = ((int)(resources.GetObject("GroupBoxNumberOfMonitors.TabIndex")));
            this.GroupBoxNumberOfMonitors.TabStop = false;
            this.GroupBoxNumberOfMonitors.Text = resources.GetString("GroupBoxNumberOfMonitors.Text");
            this.GroupBoxNumberOfMonitors.Visible = ((bool)(resources.GetObject("GroupBoxNumberOfMonitors.Visible")));
            // 
            // LabelDisplaysTitle
            // 
            this.LabelDisplaysTitle.AccessibleDescription = ((string)(resources.GetObject("LabelDisplaysTitle.AccessibleDescription")));
            this.LabelDisplaysTitle.AccessibleName = ((string)(resources.GetObject("LabelDisplaysTitle.AccessibleName")));
            this.LabelDisplaysTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("LabelDisplaysTitle.Anchor")));
            this.LabelDisplaysTitle.AutoSize = ((bool)(resources.GetObject("LabelDisplaysTitle.AutoSize")));
            this.LabelDisplaysTitle.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("LabelDisplaysTitle.Dock")));
            this.LabelDisplaysTitle.Enabled = ((bool)(resources.GetObject("LabelDisplaysTitle.Enabled")));
            this.LabelDisplaysTitle.Font = ((System.Drawing.Font)(resources.GetObject("LabelDisplaysTitle.Font")));
            this.LabelDisplaysTitle.Image = ((System.Drawing.Image)(resources.GetObject("LabelDisplaysTitle.Image")));
            this.LabelDisplaysTitle.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("LabelDisplaysTitle.ImageAlign")));
            this.LabelDisplaysTitle.ImageIndex = ((int)(resources.GetObject("LabelDisplaysTitle.ImageIndex")));
            this.LabelDisplaysTitle.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("LabelDisplaysTitle.ImeMode")));
            this.LabelDisplaysTitle.Location = ((System.Drawing.Point)(resources.GetObject("LabelDisplaysTitle.Location")));
            this.LabelDisplaysTitle.Name = "LabelDisplaysTitle";
            this.LabelDisplaysTitle.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("LabelDisplaysTitle.RightToLeft")));
            this.LabelDisplaysTitle.Size = ((System.Drawing.Size)(resources.GetObject("LabelDisplaysTitle.Size")));
            this.LabelDisplaysTitle.TabIndex = ((int)(resources.GetObject("LabelDisplaysTitle.TabIndex")));
            this.LabelDisplaysTitle.Text = resources.GetString("LabelDisplaysTitle.Text");
            this.LabelDisplaysTitle.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("LabelDisplaysTitle.TextAlign")));
            this.LabelDisplaysTitle.Visible = ((bool)(resources.GetObject("LabelDisplaysTitle.Visible")));
            // 
            // ImageLinkSetMergeOutputsLayout
            // 
            this.ImageLinkSetMergeOutputsLayout.AccessibleDescription = ((string)(resources.GetObject("ImageLinkSetMergeOutputsLayout.AccessibleDescription")));
            this.ImageLinkSetMergeOutputsLayout.AccessibleName = ((string)(resources.GetObject("ImageLinkSetMergeOutputsLayout.AccessibleName")));
            this.ImageLinkSetMergeOutputsLayout.ActiveLinkColor = System.Drawing.SystemColors.ControlText;
            this.ImageLinkSetMergeOutputsLayout.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ImageLinkSetMergeOutputsLayout.Anchor")));
            this.ImageLinkSetMergeOutputsLayout.AutoScroll = ((bool)(resources.GetObject("ImageLinkSetMergeOutputsLayout.AutoScroll")));
            this.ImageLinkSetMergeOutputsLayout.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ImageLinkSetMergeOutputsLayout.AutoScrollMargin")));
            this.ImageLinkSetMergeOutputsLayout.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ImageLinkSetMergeOutputsLayout.AutoScrollMinSize")));
            this.ImageLinkSetMergeOutputsLayout.BackColor = System.Drawing.Color.Transparent;
            this.ImageLinkSetMergeOutputsLayout.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ImageLinkSetMergeOutputsLayout.BackgroundImage")));
            this.ImageLinkSetMergeOutputsLayout.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ImageLinkSetMergeOutputsLayout.Dock")));
            this.ImageLinkSetMergeOutputsLayout.Enabled = ((bool)(resources.GetObject("ImageLinkSetMergeOutputsLayout.Enabled")));
            this.ImageLinkSetMergeOutputsLayout.Font = ((System.Drawing.Font)(resources.GetObject("ImageLinkSetMergeOutputsLayout.Font")));
            this.ImageLinkSetMergeOutputsLayout.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ImageLinkSetMergeOutputsLayout.HoveringImage = ((System.Drawing.Bitmap)(resources.GetObject("ImageLinkSetMergeOutputsLayout.HoveringImage")));
            this.ImageLinkSetMergeOutputsLayout.HoverLinkColor = System.Drawing.SystemColors.HotTrack;
            this.ImageLinkSetMergeOutputsLayout.Image = ((System.Drawing.Bitmap)(resources.GetObject("ImageLinkSetMergeOutputsLayout.Image")));
            this.ImageLinkSetMergeOutputsLayout.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ImageLinkSetMergeOutputsLayout.ImeMode")));
            this.ImageLinkSetMergeOutputsLayout.LinkColor = System.Drawing.SystemColors.ControlText;
            this.ImageLinkSetMergeOutputsLayout.Location = ((System.Drawing.Point)(resources.GetObject("ImageLinkSetMergeOutputsLayout.Location")));
            this.ImageLinkSetMergeOutputsLayout.Name = "ImageLinkSetMergeOutputsLayout";
            this.ImageLinkSetMergeOutputsLayout.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ImageLinkSetMergeOutputsLayout.RightToLeft")));
            this.ImageLinkSetMergeOutputsLayout.Size = ((System.Drawing.Size)(resources.GetObject("ImageLinkSetMergeOutputsLayout.Size")));
            this.ImageLinkSetMergeOutputsLayout.TabIndex = ((int)(resources.GetObject("ImageLinkSetMergeOutputsLayout.TabIndex")));
            this.ImageLinkSetMergeOutputsLayout.TabStop = true;
            this.ImageLinkSetMergeOutputsLayout.Text = resources.GetString("ImageLinkSetMergeOutputsLayout.Text");
            this.ImageLinkSetMergeOutputsLayout.Visible = ((bool)(resources.GetObject("ImageLinkSetMergeOutputsLayout.Visible")));
            this.ImageLinkSetMergeOutputsLayout.Click += new System.EventHandler(this.ImageLinkSetMergeOutputsLayout_Click);
            // 
            // ImageLinkHelp
            // 
            this.ImageLinkHelp.AccessibleDescription = ((string)(resources.GetObject("ImageLinkHelp.AccessibleDescription")));
            this.ImageLinkHelp.AccessibleName = ((string)(resources.GetObject("ImageLinkHelp.AccessibleName")));
            this.ImageLinkHelp.ActiveLinkColor = System.Drawing.SystemColors.ControlText;
            this.ImageLinkHelp.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ImageLinkHelp.Anchor")));
            this.ImageLinkHelp.AutoScroll = ((bool)(resources.GetObject("ImageLinkHelp.AutoScroll")));
            this.ImageLinkHelp.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ImageLinkHelp.AutoScrollMargin")));
            this.ImageLinkHelp.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ImageLinkHelp.AutoScrollMinSize")));
            this.ImageLinkHelp.BackColor = System.Drawing.Color.Transparent;
            this.ImageLinkHelp.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ImageLinkHelp.BackgroundImage")));
            this.ImageLinkHelp.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ImageLinkHelp.Dock")));
            this.ImageLinkHelp.Enabled = ((bool)(resources.GetObject("ImageLinkHelp.Enabled")));
            this.ImageLinkHelp.Font = ((System.Drawing.Font)(resources.GetObject("ImageLinkHelp.Font")));
            this.ImageLinkHelp.HoveringImage = ((System.Drawing.Bitmap)(resources.GetObject("ImageLinkHelp.HoveringImage")));
            this.ImageLinkHelp.HoverLinkColor = System.Drawing.SystemColors.ControlText;
            this.ImageLinkHelp.Image = ((System.Drawing.Bitmap)(resources.GetObject("ImageLinkHelp.Image")));
            this.ImageLinkHelp.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ImageLinkHelp.ImeMode")));
            this.ImageLinkHelp.LinkColor = System.Drawing.SystemColors.ControlText;
            this.ImageLinkHelp.Location = ((System.Drawing.Point)(resources.GetObject("ImageLinkHelp.Location")));
            this.ImageLinkHelp.Name = "ImageLinkHelp";
            this.ImageLinkHelp.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ImageLinkHelp.RightToLeft")));
            this.ImageLinkHelp.Size = ((System.Drawing.Size)(resources.GetObject("ImageLinkHelp.Size")));
            this.ImageLinkHelp.TabIndex = ((int)(resources.GetObject("ImageLinkHelp.TabIndex")));
            this.ImageLinkHelp.Text = resources.GetString("ImageLinkHelp.Text");
            this.ImageLinkHelp.Visible = ((bool)(resources.GetObject("ImageLinkHelp.Visible")));
            this.ImageLinkHelp.Click += new System.EventHandler(this.imageLinkHelp_Click);
            // 
            // LabelCurrentSelectionTitle
            // 
            this.LabelCurrentSelectionTitle.AccessibleDescription = ((string)(resources.GetObject("LabelCurrentSelectionTitle.AccessibleDescription")));
            this.LabelCurrentSelectionTitle.AccessibleName = ((string)(resources.GetObject("LabelCurrentSelectionTitle.AccessibleName")));
            this.LabelCurrentSelectionTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("LabelCurrentSelectionTitle.Anchor")));
            this.LabelCurrentSelectionTitle.AutoSize = ((bool)(resources.GetObject("LabelCurrentSelectionTitle.AutoSize")));
            this.LabelCurrentSelectionTitle.BackColor = System.Drawing.Color.Transparent;
            this.LabelCurrentSelectionTitle.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("LabelCurrentSelectionTitle.Dock")));
            this.LabelCurrentSelectionTitle.Enabled = ((bool)(resources.GetObject("LabelCurrentSelectionTitle.Enabled")));
            this.LabelCurrentSelectionTitle.Font = ((System.Drawing.Font)(resources.GetObject("LabelCurrentSelectionTitle.Font")));
            this.LabelCurrentSelectionTitle.Image = ((System.Drawing.Image)(resources.GetObject("LabelCurrentSelectionTitle.Image")));
            this.LabelCurrentSelectionTitle.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("LabelCurrentSelectionTitle.ImageAlign")));
            this.LabelCurrentSelectionTitle.ImageIndex = ((int)(resources.GetObject("LabelCurrentSelectionTitle.ImageIndex")));
            this.LabelCurrentSelectionTitle.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("LabelCurrentSelectionTitle.ImeMode")));
            this.LabelCurrentSelectionTitle.Location = ((System.Drawing.Point)(resources.GetObject("LabelCurrentSelectionTitle.Location")));
            this.LabelCurrentSelectionTitle.Name = "LabelCurrentSelectionTitle";
            this.LabelCurrentSelectionTitle.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("LabelCurrentSelectionTitle.RightToLeft")));
            this.LabelCurrentSelectionTitle.Size = ((System.Drawing.Size)(resources.GetObject("LabelCurrentSelectionTitle.Size")));
            this.LabelCurrentSelectionTitle.TabIndex = ((int)(resources.GetObject("LabelCurrentSelectionTitle.TabIndex")));
            this.LabelCurrentSelectionTitle.Text = resources.GetString("LabelCurrentSelectionTitle.Text");
            this.LabelCurrentSelectionTitle.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("LabelCurrentSelectionTitle.TextAlign")));
            this.LabelCurrentSelectionTitle.Visible = ((bool)(resources.GetObject("LabelCurrentSelectionTitle.Visible")));
            // 
            // LabelCurrentSelection
            // 
            this.LabelCurrentSelection.AccessibleDescription = ((string)(resources.GetObject("LabelCurrentSelection.AccessibleDescription")));
            this.LabelCurrentSelection.AccessibleName = ((string)(resources.GetObject("LabelCurrentSelection.AccessibleName")));
            this.LabelCurrentSelection.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("LabelCurrentSelection.Anchor")));
            this.LabelCurrentSelection.AutoSize = ((bool)(resources.GetObject("LabelCurrentSelection.AutoSize")));
            this.LabelCurrentSelection.BackColor = System.Drawing.Color.Transparent;
            this.LabelCurrentSelection.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("LabelCurrentSelection.Dock")));
            this.LabelCurrentSelection.Enabled = ((bool)(resources.GetObject("LabelCurrentSelection.Enabled")));
            this.LabelCurrentSelection.Font = ((System.Drawing.Font)(resources.GetObject("LabelCurrentSelection.Font")));
            this.LabelCurrentSelection.Image = ((System.Drawing.Image)(resources.GetObject("LabelCurrentSelection.Image")));
            this.LabelCurrentSelection.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("LabelCurrentSelection.ImageAlign")));
            this.LabelCurrentSelection.ImageIndex = ((int)(resources.GetObject("LabelCurrentSelection.ImageIndex")));
            this.LabelCurrentSelection.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("LabelCurrentSelection.ImeMode")));
            this.LabelCurrentSelection.Location = ((System.Drawing.Point)(resources.GetObject("LabelCurrentSelection.Location")));
            this.LabelCurrentSelection.Name = "LabelCurrentSelection";
            this.LabelCurrentSelection.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("LabelCurrentSelection.RightToLeft")));
            this.LabelCurrentSelection.Size = ((System.Drawing.Size)(resources.GetObject("LabelCurrentSelection.Size")));
            this.LabelCurrentSelection.TabIndex = ((int)(resources.GetObject("LabelCurrentSelection.TabIndex")));
            this.LabelCurrentSelection.Text = resources.GetString("LabelCurrentSelection.Text");
            this.LabelCurrentSelection.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("LabelCurrentSelection.TextAlign")));
            this.LabelCurrentSelection.Visible = ((bool)(resources.GetObject("LabelCurrentSelection.Visible")));
            // 
            // PictureBoxCurrentSelection
            // 
            this.PictureBoxCurrentSelection.AccessibleDescription = ((string)(resources.GetObject("PictureBoxCurrentSelection.AccessibleDescription")));
            this.PictureBoxCurrentSelection.AccessibleName = ((string)(resources.GetObject("PictureBoxCurrentSelection.AccessibleName")));
            this.PictureBoxCurrentSelection.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("PictureBoxCurrentSelection.Anchor")));
            this.PictureBoxCurrentSelection.BackColor = System.Drawing.Color.Transparent;
            this.PictureBoxCurrentSelection.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("PictureBoxCurrentSelection.BackgroundImage")));
            this.PictureBoxCurrentSelection.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("PictureBoxCurrentSelection.Dock")));
            this.PictureBoxCurrentSelection.Enabled = ((bool)(resources.GetObject("PictureBoxCurrentSelection.Enabled")));
            this.PictureBoxCurrentSelection.Font = ((System.Drawing.Font)(resources.GetObject("PictureBoxCurrentSelection.Font")));
            this.PictureBoxCurrentSelection.Image = ((System.Drawing.Image)(resources.GetObject("PictureBoxCurrentSelection.Image")));
            this.PictureBoxCurrentSelection.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("PictureBoxCurrentSelection.ImeMode")));
            this.PictureBoxCurrentSelection.Location = ((System.Drawing.Point)(resources.GetObject("PictureBoxCurrentSelection.Location")));
            this.PictureBoxCurrentSelection.Name = "PictureBoxCurrentSelection";
            this.PictureBoxCurrentSelection.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("PictureBoxCurrentSelection.RightToLeft")));
            this.PictureBoxCurrentSelection.Size = ((System.Drawing.Size)(resources.GetObject("PictureBoxCurrentSelection.Size")));
            this.PictureBoxCurrentSelection.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("PictureBoxCurrentSelection.SizeMode")));
            this.PictureBoxCurrentSelection.TabIndex = ((int)(resources.GetObject("PictureBoxCurrentSelection.TabIndex")));
            this.PictureBoxCurrentSelection.TabStop = false;
            this.PictureBoxCurrentSelection.Text = resources.GetString("PictureBoxCurrentSelection.Text");
            this.PictureBoxCurrentSelection.Visible = ((bool)(resources.GetObject("PictureBoxCurrentSelection.Visible")));
            // 
            // PanelMultiDisplaySettings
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
            this.PictureBoxCurrentSelection,
            this.LabelCurrentSelection,
            this.LabelCurrentSelectionTitle,
            this.ImageLinkHelp,
            this.ImageLinkSetMergeOutputsLayout,
            this.GroupBoxNumberOfMonitors,
            this.ImageLinkDisplayProperties,
            this.LabelAvailableConfigurations,
            this.ImageLinkBack});
            this.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("$this.Dock")));
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "PanelMultiDisplaySettings";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            this.TabIndex = ((int)(resources.GetObject("$this.TabIndex")));
            this.Visible = ((bool)(resources.GetObject("$this.Visible")));
            this.Watermark = ((System.Drawing.Bitmap)(resources.GetObject("$this.Watermark")));
            this.Load += new System.EventHandler(this.PanelMultiDisplaySettings_Load);
            this.VisibleChanged += new System.EventHandler(this.PanelMultiDisplaySettings_VisibleChanged);
            this.PanelTasks.ResumeLayout(false);
            this.GroupBoxNumberOfMonitors.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		

		#endregion

		/// <summary>
		/// Title shown for this sub panel, read from the string manager.
		/// </summary>
		string ControlSubPanel.TitleText
		{
			get
			{
				return StaticManagers.StringManager.GetString("PanelTitle.MultiDisplaySetup");
			}
		}
		
		/// <summary>
		/// Default image
		/// </summary>
		Image ControlSubPanel.DefaultImage
		{
			// Image loaded in the constructor for the panel's default state.
			get
			{
				return mDefaultImage;
			}
		}

		/// <summary>
		/// Default text
		/// </summary>
		string ControlSubPanel.DefaultText
		{
			// Text for the panel's default state, read from the string manager.
			get
			{
				return StaticManagers.StringManager.GetString("PanelMultiDisplay.Description.Default");
			}
		}


		/// <summary>
		/// Before displaying panel
		/// </summary>
		/// <param name="sender">The soourc of the event</param>
		/// <param name="e">An System.EventArgs that contains the event data.</param>
		private void PanelMultiDisplaySettings_Load(object sender, System.EventArgs e)
		{
			// The parent must be a FormControlPanel, because the cast throws otherwise; its
			// description manager shows the text and splash for the control under the mouse.
			FormControlPanel parentForm = (FormControlPanel)Parent;		
			mDescManager = parentForm.ControlDescriptionManager;
			string displayAttachedDescription = StaticManagers.StringManager.GetString(
				"PanelMultiDisplaySettings.Description.Single");
			string displayAttachedNoFeaturesDescription = StaticManagers.StringManager.GetString(
				"PanelMultiDisplaySettings.Description.SingleNoFeature");
			string displayCloneDescription  = StaticManagers.StringManager.GetString(
				"PanelMultiDisplaySettings.Description.Clone");
			string displayMerge2Description = StaticManagers.StringManager.GetString(
				"PanelMultiDisplaySettings.Description.Merge2");
			string displayMerge2FeaturesOnThirdDescription = StaticManagers.StringManager.GetString(
				"PanelMultiDisplaySettings.Description.Merge2FeaturesOnThird");
			string displayMerge3Description = StaticManagers.StringManager.GetString(
				"PanelMultiDisplaySettings.Description.Merge3");
			string displayMultiDisplayDescription = StaticManagers.StringManager.GetString(
				"PanelMultiDisplaySettings.Description.MultiDisplay");
			string displayMultiDisplayFeaturesOnThirdDescription = StaticManagers.StringManager.GetString(
				"PanelMultiDisplaySettings.Description.MultiDisplayFeaturesOnThird");

			string oneMonitorDescription = StaticManagers.StringManager.GetString(
				"PanelMultiDisplaySettings.Description.OneMonitor");
			string twoMonitorsDescription = StaticManagers.StringManager.GetString(
				"PanelMultiDisplaySettings.Description.TwoMonitors");
			string threeMonitorsDescription = StaticManagers.StringManager.GetString(
				"PanelMultiDisplaySettings.Description.ThreeMonitors");
			string backDescription = StaticManagers.StringManager.GetString(
				"ControlPanel.Description.Back");
			string displayPropertiesDescription = StaticManagers.StringManager.GetString(
				"ControlPanel.Description.DisplayProperties");
			string detectOutputsDescription = StaticManagers.StringManager.GetString(
				"PanelMultiDisplaySettings.Description.MergeLayout");
			string helpDescription = StaticManagers.StringManager.GetString(
				"ControlPanel.Description.Help");
			// ImageLinkSingle stands for the single mode with features on a second display, so it
			// uses that mode's splash image, not the no-feature one.
			mDescManager.AddControl(ImageLinkSingle, displayAttachedDescription, 
				mSingleFeaturesOnSecondSplash);
			mDescManager.AddControl(ImageLinkSingleNoFeature, displayAttachedNoFeaturesDescription, 
				mSingleNoFeatureSplash);
			mDescManager.AddControl(ImageLinkClone, displayCloneDescription, 
				mCloneSplash);
			mDescManager.AddControl(ImageLinkMerge2, displayMerge2Description, 
				mMerge2Splash);
			mDescManager.AddControl(ImageLinkMerge2FeaturesOnThird, displayMerge2FeaturesOnThirdDescription, 
				mMerge2FeaturesOnThirdSplash);
			mDescManager.AddControl(ImageLinkMerge3, displayMerge3Description, 
				mMerge3Splash);
			mDescManager.AddControl(ImageLinkMultiDisplays, displayMultiDisplayDescription, 
				mMultiDisplaySplash);
			mDescManager.AddControl(ImageLinkMultiDisplaysFeaturesOnThird, displayMultiDisplayFeaturesOnThirdDescription, 
				mMultiDisplayFeaturesOnThirdSplash);
			mDescManager.AddControl(RadioButtonOne, oneMonitorDescription);
			mDescManager.AddControl(RadioButtonTwo, twoMonitorsDescription);
			mDescManager.AddControl(RadioButtonThree, threeMonitorsDescription);
			mDescManager.AddControl(ImageLinkBack, backDescription);
			mDescManager.AddControl(ImageLinkDisplayProperties, displayPropertiesDescription);
			mDescManager.AddControl(ImageLinkSetMergeOutputsLayout, detectOutputsDescription);
			mDescManager.AddControl(ImageLinkHelp, helpDescription);
			// These two start with empty text and are updated by UpdateSelectionControls with the
			// description and splash of whichever mode is current.
			mDescManager.AddControl(PictureBoxCurrentSelection,"");
			mDescManager.AddControl(LabelCurrentSelection,"");

			
			// The monitor count in each Tag decides which radio button shows the link: the single
			// no-feature link needs 1, the Single, Clone, MultiDisplays and Merge2 links need 2,
			// and the three links that use a third display need 3.
			ImageLinkSingle.Tag = new DesktopModeData(DesktopUsageMode.SingleFeatureOnSecond, 2,
				mSingleFeaturesOnSecondSplash, mSingleFeaturesOnSecondIcon, 
				displayAttachedDescription);
			ImageLinkSingle.Image = mSingleFeaturesOnSecondIcon;
			
			ImageLinkSingleNoFeature.Tag = new DesktopModeData(DesktopUsageMode.SingleNoFeature, 1,
				mSingleNoFeatureSplash, mSingleNoFeatureIcon, 
				displayAttachedNoFeaturesDescription);
			ImageLinkSingleNoFeature.Image = mSingleNoFeatureIcon;
			
			ImageLinkClone.Tag = new DesktopModeData(DesktopUsageMode.Clone, 2,
				mCloneSplash, mCloneIcon, 
				displayCloneDescription);
			ImageLinkClone.Image = mCloneIcon;

			ImageLinkMultiDisplays.Tag = new DesktopModeData(DesktopUsageMode.MultiDisplay, 2,
				mMultiDisplaySplash, mMultiDisplayIcon,
				displayMultiDisplayDescription);
			ImageLinkMultiDisplays.Image = mMultiDisplayIcon;
			
			ImageLinkMultiDisplaysFeaturesOnThird.Tag = new DesktopModeData(DesktopUsageMode.MultiDisplayFeatureOnThird, 
				3, mMultiDisplayFeaturesOnThirdSplash, mMultiDisplayFeaturesOnThirdIcon, 
				displayMultiDisplayFeaturesOnThirdDescription);
			ImageLinkMultiDisplaysFeaturesOnThird.Image = mMultiDisplayFeaturesOnThirdIcon;
			
			ImageLinkMerge2.Tag = new DesktopModeData(DesktopUsageMode.Merge2, 2,
				mMerge2Splash, mMerge2Icon, 
				displayMerge2Description);
			ImageLinkMerge2.Image = mMerge2Icon;
			
			ImageLinkMerge2FeaturesOnThird.Tag = new DesktopModeData(DesktopUsageMode.Merge2FeatureOnThird, 3,
				mMerge2FeaturesOnThirdSplash, mMerge2FeaturesOnThirdIcon, 
				displayMerge2FeaturesOnThirdDescription);
			ImageLinkMerge2FeaturesOnThird.Image = mMerge2FeaturesOnThirdIcon;
			
			// Only the caption changes here; the Merge3 icon and splash were already chosen in the
			// constructor by the same check.
			if(!FeaturesSupportedInMerge3)
			{
				ImageLinkMerge3.Text = StaticManagers.StringManager.GetString(
					"PanelMultiDisplaySettings.Mode.Merge3NoFeatures");
			}
			ImageLinkMerge3.Tag = new DesktopModeData(DesktopUsageMode.Merge3,
				3, mMerge3Splash, mMerge3Icon,
				displayMerge3Description);
			ImageLinkMerge3.Image = mMerge3Icon;
			
			// These values are read back by SelectedRadioButtonMonitorCount and must match
			// numberOfMonitorsUsed in the mode links' Tags.
			RadioButtonOne.Tag = 1;
			RadioButtonTwo.Tag = 2;
			RadioButtonThree.Tag = 3;
		}

		/// <summary>
		/// Displaying or Closing sub panel
		/// </summary>
		/// <param name="sender">The soourc of the event</param>
		/// <param name="e">An System.EventArgs that contains the event data.</param>
		private void PanelMultiDisplaySettings_VisibleChanged(object sender, System.EventArgs e)
		{
			try
			{
				if(Visible)
				{
					// Clone support is checked each time the panel is shown, and the clone
					// instance is fetched and subscribed only when it is supported.
					mCloneSupported = Matrox.PowerDesk.Features.Clone.IsSupported(mAdapter);
					if(mCloneSupported)
					{
						mCloneDH = CloneDualHeadSingleton.GetInstance(mAdapter);
						mCloneDH.CloneChanged += new FeatureChangeHandler(CloneChanged);
					}
		
					// The settings and subscriptions must exist before the switch below, because
					// CurrentDesktopUsageMode reads mAdapterSettings and checking a radio button
					// here fires CheckedChanged, which already runs UpdateControlsVisibility.
					mAdapterSettings = PowerDeskCompatibleAdapterSettings.FromAdapter(mAdapter);
					mAdapterSettings.AdapterSettingsChanged += new AdapterSettingsChangeHandler(AdapterSettingsChanged);
					CustomSystemEvents.DisplayChanged += new System.EventHandler(this.DisplayChanged);
					
					// Maps the current mode to its monitor count, for example Merge2 checks
					// RadioButtonTwo and Merge3 checks RadioButtonThree, so the links first listed
					// are those that use the same number of monitors.
					switch(CurrentDesktopUsageMode)
					{
						case DesktopUsageMode.SingleNoFeature:
							RadioButtonOne.Checked = true;
							break;
						case DesktopUsageMode.SingleFeatureOnSecond:
						case DesktopUsageMode.MultiDisplay:
						case DesktopUsageMode.Merge2:
						case DesktopUsageMode.Clone:
							RadioButtonTwo.Checked = true;
							break;
						case DesktopUsageMode.MultiDisplayFeatureOnThird:
						case DesktopUsageMode.Merge2FeatureOnThird:
						case DesktopUsageMode.Merge3:
							RadioButtonThree.Checked = true;
							break;
					}

					UpdateAllControls();
				}
				else
				{
					// Hiding undoes the subscriptions made when the panel was shown, so a hidden
					// panel no longer refreshes on clone, settings or display changes.
					if (mCloneDH != null)
						mCloneDH.CloneChanged -= new FeatureChangeHandler(CloneChanged);
					if (mAdapterSettings != null)
						mAdapterSettings.AdapterSettingsChanged -= new AdapterSettingsChangeHandler(AdapterSettingsChanged);

					CustomSystemEvents.DisplayChanged -= new System.EventHandler(this.DisplayChanged);
					
				}
			}
			catch(Exception ex)
			{
				Log.WriteException(ex);
				// If clone was supported at show time but no longer is, a feature-support warning
				// is shown and the panel closes; every other failure gets a generic error box and
				// the panel stays open.
				if (mCloneSupported && (mAdapter != null) && !Matrox.PowerDesk.Features.Clone.IsSupported(mAdapter))
				{
					MessageBox.Show(this,
						StaticManagers.StringManager.GetString("Message.Text.FeatureSupport"),
						StaticManagers.StringManager.GetString("Message.Caption.Warning"),
						MessageBoxButtons.OK, 
						MessageBoxIcon.Warning);
					ClosePanel();
				}
				else
				{
					MessageBox.Show(this,
						StaticManagers.StringManager.GetString("Message.Text.Error"),
						StaticManagers.StringManager.GetString("Message.Caption.Error"),
						MessageBoxButtons.OK, 
						MessageBoxIcon.Error);
				}
			}
		}

		/// <summary>
		/// Update controls
		/// </summary>
		private void UpdateAllControls()
		{
			// Selection runs first so the current mode's link is hidden and mirrored in the
			// picture box and label; visibility then decides which of the other links to list.
			UpdateSelectionControls();
			UpdateControlsVisibility();
		}

		/// <summary>
		/// Update controls
		/// </summary>
		private void UpdateSelectionControls()
		{
			// The current mode is read once so that all links are compared with the same value.
			mInternalUpdate = true;
			DesktopUsageMode currentMode = CurrentDesktopUsageMode;

			// Go trough all controls looking for dekstop mode ones
			foreach(Control control in PanelTasks.Controls)
			{
				// Only image links carrying a DesktopModeData Tag are mode links; anything else in
				// PanelTasks is ignored.
				if(control is ImageLink && control.Tag is DesktopModeData)
				{
					DesktopModeData desktopModeData = (DesktopModeData)control.Tag;

					// Control's desktop mode same as current, show current icon and label
					if(desktopModeData.mode == currentMode)
					{
						// The current mode is shown through PictureBoxCurrentSelection and
						// LabelCurrentSelection instead of its own link, which takes the link's
						// text.
						control.Visible = false;

						PictureBoxCurrentSelection.Image = desktopModeData.iconImage;
						LabelCurrentSelection.Text = control.Text;
						mDescManager.UpdateControl(PictureBoxCurrentSelection, desktopModeData.descriptionText, 
							desktopModeData.splashImage);
						mDescManager.UpdateControl(LabelCurrentSelection, desktopModeData.descriptionText,
							desktopModeData.splashImage);
					}
					else
					{
						control.Enabled = true;
					}
				}
			}
			mInternalUpdate = false;
		}

		/// <summary>
		/// Update view controls
		/// </summary>
		private void UpdateControlsVisibility()
		{
			// The flag is raised before the radio buttons are updated, so CheckedChanged events
			// from that update do not call this method again.
			mInternalUpdate = true;
			DesktopUsageMode currentMode = CurrentDesktopUsageMode;

			UpdateRadioButtons(currentMode);
			// Supported modes and the checked monitor count are read once before the loop, so
			// every link is tested against the same snapshot.
			DesktopUsageMode[] supportedModes = SupportedDesktopUsageMode;
			int selectedMonitorCount = SelectedRadioButtonMonitorCount;

			// Go trough all controls looking for dekstop mode ones
			foreach(Control control in PanelTasks.Controls)
			{
				if(control is ImageLink && control.Tag is DesktopModeData)
				{
					DesktopModeData desktopModeData = (DesktopModeData)control.Tag;

					// Control's desktop mode is not current and is supported
					bool visible = false;
					// A link is shown only if it is not the current mode, appears in the supported
					// list, and uses the checked monitor count. For example, with Merge2 supported
					// but RadioButtonThree checked, 2 differs from 3 and the Merge2 link stays
					// hidden.
					if(desktopModeData.mode != currentMode)
					{
						foreach(DesktopUsageMode mode in supportedModes)
						{
							// Check mode
							if(desktopModeData.mode == mode)
							{
								// Check right number of monitors selected
								if(desktopModeData.numberOfMonitorsUsed != selectedMonitorCount)
								{
									break;
								}
								visible = true;
								break;
							}
						}
					}
					control.Visible = visible;
				}
			}
			// Detect outputs link is visible only when in merge modes and we have more than one output
			if( ( (currentMode == DesktopUsageMode.Merge3) ||
				(currentMode == DesktopUsageMode.Merge2FeatureOnThird) ||
				(currentMode == DesktopUsageMode.Merge2)) &&
				(mAdapter.AttachedOutputs.Length > 1))
			{
				ImageLinkSetMergeOutputsLayout.Visible = true;
			}
			else
			{
				ImageLinkSetMergeOutputsLayout.Visible = false;
			}

			mInternalUpdate = false;
		}

		/// <summary>
		/// Return number of monitor selected in radio buttoms
		/// </summary>
		private int SelectedRadioButtonMonitorCount
		{
			get
			{
				// Figure out which radio button is selected and return its number of monitor
				foreach(Control control in GroupBoxNumberOfMonitors.Controls)
				{
					RadioButton radioButton =  control as RadioButton;
					if(radioButton != null && radioButton.Checked == true && radioButton.Tag is int)
					{
						return (int)radioButton.Tag;
					}
				}

				// Default value if we could not find one radio button selected
				return 1;
			}
		}
		
		/// <summary>
		/// Return available mode
		/// </summary>
		private DesktopUsageMode[] SupportedDesktopUsageMode
		{
			get
			{
				// The adapter can report several entries that map to the same usage mode, so one
				// flag per mode makes sure each usage mode is added once, in the order first
				// reported.
				DesktopMode[] supportedModes = mAdapterSettings.SupportedDesktopModes;
    			
				// build the supportedUsageModes array from the desktop mode array
				ArrayList supportedUsageModes = new ArrayList();

				// supported modes share the same usage mode, only add mode once, same if with flag
				// so stop if we are adding a feature multiple time like fullscreen ogl or fullscreen dvd
				bool merge3 = false;
				bool multiDisplayFeaturesOnThird = false;
				bool multiDisplay = false;
				bool singleFeaturesOnSecond = false;
				bool singleNoFeature = false;
				bool merge2 = false;
				bool merge2FeaturesOnThird = false;

				foreach(DesktopMode mode in supportedModes)
				{
					switch(mode)
					{
						
						case DesktopMode.SingleNoFeature:
							// explicitly only one desktop no features mode
							if( singleNoFeature == false)
							{
								supportedUsageModes.Add(DesktopUsageMode.SingleNoFeature);
								singleNoFeature = true;
							}
							break;
						case DesktopMode.SingleFeaturesOnSecond:
							if( singleFeaturesOnSecond == false)
							{
								supportedUsageModes.Add(DesktopUsageMode.SingleFeatureOnSecond);
								singleFeaturesOnSecond = true;
							}
							break;
						case DesktopMode.MultiDisplay:
							if(multiDisplay == false)
							{
								supportedUsageModes.Add(DesktopUsageMode.MultiDisplay);
								multiDisplay = true;
							}	
							break;
						case DesktopMode.MultiDisplayFeaturesOnThird:
							if(multiDisplayFeaturesOnThird == false)
							{
								supportedUsageModes.Add(DesktopUsageMode.MultiDisplayFeatureOnThird);
								multiDisplayFeaturesOnThird = true;
							}	
							break;
						case DesktopMode.Merge2:
							if(merge2 == false)
							{
								supportedUsageModes.Add(DesktopUsageMode.Merge2);
								merge2 = true;
							}	
							break;
						case DesktopMode.Merge2FeaturesOnThird:
							if(merge2FeaturesOnThird == false)
							{
								supportedUsageModes.Add(DesktopUsageMode.Merge2FeatureOnThird);
								merge2FeaturesOnThird = true;
							}	
							break;
						case DesktopMode.Merge3:
							if(merge3 == false)
							{
								supportedUsageModes.Add(DesktopUsageMode.Merge3);
								merge3 = true;
							}	
							break;
					}
				}

				// we support since XP TL clone even if no flat panel attached because of IDH copy program.
				if (Matrox.PowerDesk.Features.Clone.IsSupported(mAdapter))
					supportedUsageModes.Add(DesktopUsageMode.Clone);

				// Converts the ArrayList to a typed array; when nothing is supported, the result
				// is an empty array and every mode link is hidden.
				return (DesktopUsageMode[])supportedUsageModes.ToArray(typeof(DesktopUsageMode));
			}
		}

		/// <summary>
		/// Acceces current feature
		/// </summary>
		private DesktopUsageMode CurrentDesktopUsageMode
		{
			get
			{
				DesktopUsageMode returnMode;
				// Desktop modes that none of the cases list map to SingleFeatureOnSecond.
				switch(mAdapterSettings.DesktopMode)
				{
					case DesktopMode.SingleNoFeature:
						returnMode = DesktopUsageMode.SingleNoFeature;
						break;
					case DesktopMode.SingleFeaturesOnSecond:
						returnMode = DesktopUsageMode.SingleFeatureOnSecond;
						break;
					case DesktopMode.MultiDisplay:
						returnMode = DesktopUsageMode.MultiDisplay;
						break;
					case DesktopMode.MultiDisplayFeaturesOnThird:
						returnMode = DesktopUsageMode.MultiDisplayFeatureOnThird;
						break;
					case DesktopMode.Merge2:
						returnMode = DesktopUsageMode.Merge2;
						break;
					case DesktopMode.Merge2FeaturesOnThird:
						returnMode = DesktopUsageMode.Merge2FeatureOnThird;
						break;
					case DesktopMode.Merge3:
						returnMode = DesktopUsageMode.Merge3;
						break;
					default:
						returnMode = DesktopUsageMode.SingleFeatureOnSecond;
						break;
				}
				// overide if we are in clone
				if(mCloneSupported && mCloneDH.Active)
				{
					returnMode = DesktopUsageMode.Clone;
				}
				return returnMode;
			}

			set
			{
				try
				{
					// Clone may have become supported with a desktop mode applied since the page
					// was shown: the Clone choice is then offered and must work.
					if (!mCloneSupported && Matrox.PowerDesk.Features.Clone.IsSupported(mAdapter))
					{
						// Subscribes here as well as on show, so a clone instance that appears
						// after the panel opened still reports back to CloneChanged.
						mCloneSupported = true;
						mCloneDH = CloneDualHeadSingleton.GetInstance(mAdapter);
						mCloneDH.CloneChanged += new FeatureChangeHandler(CloneChanged);
					}
					// Set mode to adapter
					bool cloneMode = false;
					bool wasCloned = false;
					if (mCloneSupported)
						wasCloned = mCloneDH.Active;
					// The current mode is read before any change, so that each case below can skip
					// writing a desktop mode the adapter already uses.
					DesktopUsageMode currentMode = CurrentDesktopUsageMode;
					switch(value)
					{
						// Clone sits on top of the single mode with features on a second display:
						// the desktop mode is set to SingleFeaturesOnSecond unless the current
						// mode is already that one or Clone.
						case DesktopUsageMode.Clone:
							cloneMode = mCloneSupported;
							if( (currentMode != DesktopUsageMode.Clone) && 
								(currentMode != DesktopUsageMode.SingleFeatureOnSecond))
							{
								mAdapterSettings.DesktopMode = DesktopMode.SingleFeaturesOnSecond;
							}
							break;
						case DesktopUsageMode.SingleFeatureOnSecond:
							// For every choice other than Clone, cloneMode is true only when clone
							// is currently active, so the step below turns it off. For example,
							// going from Clone to MultiDisplay sets DesktopMode.MultiDisplay and
							// turns clone off.
							cloneMode = mCloneSupported && wasCloned;
							if( (currentMode != DesktopUsageMode.SingleFeatureOnSecond) && 
								(currentMode != DesktopUsageMode.Clone))
							{
								mAdapterSettings.DesktopMode = DesktopMode.SingleFeaturesOnSecond;
							}
							break;
						case DesktopUsageMode.SingleNoFeature:
							cloneMode = mCloneSupported && wasCloned;
							if(currentMode != DesktopUsageMode.SingleNoFeature)
							{
								mAdapterSettings.DesktopMode = DesktopMode.SingleNoFeature;
							}
							break;
						case DesktopUsageMode.Merge2:
							cloneMode = mCloneSupported && wasCloned;
							if(currentMode != DesktopUsageMode.Merge2)
							{
								mAdapterSettings.DesktopMode = DesktopMode.Merge2;
							}
							break;
						case DesktopUsageMode.Merge2FeatureOnThird:
							cloneMode = mCloneSupported && wasCloned;
							if(currentMode != DesktopUsageMode.Merge2FeatureOnThird)
							{
								mAdapterSettings.DesktopMode = DesktopMode.Merge2FeaturesOnThird;
							}
							break;
						case DesktopUsageMode.Merge3:
							cloneMode = mCloneSupported && wasCloned;
							if(currentMode != DesktopUsageMode.Merge3)
							{
								mAdapterSettings.DesktopMode = DesktopMode.Merge3;
							}
							break;
						case DesktopUsageMode.MultiDisplay:
							cloneMode = mCloneSupported && wasCloned;
							if(currentMode != DesktopUsageMode.MultiDisplay)
							{
								mAdapterSettings.DesktopMode = DesktopMode.MultiDisplay;
							}
							break;
						case DesktopUsageMode.MultiDisplayFeatureOnThird:
							cloneMode = mCloneSupported && wasCloned;
							if(currentMode != DesktopUsageMode.MultiDisplayFeatureOnThird)
							{
								mAdapterSettings.DesktopMode = DesktopMode.MultiDisplayFeaturesOnThird;
							}
							break;
					}
					if (mCloneSupported)
					{
						if (cloneMode)
						{
							// Toggles clone: with cloneMode true and wasCloned false (choosing
							// Clone) it turns clone on; with wasCloned true (choosing any other
							// mode while cloned) it turns clone off.
							mCloneDH.Active = !wasCloned;
						}
					}
					// set data from  both adapter and features
					if (mCloneSupported)
					{
						// When clone is supported, the clone feature is passed to PromptAndApply
						// together with the adapter settings; otherwise only the adapter settings
						// are passed.
						Applier.PromptAndApply(this,mCloneDH, mAdapterSettings);
					}
					else
					{
						Applier.PromptAndApply(this, mAdapterSettings);
					}
				}
				catch(Exception ex)
				{
					Log.WriteException(ex);
					// Uses the same error handling as the visibility handler: a warning and
					// closing the panel if clone support disappeared, a generic error box for
					// anything else.
					if (mCloneSupported && (mAdapter != null) && !Matrox.PowerDesk.Features.Clone.IsSupported(mAdapter))
					{
						MessageBox.Show(this,
							StaticManagers.StringManager.GetString("Message.Text.FeatureSupport"),
							StaticManagers.StringManager.GetString("Message.Caption.Warning"),
							MessageBoxButtons.OK, 
							MessageBoxIcon.Warning);
						ClosePanel();
					}
					else
					{
						MessageBox.Show(this,
							StaticManagers.StringManager.GetString("Message.Text.Error"),
							StaticManagers.StringManager.GetString("Message.Caption.Error"),
							MessageBoxButtons.OK, 
							MessageBoxIcon.Error);
					}
				}
			}
		}



		/// <summary>
		/// Process clone changes
		/// </summary>
		private void CloneChanged(object sender, Matrox.PowerDesk.Features.FeatureChanges changes)
		{
			// Changes raised with this panel as sender are ignored. Changes to logical rectangle
			// size or physical rectangle position close the panel; any other change only refreshes
			// the controls.
			if(sender != this)
			{
				// If we lge or po, we no longer have that second
				if((0 !=(changes & FeatureChanges.LogicalRectanglesSize)) ||( 0 !=(changes & FeatureChanges.PhysicalRectanglePosition)))
				{
					ClosePanel();
				}
				else
				{
					UpdateAllControls();
				}
			}
		}

		/// <summary>
		/// Process adapter settings change
		/// </summary>
		private void AdapterSettingsChanged(object sender)
		{
			// Refreshes for settings changes raised by any sender other than this panel.
			if(sender != this)
			{
				UpdateAllControls();
			}
		}

		/// <summary>
		/// Process display change
		/// </summary>
		private void DisplayChanged(object sender, System.EventArgs e)
		{
			// The old settings object is unsubscribed before it is replaced, so only the new one
			// calls AdapterSettingsChanged. If the adapter is no longer valid, the panel returns
			// to the previous sub panel instead.
			if(mAdapter.Valid == true)
			{
				// We have to get a new monitor settings, old created are invalide at this point
				mAdapterSettings.AdapterSettingsChanged -= new AdapterSettingsChangeHandler(AdapterSettingsChanged);
				mAdapterSettings = PowerDeskCompatibleAdapterSettings.FromAdapter(mAdapter);
				mAdapterSettings.AdapterSettingsChanged += new AdapterSettingsChangeHandler(AdapterSettingsChanged);
				
				// Update controls
				UpdateAllControls();
			}
			else
			{
				// Close panel if adapter is not longer valid
				ClosePanel();
			}
		}

		/// <summary>
		/// Close the sub panel
		/// </summary>
		private void ClosePanel()
		{
			// Requires the parent to be a FormControlPanel, the same requirement as in Load, and
			// asks it to show the previous sub panel.
			FormControlPanel panel = (FormControlPanel)Parent;
			panel.ShowPreviousSubPanel();
		}

		/// <summary>
		/// Only if features are supported in m3
		/// </summary>
		private bool FeaturesSupportedInMerge3
		{
			get
			{
				// Converts the Merge3 desktop mode to its display setup and returns true if either
				// the DVDMax or the Zoom feature is supported on mAdapter for that setup.
				Matrox.PowerDesk.Escapes.DisplaySetup merge3Setup = 
					Matrox.PowerDesk.Devices.DesktopModeConverter.FromDesktopMode(DesktopMode.Merge3);
				return Matrox.PowerDesk.Features.DVDMax.IsSupported(mAdapter, merge3Setup) ||
					Matrox.PowerDesk.Features.Zoom.IsSupported(mAdapter, merge3Setup);
			}
		}
		/// <summary>
		/// On link click
		/// </summary>
		/// <param name="sender">The soourc of the event</param>
		/// <param name="e">An System.EventArgs that contains the event data.</param>
		private void ImageLinkMultiDisplaySettings_Click(object sender, System.EventArgs e)
		{
			// Only clicks from image links whose Tag is a DesktopModeData act; writing the
			// property runs the setter, which changes and applies the mode, and then the controls
			// are rebuilt from the resulting state.
			if(sender is ImageLink)
			{
				object tag = ((ImageLink)sender).Tag;
				
				if(tag != null && tag is DesktopModeData)
				{
					DesktopModeData desktopModeData = (DesktopModeData)((ImageLink)sender).Tag;

					// Set new mode
					
					CurrentDesktopUsageMode = desktopModeData.mode;

					// Update controls
					UpdateAllControls();
				}
			}
		}

		/// <summary>
		/// On link click
		/// </summary>
		/// <param name="sender">The soourc of the event</param>
		/// <param name="e">An System.EventArgs that contains the event data.</param>
		private void ImageLinkDisplayProperties_Click(object sender, System.EventArgs e)
		{
			// Start display properties
			Process app = new Process();
			// Opens the desk.cpl Display Properties applet through rundll32 with shell execute,
			// and returns without waiting for it to close.
			app.StartInfo.FileName = "rundll32.exe";
			app.StartInfo.Arguments = "shell32.dll,Control_RunDLL desk.cpl,,3";
			app.StartInfo.UseShellExecute = true;
			app.Start();
		}

		/// <summary>
		/// On link click
		/// </summary>
		/// <param name="sender">The soourc of the event</param>
		/// <param name="e">An System.EventArgs that contains the event data.</param>
		private void ImageLinkBack_Click(object sender, System.EventArgs e)
		{
			// Leaves this panel and shows the previous sub panel.
			ClosePanel();
		}

		/// <summary>
		/// On link click
		/// </summary>
		/// <param name="sender">The soourc of the event</param>
		/// <param name="e">An System.EventArgs that contains the event data.</param>
		private void RadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			// Changes caused by the update methods are ignored; a radio button the user clicks
			// re-filters the mode links by the newly checked monitor count.
			if(mInternalUpdate == true)
			{
				return;
			}
			UpdateControlsVisibility();
		}

		/// <summary>
		/// On link click
		/// </summary>
		/// <param name="sender">The soourc of the event</param>
		/// <param name="e">An System.EventArgs that contains the event data.</param>
		private void ImageLinkSetMergeOutputsLayout_Click(object sender, System.EventArgs e)
		{
			// Get display instance
			IPowerDeskCompatibleDisplay display = PowerDeskCompatibleDisplay.All[0];

			// Opens FormIdentifyDisplayAreas modally for the first display and disposes it after
			// it closes; any exception shows the generic error box and is logged.
			try
			{
				// Do Identify detect
				FormIdentifyDisplayAreas formIdentifyDisplayAreas
					= new FormIdentifyDisplayAreas(display);

				formIdentifyDisplayAreas.ShowDialog();
				formIdentifyDisplayAreas.Dispose();
			}
			catch(Exception ex)
			{
				// Inform user
				MessageBox.Show(this,
					StaticManagers.StringManager.GetString("Message.Text.Error"),
					StaticManagers.StringManager.GetString("Message.Caption.Error"),
					MessageBoxButtons.OK, 
					MessageBoxIcon.Error);
				// Log
				Log.WriteException(ex);
			}
		}

		/// <summary>
		/// Image link help
		/// </summary>
		private void imageLinkHelp_Click(object sender, System.EventArgs e)
		{
			// Opens the help topic for this panel; the help link is hidden by the constructor when
			// help is not present.
			PowerDeskHelp.ShowTopic(this, "IDH_MULTIDISPLAY_SETUP.HTM");
		}
	}
}
