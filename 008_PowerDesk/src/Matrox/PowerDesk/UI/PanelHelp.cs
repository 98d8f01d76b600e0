/*
 * A help panel that shows two groups of image links, local documents and internet resources, and
 * hides each link whose target cannot be found. When the panel loads, it takes the parent form's
 * description manager and registers a hover text for each link. It then builds the list of
 * registry keys to search for the current UI culture, tags each link with a topic enum, and works
 * out which links to show. Internet topics are read from registry values under locale-specific
 * keys. Local documents combine a registry base path with culture folders under the startup
 * directory. Clicks go to a handler chosen by the tag's type, and visibility is recomputed each
 * time the panel is shown.
 */
#region Using directives

using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Globalization;
using System.ComponentModel;
using Microsoft.Win32;
using System.Resources;
using SolleNix;
using Matrox.ResourceManagement;
#endregion

namespace Matrox.PowerDesk.UI
{
	internal class PanelHelp : PanelWatermark, ControlSubPanel
	{
		/// <summary>
		/// Member names are used through ToString() as registry value names, so renaming a member
		/// changes which value is read.
		/// </summary>
		private enum HelpTopic {MatroxWebSite = 1, 
									CustomerSupportHome = 2,
									CustomerSupportForum = 3, 
									DriverDownload= 4, 
									FAQ = 5};
		/// <summary>
		/// These names are also looked up as value names under the Paths key, so renaming a member
		/// breaks the lookup.
		/// </summary>
		private enum LocalizedHelpTopic  {PowerDeskGuide, HardwareGuide, ReadMe};
		private System.Windows.Forms.Label LabelDocumentation;
		private System.Windows.Forms.Label LabelInternetResources;
		private SolleNix.ImageLink ImageLinkBack;
        private SolleNix.ImageLink ImageLinkDriverDownload;
        private SolleNix.ImageLink ImageLinkCustomerSupportForum;
		private SolleNix.ImageLink ImageLinkMatroxWebSite;
		private SolleNix.ImageLink ImageLinkHardwareGuide;
		private SolleNix.ImageLink ImageLinkReadMe;
		private SolleNix.ImageLink ImageLinkPowerDeskGuide;
		private System.Windows.Forms.Panel PanelInYourComputer;
		private System.Windows.Forms.Panel PanelOnTheInternet;
		private SolleNix.ImageLink ImageLinkCustomerSupportHome;
		private SolleNix.ImageLink ImageLinkTroubleshootingSettings;
		private SolleNix.ImageLink ImageLinkGenerateConfigReport;
		private SolleNix.ImageLink ImageLinkFAQ;

