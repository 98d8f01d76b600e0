/*
 * Presents four graphics settings of the first PowerDesk-compatible adapter as drop-down lists,
 * and writes the user's choices or the adapter's defaults back to it. Each time the panel is shown
 * it fetches a settings object and subscribes to its change event and to display changes. It then
 * runs a fixed refresh chain: show rows by adjustability, select indices from current values,
 * snapshot those indices, and enable Apply and Restore. Apply writes only the rows whose index
 * differs from the snapshot, and Restore writes defaults; both then hand the settings object to
 * Applier.PromptAndApply. The flag mInternalUpdate keeps programmatic selections from re-entering
 * the button logic.
 */
namespace Matrox.PowerDesk.UI
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	using Matrox;
	using SolleNix;
	using Matrox.PowerDesk.Devices;

	using static Matrox.PowerDesk.UI.StaticManagers;

	/// <summary>
	/// A sub-panel hosted by a FormControlPanel: Load and ClosePanel cast Parent to that type, so
	/// placing it in any other container throws on load or close.
	/// </summary>
	internal class PanelQualityAndPerformanceForGamesAnd3D : SolleNix.PanelWatermark, ControlSubPanel
	{
		private SolleNix.ImageLink ImageLinkCancel;
		private SolleNix.ImageLink ImageLinkApply;
		private System.Windows.Forms.Panel PanelFullScreen10BitsColor;
		private System.Windows.Forms.Label LabelFullScreen10BitsColor;
		private System.Windows.Forms.ComboBox ComboBoxFullScreen10BitsColor;
		private System.Windows.Forms.Panel PanelAntiAliasing;
		private System.Windows.Forms.Label LabelAntiAliasing;
		private System.Windows.Forms.ComboBox ComboBoxAntiAliasing;
		private System.Windows.Forms.ComboBox ComboBoxTextureFiltering;
		private System.Windows.Forms.Panel PanelPageFlipping;
		private System.Windows.Forms.Label LabelPageFlipping;
		private System.Windows.Forms.ComboBox ComboBoxPageFlipping;
		private SolleNix.ImageLink ImageLinkOK;
		private SolleNix.ImageLink ImageLinkRestore;
		private System.Windows.Forms.Panel PanelTasks;
		private System.Windows.Forms.Panel PanelTextureFiltering;
		private System.Windows.Forms.Label LabelTextureFiltering;

		/// <summary>
		/// Settings object for mAdapter, replaced on every show and display change; the change
		/// handler must always be detached from the instance currently held, or a stale object
		/// keeps calling back into this panel.
		/// </summary>
		private IPowerDeskCompatibleAdapterSettings mAdapterSettings = null;
		private IPowerDeskCompatibleAdapter mAdapter = null;

		/// <summary>
		/// Snapshot of each combo's SelectedIndex taken after the last refresh, apply or restore.
		/// UpdateApplyAndRestoreButton compares against it to enable Apply, and ApplySettings uses
		/// it to decide which settings to write.
		/// </summary>
		private int mComboBoxFullScreen10BitsColorIndex = 0;
		private int mComboBoxAntiAliasingIndex = 0;
		private int mComboBoxTextureFilteringIndex = 0;
		private int mComboBoxPageFlippingIndex = 0;

		/// <summary>
		/// True while code sets SelectedIndex itself, so ComboBoxes_SelectedIndexChanged skips
		/// recomputing button state in the middle of a partial update.
		/// </summary>
		private bool mInternalUpdate = false;

		/// <summary>
		/// Loaded once in the constructor and returned as the sub-panel's default image.
		/// </summary>
		private Image mDefaultImage = null;

		/// <summary>
		/// Taken from the parent form in Load; it stays null until then.
		/// </summary>
		private ControlDescriptionManager mDescManager = null;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public PanelQualityAndPerformanceForGamesAnd3D()
		{
			InitializeComponent();
			
			System.Reflection.Assembly Myself = System.Reflection.Assembly.GetExecutingAssembly();
			// Reads the image from the resources of the assembly that contains this panel.
			mDefaultImage = Matrox.ResourceManagement.SolvitraResourceReader.ReadImage( Myself, "Performance.png" );
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
				{
					components.Dispose();
				}

				// The panel can be disposed while hidden, after VisibleChanged has already
				// detached both handlers. Removing them again relies on removal of an absent
				// delegate doing nothing, which holds for standard .NET events.
				if ( mAdapterSettings != null )
				{
					mAdapterSettings.AdapterSettingsChanged -= new AdapterSettingsChangeHandler( AdapterSettingsChanged );
				}

				// A fresh delegate for the same method and target compares equal, so it removes
				// the subscription made in VisibleChanged.
				CustomSystemEvents.DisplayChanged -= new EventHandler( this.DisplayChanged );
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PanelQualityAndPerformanceForGamesAnd3D));
			this.PanelTasks = new System.Windows.Forms.Panel();
			this.PanelPageFlipping = new System.Windows.Forms.Panel();
			this.ComboBoxPageFlipping = new System.Windows.Forms.ComboBox();
			this.LabelPageFlipping = new System.Windows.Forms.Label();
			this.PanelTextureFiltering = new System.Windows.Forms.Panel();
			this.ComboBoxTextureFiltering = new System.Windows.Forms.ComboBox();
			this.LabelTextureFiltering = new System.Windows.Forms.Label();
			this.PanelAntiAliasing = new System.Windows.Forms.Panel();
			this.ComboBoxAntiAliasing = new System.Windows.Forms.ComboBox();
			this.LabelAntiAliasing = new System.Windows.Forms.Label();
			this.PanelFullScreen10BitsColor = new System.Windows.Forms.Panel();
			this.ComboBoxFullScreen10BitsColor = new System.Windows.Forms.ComboBox();
			this.LabelFullScreen10BitsColor = new System.Windows.Forms.Label();
			this.ImageLinkCancel = new SolleNix.ImageLink();
			this.ImageLinkApply = new SolleNix.ImageLink();
			this.ImageLinkOK = new SolleNix.ImageLink();
			this.ImageLinkRestore = new SolleNix.ImageLink();
			this.PanelTasks.SuspendLayout();
			this.PanelPageFlipping.SuspendLayout();
			this.PanelTextureFiltering.SuspendLayout();
			this.PanelAntiAliasing.SuspendLayout();
			this.PanelFullScreen10BitsColor.SuspendLayout();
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
			this.PanelTasks.Controls.AddRange(new System.Windows.Forms.Control[] {
																					 this.PanelPageFlipping,
																					 this.PanelTextureFiltering,
																					 this.PanelAntiAliasing,
																					 this.PanelFullScreen10BitsColor});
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
			// PanelPageFlipping
			// 
			this.PanelPageFlipping.AccessibleDescription = ((string)(resources.GetObject("PanelPageFlipping.AccessibleDescription")));
			this.PanelPageFlipping.AccessibleName = ((string)(resources.GetObject("PanelPageFlipping.AccessibleName")));
			this.PanelPageFlipping.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("PanelPageFlipping.Anchor")));
			this.PanelPageFlipping.AutoScroll = ((bool)(resources.GetObject("PanelPageFlipping.AutoScroll")));
			this.PanelPageFlipping.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("PanelPageFlipping.AutoScrollMargin")));
			this.PanelPageFlipping.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("PanelPageFlipping.AutoScrollMinSize")));
			this.PanelPageFlipping.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("PanelPageFlipping.BackgroundImage")));
			this.PanelPageFlipping.Controls.AddRange(new System.Windows.Forms.Control[] {
																							this.ComboBoxPageFlipping,
																							this.LabelPageFlipping});
			this.PanelPageFlipping.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("PanelPageFlipping.Dock")));
			this.PanelPageFlipping.Enabled = ((bool)(resources.GetObject("PanelPageFlipping.Enabled")));
			this.PanelPageFlipping.Font = ((System.Drawing.Font)(resources.GetObject("PanelPageFlipping.Font")));
			this.PanelPageFlipping.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("PanelPageFlipping.ImeMode")));
			this.PanelPageFlipping.Location = ((System.Drawing.Point)(resources.GetObject("PanelPageFlipping.Location")));
			this.PanelPageFlipping.Name = "PanelPageFlipping";
			this.PanelPageFlipping.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("PanelPageFlipping.RightToLeft")));
			this.PanelPageFlipping.Size = ((System.Drawing.Size)(resources.GetObject("PanelPageFlipping.Size")));
			this.PanelPageFlipping.TabIndex = ((int)(resources.GetObject("PanelPageFlipping.TabIndex")));
			this.PanelPageFlipping.TabStop = true;
			this.PanelPageFlipping.Text = resources.GetString("PanelPageFlipping.Text");
			this.PanelPageFlipping.Visible = ((bool)(resources.GetObject("PanelPageFlipping.Visible")));
			// 
			// ComboBoxPageFlipping
			// 
			this.ComboBoxPageFlipping.AccessibleDescription = ((string)(resources.GetObject("ComboBoxPageFlipping.AccessibleDescription")));
			this.ComboBoxPageFlipping.AccessibleName = ((string)(resources.GetObject("ComboBoxPageFlipping.AccessibleName")));
			this.ComboBoxPageFlipping.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ComboBoxPageFlipping.Anchor")));
			this.ComboBoxPageFlipping.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ComboBoxPageFlipping.BackgroundImage")));
			this.ComboBoxPageFlipping.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ComboBoxPageFlipping.Dock")));
			this.ComboBoxPageFlipping.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ComboBoxPageFlipping.Enabled = ((bool)(resources.GetObject("ComboBoxPageFlipping.Enabled")));
			this.ComboBoxPageFlipping.Font = ((System.Drawing.Font)(resources.GetObject("ComboBoxPageFlipping.Font")));
			this.ComboBoxPageFlipping.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ComboBoxPageFlipping.ImeMode")));
			this.ComboBoxPageFlipping.IntegralHeight = ((bool)(resources.GetObject("ComboBoxPageFlipping.IntegralHeight")));
			this.ComboBoxPageFlipping.ItemHeight = ((int)(resources.GetObject("ComboBoxPageFlipping.ItemHeight")));
			this.ComboBoxPageFlipping.Items.AddRange(new object[] {
																	  resources.GetString("ComboBoxPageFlipping.Items.Items"),
																	  resources.GetString("ComboBoxPageFlipping.Items.Items1"),
																	  resources.GetString("ComboBoxPageFlipping.Items.Items2")});
			this.ComboBoxPageFlipping.Location = ((System.Drawing.Point)(resources.GetObject("ComboBoxPageFlipping.Location")));
			this.ComboBoxPageFlipping.MaxDropDownItems = ((int)(resources.GetObject("ComboBoxPageFlipping.MaxDropDownItems")));
			this.ComboBoxPageFlipping.MaxLength = ((int)(resources.GetObject("ComboBoxPageFlipping.MaxLength")));
			this.ComboBoxPageFlipping.Name = "ComboBoxPageFlipping";
			this.ComboBoxPageFlipping.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ComboBoxPageFlipping.RightToLeft")));
			this.ComboBoxPageFlipping.Size = ((System.Drawing.Size)(resources.GetObject("ComboBoxPageFlipping.Size")));
			this.ComboBoxPageFlipping.TabIndex = ((int)(resources.GetObject("ComboBoxPageFlipping.TabIndex")));
			this.ComboBoxPageFlipping.Text = resources.GetString("ComboBoxPageFlipping.Text");
			this.ComboBoxPageFlipping.Visible = ((bool)(resources.GetObject("ComboBoxPageFlipping.Visible")));
			this.ComboBoxPageFlipping.SelectedIndexChanged += new System.EventHandler(this.ComboBoxes_SelectedIndexChanged);
			// 
			// LabelPageFlipping
			// 
			this.LabelPageFlipping.AccessibleDescription = ((string)(resources.GetObject("LabelPageFlipping.AccessibleDescription")));
			this.LabelPageFlipping.AccessibleName = ((string)(resources.GetObject("LabelPageFlipping.AccessibleName")));
			this.LabelPageFlipping.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("LabelPageFlipping.Anchor")));
			this.LabelPageFlipping.AutoSize = ((bool)(resources.GetObject("LabelPageFlipping.AutoSize")));
			this.LabelPageFlipping.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("LabelPageFlipping.Dock")));
			this.LabelPageFlipping.Enabled = ((bool)(resources.GetObject("LabelPageFlipping.Enabled")));
			this.LabelPageFlipping.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.LabelPageFlipping.Font = ((System.Drawing.Font)(resources.GetObject("LabelPageFlipping.Font")));
			this.LabelPageFlipping.Image = ((System.Drawing.Image)(resources.GetObject("LabelPageFlipping.Image")));
			this.LabelPageFlipping.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("LabelPageFlipping.ImageAlign")));
			this.LabelPageFlipping.ImageIndex = ((int)(resources.GetObject("LabelPageFlipping.ImageIndex")));
			this.LabelPageFlipping.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("LabelPageFlipping.ImeMode")));
			this.LabelPageFlipping.Location = ((System.Drawing.Point)(resources.GetObject("LabelPageFlipping.Location")));
			this.LabelPageFlipping.Name = "LabelPageFlipping";
			this.LabelPageFlipping.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("LabelPageFlipping.RightToLeft")));
			this.LabelPageFlipping.Size = ((System.Drawing.Size)(resources.GetObject("LabelPageFlipping.Size")));
			this.LabelPageFlipping.TabIndex = ((int)(resources.GetObject("LabelPageFlipping.TabIndex")));
			this.LabelPageFlipping.Text = resources.GetString("LabelPageFlipping.Text");
			this.LabelPageFlipping.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("LabelPageFlipping.TextAlign")));
			this.LabelPageFlipping.Visible = ((bool)(resources.GetObject("LabelPageFlipping.Visible")));
			// 
			// PanelTextureFiltering
			// 
			this.PanelTextureFiltering.AccessibleDescription = ((string)(resources.GetObject("PanelTextureFiltering.AccessibleDescription")));
			this.PanelTextureFiltering.AccessibleName = ((string)(resources.GetObject("PanelTextureFiltering.AccessibleName")));
			this.PanelTextureFiltering.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("PanelTextureFiltering.Anchor")));
			this.PanelTextureFiltering.AutoScroll = ((bool)(resources.GetObject("PanelTextureFiltering.AutoScroll")));
			this.PanelTextureFiltering.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("PanelTextureFiltering.AutoScrollMargin")));
			this.PanelTextureFiltering.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("PanelTextureFiltering.AutoScrollMinSize")));
			this.PanelTextureFiltering.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("PanelTextureFiltering.BackgroundImage")));
			this.PanelTextureFiltering.Controls.AddRange(new System.Windows.Forms.Control[] {
																								this.ComboBoxTextureFiltering,
																								this.LabelTextureFiltering});
			this.PanelTextureFiltering.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("PanelTextureFiltering.Dock")));
			this.PanelTextureFiltering.Enabled = ((bool)(resources.GetObject("PanelTextureFiltering.Enabled")));
			this.PanelTextureFiltering.Font = ((System.Drawing.Font)(resources.GetObject("PanelTextureFiltering.Font")));
			this.PanelTextureFiltering.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("PanelTextureFiltering.ImeMode")));
			this.PanelTextureFiltering.Location = ((System.Drawing.Point)(resources.GetObject("PanelTextureFiltering.Location")));
			this.PanelTextureFiltering.Name = "PanelTextureFiltering";
			this.PanelTextureFiltering.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("PanelTextureFiltering.RightToLeft")));
			this.PanelTextureFiltering.Size = ((System.Drawing.Size)(resources.GetObject("PanelTextureFiltering.Size")));
			this.PanelTextureFiltering.TabIndex = ((int)(resources.GetObject("PanelTextureFiltering.TabIndex")));
			this.PanelTextureFiltering.TabStop = true;
			this.PanelTextureFiltering.Text = resources.GetString("PanelTextureFiltering.Text");
			this.PanelTextureFiltering.Visible = ((bool)(resources.GetObject("PanelTextureFiltering.Visible")));
			// 
			// ComboBoxTextureFiltering
			// 
			this.ComboBoxTextureFiltering.AccessibleDescription = ((string)(resources.GetObject("ComboBoxTextureFiltering.AccessibleDescription")));
			this.ComboBoxTextureFiltering.AccessibleName = ((string)(resources.GetObject("ComboBoxTextureFiltering.AccessibleName")));
			this.ComboBoxTextureFiltering.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ComboBoxTextureFiltering.Anchor")));
			this.ComboBoxTextureFiltering.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ComboBoxTextureFiltering.BackgroundImage")));
			this.ComboBoxTextureFiltering.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ComboBoxTextureFiltering.Dock")));
			this.ComboBoxTextureFiltering.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ComboBoxTextureFiltering.Enabled = ((bool)(resources.GetObject("ComboBoxTextureFiltering.Enabled")));
			this.ComboBoxTextureFiltering.Font = ((System.Drawing.Font)(resources.GetObject("ComboBoxTextureFiltering.Font")));
			this.ComboBoxTextureFiltering.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ComboBoxTextureFiltering.ImeMode")));
			this.ComboBoxTextureFiltering.IntegralHeight = ((bool)(resources.GetObject("ComboBoxTextureFiltering.IntegralHeight")));
			this.ComboBoxTextureFiltering.ItemHeight = ((int)(resources.GetObject("ComboBoxTextureFiltering.ItemHeight")));
			this.ComboBoxTextureFiltering.Items.AddRange(new object[] {
																		  resources.GetString("ComboBoxTextureFiltering.Items.Items"),
																		  resources.GetString("ComboBoxTextureFiltering.Items.Items1"),
																		  resources.GetString("ComboBoxTextureFiltering.Items.Items2")});
			this.ComboBoxTextureFiltering.Location = ((System.Drawing.Point)(resources.GetObject("ComboBoxTextureFiltering.Location")));
			this.ComboBoxTextureFiltering.MaxDropDownItems = ((int)(resources.GetObject("ComboBoxTextureFiltering.MaxDropDownItems")));
			this.ComboBoxTextureFiltering.MaxLength = ((int)(resources.GetObject("ComboBoxTextureFiltering.MaxLength")));
			this.ComboBoxTextureFiltering.Name = "ComboBoxTextureFiltering";
			this.ComboBoxTextureFiltering.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ComboBoxTextureFiltering.RightToLeft")));
			this.ComboBoxTextureFiltering.Size = ((System.Drawing.Size)(resources.GetObject("ComboBoxTextureFiltering.Size")));
			this.ComboBoxTextureFiltering.TabIndex = ((int)(resources.GetObject("ComboBoxTextureFiltering.TabIndex")));
			this.ComboBoxTextureFiltering.Text = resources.GetString("ComboBoxTextureFiltering.Text");
			this.ComboBoxTextureFiltering.Visible = ((bool)(resources.GetObject("ComboBoxTextureFiltering.Visible")));
			this.ComboBoxTextureFiltering.SelectedIndexChanged += new System.EventHandler(this.ComboBoxes_SelectedIndexChanged);
			// 
			// LabelTextureFiltering
			// 
			this.LabelTextureFiltering.AccessibleDescription = ((string)(resources.GetObject("LabelTextureFiltering.AccessibleDescription")));
			this.LabelTextureFiltering.AccessibleName = ((string)(resources.GetObject("LabelTextureFiltering.AccessibleName")));
			this.LabelTextureFiltering.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("LabelTextureFiltering.Anchor")));
			this.LabelTextureFiltering.AutoSize = ((bool)(resources.GetObject("LabelTextureFiltering.AutoSize")));
			this.LabelTextureFiltering.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("LabelTextureFiltering.Dock")));
			this.LabelTextureFiltering.Enabled = ((bool)(resources.GetObject("LabelTextureFiltering.Enabled")));
			this.LabelTextureFiltering.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.LabelTextureFiltering.Font = ((System.Drawing.Font)(resources.GetObject("LabelTextureFiltering.Font")));
			this.LabelTextureFiltering.Image = ((System.Drawing.Image)(resources.GetObject("LabelTextureFiltering.Image")));
			this.LabelTextureFiltering.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("LabelTextureFiltering.ImageAlign")));
			this.LabelTextureFiltering.ImageIndex = ((int)(resources.GetObject("LabelTextureFiltering.ImageIndex")));
			this.LabelTextureFiltering.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("LabelTextureFiltering.ImeMode")));
			this.LabelTextureFiltering.Location = ((System.Drawing.Point)(resources.GetObject("LabelTextureFiltering.Location")));
			this.LabelTextureFiltering.Name = "LabelTextureFiltering";
			this.LabelTextureFiltering.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("LabelTextureFiltering.RightToLeft")));
			this.LabelTextureFiltering.Size = ((System.Drawing.Size)(resources.GetObject("LabelTextureFiltering.Size")));
			this.LabelTextureFiltering.TabIndex = ((int)(resources.GetObject("LabelTextureFiltering.TabIndex")));
			this.LabelTextureFiltering.Text = resources.GetString("LabelTextureFiltering.Text");
			this.LabelTextureFiltering.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("LabelTextureFiltering.TextAlign")));
			this.LabelTextureFiltering.Visible = ((bool)(resources.GetObject("LabelTextureFiltering.Visible")));
			// 
			// PanelAntiAliasing
			// 
			this.PanelAntiAliasing.AccessibleDescription = ((string)(resources.GetObject("PanelAntiAliasing.AccessibleDescription")));
			this.PanelAntiAliasing.AccessibleName = ((string)(resources.GetObject("PanelAntiAliasing.AccessibleName")));
			this.PanelAntiAliasing.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("PanelAntiAliasing.Anchor")));
			this.PanelAntiAliasing.AutoScroll = ((bool)(resources.GetObject("PanelAntiAliasing.AutoScroll")));
			this.PanelAntiAliasing.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("PanelAntiAliasing.AutoScrollMargin")));
			this.PanelAntiAliasing.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("PanelAntiAliasing.AutoScrollMinSize")));
			this.PanelAntiAliasing.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("PanelAntiAliasing.BackgroundImage")));
			this.PanelAntiAliasing.Controls.AddRange(new System.Windows.Forms.Control[] {
																							 this.ComboBoxAntiAliasing,
																							 this.LabelAntiAliasing});
			this.PanelAntiAliasing.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("PanelAntiAliasing.Dock")));
			this.PanelAntiAliasing.Enabled = ((bool)(resources.GetObject("PanelAntiAliasing.Enabled")));
			this.PanelAntiAliasing.Font = ((System.Drawing.Font)(resources.GetObject("PanelAntiAliasing.Font")));
			this.PanelAntiAliasing.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("PanelAntiAliasing.ImeMode")));
			this.PanelAntiAliasing.Location = ((System.Drawing.Point)(resources.GetObject("PanelAntiAliasing.Location")));
			this.PanelAntiAliasing.Name = "PanelAntiAliasing";
			this.PanelAntiAliasing.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("PanelAntiAliasing.RightToLeft")));
			this.PanelAntiAliasing.Size = ((System.Drawing.Size)(resources.GetObject("PanelAntiAliasing.Size")));
			this.PanelAntiAliasing.TabIndex = ((int)(resources.GetObject("PanelAntiAliasing.TabIndex")));
			this.PanelAntiAliasing.TabStop = true;
			this.PanelAntiAliasing.Text = resources.GetString("PanelAntiAliasing.Text");
			this.PanelAntiAliasing.Visible = ((bool)(resources.GetObject("PanelAntiAliasing.Visible")));
			// 
			// ComboBoxAntiAliasing
			// 
			this.ComboBoxAntiAliasing.AccessibleDescription = ((string)(resources.GetObject("ComboBoxAntiAliasing.AccessibleDescription")));
			this.ComboBoxAntiAliasing.AccessibleName = ((string)(resources.GetObject("ComboBoxAntiAliasing.AccessibleName")));
			this.ComboBoxAntiAliasing.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ComboBoxAntiAliasing.Anchor")));
			this.ComboBoxAntiAliasing.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ComboBoxAntiAliasing.BackgroundImage")));
			this.ComboBoxAntiAliasing.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ComboBoxAntiAliasing.Dock")));
			this.ComboBoxAntiAliasing.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ComboBoxAntiAliasing.DropDownWidth = 300;
			this.ComboBoxAntiAliasing.Enabled = ((bool)(resources.GetObject("ComboBoxAntiAliasing.Enabled")));
			this.ComboBoxAntiAliasing.Font = ((System.Drawing.Font)(resources.GetObject("ComboBoxAntiAliasing.Font")));
			this.ComboBoxAntiAliasing.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ComboBoxAntiAliasing.ImeMode")));
			this.ComboBoxAntiAliasing.IntegralHeight = ((bool)(resources.GetObject("ComboBoxAntiAliasing.IntegralHeight")));
			this.ComboBoxAntiAliasing.ItemHeight = ((int)(resources.GetObject("ComboBoxAntiAliasing.ItemHeight")));
			this.ComboBoxAntiAliasing.Items.AddRange(new object[] {
																	  resources.GetString("ComboBoxAntiAliasing.Items.Items"),
																	  resources.GetString("ComboBoxAntiAliasing.Items.Items1"),
																	  resources.GetString("ComboBoxAntiAliasing.Items.Items2"),
																	  resources.GetString("ComboBoxAntiAliasing.Items.Items3"),
																	  resources.GetString("ComboBoxAntiAliasing.Items.Items4")});
			this.ComboBoxAntiAliasing.Location = ((System.Drawing.Point)(resources.GetObject("ComboBoxAntiAliasing.Location")));
			this.ComboBoxAntiAliasing.MaxDropDownItems = ((int)(resources.GetObject("ComboBoxAntiAliasing.MaxDropDownItems")));
			this.ComboBoxAntiAliasing.MaxLength = ((int)(resources.GetObject("ComboBoxAntiAliasing.MaxLength")));
			this.ComboBoxAntiAliasing.Name = "ComboBoxAntiAliasing";
			this.ComboBoxAntiAliasing.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ComboBoxAntiAliasing.RightToLeft")));
			this.ComboBoxAntiAliasing.Size = ((System.Drawing.Size)(resources.GetObject("ComboBoxAntiAliasing.Size")));
			this.ComboBoxAntiAliasing.TabIndex = ((int)(resources.GetObject("ComboBoxAntiAliasing.TabIndex")));
			this.ComboBoxAntiAliasing.Text = resources.GetString("ComboBoxAntiAliasing.Text");
			this.ComboBoxAntiAliasing.Visible = ((bool)(resources.GetObject("ComboBoxAntiAliasing.Visible")));
			this.ComboBoxAntiAliasing.SelectedIndexChanged += new System.EventHandler(this.ComboBoxes_SelectedIndexChanged);
			// 
			// LabelAntiAliasing
			// 
			this.LabelAntiAliasing.AccessibleDescription = ((string)(resources.GetObject("LabelAntiAliasing.AccessibleDescription")));
			this.LabelAntiAliasing.AccessibleName = ((string)(resources.GetObject("LabelAntiAliasing.AccessibleName")));
			this.LabelAntiAliasing.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("LabelAntiAliasing.Anchor")));
			this.LabelAntiAliasing.AutoSize = ((bool)(resources.GetObject("LabelAntiAliasing.AutoSize")));
			this.LabelAntiAliasing.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("LabelAntiAliasing.Dock")));
			this.LabelAntiAliasing.Enabled = ((bool)(resources.GetObject("LabelAntiAliasing.Enabled")));
			this.LabelAntiAliasing.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.LabelAntiAliasing.Font = ((System.Drawing.Font)(resources.GetObject("LabelAntiAliasing.Font")));
			this.LabelAntiAliasing.Image = ((System.Drawing.Image)(resources.GetObject("LabelAntiAliasing.Image")));
			this.LabelAntiAliasing.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("LabelAntiAliasing.ImageAlign")));
			this.LabelAntiAliasing.ImageIndex = ((int)(resources.GetObject("LabelAntiAliasing.ImageIndex")));
			this.LabelAntiAliasing.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("LabelAntiAliasing.ImeMode")));
			this.LabelAntiAliasing.Location = ((System.Drawing.Point)(resources.GetObject("LabelAntiAliasing.Location")));
			this.LabelAntiAliasing.Name = "LabelAntiAliasing";
			this.LabelAntiAliasing.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("LabelAntiAliasing.RightToLeft")));
			this.LabelAntiAliasing.Size = ((System.Drawing.Size)(resources.GetObject("LabelAntiAliasing.Size")));
			this.LabelAntiAliasing.TabIndex = ((int)(resources.GetObject("LabelAntiAliasing.TabIndex")));
			this.LabelAntiAliasing.Text = resources.GetString("LabelAntiAliasing.Text");
			this.LabelAntiAliasing.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("LabelAntiAliasing.TextAlign")));
			this.LabelAntiAliasing.Visible = ((bool)(resources.GetObject("LabelAntiAliasing.Visible")));
			// 
			// PanelFullScreen10BitsColor
			// 
			this.PanelFullScreen10BitsColor.AccessibleDescription = ((string)(resources.GetObject("PanelFullScreen10BitsColor.AccessibleDescription")));
			this.PanelFullScreen10BitsColor.AccessibleName = ((string)(resources.GetObject("PanelFullScreen10BitsColor.AccessibleName")));
			this.PanelFullScreen10BitsColor.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("PanelFullScreen10BitsColor.Anchor")));
			this.PanelFullScreen10BitsColor.AutoScroll = ((bool)(resources.GetObject("PanelFullScreen10BitsColor.AutoScroll")));
			this.PanelFullScreen10BitsColor.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("PanelFullScreen10BitsColor.AutoScrollMargin")));
			this.PanelFullScreen10BitsColor.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("PanelFullScreen10BitsColor.AutoScrollMinSize")));
			this.PanelFullScreen10BitsColor.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("PanelFullScreen10BitsColor.BackgroundImage")));
			this.PanelFullScreen10BitsColor.Controls.AddRange(new System.Windows.Forms.Control[] {
																									 this.ComboBoxFullScreen10BitsColor,
																									 this.LabelFullScreen10BitsColor});
			this.PanelFullScreen10BitsColor.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("PanelFullScreen10BitsColor.Dock")));
			this.PanelFullScreen10BitsColor.Enabled = ((bool)(resources.GetObject("PanelFullScreen10BitsColor.Enabled")));
			this.PanelFullScreen10BitsColor.Font = ((System.Drawing.Font)(resources.GetObject("PanelFullScreen10BitsColor.Font")));
			this.PanelFullScreen10BitsColor.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("PanelFullScreen10BitsColor.ImeMode")));
			this.PanelFullScreen10BitsColor.Location = ((System.Drawing.Point)(resources.GetObject("PanelFullScreen10BitsColor.Location")));
			this.PanelFullScreen10BitsColor.Name = "PanelFullScreen10BitsColor";
			this.PanelFullScreen10BitsColor.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("PanelFullScreen10BitsColor.RightToLeft")));
			this.PanelFullScreen10BitsColor.Size = ((System.Drawing.Size)(resources.GetObject("PanelFullScreen10BitsColor.Size")));
			this.PanelFullScreen10BitsColor.TabIndex = ((int)(resources.GetObject("PanelFullScreen10BitsColor.TabIndex")));
			this.PanelFullScreen10BitsColor.TabStop = true;
			this.PanelFullScreen10BitsColor.Text = resources.GetString("PanelFullScreen10BitsColor.Text");
			this.PanelFullScreen10BitsColor.Visible = ((bool)(resources.GetObject("PanelFullScreen10BitsColor.Visible")));
			// 
			// ComboBoxFullScreen10BitsColor
			// 
			this.ComboBoxFullScreen10BitsColor.AccessibleDescription = ((string)(resources.GetObject("ComboBoxFullScreen10BitsColor.AccessibleDescription")));
			this.ComboBoxFullScreen10BitsColor.AccessibleName = ((string)(resources.GetObject("ComboBoxFullScreen10BitsColor.AccessibleName")));
			this.ComboBoxFullScreen10BitsColor.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ComboBoxFullScreen10BitsColor.Anchor")));
			this.ComboBoxFullScreen10BitsColor.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ComboBoxFullScreen10BitsColor.BackgroundImage")));
			this.ComboBoxFullScreen10BitsColor.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ComboBoxFullScreen10BitsColor.Dock")));
			this.ComboBoxFullScreen10BitsColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ComboBoxFullScreen10BitsColor.Enabled = ((bool)(resources.GetObject("ComboBoxFullScreen10BitsColor.Enabled")));
			this.ComboBoxFullScreen10BitsColor.Font = ((System.Drawing.Font)(resources.GetObject("ComboBoxFullScreen10BitsColor.Font")));
			this.ComboBoxFullScreen10BitsColor.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ComboBoxFullScreen10BitsColor.ImeMode")));
			this.ComboBoxFullScreen10BitsColor.IntegralHeight = ((bool)(resources.GetObject("ComboBoxFullScreen10BitsColor.IntegralHeight")));
			this.ComboBoxFullScreen10BitsColor.ItemHeight = ((int)(resources.GetObject("ComboBoxFullScreen10BitsColor.ItemHeight")));
			this.ComboBoxFullScreen10BitsColor.Items.AddRange(new object[] {
																			   resources.GetString("ComboBoxFullScreen10BitsColor.Items.Items"),
																			   resources.GetString("ComboBoxFullScreen10BitsColor.Items.Items1")});
			this.ComboBoxFullScreen10BitsColor.Location = ((System.Drawing.Point)(resources.GetObject("ComboBoxFullScreen10BitsColor.Location")));
			this.ComboBoxFullScreen10BitsColor.MaxDropDownItems = ((int)(resources.GetObject("ComboBoxFullScreen10BitsColor.MaxDropDownItems")));
			this.ComboBoxFullScreen10BitsColor.MaxLength = ((int)(resources.GetObject("ComboBoxFullScreen10BitsColor.MaxLength")));
			this.ComboBoxFullScreen10BitsColor.Name = "ComboBoxFullScreen10BitsColor";
			this.ComboBoxFullScreen10BitsColor.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ComboBoxFullScreen10BitsColor.RightToLeft")));
			this.ComboBoxFullScreen10BitsColor.Size = ((System.Drawing.Size)(resources.GetObject("ComboBoxFullScreen10BitsColor.Size")));
			this.ComboBoxFullScreen10BitsColor.TabIndex = ((int)(resources.GetObject("ComboBoxFullScreen10BitsColor.TabIndex")));
			this.ComboBoxFullScreen10BitsColor.Text = resources.GetString("ComboBoxFullScreen10BitsColor.Text");
			this.ComboBoxFullScreen10BitsColor.Visible = ((bool)(resources.GetObject("ComboBoxFullScreen10BitsColor.Visible")));
			this.ComboBoxFullScreen10BitsColor.SelectedIndexChanged += new System.EventHandler(this.ComboBoxes_SelectedIndexChanged);
			// 
			// LabelFullScreen10BitsColor
			// 
			this.LabelFullScreen10BitsColor.AccessibleDescription = ((string)(resources.GetObject("LabelFullScreen10BitsColor.AccessibleDescription")));
			this.LabelFullScreen10BitsColor.AccessibleName = ((string)(resources.GetObject("LabelFullScreen10BitsColor.AccessibleName")));
			this.LabelFullScreen10BitsColor.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("LabelFullScreen10BitsColor.Anchor")));
			this.LabelFullScreen10BitsColor.AutoSize = ((bool)(resources.GetObject("LabelFullScreen10BitsColor.AutoSize")));
			this.LabelFullScreen10BitsColor.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("LabelFullScreen10BitsColor.Dock")));
			this.LabelFullScreen10BitsColor.Enabled = ((bool)(resources.GetObject("LabelFullScreen10BitsColor.Enabled")));
			this.LabelFullScreen10BitsColor.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.LabelFullScreen10BitsColor.Font = ((System.Drawing.Font)(resources.GetObject("LabelFullScreen10BitsColor.Font")));
			this.LabelFullScreen10BitsColor.Image = ((System.Drawing.Image)(resources.GetObject("LabelFullScreen10BitsColor.Image")));
			this.LabelFullScreen10BitsColor.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("LabelFullScreen10BitsColor.ImageAlign")));
			this.LabelFullScreen10BitsColor.ImageIndex = ((int)(resources.GetObject("LabelFullScreen10BitsColor.ImageIndex")));
			this.LabelFullScreen10BitsColor.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("LabelFullScreen10BitsColor.ImeMode")));
			this.LabelFullScreen10BitsColor.Location = ((System.Drawing.Point)(resources.GetObject("LabelFullScreen10BitsColor.Location")));
			this.LabelFullScreen10BitsColor.Name = "LabelFullScreen10BitsColor";
			this.LabelFullScreen10BitsColor.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("LabelFullScreen10BitsColor.RightToLeft")));
			this.LabelFullScreen10BitsColor.Size = ((System.Drawing.Size)(resources.GetObject("LabelFullScreen10BitsColor.Size")));
			this.LabelFullScreen10BitsColor.TabIndex = ((int)(resources.GetObject("LabelFullScreen10BitsColor.TabIndex")));
			this.LabelFullScreen10BitsColor.Text = resources.GetString("LabelFullScreen10BitsColor.Text");
			this.LabelFullScreen10BitsColor.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("LabelFullScreen10BitsColor.TextAlign")));
			this.LabelFullScreen10BitsColor.Visible = ((bool)(resources.GetObject("LabelFullScreen10BitsColor.Visible")));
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
			this.ImageLinkApply.HoveringImage = ((System.Drawing.Image)(resources.GetObject("ImageLinkApply.HoveringImage")));
			this.ImageLinkApply.HoverLinkColor = System.Drawing.SystemColors.HotTrack;
			this.ImageLinkApply.Image = ((System.Drawing.Image)(resources.GetObject("ImageLinkApply.Image")));
			this.ImageLinkApply.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ImageLinkApply.ImeMode")));
			this.ImageLinkApply.LinkColor = System.Drawing.SystemColors.ControlText;
			this.ImageLinkApply.Location = ((System.Drawing.Point)(resources.GetObject("ImageLinkApply.Location")));
			this.ImageLinkApply.Name = "ImageLinkApply";
			this.ImageLinkApply.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ImageLinkApply.RightToLeft")));
			this.ImageLinkApply.Size = ((System.Drawing.Size)(resources.GetObject("ImageLinkApply.Size")));
			this.ImageLinkApply.TabIndex = ((int)(resources.GetObject("ImageLinkApply.TabIndex")));
			this.ImageLinkApply.TabStop = true;
			this.ImageLinkApply.Text = resources.GetString("ImageLinkApply.Text");
			this.ImageLinkApply.Visible = ((bool)(resources.GetObject("ImageLinkApply.Visible")));
			this.ImageLinkApply.Click += new System.EventHandler(this.ImageLinkApply_Click);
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
			this.ImageLinkOK.Click += new System.EventHandler(this.ImageLinkOk_Click);
			// 
			// ImageLinkRestore
			// 
			this.ImageLinkRestore.AccessibleDescription = ((string)(resources.GetObject("ImageLinkRestore.AccessibleDescription")));
			this.ImageLinkRestore.AccessibleName = ((string)(resources.GetObject("ImageLinkRestore.AccessibleName")));
			this.ImageLinkRestore.ActiveLinkColor = System.Drawing.SystemColors.ControlText;
			this.ImageLinkRestore.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ImageLinkRestore.Anchor")));
			this.ImageLinkRestore.AutoScroll = ((bool)(resources.GetObject("ImageLinkRestore.AutoScroll")));
			this.ImageLinkRestore.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ImageLinkRestore.AutoScrollMargin")));
			this.ImageLinkRestore.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ImageLinkRestore.AutoScrollMinSize")));
			this.ImageLinkRestore.BackColor = System.Drawing.Color.Transparent;
			this.ImageLinkRestore.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ImageLinkRestore.BackgroundImage")));
			this.ImageLinkRestore.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ImageLinkRestore.Dock")));
			this.ImageLinkRestore.Enabled = ((bool)(resources.GetObject("ImageLinkRestore.Enabled")));
			this.ImageLinkRestore.Font = ((System.Drawing.Font)(resources.GetObject("ImageLinkRestore.Font")));
			this.ImageLinkRestore.HoveringImage = ((System.Drawing.Image)(resources.GetObject("ImageLinkRestore.HoveringImage")));
			this.ImageLinkRestore.HoverLinkColor = System.Drawing.SystemColors.HotTrack;
			this.ImageLinkRestore.Image = ((System.Drawing.Image)(resources.GetObject("ImageLinkRestore.Image")));
			this.ImageLinkRestore.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ImageLinkRestore.ImeMode")));
			this.ImageLinkRestore.LinkColor = System.Drawing.SystemColors.ControlText;
			this.ImageLinkRestore.Location = ((System.Drawing.Point)(resources.GetObject("ImageLinkRestore.Location")));
			this.ImageLinkRestore.Name = "ImageLinkRestore";
			this.ImageLinkRestore.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ImageLinkRestore.RightToLeft")));
			this.ImageLinkRestore.Size = ((System.Drawing.Size)(resources.GetObject("ImageLinkRestore.Size")));
			this.ImageLinkRestore.TabIndex = ((int)(resources.GetObject("ImageLinkRestore.TabIndex")));
			this.ImageLinkRestore.TabStop = true;
			this.ImageLinkRestore.Text = resources.GetString("ImageLinkRestore.Text");
			this.ImageLinkRestore.Visible = ((bool)(resources.GetObject("ImageLinkRestore.Visible")));
			this.ImageLinkRestore.Click += new System.EventHandler(this.ImageLinkRestore_Click);
			// 
			// PanelQualityAndPerformanceForGamesAnd3D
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
																		  this.ImageLinkRestore,
																		  this.PanelTasks,
																		  this.ImageLinkCancel,
																		  this.ImageLinkApply,
																		  this.ImageLinkOK});
			this.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("$this.Dock")));
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "PanelQualityAndPerformanceForGamesAnd3D";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.TabIndex = ((int)(resources.GetObject("$this.TabIndex")));
			this.Visible = ((bool)(resources.GetObject("$this.Visible")));
			this.Watermark = ((System.Drawing.Image)(resources.GetObject("$this.Watermark")));
			this.Load += new System.EventHandler(this.PanelQualityAndPerformanceForGamesAnd3D_Load);
			this.VisibleChanged += new System.EventHandler(this.PanelQualityAndPerformanceForGamesAnd3D_VisibleChanged);
			this.PanelTasks.ResumeLayout(false);
			this.PanelPageFlipping.ResumeLayout(false);
			this.PanelTextureFiltering.ResumeLayout(false);
			this.PanelAntiAliasing.ResumeLayout(false);
			this.PanelFullScreen10BitsColor.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region ControlSubPanel Interface

		/// <summary>
		/// The ControlSubPanel members are implemented explicitly, so they are reachable only
		/// through the interface; the texts are looked up on each read.
		/// </summary>
		string ControlSubPanel.TitleText 
		{
			get { return StringManager.GetString("PanelTitle.QualityAndPerformance.GamesAnd3D"); }
		}

		Image ControlSubPanel.DefaultImage 
		{
			get { return mDefaultImage; }
		}

		string ControlSubPanel.DefaultText 
		{
			get { return StringManager.GetString("PanelQualityAndPerformanceForGamesAnd3D.Description.Default"); }
		}

		#endregion

		private void PanelQualityAndPerformanceForGamesAnd3D_Load(object sender, EventArgs e)
		{
			// A parent that is not a FormControlPanel throws InvalidCastException here; a null
			// parent fails on the next line.
			FormControlPanel lFormControlPanel = (FormControlPanel)this.Parent;
			mDescManager = lFormControlPanel.ControlDescriptionManager;
			
			string descTenBitsColor = StringManager.GetString("PanelQualityAndPerformanceForGamesAnd3D.Description.TenBitsColor");
			string descAntiAliasing = StringManager.GetString("PanelQualityAndPerformanceForGamesAnd3D.Description.AntiAliasing");
			string descTextureFiltering = StringManager.GetString("PanelQualityAndPerformanceForGamesAnd3D.Description.TextureFiltering");
			string descPageFlipping = StringManager.GetString("PanelQualityAndPerformanceForGamesAnd3D.Description.PageFlipping");
			
			string descOK = StringManager.GetString("ControlPanel.Description.OK");
			string descCancel = StringManager.GetString("ControlPanel.Description.Cancel");
			string descApply = StringManager.GetString("ControlPanel.Description.Apply");
			string descReset = StringManager.GetString("ControlPanel.Description.Reset");
			
			// Every row registers its panel, label and combo with the same string, so any of the
			// three controls maps to one description. The four buttons are registered afterward
			// with the shared control-panel texts.
			mDescManager.AddControl( PanelFullScreen10BitsColor, descTenBitsColor );
			mDescManager.AddControl( LabelFullScreen10BitsColor, descTenBitsColor );
			mDescManager.AddControl( ComboBoxFullScreen10BitsColor, descTenBitsColor );
			
			mDescManager.AddControl( PanelAntiAliasing, descAntiAliasing );
			mDescManager.AddControl( LabelAntiAliasing, descAntiAliasing );
			mDescManager.AddControl( ComboBoxAntiAliasing, descAntiAliasing );
			
			mDescManager.AddControl( PanelTextureFiltering, descTextureFiltering );
			mDescManager.AddControl( LabelTextureFiltering, descTextureFiltering );
			mDescManager.AddControl( ComboBoxTextureFiltering, descTextureFiltering );
			
			mDescManager.AddControl( PanelPageFlipping, descPageFlipping );
			mDescManager.AddControl( LabelPageFlipping, descPageFlipping );
			mDescManager.AddControl( ComboBoxPageFlipping, descPageFlipping );
			
			mDescManager.AddControl( ImageLinkOK, descOK );
			mDescManager.AddControl( ImageLinkCancel, descCancel );
			mDescManager.AddControl( ImageLinkApply, descApply );
			mDescManager.AddControl( ImageLinkRestore, descReset );
		}

		private void PanelQualityAndPerformanceForGamesAnd3D_VisibleChanged(object sender, System.EventArgs e)
		{
			// On show, the panel always binds to index 0 of PowerDeskCompatibleAdapter.All; an
			// empty list would throw before anything is subscribed.
			if ( Visible )
			{
				// update information relative to the 1st installed adapters

				mAdapter = PowerDeskCompatibleAdapter.All[0];
				mAdapterSettings = PowerDeskCompatibleAdapterSettings.FromAdapter( mAdapter );
				// This subscription is paired with the removal in the else branch, so a show
				// followed by a hide leaves no handler attached.
				mAdapterSettings.AdapterSettingsChanged += new AdapterSettingsChangeHandler( AdapterSettingsChanged );
				
				// The four refresh calls that follow must keep this order. UpdateAllControls reads
				// the visibility that InitAllControls sets, the snapshot must follow the
				// selection, and the button state compares selections against that snapshot.
				CustomSystemEvents.DisplayChanged += new EventHandler( this.DisplayChanged );
				
				// Initialize controls
				InitAllControls();
				
				// Update all the controls with the current settings.
				UpdateAllControls();
				
				// Updates this to know what was the last settings.
				UpdateLastAppliedSettings();
				
				// Updates apply and restore according to the current settings.
				UpdateApplyAndRestoreButton();
			}
			else
			{
				// A hide can arrive before the first show, when no settings object exists yet.
				if ( mAdapterSettings != null )
				{
					mAdapterSettings.AdapterSettingsChanged -= new AdapterSettingsChangeHandler( AdapterSettingsChanged );
				}
				
				CustomSystemEvents.DisplayChanged -= new EventHandler( this.DisplayChanged );
			}
		}
		
		private void InitAllControls()
		{	
			mInternalUpdate = true;
			try
			{
				// The row panel's Visible and Enabled are both set from IsAdjustable. Because a
				// child's Visible reads false when its parent is hidden, later checks on
				// ComboBox.Visible act as an "is this setting adjustable" test.
				PanelPageFlipping.Visible = PanelPageFlipping.Enabled = mAdapterSettings.IsAdjustable( PowerDeskCompatibleAdapterSettingsId.DXFlipOnVBlank );
				PanelTextureFiltering.Visible = PanelTextureFiltering.Enabled = mAdapterSettings.IsAdjustable( PowerDeskCompatibleAdapterSettingsId.DXTextureFiltering );
				PanelAntiAliasing.Visible = PanelAntiAliasing.Enabled = mAdapterSettings.IsAdjustable( PowerDeskCompatibleAdapterSettingsId.DXFullScreenAntiAliasing );
				PanelFullScreen10BitsColor.Visible = PanelFullScreen10BitsColor.Enabled = mAdapterSettings.IsAdjustable( PowerDeskCompatibleAdapterSettingsId.DX10BitsFrameBuffer );
			}
			catch ( Exception ex ) 
			{
				// Any failure is logged and reported with a generic error box; the flag is still
				// cleared afterward because every exception is caught.
				Log.WriteException( ex );
				MessageBox.Show( this, StringManager.GetString( "Message.Text.Error" ), StringManager.GetString( "Message.Caption.Error" ), MessageBoxButtons.OK, MessageBoxIcon.Error );
			}
			mInternalUpdate = false;
		}

		/// <summary>
		/// Maps each stored enum value to a fixed item position that must match the order of the
		/// resource items. Values without a case fall to index 0; for example, AutoDetectSyncSource
		/// selects page-flipping index 2.
		/// </summary>
		private void UpdateAllControls()
		{
			mInternalUpdate = true;
			try
			{
				if ( ComboBoxPageFlipping.Visible )
				{
					switch( mAdapterSettings.DXFlipOnVBlank )
					{
						case DXFlipOnVBlank.No:
						default:
							ComboBoxPageFlipping.SelectedIndex = 0;
							break;
						
						case DXFlipOnVBlank.OnVerticalRetrace:
							ComboBoxPageFlipping.SelectedIndex = 1;
							break;
						
						case DXFlipOnVBlank.AutoDetectSyncSource:
							ComboBoxPageFlipping.SelectedIndex = 2;
							break;
					}
				}
				
				if ( ComboBoxFullScreen10BitsColor.Visible )
				{
					switch( mAdapterSettings.DX10BitsFrameBuffer )
					{
						case DX10BitsFrameBuffer.On:
							ComboBoxFullScreen10BitsColor.SelectedIndex = 1;
							break;
						
						case DX10BitsFrameBuffer.Off:
						default:
							ComboBoxFullScreen10BitsColor.SelectedIndex = 0;
							break;
					}
				}
				
				if ( ComboBoxAntiAliasing.Visible )
				{
					switch( mAdapterSettings.DXFullScreenAntiAliasing )
					{
						case DXFullScreenAntiAliasing.Off:
						default:
							ComboBoxAntiAliasing.SelectedIndex = 0;
							break;
						
						case DXFullScreenAntiAliasing.GammaCorrect2x:
							ComboBoxAntiAliasing.SelectedIndex = 1;
							break;
						
						case DXFullScreenAntiAliasing.TwoSquareSamples:
							ComboBoxAntiAliasing.SelectedIndex = 2;
							break;
						
						case DXFullScreenAntiAliasing.TwoSquareSamplesGammaCorrect:
							ComboBoxAntiAliasing.SelectedIndex = 3;
							break;
						
						case DXFullScreenAntiAliasing.FourSamples:
							ComboBoxAntiAliasing.SelectedIndex = 4;
							break;
					}
				}
				
				// Unlike the other three rows, texture filtering is selected without checking its
				// combo's visibility.
				switch( mAdapterSettings.DXTextureFiltering )
				{
					case DXTextureFiltering.Off:
					default:
						ComboBoxTextureFiltering.SelectedIndex = 0;
						break;
					
					case DXTextureFiltering.Anisotropic:
						ComboBoxTextureFiltering.SelectedIndex = 1;
						break;
					
					case DXTextureFiltering.TriLinear:
						ComboBoxTextureFiltering.SelectedIndex = 2;
						break;
				}
			}
			catch ( Exception ex ) 
			{
				Log.WriteException( ex );
				MessageBox.Show( this, StringManager.GetString( "Message.Text.Error" ), StringManager.GetString( "Message.Caption.Error" ), MessageBoxButtons.OK, MessageBoxIcon.Error );
			}
			mInternalUpdate = false;
		}
		
		/// <summary>
		/// Apply is enabled when any visible combo differs from its snapshot. Restore is enabled
		/// when any visible stored setting differs from its default, or when Apply is enabled.
		/// Example: snapshot anti-aliasing index 0, user picks 3, all stored values at default;
		/// Apply and Restore both become enabled.
		/// </summary>
		private void UpdateApplyAndRestoreButton()
		{
			mInternalUpdate = true;
			try 
			{
				bool lSomethingCanBeApplied = false;
				
				if ( ComboBoxPageFlipping.Visible && mComboBoxPageFlippingIndex != ComboBoxPageFlipping.SelectedIndex ) 
				{
					lSomethingCanBeApplied = true;
				}
				
				if ( ComboBoxFullScreen10BitsColor.Visible && mComboBoxFullScreen10BitsColorIndex != ComboBoxFullScreen10BitsColor.SelectedIndex ) 
				{
					lSomethingCanBeApplied = true;
				}
				
				if ( ComboBoxAntiAliasing.Visible && mComboBoxAntiAliasingIndex != ComboBoxAntiAliasing.SelectedIndex ) 
				{
					lSomethingCanBeApplied = true;
				}
				
				if ( ComboBoxTextureFiltering.Visible && mComboBoxTextureFilteringIndex != ComboBoxTextureFiltering.SelectedIndex ) 
				{
					lSomethingCanBeApplied = true;
				}

				ImageLinkApply.Enabled = lSomethingCanBeApplied;
				
				bool lSomethingToBeRestored = false;

				// The restore test compares the stored settings with their defaults, not with the
				// combos, so an unapplied selection alone does not count here.
				if ( ComboBoxTextureFiltering.Visible && mAdapterSettings.DXTextureFiltering != mAdapterSettings.DefaultDXTextureFiltering )
				{
					lSomethingToBeRestored = true;
				}
				
				if ( ComboBoxAntiAliasing.Visible && mAdapterSettings.DXFullScreenAntiAliasing != mAdapterSettings.DefaultDXFullScreenAntiAliasing )
				{
					lSomethingToBeRestored = true;
				}
				
				if ( ComboBoxFullScreen10BitsColor.Visible && mAdapterSettings.DX10BitsFrameBuffer != mAdapterSettings.DefaultDX10BitsFrameBuffer )
				{
					lSomethingToBeRestored = true;
				}

				if ( ComboBoxPageFlipping.Visible && mAdapterSettings.DXFlipOnVBlank != mAdapterSettings.DefaultDXFlipOnVBlank )
				{
					lSomethingToBeRestored = true;
				}
				
				ImageLinkRestore.Enabled = lSomethingToBeRestored || lSomethingCanBeApplied;
			}
			catch ( Exception ex ) 
			{
				Log.WriteException( ex );
				MessageBox.Show( this, StringManager.GetString( "Message.Text.Error" ), StringManager.GetString( "Message.Caption.Error" ), MessageBoxButtons.OK, MessageBoxIcon.Error );
			}
			mInternalUpdate = false;
		}

		/// <summary>
		/// Copies all four indices whether or not the rows are visible. Hidden rows are kept out of
		/// later comparisons by the Visible checks and the IsAdjustable checks.
		/// </summary>
		private void UpdateLastAppliedSettings()
		{
			mComboBoxPageFlippingIndex = ComboBoxPageFlipping.SelectedIndex;
			mComboBoxFullScreen10BitsColorIndex = ComboBoxFullScreen10BitsColor.SelectedIndex;
			mComboBoxAntiAliasingIndex = ComboBoxAntiAliasing.SelectedIndex;
			mComboBoxTextureFilteringIndex = ComboBoxTextureFiltering.SelectedIndex;
		}
		
		/// <summary>
		/// The inverse of UpdateAllControls: each row whose index differs from the snapshot and
		/// whose setting is adjustable is written. Any index without a case, including -1, writes
		/// the Off or No value.
		/// </summary>
		private void ApplySettings()
		{
			try 
			{
				if ( mComboBoxTextureFilteringIndex != ComboBoxTextureFiltering.SelectedIndex && mAdapterSettings.IsAdjustable( PowerDeskCompatibleAdapterSettingsId.DXTextureFiltering ) )
				{
					switch( ComboBoxTextureFiltering.SelectedIndex )
					{
						case 0:
						default:
							mAdapterSettings.DXTextureFiltering = DXTextureFiltering.Off;
							break;
						
						case 1:
							mAdapterSettings.DXTextureFiltering = DXTextureFiltering.Anisotropic;
							break;
						
						case 2:
							mAdapterSettings.DXTextureFiltering = DXTextureFiltering.TriLinear;
							break;
					}
				}
				
				if ( mComboBoxAntiAliasingIndex != ComboBoxAntiAliasing.SelectedIndex && mAdapterSettings.IsAdjustable( PowerDeskCompatibleAdapterSettingsId.DXFullScreenAntiAliasing ) )
				{
					switch( ComboBoxAntiAliasing.SelectedIndex )
					{
						case 0:
						default:
							mAdapterSettings.DXFullScreenAntiAliasing = DXFullScreenAntiAliasing.Off;
							break;
						
						case 1:
							mAdapterSettings.DXFullScreenAntiAliasing = DXFullScreenAntiAliasing.GammaCorrect2x;
							break;
						
						case 2:
							mAdapterSettings.DXFullScreenAntiAliasing = DXFullScreenAntiAliasing.TwoSquareSamples;
							break;
						
						case 3:
							mAdapterSettings.DXFullScreenAntiAliasing = DXFullScreenAntiAliasing.TwoSquareSamplesGammaCorrect;
							break;
						
						case 4:
							mAdapterSettings.DXFullScreenAntiAliasing = DXFullScreenAntiAliasing.FourSamples;
							break;
					}
				}

				if ( mComboBoxFullScreen10BitsColorIndex != ComboBoxFullScreen10BitsColor.SelectedIndex && mAdapterSettings.IsAdjustable( PowerDeskCompatibleAdapterSettingsId.DX10BitsFrameBuffer ) )
				{
					switch( ComboBoxFullScreen10BitsColor.SelectedIndex )
					{
						case 0:
						default:
							mAdapterSettings.DX10BitsFrameBuffer = DX10BitsFrameBuffer.Off;
							break;
						
						case 1:
							mAdapterSettings.DX10BitsFrameBuffer = DX10BitsFrameBuffer.On;
							break;
					}
				}
				
				if ( mComboBoxPageFlippingIndex != ComboBoxPageFlipping.SelectedIndex && mAdapterSettings.IsAdjustable( PowerDeskCompatibleAdapterSettingsId.DXFlipOnVBlank ) )
				{
					switch( ComboBoxPageFlipping.SelectedIndex )
					{
						case 0:
						default:
							mAdapterSettings.DXFlipOnVBlank = DXFlipOnVBlank.No;
							break;
						
						case 1:
							mAdapterSettings.DXFlipOnVBlank = DXFlipOnVBlank.OnVerticalRetrace;
							break;
						
						case 2:
							mAdapterSettings.DXFlipOnVBlank = DXFlipOnVBlank.AutoDetectSyncSource;
							break;
					}
				}

				// Reached even when no setting was written, as when OK is clicked with no edits.
				Applier.PromptAndApply( this, mAdapterSettings );
			}
			catch ( Exception ex ) 
			{
				Log.WriteException( ex );
				MessageBox.Show( this, StringManager.GetString( "Message.Text.Error" ), StringManager.GetString( "Message.Caption.Error" ), MessageBoxButtons.OK, MessageBoxIcon.Error );
			}
		}
		
		/// <summary>
		/// Writes the default for every visible row without comparing it to the current value, then
		/// sends the settings through the same prompt-and-apply step as Apply.
		/// </summary>
		private void RestoreSettings()
		{
			try 
			{
				if ( ComboBoxTextureFiltering.Visible )
				{
					mAdapterSettings.DXTextureFiltering = mAdapterSettings.DefaultDXTextureFiltering;
				}
				
				if ( ComboBoxAntiAliasing.Visible )
				{
					mAdapterSettings.DXFullScreenAntiAliasing = mAdapterSettings.DefaultDXFullScreenAntiAliasing;
				}
				
				if ( ComboBoxFullScreen10BitsColor.Visible )
				{
					mAdapterSettings.DX10BitsFrameBuffer = mAdapterSettings.DefaultDX10BitsFrameBuffer;
				}

				if ( ComboBoxPageFlipping.Visible )
				{
					mAdapterSettings.DXFlipOnVBlank = mAdapterSettings.DefaultDXFlipOnVBlank;
				}

				Applier.PromptAndApply( this, mAdapterSettings );
			}
			catch ( Exception ex ) 
			{
				Log.WriteException( ex );
				MessageBox.Show( this, StringManager.GetString( "Message.Text.Error" ), StringManager.GetString( "Message.Caption.Error" ), MessageBoxButtons.OK, MessageBoxIcon.Error );
			}
		}

		private void ClosePanel()
		{
			// Hands navigation back to the parent form, which shows the sub-panel that was
			// displayed before this one.
			FormControlPanel lFormControlPanel = (FormControlPanel)this.Parent;
			lFormControlPanel.ShowPreviousSubPanel();
		}

		private void AdapterSettingsChanged( object sender )
		{
			// Notifications whose sender is this panel are ignored. Any other sender causes a full
			// refresh, which reselects from the stored settings and retakes the snapshot,
			// discarding unapplied choices.
			if ( sender != this ) 
			{
				// Initialize controls
				InitAllControls();
				
				// Update all the controls with the current settings.
				UpdateAllControls();
				
				// Updates this to know what was the last settings.
				UpdateLastAppliedSettings();
				
				// Updates apply and restore according to the current settings.
				UpdateApplyAndRestoreButton();
			}
		}
		
		private void DisplayChanged( object sender, EventArgs e )
		{
			// When the adapter is no longer valid after a display change, the panel closes instead
			// of refreshing.
			if ( mAdapter.Valid )
			{
				// Settings are fetched again because the display change may have changed what the
				// adapter supports. The old settings object's handler is removed first.
				mAdapterSettings.AdapterSettingsChanged -= new AdapterSettingsChangeHandler( AdapterSettingsChanged );
				mAdapterSettings = PowerDeskCompatibleAdapterSettings.FromAdapter( mAdapter );
				mAdapterSettings.AdapterSettingsChanged += new AdapterSettingsChangeHandler( AdapterSettingsChanged );
				
				// Initialize controls
				InitAllControls();
				
				// Update all the controls with the current settings.
				UpdateAllControls();
				
				// Updates this to know what was the last settings.
				UpdateLastAppliedSettings();
				
				// Updates apply and restore according to the current settings.
				UpdateApplyAndRestoreButton();
			}
			else
			{
				// The adapter is terminated close the panel.
				ClosePanel();
			}
		}
		
		private void ComboBoxes_SelectedIndexChanged( object sender, EventArgs e )
		{
			// Only selections made by the user recompute the button state.
			if ( !mInternalUpdate ) 
			{
				UpdateApplyAndRestoreButton();
			}
		}

		private void ImageLinkRestore_Click( object sender, EventArgs e )
		{
			// After restoring, the combos are reselected from the stored values and the snapshot
			// is retaken, so Apply is disabled unless the store ignored a write.
			RestoreSettings();
			UpdateAllControls();
			UpdateLastAppliedSettings();
			UpdateApplyAndRestoreButton();
		}

		private void ImageLinkCancel_Click( object sender, EventArgs e )
		{
			// Nothing is written; pending selections are lost because the next show reselects from
			// the stored settings.
			ClosePanel();
		}

		private void ImageLinkApply_Click( object sender, EventArgs e )
		{
			// Same follow-up chain as Restore, so the new values become the snapshot that later
			// edits are compared against.
			ApplySettings();
			UpdateAllControls();
			UpdateLastAppliedSettings();
			UpdateApplyAndRestoreButton();
		}

		private void ImageLinkOk_Click( object sender, EventArgs e )
		{
			// Applies and closes without refreshing the controls, since the panel is leaving view;
			// a failed apply still closes, because ApplySettings catches its own errors.
			ApplySettings();
			ClosePanel();
		}
	}
}