		private Image mDefaultImage = null;
		private ControlDescriptionManager mDescManager = null;
		/// <summary>
		/// Stays null until the Load handler fills it, so GetHelpPath returns "" for every topic
		/// before the panel has loaded.
		/// </summary>
		private string[] mRegistryPaths = null;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public PanelHelp()
		{
			// Required for Windows Form Designer support
			InitializeComponent();

			// Init default image
			System.Reflection.Assembly assembly = System.Reflection.Assembly.GetExecutingAssembly();
			mDefaultImage = SolvitraResourceReader.ReadImage(assembly, "Documentation.png");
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PanelHelp));
			this.LabelDocumentation = new System.Windows.Forms.Label();
			this.LabelInternetResources = new System.Windows.Forms.Label();
			this.ImageLinkDriverDownload = new SolleNix.ImageLink();
			this.ImageLinkCustomerSupportForum = new SolleNix.ImageLink();
			this.ImageLinkMatroxWebSite = new SolleNix.ImageLink();
			this.ImageLinkHardwareGuide = new SolleNix.ImageLink();
			this.ImageLinkReadMe = new SolleNix.ImageLink();
			this.ImageLinkPowerDeskGuide = new SolleNix.ImageLink();
			this.ImageLinkBack = new SolleNix.ImageLink();
			this.PanelInYourComputer = new System.Windows.Forms.Panel();
			this.ImageLinkTroubleshootingSettings = new SolleNix.ImageLink();
			this.ImageLinkGenerateConfigReport = new SolleNix.ImageLink();
			this.PanelOnTheInternet = new System.Windows.Forms.Panel();
			this.ImageLinkFAQ = new SolleNix.ImageLink();
			this.ImageLinkCustomerSupportHome = new SolleNix.ImageLink();
			this.PanelInYourComputer.SuspendLayout();
			this.PanelOnTheInternet.SuspendLayout();
			this.SuspendLayout();
			// 
			// LabelDocumentation
			// 
			this.LabelDocumentation.AccessibleDescription = ((string)(resources.GetObject("LabelDocumentation.AccessibleDescription")));
			this.LabelDocumentation.AccessibleName = ((string)(resources.GetObject("LabelDocumentation.AccessibleName")));
			this.LabelDocumentation.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("LabelDocumentation.Anchor")));
			this.LabelDocumentation.AutoSize = ((bool)(resources.GetObject("LabelDocumentation.AutoSize")));
			this.LabelDocumentation.BackColor = Color.Transparent;
			this.LabelDocumentation.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("LabelDocumentation.Dock")));
			this.LabelDocumentation.Enabled = ((bool)(resources.GetObject("LabelDocumentation.Enabled")));
			this.LabelDocumentation.Font = ((System.Drawing.Font)(resources.GetObject("LabelDocumentation.Font")));
			this.LabelDocumentation.ForeColor = SystemColors.ControlText;
			this.LabelDocumentation.Image = ((System.Drawing.Image)(resources.GetObject("LabelDocumentation.Image")));
			this.LabelDocumentation.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("LabelDocumentation.ImageAlign")));
			this.LabelDocumentation.ImageIndex = ((int)(resources.GetObject("LabelDocumentation.ImageIndex")));
			this.LabelDocumentation.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("LabelDocumentation.ImeMode")));
			this.LabelDocumentation.Location = ((System.Drawing.Point)(resources.GetObject("LabelDocumentation.Location")));
			this.LabelDocumentation.Name = "LabelDocumentation";
			this.LabelDocumentation.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("LabelDocumentation.RightToLeft")));
			this.LabelDocumentation.Size = ((System.Drawing.Size)(resources.GetObject("LabelDocumentation.Size")));
			this.LabelDocumentation.TabIndex = ((int)(resources.GetObject("LabelDocumentation.TabIndex")));
			this.LabelDocumentation.Text = resources.GetString("LabelDocumentation.Text");
			this.LabelDocumentation.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("LabelDocumentation.TextAlign")));
			this.LabelDocumentation.Visible = ((bool)(resources.GetObject("LabelDocumentation.Visible")));
			// 
			// LabelInternetResources
			// 
			this.LabelInternetResources.AccessibleDescription = ((string)(resources.GetObject("LabelInternetResources.AccessibleDescription")));
			this.LabelInternetResources.AccessibleName = ((string)(resources.GetObject("LabelInternetResources.AccessibleName")));
			this.LabelInternetResources.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("LabelInternetResources.Anchor")));
			this.LabelInternetResources.AutoSize = ((bool)(resources.GetObject("LabelInternetResources.AutoSize")));
			this.LabelInternetResources.BackColor = Color.Transparent;
			this.LabelInternetResources.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("LabelInternetResources.Dock")));
			this.LabelInternetResources.Enabled = ((bool)(resources.GetObject("LabelInternetResources.Enabled")));
			this.LabelInternetResources.Font = ((System.Drawing.Font)(resources.GetObject("LabelInternetResources.Font")));
			this.LabelInternetResources.ForeColor = SystemColors.ControlText;
			this.LabelInternetResources.Image = ((System.Drawing.Image)(resources.GetObject("LabelInternetResources.Image")));
			this.LabelInternetResources.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("LabelInternetResources.ImageAlign")));
			this.LabelInternetResources.ImageIndex = ((int)(resources.GetObject("LabelInternetResources.ImageIndex")));
			this.LabelInternetResources.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("LabelInternetResources.ImeMode")));
			this.LabelInternetResources.Location = ((System.Drawing.Point)(resources.GetObject("LabelInternetResources.Location")));
			this.LabelInternetResources.Name = "LabelInternetResources";
			this.LabelInternetResources.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("LabelInternetResources.RightToLeft")));
			this.LabelInternetResources.Size = ((System.Drawing.Size)(resources.GetObject("LabelInternetResources.Size")));
			this.LabelInternetResources.TabIndex = ((int)(resources.GetObject("LabelInternetResources.TabIndex")));
			this.LabelInternetResources.Text = resources.GetString("LabelInternetResources.Text");
			this.LabelInternetResources.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("LabelInternetResources.TextAlign")));
			this.LabelInternetResources.Visible = ((bool)(resources.GetObject("LabelInternetResources.Visible")));
			// 
			// ImageLinkDriverDownload
			// 
			this.ImageLinkDriverDownload.AccessibleDescription = ((string)(resources.GetObject("ImageLinkDriverDownload.AccessibleDescription")));
			this.ImageLinkDriverDownload.AccessibleName = ((string)(resources.GetObject("ImageLinkDriverDownload.AccessibleName")));
			this.ImageLinkDriverDownload.ActiveLinkColor = SystemColors.ControlText;
			this.ImageLinkDriverDownload.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ImageLinkDriverDownload.Anchor")));
			this.ImageLinkDriverDownload.AutoScroll = ((bool)(resources.GetObject("ImageLinkDriverDownload.AutoScroll")));
			this.ImageLinkDriverDownload.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ImageLinkDriverDownload.AutoScrollMargin")));
			this.ImageLinkDriverDownload.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ImageLinkDriverDownload.AutoScrollMinSize")));
			this.ImageLinkDriverDownload.BackColor = Color.Transparent;
			this.ImageLinkDriverDownload.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ImageLinkDriverDownload.BackgroundImage")));
			this.ImageLinkDriverDownload.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ImageLinkDriverDownload.Dock")));
			this.ImageLinkDriverDownload.Enabled = ((bool)(resources.GetObject("ImageLinkDriverDownload.Enabled")));
			this.ImageLinkDriverDownload.Font = ((System.Drawing.Font)(resources.GetObject("ImageLinkDriverDownload.Font")));
			this.ImageLinkDriverDownload.ForeColor = SystemColors.ControlText;
			this.ImageLinkDriverDownload.HoveringImage = ((System.Drawing.Image)(resources.GetObject("ImageLinkDriverDownload.HoveringImage")));
			this.ImageLinkDriverDownload.HoverLinkColor = SystemColors.HotTrack;
			this.ImageLinkDriverDownload.Image = ((System.Drawing.Image)(resources.GetObject("ImageLinkDriverDownload.Image")));
			this.ImageLinkDriverDownload.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ImageLinkDriverDownload.ImeMode")));
			this.ImageLinkDriverDownload.LinkColor = SystemColors.ControlText;
			this.ImageLinkDriverDownload.Location = ((System.Drawing.Point)(resources.GetObject("ImageLinkDriverDownload.Location")));
			this.ImageLinkDriverDownload.Name = "ImageLinkDriverDownload";
			this.ImageLinkDriverDownload.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ImageLinkDriverDownload.RightToLeft")));
			this.ImageLinkDriverDownload.Size = ((System.Drawing.Size)(resources.GetObject("ImageLinkDriverDownload.Size")));
			this.ImageLinkDriverDownload.TabIndex = ((int)(resources.GetObject("ImageLinkDriverDownload.TabIndex")));
			this.ImageLinkDriverDownload.TabStop = true;
			this.ImageLinkDriverDownload.Text = resources.GetString("ImageLinkDriverDownload.Text");
			this.ImageLinkDriverDownload.Visible = ((bool)(resources.GetObject("ImageLinkDriverDownload.Visible")));
			this.ImageLinkDriverDownload.Click += new System.EventHandler(this.ImageLinkPath_Click);
			// 
			// ImageLinkCustomerSupportForum
			// 
			this.ImageLinkCustomerSupportForum.AccessibleDescription = ((string)(resources.GetObject("ImageLinkCustomerSupportForum.AccessibleDescription")));
			this.ImageLinkCustomerSupportForum.AccessibleName = ((string)(resources.GetObject("ImageLinkCustomerSupportForum.AccessibleName")));
			this.ImageLinkCustomerSupportForum.ActiveLinkColor = SystemColors.ControlText;
			this.ImageLinkCustomerSupportForum.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ImageLinkCustomerSupportForum.Anchor")));
			this.ImageLinkCustomerSupportForum.AutoScroll = ((bool)(resources.GetObject("ImageLinkCustomerSupportForum.AutoScroll")));
			this.ImageLinkCustomerSupportForum.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ImageLinkCustomerSupportForum.AutoScrollMargin")));
			this.ImageLinkCustomerSupportForum.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ImageLinkCustomerSupportForum.AutoScrollMinSize")));
			this.ImageLinkCustomerSupportForum.BackColor = Color.Transparent;
			this.ImageLinkCustomerSupportForum.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ImageLinkCustomerSupportForum.BackgroundImage")));
			this.ImageLinkCustomerSupportForum.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ImageLinkCustomerSupportForum.Dock")));
			this.ImageLinkCustomerSupportForum.Enabled = ((bool)(resources.GetObject("ImageLinkCustomerSupportForum.Enabled")));
			this.ImageLinkCustomerSupportForum.Font = ((System.Drawing.Font)(resources.GetObject("ImageLinkCustomerSupportForum.Font")));
			this.ImageLinkCustomerSupportForum.ForeColor = SystemColors.ControlText;
			this.ImageLinkCustomerSupportForum.HoveringImage = ((System.Drawing.Image)(resources.GetObject("ImageLinkCustomerSupportForum.HoveringImage")));
			this.ImageLinkCustomerSupportForum.HoverLinkColor = SystemColors.HotTrack;
			this.ImageLinkCustomerSupportForum.Image = ((System.Drawing.Image)(resources.GetObject("ImageLinkCustomerSupportForum.Image")));
			this.ImageLinkCustomerSupportForum.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ImageLinkCustomerSupportForum.ImeMode")));
			this.ImageLinkCustomerSupportForum.LinkColor = SystemColors.ControlText;
			this.ImageLinkCustomerSupportForum.Location = ((System.Drawing.Point)(resources.GetObject("ImageLinkCustomerSupportForum.Location")));
			this.ImageLinkCustomerSupportForum.Name = "ImageLinkCustomerSupportForum";
			this.ImageLinkCustomerSupportForum.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ImageLinkCustomerSupportForum.RightToLeft")));
			this.ImageLinkCustomerSupportForum.Size = ((System.Drawing.Size)(resources.GetObject("ImageLinkCustomerSupportForum.Size")));
			this.ImageLinkCustomerSupportForum.TabIndex = ((int)(resources.GetObject("ImageLinkCustomerSupportForum.TabIndex")));
			this.ImageLinkCustomerSupportForum.TabStop = true;
			this.ImageLinkCustomerSupportForum.Text = resources.GetString("ImageLinkCustomerSupportForum.Text");
			this.ImageLinkCustomerSupportForum.Visible = ((bool)(resources.GetObject("ImageLinkCustomerSupportForum.Visible")));
			this.ImageLinkCustomerSupportForum.Click += new System.EventHandler(this.ImageLinkPath_Click);
			// 
			// ImageLinkMatroxWebSite
			// 
			this.ImageLinkMatroxWebSite.AccessibleDescription = ((string)(resources.GetObject("ImageLinkMatroxWebSite.AccessibleDescription")));
			this.ImageLinkMatroxWebSite.AccessibleName = ((string)(resources.GetObject("ImageLinkMatroxWebSite.AccessibleName")));
			this.ImageLinkMatroxWebSite.ActiveLinkColor = SystemColors.ControlText;
			this.ImageLinkMatroxWebSite.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ImageLinkMatroxWebSite.Anchor")));
			this.ImageLinkMatroxWebSite.AutoScroll = ((bool)(resources.GetObject("ImageLinkMatroxWebSite.AutoScroll")));
			this.ImageLinkMatroxWebSite.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ImageLinkMatroxWebSite.AutoScrollMargin")));
			this.ImageLinkMatroxWebSite.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ImageLinkMatroxWebSite.AutoScrollMinSize")));
			this.ImageLinkMatroxWebSite.BackColor = Color.Transparent;
			this.ImageLinkMatroxWebSite.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ImageLinkMatroxWebSite.BackgroundImage")));
			this.ImageLinkMatroxWebSite.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ImageLinkMatroxWebSite.Dock")));
			this.ImageLinkMatroxWebSite.Enabled = ((bool)(resources.GetObject("ImageLinkMatroxWebSite.Enabled")));
			this.ImageLinkMatroxWebSite.Font = ((System.Drawing.Font)(resources.GetObject("ImageLinkMatroxWebSite.Font")));
			this.ImageLinkMatroxWebSite.ForeColor = SystemColors.ControlText;
			this.ImageLinkMatroxWebSite.HoveringImage = ((System.Drawing.Image)(resources.GetObject("ImageLinkMatroxWebSite.HoveringImage")));
			this.ImageLinkMatroxWebSite.HoverLinkColor = SystemColors.HotTrack;
			this.ImageLinkMatroxWebSite.Image = ((System.Drawing.Image)(resources.GetObject("ImageLinkMatroxWebSite.Image")));
			this.ImageLinkMatroxWebSite.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ImageLinkMatroxWebSite.ImeMode")));
			this.ImageLinkMatroxWebSite.LinkColor = SystemColors.ControlText;
			this.ImageLinkMatroxWebSite.Location = ((System.Drawing.Point)(resources.GetObject("ImageLinkMatroxWebSite.Location")));
			this.ImageLinkMatroxWebSite.Name = "ImageLinkMatroxWebSite";
			this.ImageLinkMatroxWebSite.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ImageLinkMatroxWebSite.RightToLeft")));
			this.ImageLinkMatroxWebSite.Size = ((System.Drawing.Size)(resources.GetObject("ImageLinkMatroxWebSite.Size")));
			this.ImageLinkMatroxWebSite.TabIndex = ((int)(resources.GetObject("ImageLinkMatroxWebSite.TabIndex")));
			this.ImageLinkMatroxWebSite.TabStop = true;
			this.ImageLinkMatroxWebSite.Text = resources.GetString("ImageLinkMatroxWebSite.Text");
			this.ImageLinkMatroxWebSite.Visible = ((bool)(resources.GetObject("ImageLinkMatroxWebSite.Visible")));
			this.ImageLinkMatroxWebSite.Click += new System.EventHandler(this.ImageLinkPath_Click);
			// 
			// ImageLinkHardwareGuide
			// 
			this.ImageLinkHardwareGuide.AccessibleDescription = ((string)(resources.GetObject("ImageLinkHardwareGuide.AccessibleDescription")));
			this.ImageLinkHardwareGuide.AccessibleName = ((string)(resources.GetObject("ImageLinkHardwareGuide.AccessibleName")));
			this.ImageLinkHardwareGuide.ActiveLinkColor = SystemColors.ControlText;
			this.ImageLinkHardwareGuide.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ImageLinkHardwareGuide.Anchor")));
			this.ImageLinkHardwareGuide.AutoScroll = ((bool)(resources.GetObject("ImageLinkHardwareGuide.AutoScroll")));
			this.ImageLinkHardwareGuide.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ImageLinkHardwareGuide.AutoScrollMargin")));
			this.ImageLinkHardwareGuide.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ImageLinkHardwareGuide.AutoScrollMinSize")));
			this.ImageLinkHardwareGuide.BackColor = Color.Transparent;
			this.ImageLinkHardwareGuide.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ImageLinkHardwareGuide.BackgroundImage")));
			this.ImageLinkHardwareGuide.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ImageLinkHardwareGuide.Dock")));
			this.ImageLinkHardwareGuide.Enabled = ((bool)(resources.GetObject("ImageLinkHardwareGuide.Enabled")));
			this.ImageLinkHardwareGuide.Font = ((System.Drawing.Font)(resources.GetObject("ImageLinkHardwareGuide.Font")));
			this.ImageLinkHardwareGuide.ForeColor = SystemColors.ControlText;
			this.ImageLinkHardwareGuide.HoveringImage = ((System.Drawing.Image)(resources.GetObject("ImageLinkHardwareGuide.HoveringImage")));
			this.ImageLinkHardwareGuide.HoverLinkColor = SystemColors.HotTrack;
			this.ImageLinkHardwareGuide.Image = ((System.Drawing.Image)(resources.GetObject("ImageLinkHardwareGuide.Image")));
			this.ImageLinkHardwareGuide.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ImageLinkHardwareGuide.ImeMode")));
			this.ImageLinkHardwareGuide.LinkColor = SystemColors.ControlText;
			this.ImageLinkHardwareGuide.Location = ((System.Drawing.Point)(resources.GetObject("ImageLinkHardwareGuide.Location")));
			this.ImageLinkHardwareGuide.Name = "ImageLinkHardwareGuide";
			this.ImageLinkHardwareGuide.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ImageLinkHardwareGuide.RightToLeft")));
			this.ImageLinkHardwareGuide.Size = ((System.Drawing.Size)(resources.GetObject("ImageLinkHardwareGuide.Size")));
			this.ImageLinkHardwareGuide.TabIndex = ((int)(resources.GetObject("ImageLinkHardwareGuide.TabIndex")));
			this.ImageLinkHardwareGuide.TabStop = true;
			this.ImageLinkHardwareGuide.Text = resources.GetString("ImageLinkHardwareGuide.Text");
			this.ImageLinkHardwareGuide.Visible = ((bool)(resources.GetObject("ImageLinkHardwareGuide.Visible")));
			this.ImageLinkHardwareGuide.Click += new System.EventHandler(this.ImageLinkPath_Click);
			// 
			// ImageLinkReadMe
			// 
			this.ImageLinkReadMe.AccessibleDescription = ((string)(resources.GetObject("ImageLinkReadMe.AccessibleDescription")));
			this.ImageLinkReadMe.AccessibleName = ((string)(resources.GetObject("ImageLinkReadMe.AccessibleName")));
			this.ImageLinkReadMe.ActiveLinkColor = SystemColors.ControlText;
			this.ImageLinkReadMe.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ImageLinkReadMe.Anchor")));
			this.ImageLinkReadMe.AutoScroll = ((bool)(resources.GetObject("ImageLinkReadMe.AutoScroll")));
			this.ImageLinkReadMe.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ImageLinkReadMe.AutoScrollMargin")));
			this.ImageLinkReadMe.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ImageLinkReadMe.AutoScrollMinSize")));
			this.ImageLinkReadMe.BackColor = Color.Transparent;
			this.ImageLinkReadMe.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ImageLinkReadMe.BackgroundImage")));
			this.ImageLinkReadMe.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ImageLinkReadMe.Dock")));
			this.ImageLinkReadMe.Enabled = ((bool)(resources.GetObject("ImageLinkReadMe.Enabled")));
			this.ImageLinkReadMe.Font = ((System.Drawing.Font)(resources.GetObject("ImageLinkReadMe.Font")));
			this.ImageLinkReadMe.ForeColor = SystemColors.ControlText;
			this.ImageLinkReadMe.HoveringImage = ((System.Drawing.Image)(resources.GetObject("ImageLinkReadMe.HoveringImage")));
			this.ImageLinkReadMe.HoverLinkColor = SystemColors.HotTrack;
			this.ImageLinkReadMe.Image = ((System.Drawing.Image)(resources.GetObject("ImageLinkReadMe.Image")));
			this.ImageLinkReadMe.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ImageLinkReadMe.ImeMode")));
			this.ImageLinkReadMe.LinkColor = SystemColors.ControlText;
			this.ImageLinkReadMe.Location = ((System.Drawing.Point)(resources.GetObject("ImageLinkReadMe.Location")));
			this.ImageLinkReadMe.Name = "ImageLinkReadMe";
			this.ImageLinkReadMe.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ImageLinkReadMe.RightToLeft")));
			this.ImageLinkReadMe.Size = ((System.Drawing.Size)(resources.GetObject("ImageLinkReadMe.Size")));
			this.ImageLinkReadMe.TabIndex = ((int)(resources.GetObject("ImageLinkReadMe.TabIndex")));
			this.ImageLinkReadMe.TabStop = true;
			this.ImageLinkReadMe.Text = resources.GetString("ImageLinkReadMe.Text");
			this.ImageLinkReadMe.Visible = ((bool)(resources.GetObject("ImageLinkReadMe.Visible")));
			this.ImageLinkReadMe.Click += new System.EventHandler(this.ImageLinkPath_Click);
			// 
			// ImageLinkPowerDeskGuide
			// 
			this.ImageLinkPowerDeskGuide.AccessibleDescription = ((string)(resources.GetObject("ImageLinkPowerDeskGuide.AccessibleDescription")));
			this.ImageLinkPowerDeskGuide.AccessibleName = ((string)(resources.GetObject("ImageLinkPowerDeskGuide.AccessibleName")));
			this.ImageLinkPowerDeskGuide.ActiveLinkColor = SystemColors.ControlText;
			this.ImageLinkPowerDeskGuide.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ImageLinkPowerDeskGuide.Anchor")));
			this.ImageLinkPowerDeskGuide.AutoScroll = ((bool)(resources.GetObject("ImageLinkPowerDeskGuide.AutoScroll")));
			this.ImageLinkPowerDeskGuide.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ImageLinkPowerDeskGuide.AutoScrollMargin")));
			this.ImageLinkPowerDeskGuide.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ImageLinkPowerDeskGuide.AutoScrollMinSize")));
			this.ImageLinkPowerDeskGuide.BackColor = Color.Transparent;
			this.ImageLinkPowerDeskGuide.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ImageLinkPowerDeskGuide.BackgroundImage")));
			this.ImageLinkPowerDeskGuide.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ImageLinkPowerDeskGuide.Dock")));
			this.ImageLinkPowerDeskGuide.Enabled = ((bool)(resources.GetObject("ImageLinkPowerDeskGuide.Enabled")));
			this.ImageLinkPowerDeskGuide.Font = ((System.Drawing.Font)(resources.GetObject("ImageLinkPowerDeskGuide.Font")));
			this.ImageLinkPowerDeskGuide.ForeColor = SystemColors.ControlText;
			this.ImageLinkPowerDeskGuide.HoveringImage = ((System.Drawing.Image)(resources.GetObject("ImageLinkPowerDeskGuide.HoveringImage")));
			this.ImageLinkPowerDeskGuide.HoverLinkColor = SystemColors.HotTrack;
			this.ImageLinkPowerDeskGuide.Image = ((System.Drawing.Image)(resources.GetObject("ImageLinkPowerDeskGuide.Image")));
			this.ImageLinkPowerDeskGuide.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ImageLinkPowerDeskGuide.ImeMode")));
			this.ImageLinkPowerDeskGuide.LinkColor = SystemColors.ControlText;
			this.ImageLinkPowerDeskGuide.Location = ((System.Drawing.Point)(resources.GetObject("ImageLinkPowerDeskGuide.Location")));
			this.ImageLinkPowerDeskGuide.Name = "ImageLinkPowerDeskGuide";
			this.ImageLinkPowerDeskGuide.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ImageLinkPowerDeskGuide.RightToLeft")));
			this.ImageLinkPowerDeskGuide.Size = ((System.Drawing.Size)(resources.GetObject("ImageLinkPowerDeskGuide.Size")));
			this.ImageLinkPowerDeskGuide.TabIndex = ((int)(resources.GetObject("ImageLinkPowerDeskGuide.TabIndex")));
			this.ImageLinkPowerDeskGuide.TabStop = true;
			this.ImageLinkPowerDeskGuide.Text = resources.GetString("ImageLinkPowerDeskGuide.Text");
			this.ImageLinkPowerDeskGuide.Visible = ((bool)(resources.GetObject("ImageLinkPowerDeskGuide.Visible")));
			this.ImageLinkPowerDeskGuide.Click += new System.EventHandler(this.ImageLinkPath_Click);
			// 
			// ImageLinkBack
			// 
			this.ImageLinkBack.AccessibleDescription = ((string)(resources.GetObject("ImageLinkBack.AccessibleDescription")));
			this.ImageLinkBack.AccessibleName = ((string)(resources.GetObject("ImageLinkBack.AccessibleName")));
			this.ImageLinkBack.ActiveLinkColor = SystemColors.ControlText;
			this.ImageLinkBack.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ImageLinkBack.Anchor")));
			this.ImageLinkBack.AutoScroll = ((bool)(resources.GetObject("ImageLinkBack.AutoScroll")));
			this.ImageLinkBack.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ImageLinkBack.AutoScrollMargin")));
			this.ImageLinkBack.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ImageLinkBack.AutoScrollMinSize")));
			this.ImageLinkBack.BackColor = Color.Transparent;
			this.ImageLinkBack.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ImageLinkBack.BackgroundImage")));
			this.ImageLinkBack.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ImageLinkBack.Dock")));
			this.ImageLinkBack.Enabled = ((bool)(resources.GetObject("ImageLinkBack.Enabled")));
			this.ImageLinkBack.Font = ((System.Drawing.Font)(resources.GetObject("ImageLinkBack.Font")));
			this.ImageLinkBack.ForeColor = Color.White;
			this.ImageLinkBack.HoveringImage = ((System.Drawing.Image)(resources.GetObject("ImageLinkBack.HoveringImage")));
			this.ImageLinkBack.HoverLinkColor = SystemColors.HotTrack;
			this.ImageLinkBack.Image = ((System.Drawing.Image)(resources.GetObject("ImageLinkBack.Image")));
			this.ImageLinkBack.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ImageLinkBack.ImeMode")));
			this.ImageLinkBack.LinkColor = SystemColors.ControlText;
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
			// PanelInYourComputer
			// 
			this.PanelInYourComputer.AccessibleDescription = ((string)(resources.GetObject("PanelInYourComputer.AccessibleDescription")));
			this.PanelInYourComputer.AccessibleName = ((string)(resources.GetObject("PanelInYourComputer.AccessibleName")));
			this.PanelInYourComputer.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("PanelInYourComputer.Anchor")));
			this.PanelInYourComputer.AutoScroll = ((bool)(resources.GetObject("PanelInYourComputer.AutoScroll")));
			this.PanelInYourComputer.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("PanelInYourComputer.AutoScrollMargin")));
			this.PanelInYourComputer.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("PanelInYourComputer.AutoScrollMinSize")));
			this.PanelInYourComputer.BackColor = Color.Transparent;
			this.PanelInYourComputer.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("PanelInYourComputer.BackgroundImage")));
			this.PanelInYourComputer.Controls.AddRange(new System.Windows.Forms.Control[] {
																							   this.ImageLinkTroubleshootingSettings,
																							   this.ImageLinkGenerateConfigReport,
																							   this.ImageLinkHardwareGuide,
																							   this.ImageLinkReadMe,
																							   this.ImageLinkPowerDeskGuide});
			this.PanelInYourComputer.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("PanelInYourComputer.Dock")));
			this.PanelInYourComputer.Enabled = ((bool)(resources.GetObject("PanelInYourComputer.Enabled")));
			this.PanelInYourComputer.Font = ((System.Drawing.Font)(resources.GetObject("PanelInYourComputer.Font")));
			this.PanelInYourComputer.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("PanelInYourComputer.ImeMode")));
			this.PanelInYourComputer.Location = ((System.Drawing.Point)(resources.GetObject("PanelInYourComputer.Location")));
			this.PanelInYourComputer.Name = "PanelInYourComputer";
			this.PanelInYourComputer.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("PanelInYourComputer.RightToLeft")));
			this.PanelInYourComputer.Size = ((System.Drawing.Size)(resources.GetObject("PanelInYourComputer.Size")));
			this.PanelInYourComputer.TabIndex = ((int)(resources.GetObject("PanelInYourComputer.TabIndex")));
			this.PanelInYourComputer.TabStop = true;
			this.PanelInYourComputer.Text = resources.GetString("PanelInYourComputer.Text");
			this.PanelInYourComputer.Visible = ((bool)(resources.GetObject("PanelInYourComputer.Visible")));
			// 
			// ImageLinkTroubleshootingSettings
			// 
			this.ImageLinkTroubleshootingSettings.AccessibleDescription = ((string)(resources.GetObject("ImageLinkTroubleshootingSettings.AccessibleDescription")));
			this.ImageLinkTroubleshootingSettings.AccessibleName = ((string)(resources.GetObject("ImageLinkTroubleshootingSettings.AccessibleName")));
			this.ImageLinkTroubleshootingSettings.ActiveLinkColor = SystemColors.ControlText;
			this.ImageLinkTroubleshootingSettings.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ImageLinkTroubleshootingSettings.Anchor")));
			this.ImageLinkTroubleshootingSettings.AutoScroll = ((bool)(resources.GetObject("ImageLinkTroubleshootingSettings.AutoScroll")));
			this.ImageLinkTroubleshootingSettings.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ImageLinkTroubleshootingSettings.AutoScrollMargin")));
			this.ImageLinkTroubleshootingSettings.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ImageLinkTroubleshootingSettings.AutoScrollMinSize")));
			this.ImageLinkTroubleshootingSettings.BackColor = Color.Transparent;
			this.ImageLinkTroubleshootingSettings.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ImageLinkTroubleshootingSettings.BackgroundImage")));
			this.ImageLinkTroubleshootingSettings.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ImageLinkTroubleshootingSettings.Dock")));
			this.ImageLinkTroubleshootingSettings.Enabled = ((bool)(resources.GetObject("ImageLinkTroubleshootingSettings.Enabled")));
			this.ImageLinkTroubleshootingSettings.Font = ((System.Drawing.Font)(resources.GetObject("ImageLinkTroubleshootingSettings.Font")));
			this.ImageLinkTroubleshootingSettings.ForeColor = SystemColors.ControlText;
			this.ImageLinkTroubleshootingSettings.HoveringImage = ((System.Drawing.Image)(resources.GetObject("ImageLinkTroubleshootingSettings.HoveringImage")));
			this.ImageLinkTroubleshootingSettings.HoverLinkColor = SystemColors.HotTrack;
			this.ImageLinkTroubleshootingSettings.Image = ((System.Drawing.Image)(resources.GetObject("ImageLinkTroubleshootingSettings.Image")));
			this.ImageLinkTroubleshootingSettings.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ImageLinkTroubleshootingSettings.ImeMode")));
			this.ImageLinkTroubleshootingSettings.LinkColor = SystemColors.ControlText;
			this.ImageLinkTroubleshootingSettings.Location = ((System.Drawing.Point)(resources.GetObject("ImageLinkTroubleshootingSettings.Location")));
			this.ImageLinkTroubleshootingSettings.Name = "ImageLinkTroubleshootingSettings";
			this.ImageLinkTroubleshootingSettings.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ImageLinkTroubleshootingSettings.RightToLeft")));
			this.ImageLinkTroubleshootingSettings.Size = ((System.Drawing.Size)(resources.GetObject("ImageLinkTroubleshootingSettings.Size")));
			this.ImageLinkTroubleshootingSettings.TabIndex = ((int)(resources.GetObject("ImageLinkTroubleshootingSettings.TabIndex")));
			this.ImageLinkTroubleshootingSettings.TabStop = true;
			this.ImageLinkTroubleshootingSettings.Text = resources.GetString("ImageLinkTroubleshootingSettings.Text");
			this.ImageLinkTroubleshootingSettings.Visible = ((bool)(resources.GetObject("ImageLinkTroubleshootingSettings.Visible")));
			this.ImageLinkTroubleshootingSettings.Click += new System.EventHandler(this.ImageLinkTroubleshootingSettings_Click);
			// 
			// ImageLinkGenerateConfigReport
			// 
			this.ImageLinkGenerateConfigReport.AccessibleDescription = ((string)(resources.GetObject("ImageLinkGenerateConfigReport.AccessibleDescription")));
			this.ImageLinkGenerateConfigReport.AccessibleName = ((string)(resources.GetObject("ImageLinkGenerateConfigReport.AccessibleName")));
			this.ImageLinkGenerateConfigReport.ActiveLinkColor = SystemColors.ControlText;
			this.ImageLinkGenerateConfigReport.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ImageLinkGenerateConfigReport.Anchor")));
			this.ImageLinkGenerateConfigReport.AutoScroll = ((bool)(resources.GetObject("ImageLinkGenerateConfigReport.AutoScroll")));
			this.ImageLinkGenerateConfigReport.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ImageLinkGenerateConfigReport.AutoScrollMargin")));
			this.ImageLinkGenerateConfigReport.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ImageLinkGenerateConfigReport.AutoScrollMinSize")));
			this.ImageLinkGenerateConfigReport.BackColor = Color.Transparent;
			this.ImageLinkGenerateConfigReport.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ImageLinkGenerateConfigReport.BackgroundImage")));
			this.ImageLinkGenerateConfigReport.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ImageLinkGenerateConfigReport.Dock")));
			this.ImageLinkGenerateConfigReport.Enabled = ((bool)(resources.GetObject("ImageLinkGenerateConfigReport.Enabled")));
			this.ImageLinkGenerateConfigReport.Font = ((System.Drawing.Font)(resources.GetObject("ImageLinkGenerateConfigReport.Font")));
			this.ImageLinkGenerateConfigReport.ForeColor = SystemColors.ControlText;
			this.ImageLinkGenerateConfigReport.HoveringImage = ((System.Drawing.Image)(resources.GetObject("ImageLinkGenerateConfigReport.HoveringImage")));
			this.ImageLinkGenerateConfigReport.HoverLinkColor = SystemColors.HotTrack;
			this.ImageLinkGenerateConfigReport.Image = ((System.Drawing.Image)(resources.GetObject("ImageLinkGenerateConfigReport.Image")));
			this.ImageLinkGenerateConfigReport.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ImageLinkGenerateConfigReport.ImeMode")));
			this.ImageLinkGenerateConfigReport.LinkColor = SystemColors.ControlText;
			this.ImageLinkGenerateConfigReport.Location = ((System.Drawing.Point)(resources.GetObject("ImageLinkGenerateConfigReport.Location")));
			this.ImageLinkGenerateConfigReport.Name = "ImageLinkGenerateConfigReport";
			this.ImageLinkGenerateConfigReport.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ImageLinkGenerateConfigReport.RightToLeft")));
			this.ImageLinkGenerateConfigReport.Size = ((System.Drawing.Size)(resources.GetObject("ImageLinkGenerateConfigReport.Size")));
			this.ImageLinkGenerateConfigReport.TabIndex = ((int)(resources.GetObject("ImageLinkGenerateConfigReport.TabIndex")));
			this.ImageLinkGenerateConfigReport.TabStop = true;
			this.ImageLinkGenerateConfigReport.Text = resources.GetString("ImageLinkGenerateConfigReport.Text");
			this.ImageLinkGenerateConfigReport.Visible = ((bool)(resources.GetObject("ImageLinkGenerateConfigReport.Visible")));
			// 
			// PanelOnTheInternet
			// 
			this.PanelOnTheInternet.AccessibleDescription = ((string)(resources.GetObject("PanelOnTheInternet.AccessibleDescription")));
			this.PanelOnTheInternet.AccessibleName = ((string)(resources.GetObject("PanelOnTheInternet.AccessibleName")));
			this.PanelOnTheInternet.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("PanelOnTheInternet.Anchor")));
			this.PanelOnTheInternet.AutoScroll = ((bool)(resources.GetObject("PanelOnTheInternet.AutoScroll")));
			this.PanelOnTheInternet.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("PanelOnTheInternet.AutoScrollMargin")));
			this.PanelOnTheInternet.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("PanelOnTheInternet.AutoScrollMinSize")));
			this.PanelOnTheInternet.BackColor = Color.Transparent;
			this.PanelOnTheInternet.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("PanelOnTheInternet.BackgroundImage")));
			this.PanelOnTheInternet.Controls.AddRange(new System.Windows.Forms.Control[] {
																							  this.ImageLinkDriverDownload,
																							  this.ImageLinkCustomerSupportForum,
																							  this.ImageLinkFAQ,
																							  this.ImageLinkCustomerSupportHome,
																							  this.ImageLinkMatroxWebSite});
			this.PanelOnTheInternet.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("PanelOnTheInternet.Dock")));
			this.PanelOnTheInternet.Enabled = ((bool)(resources.GetObject("PanelOnTheInternet.Enabled")));
			this.PanelOnTheInternet.Font = ((System.Drawing.Font)(resources.GetObject("PanelOnTheInternet.Font")));
			this.PanelOnTheInternet.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("PanelOnTheInternet.ImeMode")));
			this.PanelOnTheInternet.Location = ((System.Drawing.Point)(resources.GetObject("PanelOnTheInternet.Location")));
			this.PanelOnTheInternet.Name = "PanelOnTheInternet";
			this.PanelOnTheInternet.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("PanelOnTheInternet.RightToLeft")));
			this.PanelOnTheInternet.Size = ((System.Drawing.Size)(resources.GetObject("PanelOnTheInternet.Size")));
			this.PanelOnTheInternet.TabIndex = ((int)(resources.GetObject("PanelOnTheInternet.TabIndex")));
			this.PanelOnTheInternet.TabStop = true;
			this.PanelOnTheInternet.Text = resources.GetString("PanelOnTheInternet.Text");
			this.PanelOnTheInternet.Visible = ((bool)(resources.GetObject("PanelOnTheInternet.Visible")));
			// 
			// ImageLinkFAQ
			// 
			this.ImageLinkFAQ.AccessibleDescription = ((string)(resources.GetObject("ImageLinkFAQ.AccessibleDescription")));
			this.ImageLinkFAQ.AccessibleName = ((string)(resources.GetObject("ImageLinkFAQ.AccessibleName")));
			this.ImageLinkFAQ.ActiveLinkColor = SystemColors.ControlText;
			this.ImageLinkFAQ.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ImageLinkFAQ.Anchor")));
			this.ImageLinkFAQ.AutoScroll = ((bool)(resources.GetObject("ImageLinkFAQ.AutoScroll")));
			this.ImageLinkFAQ.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ImageLinkFAQ.AutoScrollMargin")));
			this.ImageLinkFAQ.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ImageLinkFAQ.AutoScrollMinSize")));
			this.ImageLinkFAQ.BackColor = Color.Transparent;
			this.ImageLinkFAQ.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ImageLinkFAQ.BackgroundImage")));
			this.ImageLinkFAQ.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ImageLinkFAQ.Dock")));
			this.ImageLinkFAQ.Enabled = ((bool)(resources.GetObject("ImageLinkFAQ.Enabled")));
			this.ImageLinkFAQ.Font = ((System.Drawing.Font)(resources.GetObject("ImageLinkFAQ.Font")));
			this.ImageLinkFAQ.ForeColor = SystemColors.ControlText;
			this.ImageLinkFAQ.HoveringImage = ((System.Drawing.Image)(resources.GetObject("ImageLinkFAQ.HoveringImage")));
			this.ImageLinkFAQ.HoverLinkColor = SystemColors.HotTrack;
			this.ImageLinkFAQ.Image = ((System.Drawing.Image)(resources.GetObject("ImageLinkFAQ.Image")));
			this.ImageLinkFAQ.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ImageLinkFAQ.ImeMode")));
			this.ImageLinkFAQ.LinkColor = SystemColors.ControlText;
			this.ImageLinkFAQ.Location = ((System.Drawing.Point)(resources.GetObject("ImageLinkFAQ.Location")));
			this.ImageLinkFAQ.Name = "ImageLinkFAQ";
			this.ImageLinkFAQ.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ImageLinkFAQ.RightToLeft")));
			this.ImageLinkFAQ.Size = ((System.Drawing.Size)(resources.GetObject("ImageLinkFAQ.Size")));
			this.ImageLinkFAQ.TabIndex = ((int)(resources.GetObject("ImageLinkFAQ.TabIndex")));
			this.ImageLinkFAQ.TabStop = true;
			this.ImageLinkFAQ.Text = resources.GetString("ImageLinkFAQ.Text");
			this.ImageLinkFAQ.Visible = ((bool)(resources.GetObject("ImageLinkFAQ.Visible")));
			this.ImageLinkFAQ.Click += new System.EventHandler(this.ImageLinkPath_Click);
			// 
			// ImageLinkCustomerSupportHome
			// 
			this.ImageLinkCustomerSupportHome.AccessibleDescription = ((string)(resources.GetObject("ImageLinkCustomerSupportHome.AccessibleDescription")));
			this.ImageLinkCustomerSupportHome.AccessibleName = ((string)(resources.GetObject("ImageLinkCustomerSupportHome.AccessibleName")));
			this.ImageLinkCustomerSupportHome.ActiveLinkColor = SystemColors.ControlText;
			this.ImageLinkCustomerSupportHome.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ImageLinkCustomerSupportHome.Anchor")));
			this.ImageLinkCustomerSupportHome.AutoScroll = ((bool)(resources.GetObject("ImageLinkCustomerSupportHome.AutoScroll")));
			this.ImageLinkCustomerSupportHome.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ImageLinkCustomerSupportHome.AutoScrollMargin")));
			this.ImageLinkCustomerSupportHome.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ImageLinkCustomerSupportHome.AutoScrollMinSize")));
			this.ImageLinkCustomerSupportHome.BackColor = Color.Transparent;
			this.ImageLinkCustomerSupportHome.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ImageLinkCustomerSupportHome.BackgroundImage")));
			this.ImageLinkCustomerSupportHome.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ImageLinkCustomerSupportHome.Dock")));
			this.ImageLinkCustomerSupportHome.Enabled = ((bool)(resources.GetObject("ImageLinkCustomerSupportHome.Enabled")));
			this.ImageLinkCustomerSupportHome.Font = ((System.Drawing.Font)(resources.GetObject("ImageLinkCustomerSupportHome.Font")));
			this.ImageLinkCustomerSupportHome.ForeColor = SystemColors.ControlText;
			this.ImageLinkCustomerSupportHome.HoveringImage = ((System.Drawing.Image)(resources.GetObject("ImageLinkCustomerSupportHome.HoveringImage")));
			this.ImageLinkCustomerSupportHome.HoverLinkColor = SystemColors.HotTrack;
			this.ImageLinkCustomerSupportHome.Image = ((System.Drawing.Image)(resources.GetObject("ImageLinkCustomerSupportHome.Image")));
			this.ImageLinkCustomerSupportHome.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ImageLinkCustomerSupportHome.ImeMode")));
			this.ImageLinkCustomerSupportHome.LinkColor = SystemColors.ControlText;
			this.ImageLinkCustomerSupportHome.Location = ((System.Drawing.Point)(resources.GetObject("ImageLinkCustomerSupportHome.Location")));
			this.ImageLinkCustomerSupportHome.Name = "ImageLinkCustomerSupportHome";
			this.ImageLinkCustomerSupportHome.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ImageLinkCustomerSupportHome.RightToLeft")));
			this.ImageLinkCustomerSupportHome.Size = ((System.Drawing.Size)(resources.GetObject("ImageLinkCustomerSupportHome.Size")));
			this.ImageLinkCustomerSupportHome.TabIndex = ((int)(resources.GetObject("ImageLinkCustomerSupportHome.TabIndex")));
			this.ImageLinkCustomerSupportHome.TabStop = true;
			this.ImageLinkCustomerSupportHome.Text = resources.GetString("ImageLinkCustomerSupportHome.Text");
			this.ImageLinkCustomerSupportHome.Visible = ((bool)(resources.GetObject("ImageLinkCustomerSupportHome.Visible")));
			this.ImageLinkCustomerSupportHome.Click += new System.EventHandler(this.ImageLinkPath_Click);
			// 
			// PanelHelp
			// 
			this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
			this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
			this.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("$this.Anchor")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackColor = Color.FromArgb(((Byte)(160)), ((Byte)(184)), ((Byte)(248)));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.PanelOnTheInternet,
																		  this.PanelInYourComputer,
																		  this.ImageLinkBack,
																		  this.LabelDocumentation,
																		  this.LabelInternetResources});
			this.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("$this.Dock")));
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "PanelHelp";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.TabIndex = ((int)(resources.GetObject("$this.TabIndex")));
			this.Visible = ((bool)(resources.GetObject("$this.Visible")));
			this.Watermark = ((System.Drawing.Image)(resources.GetObject("$this.Watermark")));
			this.Load += new System.EventHandler(this.PanelHelp_Load);
			this.VisibleChanged += new System.EventHandler(this.PanelHelp_VisibleChanged);
			this.PanelInYourComputer.ResumeLayout(false);
			this.PanelOnTheInternet.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region ControlSubPanel members

		/// <summary>
		/// These explicit interface members can only be reached through a ControlSubPanel
		/// reference.
		/// </summary>
		string ControlSubPanel.TitleText 
		{
			get {return StaticManagers.StringManager.GetString("PanelTitle.Help");}
		}

		Image ControlSubPanel.DefaultImage
		{
			get {return mDefaultImage;}
		}

		string ControlSubPanel.DefaultText
		{
			get {return StaticManagers.StringManager.GetString("PanelHelp.Description.Default");}
		}

		#endregion
	
		/// <summary>
		/// Returns to whichever sub-panel the parent form showed before this one.
		/// </summary>
		private void ImageLinkBack_Click(object sender, System.EventArgs e)
		{
			ClosePanel();
		}

		private void ImageLinkTroubleshootingSettings_Click(object sender, System.EventArgs e)
		{
			// The cast assumes the parent is a FormControlPanel; any other parent type makes it
			// throw InvalidCastException.
			FormControlPanel cPanel = (FormControlPanel) this.Parent;
			cPanel.ShowSubPanel(typeof(Matrox.PowerDesk.UI.PanelTroubleshooting));
		}

		private void PanelHelp_Load(object sender, System.EventArgs e)
		{
			// Init ControlDescriptionManager
			FormControlPanel cPanel = (FormControlPanel) this.Parent;
			// The descriptions below are registered with the manager that the parent owns, so
			// hover text is handled there.
			mDescManager = cPanel.ControlDescriptionManager;

			// Add control descriptions
			string descTroubleshootingSettings	= StaticManagers.StringManager.GetString("PanelHelp.Description.TroubleshootingSettings");
			string descGenerateConfigReport		= StaticManagers.StringManager.GetString("PanelHelp.Description.GenerateConfigReport");
			string descFAQ						= StaticManagers.StringManager.GetString("PanelHelp.Description.FAQ");
			string descDriverDownload			= StaticManagers.StringManager.GetString("PanelHelp.Description.DriverDownload");
			string descCustomerSupportForum		= StaticManagers.StringManager.GetString("PanelHelp.Description.CustomerSupportForum");
			string descCustomerSupportHome		= StaticManagers.StringManager.GetString("PanelHelp.Description.CustomerSupportHome");
			string descMatroxWebSite			= StaticManagers.StringManager.GetString("PanelHelp.Description.MatroxWebSite");
			string descHardwareGuide			= StaticManagers.StringManager.GetString("PanelHelp.Description.HardwareGuide");
			string descReadme					= StaticManagers.StringManager.GetString("PanelHelp.Description.Readme");
			string descPowerDeskGuide	    	= StaticManagers.StringManager.GetString("PanelHelp.Description.PowerDeskGuide");
			string descBack						= StaticManagers.StringManager.GetString("ControlPanel.Description.Back");
			// The troubleshooting and report links get descriptions here, but InitItemIDs gives
			// them no tag, so the visibility and click dispatch code skip them.
			mDescManager.AddControl(ImageLinkTroubleshootingSettings, descTroubleshootingSettings);
			mDescManager.AddControl(ImageLinkGenerateConfigReport, descGenerateConfigReport);
			mDescManager.AddControl(ImageLinkFAQ, descFAQ);
			mDescManager.AddControl(ImageLinkDriverDownload, descDriverDownload);
			mDescManager.AddControl(ImageLinkCustomerSupportHome, descCustomerSupportHome);
			mDescManager.AddControl(ImageLinkCustomerSupportForum, descCustomerSupportForum);
			mDescManager.AddControl(ImageLinkMatroxWebSite, descMatroxWebSite);
			mDescManager.AddControl(ImageLinkHardwareGuide, descHardwareGuide);
			mDescManager.AddControl(ImageLinkReadMe, descReadme);
			mDescManager.AddControl(ImageLinkPowerDeskGuide, descPowerDeskGuide);
			mDescManager.AddControl(ImageLinkBack, descBack);

			// Get strings paths
			mRegistryPaths = GetLocalizedRegistryPaths();

			// Initialize item IDs
			InitItemIDs();

			// Update items visibility
			UpdateItemsVisibility();
		}
		private void ClosePanel()
		{
			FormControlPanel cPanel = (FormControlPanel) this.Parent;
			cPanel.ShowPreviousSubPanel();
		}

		/// <summary>
		/// These tags drive both UpdateItemsVisibility and ImageLinkPath_Click; the tag's type
		/// decides which lookup is used.
		/// </summary>
		private void InitItemIDs()
		{
			// Set items' tags according to HelpTopic enum
			ImageLinkCustomerSupportForum.Tag = HelpTopic.CustomerSupportForum;
			ImageLinkCustomerSupportHome.Tag = HelpTopic.CustomerSupportHome;
			ImageLinkDriverDownload.Tag = HelpTopic.DriverDownload;
			ImageLinkFAQ.Tag = HelpTopic.FAQ;
			ImageLinkMatroxWebSite.Tag = HelpTopic.MatroxWebSite;

			// Set localized items' tags according to LocalizedHelpTopic enum
			ImageLinkHardwareGuide.Tag = LocalizedHelpTopic.HardwareGuide;
			ImageLinkPowerDeskGuide.Tag = LocalizedHelpTopic.PowerDeskGuide;
			ImageLinkReadMe.Tag = LocalizedHelpTopic.ReadMe;
		}

		/// <summary>
		/// Walks only the direct child Panels and their ImageLink children, so ImageLinkBack, a
		/// direct child of this panel, is never hidden here. It needs mRegistryPaths and the tags
		/// to be set first, which is why Load calls it last.
		/// </summary>
		private void UpdateItemsVisibility() 
		{
			string path;
			bool visible;
			string[] paths;

			// For each left and right panel
			foreach (System.Windows.Forms.Control ctrlPanel in this.Controls)
			{
				if (ctrlPanel is System.Windows.Forms.Panel)
				{

					// Activate/deactivate items
					foreach (System.Windows.Forms.Control ctrl in ((System.Windows.Forms.Panel)ctrlPanel).Controls)
					{
						if (ctrl is SolleNix.ImageLink && ctrl.Tag != null)
						{
							if (ctrl.Tag is HelpTopic)
							{
								path = GetHelpPath((HelpTopic)ctrl.Tag);
								ctrl.Visible = IsValidPath(path);
							}
							else if (ctrl.Tag is LocalizedHelpTopic)
							{
								visible = false;
								// A localized link stays visible if any one of its candidate paths
								// is valid; a null result hides it.
								paths = GetLocalizedHelpPaths((LocalizedHelpTopic)ctrl.Tag);
								if (paths != null)
								{
									foreach (string testPath in paths)
									{
										if (IsValidPath(testPath))
										{
											visible = true;
											break;
										}
									}
								}
								ctrl.Visible = visible;
							}
						}
					}
				}
			}
		}

		private bool IsValidPath(string path)
		{
			if(path == null || path.Length <= 0)
				return false;
			else
			{
				bool valid = false;
				if (path.StartsWith("http://"))
					valid = true;
				else
				{
					try
					{
						FileInfo fileInfo = new FileInfo(path);
						if (fileInfo.Exists && DocumentType.IsTypeRegistered(path))
							valid = true;
					}
					catch
					{
					}
				}
				return valid;
			}
		}

		/// <summary>
		/// Searches the keys in mRegistryPaths from most to least specific, and the first key that
		/// exists and holds the value wins. For a UI culture of fr-CA it tries Paths\fr-CA\, then
		/// Paths\fr\, then Paths\. A fr-CA key without a FAQ value therefore falls through to fr.
		/// It returns "" when nothing matches.
		/// </summary>
		private string GetHelpPath(HelpTopic topic) 
		{
			RegistryKey pathKey;
			string path;

			if (mRegistryPaths != null && mRegistryPaths.Length > 0)
			{

				// Look in localized registry path
				foreach (string registryPath in mRegistryPaths)
				{
					pathKey = Registry.LocalMachine.OpenSubKey(registryPath);
					if (pathKey != null)
					{
						// The cast needs a string registry value; a value of another kind makes it
						// throw.
						path = (string) pathKey.GetValue(topic.ToString(), null);
						pathKey.Close();
						if (path != null)
							return path;
					}
				}
			}
			return "";
		}

		/// <summary>
		/// Returns null when the Paths key or the topic's value is missing. Otherwise it returns
		/// three candidates, most specific first. With UI culture de-DE and base Docs\guide.pdf,
		/// they are StartupPath\de-DE\Docs\guide.pdf, StartupPath\de\Docs\guide.pdf and
		/// StartupPath\Docs\guide.pdf.
		/// </summary>
		private string[] GetLocalizedHelpPaths(LocalizedHelpTopic topic) 
		{
			string[] paths = null;
			string registryPath = "Software\\Matrox\\PowerDesk\\Version8\\CurrentSettings\\Paths";
			RegistryKey pathKey = Registry.LocalMachine.OpenSubKey(registryPath);
			if (pathKey != null)
			{
				string basePath = (string)pathKey.GetValue(topic.ToString(), null);
				if (basePath != null)
				{
					paths = new string[]{"", "", ""};

					// Get culture name for Chinese case
					CultureInfo culture = CultureInfo.CurrentUICulture;
					string cultureName = culture.Name;
					// Chinese cultures are folded into two folder names: zh-CN and zh-CHS map to
					// zh-CHS, and any other zh culture (for example zh-TW) maps to zh-CHT.
					if(culture.TwoLetterISOLanguageName == "zh")
					{
						if(culture.Name == "zh-CN" || culture.Name == "zh-CHS")
							cultureName = "zh-CHS";
						else
							cultureName = "zh-CHT";
					}

					// Formulate full paths
					paths[0] = Application.StartupPath + @"\" + cultureName + @"\" + basePath;
					// For Chinese this second candidate is just "zh", since it uses the two-letter
					// name rather than the remapped one.
					paths[1] = Application.StartupPath + @"\" + culture.TwoLetterISOLanguageName + @"\" + basePath;
					paths[2] = Application.StartupPath + @"\" + basePath;
				}
				pathKey.Close();
			}
			return paths;
		}

		/// <summary>
		/// Links with an invalid path are hidden by UpdateItemsVisibility, so clicks normally
		/// arrive here with a path that resolved.
		/// </summary>
		private bool OpenDocument(HelpTopic topic)
		{
			string path = GetHelpPath(topic);
			return (path != null && DocumentType.Open(path));
		}

		/// <summary>
		/// Opens the first candidate that exists, in the same order as GetLocalizedHelpPaths.
		/// Unlike IsValidPath, it checks only that the file exists, not that its type is
		/// registered.
		/// </summary>
		private bool OpenLocalizedDocument(LocalizedHelpTopic topic) 
		{
			string[] paths = GetLocalizedHelpPaths(topic);
			if (paths != null && paths.Length > 0)
			{
				foreach (string path in paths)
				{
					FileInfo fileInfo = new FileInfo(path);
					if (fileInfo.Exists)
						return DocumentType.Open(path);
				}
			}
			return false;
		}

		/// <summary>
		/// The order runs from the full culture name, to the two-letter language, to the generic
		/// key; GetHelpPath relies on this order for its fallback.
		/// </summary>
		private string[] GetLocalizedRegistryPaths() 
		{
			string[] registryPaths = null;

			registryPaths = new string[]{"", "", ""};

			// Full path to subkey with locale
			registryPaths[0] = "Software\\Matrox\\PowerDesk\\Version8\\CurrentSettings\\Paths\\" + CultureInfo.CurrentUICulture.Name + "\\";
			registryPaths[1] = "Software\\Matrox\\PowerDesk\\Version8\\CurrentSettings\\Paths\\" + CultureInfo.CurrentUICulture.TwoLetterISOLanguageName + "\\";
			registryPaths[2] = "Software\\Matrox\\PowerDesk\\Version8\\CurrentSettings\\Paths\\";
		
			return registryPaths;
		}

		/// <summary>
		/// All internet and localized document links share this handler. The boolean results of the
		/// open calls are discarded, so a failed open shows nothing.
		/// </summary>
		private void ImageLinkPath_Click(object sender, System.EventArgs e)
		{
		   if (sender is SolleNix.ImageLink)
		   {
			  SolleNix.ImageLink imageLink = (SolleNix.ImageLink) sender ;
			  if (imageLink.Tag != null)
			  {
				 if (imageLink.Tag is HelpTopic)
					OpenDocument((HelpTopic)imageLink.Tag);
				 else if (imageLink.Tag is LocalizedHelpTopic)
					OpenLocalizedDocument((LocalizedHelpTopic)imageLink.Tag);
			  }
		   }
		}

		/// <summary>
		/// Rechecking each time the panel is shown picks up files or registry values that changed
		/// since the last check.
		/// </summary>
		private void PanelHelp_VisibleChanged(object sender, System.EventArgs e)
		{
			if(this.Visible == true)
			{
				UpdateItemsVisibility();
			}
		}
	}
}
