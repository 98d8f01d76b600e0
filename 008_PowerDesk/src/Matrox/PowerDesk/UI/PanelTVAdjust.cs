/*
 * Lets the user shift, enlarge and shrink the picture of a TV output and toggle overscan and fine
 * tuning, working through a TVAdjuster built for the output assigned in SourceOutput. The adjuster
 * exists only while the panel is visible. Showing the panel creates it, subscribes to its change
 * event and to the parent form's Closing, and turns Adjust on. Hiding the panel turns Adjust off
 * and releases it. Every click hands the direction stored in the button's Tag to the adjuster,
 * then UpdateAllControls re-reads the adjuster to decide which controls are enabled. OK applies
 * pending changes, Cancel resets them, and both return to the previous sub-panel.
 */
namespace Matrox.PowerDesk.UI
{
   using System;
	using System.Windows.Forms;
	using System.Resources;
	using System.ComponentModel;
	using System.Drawing;
	using System.Drawing.Imaging;
	using System.Drawing.Drawing2D;
	using System.Drawing.Design;
	using System.Reflection;

	using SolleNix;
	using Matrox.PowerDesk.Devices;
	using Matrox.PowerDesk.Features;
	using Matrox.ResourceManagement;

	/// <summary>
	/// Summary description for PanelTVAdjust.
	/// </summary>
	internal class PanelTVAdjust : PanelWatermark, ControlSubPanel
	{
		#region Fields

		private ImageLink ImageLinkOK;
		private ImageLink ImageLinkCancel;
		private ImageLink ImageLinkApply;
		private CheckBox CheckBoxOverscan;
		private CheckBox CheckBoxFineTuning;
		private Label LabelSize;
		private Label LabelPosition;
		private Panel PanelSize;
		private GroupBox GroupBoxSize;
		private Panel PanelPosition;
		private GroupBox GroupBoxPosition;
		private ImageLink ImageLinkReset;
		/// <summary>
		/// The constructor puts a TVAdjuster.AdjustItem in each button's Tag. Because the click
		/// handlers read that Tag back, all eight Expand buttons share one handler, all eight
		/// Shrink buttons share another, and all nine Move buttons share a third.
		/// </summary>
		private SolleNix.LinkButton LinkButtonExpandUpLeft;
		private SolleNix.LinkButton LinkButtonExpandUp;
		private SolleNix.LinkButton LinkButtonExpandUpRight;
		private SolleNix.LinkButton LinkButtonExpandLeft;
		private SolleNix.LinkButton LinkButtonExpandDownLeft;
		private SolleNix.LinkButton LinkButtonExpandDown;
		private SolleNix.LinkButton LinkButtonExpandDownRight;
		private SolleNix.LinkButton LinkButtonExpandRight;
		private SolleNix.LinkButton LinkButtonShrinkUpLeft;
		private SolleNix.LinkButton LinkButtonShrinkUp;
		private SolleNix.LinkButton LinkButtonShrinkUpRight;
		private SolleNix.LinkButton LinkButtonShrinkLeft;
		private SolleNix.LinkButton LinkButtonShrinkDownLeft;
		private SolleNix.LinkButton LinkButtonShrinkDown;
		private SolleNix.LinkButton LinkButtonShrinkDownRight;
		private SolleNix.LinkButton LinkButtonShrinkRight;
		private SolleNix.LinkButton LinkButtonMoveUpLeft;
		private SolleNix.LinkButton LinkButtonMoveUp;
		private SolleNix.LinkButton LinkButtonMoveUpRight;
		private SolleNix.LinkButton LinkButtonMoveLeft;
		private SolleNix.LinkButton LinkButtonMoveDownLeft;
		private SolleNix.LinkButton LinkButtonMoveRight;
		private SolleNix.LinkButton LinkButtonMoveDownRight;
		private SolleNix.LinkButton LinkButtonMoveDown;
		private SolleNix.LinkButton LinkButtonMoveCenter;

		// The Device and Output associated with this panel.
		private IOutput mSourceOutput = null;
		/// <summary>
		/// Non-null only between a show and a hide of the panel, or until the parent form closes.
		/// Each handler and UpdateAllControls check it for null before use.
		/// </summary>
		private TVAdjuster mTVAdjuster = null;
		/// <summary>
		/// Taken from the parent FormControlPanel on Load. When it is null, no hover descriptions
		/// are registered.
		/// </summary>
		private ControlDescriptionManager mDescManager = null;
		/// <summary>
		/// Loaded once in the constructor and returned unchanged by ControlSubPanel.DefaultImage.
		/// </summary>
		private Image mDefaultImage = null;
		/// <summary>
		/// True while this code assigns checkbox Checked values itself. It stops the CheckedChanged
		/// handlers from writing those values back into the adjuster and starting a second refresh.
		/// </summary>
		private bool mInternalUpdate = false;
		/// <summary>
		/// Captured on Load so the Closing handler can be attached on show and detached on hide and
		/// on Dispose.
		/// </summary>
		private Form mParentForm = null;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		#endregion

		#region Constructor, Destructor
		/// <summary>
		/// Constructor
		/// </summary>
		public PanelTVAdjust()
		{
			// Must run before the Tag assignments below, because it creates the buttons they write
			// to.
			InitializeComponent();
			mDefaultImage = SolvitraResourceReader.ReadImage(System.Reflection.Assembly.GetExecutingAssembly(),
																		  "Desktop Image.png");

			// The same AdjustItem appears on one Expand, one Shrink and one Move button. The Tag
			// carries only the direction, and the handler a button is wired to picks the
			// operation. Center exists only in the Move group.
			LinkButtonExpandUpLeft.Tag    = TVAdjuster.AdjustItem.TopLeft;
			LinkButtonExpandUp.Tag        = TVAdjuster.AdjustItem.Top;
			LinkButtonExpandUpRight.Tag   = TVAdjuster.AdjustItem.TopRight;
			LinkButtonExpandLeft.Tag      = TVAdjuster.AdjustItem.Left;
			LinkButtonExpandRight.Tag     = TVAdjuster.AdjustItem.Right;
			LinkButtonExpandDownLeft.Tag  = TVAdjuster.AdjustItem.BottomLeft;
			LinkButtonExpandDown.Tag      = TVAdjuster.AdjustItem.Bottom;
			LinkButtonExpandDownRight.Tag = TVAdjuster.AdjustItem.BottomRight;

			LinkButtonShrinkUpLeft.Tag    = TVAdjuster.AdjustItem.TopLeft;
			LinkButtonShrinkUp.Tag        = TVAdjuster.AdjustItem.Top;
			LinkButtonShrinkUpRight.Tag   = TVAdjuster.AdjustItem.TopRight;
			LinkButtonShrinkLeft.Tag      = TVAdjuster.AdjustItem.Left;
			LinkButtonShrinkRight.Tag     = TVAdjuster.AdjustItem.Right;
			LinkButtonShrinkDownLeft.Tag  = TVAdjuster.AdjustItem.BottomLeft;
			LinkButtonShrinkDown.Tag      = TVAdjuster.AdjustItem.Bottom;
			LinkButtonShrinkDownRight.Tag = TVAdjuster.AdjustItem.BottomRight;

			LinkButtonMoveUpLeft.Tag      = TVAdjuster.AdjustItem.TopLeft;
			LinkButtonMoveUp.Tag          = TVAdjuster.AdjustItem.Top;
			LinkButtonMoveUpRight.Tag     = TVAdjuster.AdjustItem.TopRight;
			LinkButtonMoveLeft.Tag        = TVAdjuster.AdjustItem.Left;
			LinkButtonMoveCenter.Tag      = TVAdjuster.AdjustItem.Center;
			LinkButtonMoveRight.Tag       = TVAdjuster.AdjustItem.Right;
			LinkButtonMoveDownLeft.Tag    = TVAdjuster.AdjustItem.BottomLeft;
			LinkButtonMoveDown.Tag        = TVAdjuster.AdjustItem.Bottom;
			LinkButtonMoveDownRight.Tag   = TVAdjuster.AdjustItem.BottomRight;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Detaches from the parent form's Closing and from the adjuster's change event, so
			// neither keeps calling into a disposed panel. Removing a delegate that was never
			// added leaves an event unchanged.
			if (disposing)
			{
				if (components != null) 
					components.Dispose();
				if (mParentForm != null)
					mParentForm.Closing -= new CancelEventHandler(ParentForm_Closing);
				if (mTVAdjuster != null)
					mTVAdjuster.TVAdjustChanged -= new FeatureChangeHandler(TVAdjustChanged);
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PanelTVAdjust));
			this.ImageLinkOK = new SolleNix.ImageLink();
			this.ImageLinkCancel = new SolleNix.ImageLink();
			this.ImageLinkApply = new SolleNix.ImageLink();
			this.CheckBoxOverscan = new System.Windows.Forms.CheckBox();
			this.CheckBoxFineTuning = new System.Windows.Forms.CheckBox();
			this.LabelSize = new System.Windows.Forms.Label();
			this.LabelPosition = new System.Windows.Forms.Label();
			this.PanelSize = new System.Windows.Forms.Panel();
			this.LinkButtonShrinkRight = new SolleNix.LinkButton();
			this.LinkButtonShrinkDownRight = new SolleNix.LinkButton();
			this.LinkButtonShrinkDown = new SolleNix.LinkButton();
			this.LinkButtonShrinkDownLeft = new SolleNix.LinkButton();
			this.LinkButtonShrinkLeft = new SolleNix.LinkButton();
			this.LinkButtonShrinkUpRight = new SolleNix.LinkButton();
			this.LinkButtonShrinkUp = new SolleNix.LinkButton();
			this.LinkButtonShrinkUpLeft = new SolleNix.LinkButton();
			this.LinkButtonExpandRight = new SolleNix.LinkButton();
			this.LinkButtonExpandDownRight = new SolleNix.LinkButton();
			this.LinkButtonExpandDown = new SolleNix.LinkButton();
			this.LinkButtonExpandDownLeft = new SolleNix.LinkButton();
			this.LinkButtonExpandLeft = new SolleNix.LinkButton();
			this.LinkButtonExpandUpRight = new SolleNix.LinkButton();
			this.LinkButtonExpandUp = new SolleNix.LinkButton();
			this.LinkButtonExpandUpLeft = new SolleNix.LinkButton();
			this.GroupBoxSize = new System.Windows.Forms.GroupBox();
			this.PanelPosition = new System.Windows.Forms.Panel();
			this.LinkButtonMoveCenter = new SolleNix.LinkButton();
			this.LinkButtonMoveDown = new SolleNix.LinkButton();
			this.LinkButtonMoveDownRight = new SolleNix.LinkButton();
			this.LinkButtonMoveRight = new SolleNix.LinkButton();
			this.LinkButtonMoveDownLeft = new SolleNix.LinkButton();
			this.LinkButtonMoveLeft = new SolleNix.LinkButton();
			this.LinkButtonMoveUpRight = new SolleNix.LinkButton();
			this.LinkButtonMoveUp = new SolleNix.LinkButton();
			this.LinkButtonMoveUpLeft = new SolleNix.LinkButton();
			this.GroupBoxPosition = new System.Windows.Forms.GroupBox();
			this.ImageLinkReset = new SolleNix.ImageLink();
			this.PanelSize.SuspendLayout();
			this.PanelPosition.SuspendLayout();
			this.SuspendLayout();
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
			this.ImageLinkOK.Click += new System.EventHandler(this.ImageLinkOK_Click);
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
			// CheckBoxOverscan
			// 
			this.CheckBoxOverscan.AccessibleDescription = ((string)(resources.GetObject("CheckBoxOverscan.AccessibleDescription")));
			this.CheckBoxOverscan.AccessibleName = ((string)(resources.GetObject("CheckBoxOverscan.AccessibleName")));
			this.CheckBoxOverscan.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("CheckBoxOverscan.Anchor")));
			this.CheckBoxOverscan.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("CheckBoxOverscan.Appearance")));
			this.CheckBoxOverscan.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("CheckBoxOverscan.BackgroundImage")));
			this.CheckBoxOverscan.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("CheckBoxOverscan.CheckAlign")));
			this.CheckBoxOverscan.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("CheckBoxOverscan.Dock")));
			this.CheckBoxOverscan.Enabled = ((bool)(resources.GetObject("CheckBoxOverscan.Enabled")));
			this.CheckBoxOverscan.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("CheckBoxOverscan.FlatStyle")));
			this.CheckBoxOverscan.Font = ((System.Drawing.Font)(resources.GetObject("CheckBoxOverscan.Font")));
			this.CheckBoxOverscan.Image = ((System.Drawing.Image)(resources.GetObject("CheckBoxOverscan.Image")));
			this.CheckBoxOverscan.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("CheckBoxOverscan.ImageAlign")));
			this.CheckBoxOverscan.ImageIndex = ((int)(resources.GetObject("CheckBoxOverscan.ImageIndex")));
			this.CheckBoxOverscan.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("CheckBoxOverscan.ImeMode")));
			this.CheckBoxOverscan.Location = ((System.Drawing.Point)(resources.GetObject("CheckBoxOverscan.Location")));
			this.CheckBoxOverscan.Name = "CheckBoxOverscan";
			this.CheckBoxOverscan.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("CheckBoxOverscan.RightToLeft")));
			this.CheckBoxOverscan.Size = ((System.Drawing.Size)(resources.GetObject("CheckBoxOverscan.Size")));
			this.CheckBoxOverscan.TabIndex = ((int)(resources.GetObject("CheckBoxOverscan.TabIndex")));
			this.CheckBoxOverscan.Text = resources.GetString("CheckBoxOverscan.Text");
			this.CheckBoxOverscan.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("CheckBoxOverscan.TextAlign")));
			this.CheckBoxOverscan.Visible = ((bool)(resources.GetObject("CheckBoxOverscan.Visible")));
			this.CheckBoxOverscan.CheckedChanged += new System.EventHandler(this.CheckBoxOverscan_CheckedChanged);
			// 
			// CheckBoxFineTuning
			// 
			this.CheckBoxFineTuning.AccessibleDescription = ((string)(resources.GetObject("CheckBoxFineTuning.AccessibleDescription")));
			this.CheckBoxFineTuning.AccessibleName = ((string)(resources.GetObject("CheckBoxFineTuning.AccessibleName")));
			this.CheckBoxFineTuning.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("CheckBoxFineTuning.Anchor")));
			this.CheckBoxFineTuning.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("CheckBoxFineTuning.Appearance")));
			this.CheckBoxFineTuning.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("CheckBoxFineTuning.BackgroundImage")));
			this.CheckBoxFineTuning.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("CheckBoxFineTuning.CheckAlign")));
			this.CheckBoxFineTuning.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("CheckBoxFineTuning.Dock")));
			this.CheckBoxFineTuning.Enabled = ((bool)(resources.GetObject("CheckBoxFineTuning.Enabled")));
			this.CheckBoxFineTuning.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("CheckBoxFineTuning.FlatStyle")));
			this.CheckBoxFineTuning.Font = ((System.Drawing.Font)(resources.GetObject("CheckBoxFineTuning.Font")));
			this.CheckBoxFineTuning.Image = ((System.Drawing.Image)(resources.GetObject("CheckBoxFineTuning.Image")));
			this.CheckBoxFineTuning.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("CheckBoxFineTuning.ImageAlign")));
			this.CheckBoxFineTuning.ImageIndex = ((int)(resources.GetObject("CheckBoxFineTuning.ImageIndex")));
			this.CheckBoxFineTuning.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("CheckBoxFineTuning.ImeMode")));
			this.CheckBoxFineTuning.Location = ((System.Drawing.Point)(resources.GetObject("CheckBoxFineTuning.Location")));
			this.CheckBoxFineTuning.Name = "CheckBoxFineTuning";
			this.CheckBoxFineTuning.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("CheckBoxFineTuning.RightToLeft")));
			this.CheckBoxFineTuning.Size = ((System.Drawing.Size)(resources.GetObject("CheckBoxFineTuning.Size")));
			this.CheckBoxFineTuning.TabIndex = ((int)(resources.GetObject("CheckBoxFineTuning.TabIndex")));
			this.CheckBoxFineTuning.Text = resources.GetString("CheckBoxFineTuning.Text");
			this.CheckBoxFineTuning.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("CheckBoxFineTuning.TextAlign")));
			this.CheckBoxFineTuning.Visible = ((bool)(resources.GetObject("CheckBoxFineTuning.Visible")));
			this.CheckBoxFineTuning.CheckedChanged += new System.EventHandler(this.CheckBoxFineTuning_CheckedChanged);
			// 
			// LabelSize
			// 
			this.LabelSize.AccessibleDescription = ((string)(resources.GetObject("LabelSize.AccessibleDescription")));
			this.LabelSize.AccessibleName = ((string)(resources.GetObject("LabelSize.AccessibleName")));
			this.LabelSize.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("LabelSize.Anchor")));
			this.LabelSize.AutoSize = ((bool)(resources.GetObject("LabelSize.AutoSize")));
			this.LabelSize.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("LabelSize.Dock")));
			this.LabelSize.Enabled = ((bool)(resources.GetObject("LabelSize.Enabled")));
			this.LabelSize.Font = ((System.Drawing.Font)(resources.GetObject("LabelSize.Font")));
			this.LabelSize.Image = ((System.Drawing.Image)(resources.GetObject("LabelSize.Image")));
			this.LabelSize.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("LabelSize.ImageAlign")));
			this.LabelSize.ImageIndex = ((int)(resources.GetObject("LabelSize.ImageIndex")));
			this.LabelSize.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("LabelSize.ImeMode")));
			this.LabelSize.Location = ((System.Drawing.Point)(resources.GetObject("LabelSize.Location")));
			this.LabelSize.Name = "LabelSize";
			this.LabelSize.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("LabelSize.RightToLeft")));
			this.LabelSize.Size = ((System.Drawing.Size)(resources.GetObject("LabelSize.Size")));
			this.LabelSize.TabIndex = ((int)(resources.GetObject("LabelSize.TabIndex")));
			this.LabelSize.Text = resources.GetString("LabelSize.Text");
			this.LabelSize.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("LabelSize.TextAlign")));
			this.LabelSize.Visible = ((bool)(resources.GetObject("LabelSize.Visible")));
			// 
			// LabelPosition
			// 
			this.LabelPosition.AccessibleDescription = ((string)(resources.GetObject("LabelPosition.AccessibleDescription")));
			this.LabelPosition.AccessibleName = ((string)(resources.GetObject("LabelPosition.AccessibleName")));
			this.LabelPosition.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("LabelPosition.Anchor")));
			this.LabelPosition.AutoSize = ((bool)(resources.GetObject("LabelPosition.AutoSize")));
			this.LabelPosition.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("LabelPosition.Dock")));
			this.LabelPosition.Enabled = ((bool)(resources.GetObject("LabelPosition.Enabled")));
			this.LabelPosition.Font = ((System.Drawing.Font)(resources.GetObject("LabelPosition.Font")));
			this.LabelPosition.Image = ((System.Drawing.Image)(resources.GetObject("LabelPosition.Image")));
			this.LabelPosition.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("LabelPosition.ImageAlign")));
			this.LabelPosition.ImageIndex = ((int)(resources.GetObject("LabelPosition.ImageIndex")));
			this.LabelPosition.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("LabelPosition.ImeMode")));
			this.LabelPosition.Location = ((System.Drawing.Point)(resources.GetObject("LabelPosition.Location")));
			this.LabelPosition.Name = "LabelPosition";
			this.LabelPosition.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("LabelPosition.RightToLeft")));
			this.LabelPosition.Size = ((System.Drawing.Size)(resources.GetObject("LabelPosition.Size")));
			this.LabelPosition.TabIndex = ((int)(resources.GetObject("LabelPosition.TabIndex")));
			this.LabelPosition.Text = resources.GetString("LabelPosition.Text");
			this.LabelPosition.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("LabelPosition.TextAlign")));
			this.LabelPosition.Visible = ((bool)(resources.GetObject("LabelPosition.Visible")));
			// 
			// PanelSize
			// 
			this.PanelSize.AccessibleDescription = ((string)(resources.GetObject("PanelSize.AccessibleDescription")));
			this.PanelSize.AccessibleName = ((string)(resources.GetObject("PanelSize.AccessibleName")));
			this.PanelSize.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("PanelSize.Anchor")));
			this.PanelSize.AutoScroll = ((bool)(resources.GetObject("PanelSize.AutoScroll")));
			this.PanelSize.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("PanelSize.AutoScrollMargin")));
			this.PanelSize.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("PanelSize.AutoScrollMinSize")));
			this.PanelSize.BackColor = System.Drawing.Color.Transparent;
			this.PanelSize.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("PanelSize.BackgroundImage")));
			this.PanelSize.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.PanelSize.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.LinkButtonShrinkRight,
																					this.LinkButtonShrinkDownRight,
																					this.LinkButtonShrinkDown,
																					this.LinkButtonShrinkDownLeft,
																					this.LinkButtonShrinkLeft,
																					this.LinkButtonShrinkUpRight,
																					this.LinkButtonShrinkUp,
																					this.LinkButtonShrinkUpLeft,
																					this.LinkButtonExpandRight,
																					this.LinkButtonExpandDownRight,
																					this.LinkButtonExpandDown,
																					this.LinkButtonExpandDownLeft,
																					this.LinkButtonExpandLeft,
																					this.LinkButtonExpandUpRight,
																					this.LinkButtonExpandUp,
																					this.LinkButtonExpandUpLeft,
																					this.GroupBoxSize,
																					this.LabelSize});
			this.PanelSize.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("PanelSize.Dock")));
			this.PanelSize.Enabled = ((bool)(resources.GetObject("PanelSize.Enabled")));
			this.PanelSize.Font = ((System.Drawing.Font)(resources.GetObject("PanelSize.Font")));
			this.PanelSize.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("PanelSize.ImeMode")));
			this.PanelSize.Location = ((System.Drawing.Point)(resources.GetObject("PanelSize.Location")));
			this.PanelSize.Name = "PanelSize";
			this.PanelSize.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("PanelSize.RightToLeft")));
			this.PanelSize.Size = ((System.Drawing.Size)(resources.GetObject("PanelSize.Size")));
			this.PanelSize.TabIndex = ((int)(resources.GetObject("PanelSize.TabIndex")));
			this.PanelSize.TabStop = true;
			this.PanelSize.Text = resources.GetString("PanelSize.Text");
			this.PanelSize.Visible = ((bool)(resources.GetObject("PanelSize.Visible")));
			// 
			// LinkButtonShrinkRight
			// 
			this.LinkButtonShrinkRight.AccessibleDescription = ((string)(resources.GetObject("LinkButtonShrinkRight.AccessibleDescription")));
			this.LinkButtonShrinkRight.AccessibleName = ((string)(resources.GetObject("LinkButtonShrinkRight.AccessibleName")));
			this.LinkButtonShrinkRight.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("LinkButtonShrinkRight.Anchor")));
			this.LinkButtonShrinkRight.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("LinkButtonShrinkRight.BackgroundImage")));
			this.LinkButtonShrinkRight.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("LinkButtonShrinkRight.Dock")));
			this.LinkButtonShrinkRight.Enabled = ((bool)(resources.GetObject("LinkButtonShrinkRight.Enabled")));
			this.LinkButtonShrinkRight.Font = ((System.Drawing.Font)(resources.GetObject("LinkButtonShrinkRight.Font")));
			this.LinkButtonShrinkRight.HighlightedImage = ((System.Drawing.Image)(resources.GetObject("LinkButtonShrinkRight.HighlightedImage")));
			this.LinkButtonShrinkRight.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("LinkButtonShrinkRight.ImeMode")));
			this.LinkButtonShrinkRight.Location = ((System.Drawing.Point)(resources.GetObject("LinkButtonShrinkRight.Location")));
			this.LinkButtonShrinkRight.Name = "LinkButtonShrinkRight";
			this.LinkButtonShrinkRight.NormalImage = ((System.Drawing.Image)(resources.GetObject("LinkButtonShrinkRight.NormalImage")));
			this.LinkButtonShrinkRight.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("LinkButtonShrinkRight.RightToLeft")));
			this.LinkButtonShrinkRight.Size = ((System.Drawing.Size)(resources.GetObject("LinkButtonShrinkRight.Size")));
			this.LinkButtonShrinkRight.TabIndex = ((int)(resources.GetObject("LinkButtonShrinkRight.TabIndex")));
			this.LinkButtonShrinkRight.Text = resources.GetString("LinkButtonShrinkRight.Text");
			this.LinkButtonShrinkRight.Visible = ((bool)(resources.GetObject("LinkButtonShrinkRight.Visible")));
			this.LinkButtonShrinkRight.Click += new System.EventHandler(this.LinkButtonShrink_Click);
			// 
			// LinkButtonShrinkDownRight
			// 
			this.LinkButtonShrinkDownRight.AccessibleDescription = ((string)(resources.GetObject("LinkButtonShrinkDownRight.AccessibleDescription")));
			this.LinkButtonShrinkDownRight.AccessibleName = ((string)(resources.GetObject("LinkButtonShrinkDownRight.AccessibleName")));
			this.LinkButtonShrinkDownRight.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("LinkButtonShrinkDownRight.Anchor")));
			this.LinkButtonShrinkDownRight.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("LinkButtonShrinkDownRight.BackgroundImage")));
			this.LinkButtonShrinkDownRight.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("LinkButtonShrinkDownRight.Dock")));
			this.LinkButtonShrinkDownRight.Enabled = ((bool)(resources.GetObject("LinkButtonShrinkDownRight.Enabled")));
			this.LinkButtonShrinkDownRight.Font = ((System.Drawing.Font)(resources.GetObject("LinkButtonShrinkDownRight.Font")));
			this.LinkButtonShrinkDownRight.HighlightedImage = ((System.Drawing.Image)(resources.GetObject("LinkButtonShrinkDownRight.HighlightedImage")));
			this.LinkButtonShrinkDownRight.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("LinkButtonShrinkDownRight.ImeMode")));
			this.LinkButtonShrinkDownRight.Location = ((System.Drawing.Point)(resources.GetObject("LinkButtonShrinkDownRight.Location")));
			this.LinkButtonShrinkDownRight.Name = "LinkButtonShrinkDownRight";
			this.LinkButtonShrinkDownRight.NormalImage = ((System.Drawing.Image)(resources.GetObject("LinkButtonShrinkDownRight.NormalImage")));
			this.LinkButtonShrinkDownRight.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("LinkButtonShrinkDownRight.RightToLeft")));
			this.LinkButtonShrinkDownRight.Size = ((System.Drawing.Size)(resources.GetObject("LinkButtonShrinkDownRight.Size")));
			this.LinkButtonShrinkDownRight.TabIndex = ((int)(resources.GetObject("LinkButtonShrinkDownRight.TabIndex")));
			this.LinkButtonShrinkDownRight.Text = resources.GetString("LinkButtonShrinkDownRight.Text");
			this.LinkButtonShrinkDownRight.Visible = ((bool)(resources.GetObject("LinkButtonShrinkDownRight.Visible")));
			this.LinkButtonShrinkDownRight.Click += new System.EventHandler(this.LinkButtonShrink_Click);
			// 
			// LinkButtonShrinkDown
			// 
			this.LinkButtonShrinkDown.AccessibleDescription = ((string)(resources.GetObject("LinkButtonShrinkDown.AccessibleDescription")));
			this.LinkButtonShrinkDown.AccessibleName = ((string)(resources.GetObject("LinkButtonShrinkDown.AccessibleName")));
			this.LinkButtonShrinkDown.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("LinkButtonShrinkDown.Anchor")));
			this.LinkButtonShrinkDown.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("LinkButtonShrinkDown.BackgroundImage")));
			this.LinkButtonShrinkDown.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("LinkButtonShrinkDown.Dock")));
			this.LinkButtonShrinkDown.Enabled = ((bool)(resources.GetObject("LinkButtonShrinkDown.Enabled")));
			this.LinkButtonShrinkDown.Font = ((System.Drawing.Font)(resources.GetObject("LinkButtonShrinkDown.Font")));
			this.LinkButtonShrinkDown.HighlightedImage = ((System.Drawing.Image)(resources.GetObject("LinkButtonShrinkDown.HighlightedImage")));
			this.LinkButtonShrinkDown.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("LinkButtonShrinkDown.ImeMode")));
			this.LinkButtonShrinkDown.Location = ((System.Drawing.Point)(resources.GetObject("LinkButtonShrinkDown.Location")));
			this.LinkButtonShrinkDown.Name = "LinkButtonShrinkDown";
			this.LinkButtonShrinkDown.NormalImage = ((System.Drawing.Image)(resources.GetObject("LinkButtonShrinkDown.NormalImage")));
			this.LinkButtonShrinkDown.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("LinkButtonShrinkDown.RightToLeft")));
			this.LinkButtonShrinkDown.Size = ((System.Drawing.Size)(resources.GetObject("LinkButtonShrinkDown.Size")));
			this.LinkButtonShrinkDown.TabIndex = ((int)(resources.GetObject("LinkButtonShrinkDown.TabIndex")));
			this.LinkButtonShrinkDown.Text = resources.GetString("LinkButtonShrinkDown.Text");
			this.LinkButtonShrinkDown.Visible = ((bool)(resources.GetObject("LinkButtonShrinkDown.Visible")));
			this.LinkButtonShrinkDown.Click += new System.EventHandler(this.LinkButtonShrink_Click);
			// 
			// LinkButtonShrinkDownLeft
			// 
			this.LinkButtonShrinkDownLeft.AccessibleDescription = ((string)(resources.GetObject("LinkButtonShrinkDownLeft.AccessibleDescription")));
			this.LinkButtonShrinkDownLeft.AccessibleName = ((string)(resources.GetObject("LinkButtonShrinkDownLeft.AccessibleName")));
			this.LinkButtonShrinkDownLeft.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("LinkButtonShrinkDownLeft.Anchor")));
			this.LinkButtonShrinkDownLeft.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("LinkButtonShrinkDownLeft.BackgroundImage")));
			this.LinkButtonShrinkDownLeft.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("LinkButtonShrinkDownLeft.Dock")));
			this.LinkButtonShrinkDownLeft.Enabled = ((bool)(resources.GetObject("LinkButtonShrinkDownLeft.Enabled")));
			this.LinkButtonShrinkDownLeft.Font = ((System.Drawing.Font)(resources.GetObject("LinkButtonShrinkDownLeft.Font")));
			this.LinkButtonShrinkDownLeft.HighlightedImage = ((System.Drawing.Image)(resources.GetObject("LinkButtonShrinkDownLeft.HighlightedImage")));
			this.LinkButtonShrinkDownLeft.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("LinkButtonShrinkDownLeft.ImeMode")));
			this.LinkButtonShrinkDownLeft.Location = ((System.Drawing.Point)(resources.GetObject("LinkButtonShrinkDownLeft.Location")));
			this.LinkButtonShrinkDownLeft.Name = "LinkButtonShrinkDownLeft";
			this.LinkButtonShrinkDownLeft.NormalImage = ((System.Drawing.Image)(resources.GetObject("LinkButtonShrinkDownLeft.NormalImage")));
			this.LinkButtonShrinkDownLeft.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("LinkButtonShrinkDownLeft.RightToLeft")));
			this.LinkButtonShrinkDownLeft.Size = ((System.Drawing.Size)(resources.GetObject("LinkButtonShrinkDownLeft.Size")));
			this.LinkButtonShrinkDownLeft.TabIndex = ((int)(resources.GetObject("LinkButtonShrinkDownLeft.TabIndex")));
			this.LinkButtonShrinkDownLeft.Text = resources.GetString("LinkButtonShrinkDownLeft.Text");
			this.LinkButtonShrinkDownLeft.Visible = ((bool)(resources.GetObject("LinkButtonShrinkDownLeft.Visible")));
			this.LinkButtonShrinkDownLeft.Click += new System.EventHandler(this.LinkButtonShrink_Click);
			// 
			// LinkButtonShrinkLeft
			// 
			this.LinkButtonShrinkLeft.AccessibleDescription = ((string)(resources.GetObject("LinkButtonShrinkLeft.AccessibleDescription")));
			this.LinkButtonShrinkLeft.AccessibleName = ((string)(resources.GetObject("LinkButtonShrinkLeft.AccessibleName")));
			this.LinkButtonShrinkLeft.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("LinkButtonShrinkLeft.Anchor")));
			this.LinkButtonShrinkLeft.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("LinkButtonShrinkLeft.BackgroundImage")));
			this.LinkButtonShrinkLeft.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("LinkButtonShrinkLeft.Dock")));
			this.LinkButtonShrinkLeft.Enabled = ((bool)(resources.GetObject("LinkButtonShrinkLeft.Enabled")));
			this.LinkButtonShrinkLeft.Font = ((System.Drawing.Font)(resources.GetObject("LinkButtonShrinkLeft.Font")));
			this.LinkButtonShrinkLeft.HighlightedImage = ((System.Drawing.Image)(resources.GetObject("LinkButtonShrinkLeft.HighlightedImage")));
			this.LinkButtonShrinkLeft.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("LinkButtonShrinkLeft.ImeMode")));
			this.LinkButtonShrinkLeft.Location = ((System.Drawing.Point)(resources.GetObject("LinkButtonShrinkLeft.Location")));
			this.LinkButtonShrinkLeft.Name = "LinkButtonShrinkLeft";
			this.LinkButtonShrinkLeft.NormalImage = ((System.Drawing.Image)(resources.GetObject("LinkButtonShrinkLeft.NormalImage")));
			this.LinkButtonShrinkLeft.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("LinkButtonShrinkLeft.RightToLeft")));
			this.LinkButtonShrinkLeft.Size = ((System.Drawing.Size)(resources.GetObject("LinkButtonShrinkLeft.Size")));
			this.LinkButtonShrinkLeft.TabIndex = ((int)(resources.GetObject("LinkButtonShrinkLeft.TabIndex")));
			this.LinkButtonShrinkLeft.Text = resources.GetString("LinkButtonShrinkLeft.Text");
			this.LinkButtonShrinkLeft.Visible = ((bool)(resources.GetObject("LinkButtonShrinkLeft.Visible")));
			this.LinkButtonShrinkLeft.Click += new System.EventHandler(this.LinkButtonShrink_Click);
			// 
			// LinkButtonShrinkUpRight
			// 
			this.LinkButtonShrinkUpRight.AccessibleDescription = ((string)(resources.GetObject("LinkButtonShrinkUpRight.AccessibleDescription")));
			this.LinkButtonShrinkUpRight.AccessibleName = ((string)(resources.GetObject("LinkButtonShrinkUpRight.AccessibleName")));
			this.LinkButtonShrinkUpRight.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("LinkButtonShrinkUpRight.Anchor")));
			this.LinkButtonShrinkUpRight.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("LinkButtonShrinkUpRight.BackgroundImage")));
			this.LinkButtonShrinkUpRight.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("LinkButtonShrinkUpRight.Dock")));
			this.LinkButtonShrinkUpRight.Enabled = ((bool)(resources.GetObject("LinkButtonShrinkUpRight.Enabled")));
			this.LinkButtonShrinkUpRight.Font = ((System.Drawing.Font)(resources.GetObject("LinkButtonShrinkUpRight.Font")));
			this.LinkButtonShrinkUpRight.HighlightedImage = ((System.Drawing.Image)(resources.GetObject("LinkButtonShrinkUpRight.HighlightedImage")));
			this.LinkButtonShrinkUpRight.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("LinkButtonShrinkUpRight.ImeMode")));
			this.LinkButtonShrinkUpRight.Location = ((System.Drawing.Point)(resources.GetObject("LinkButtonShrinkUpRight.Location")));
			this.LinkButtonShrinkUpRight.Name = "LinkButtonShrinkUpRight";
			this.LinkButtonShrinkUpRight.NormalImage = ((System.Drawing.Image)(resources.GetObject("LinkButtonShrinkUpRight.NormalImage")));
			this.LinkButtonShrinkUpRight.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("LinkButtonShrinkUpRight.RightToLeft")));
			this.LinkButtonShrinkUpRight.Size = ((System.Drawing.Size)(resources.GetObject("LinkButtonShrinkUpRight.Size")));
			this.LinkButtonShrinkUpRight.TabIndex = ((int)(resources.GetObject("LinkButtonShrinkUpRight.TabIndex")));
			this.LinkButtonShrinkUpRight.Text = resources.GetString("LinkButtonShrinkUpRight.Text");
			this.LinkButtonShrinkUpRight.Visible = ((bool)(resources.GetObject("LinkButtonShrinkUpRight.Visible")));
			this.LinkButtonShrinkUpRight.Click += new System.EventHandler(this.LinkButtonShrink_Click);
			// 
			// LinkButtonShrinkUp
			// 
			this.LinkButtonShrinkUp.AccessibleDescription = ((string)(resources.GetObject("LinkButtonShrinkUp.AccessibleDescription")));
			this.LinkButtonShrinkUp.AccessibleName = ((string)(resources.GetObject("LinkButtonShrinkUp.AccessibleName")));
			this.LinkButtonShrinkUp.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("LinkButtonShrinkUp.Anchor")));
			this.LinkButtonShrinkUp.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("LinkButtonShrinkUp.BackgroundImage")));
			this.LinkButtonShrinkUp.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("LinkButtonShrinkUp.Dock")));
			this.LinkButtonShrinkUp.Enabled = ((bool)(resources.GetObject("LinkButtonShrinkUp.Enabled")));
			this.LinkButtonShrinkUp.Font = ((System.Drawing.Font)(resources.GetObject("LinkButtonShrinkUp.Font")));
			this.LinkButtonShrinkUp.HighlightedImage = ((System.Drawing.Image)(resources.GetObject("LinkButtonShrinkUp.HighlightedImage")));
			this.LinkButtonShrinkUp.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("LinkButtonShrinkUp.ImeMode")));
			this.LinkButtonShrinkUp.Location = ((System.Drawing.Point)(resources.GetObject("LinkButtonShrinkUp.Location")));
			this.LinkButtonShrinkUp.Name = "LinkButtonShrinkUp";
			this.LinkButtonShrinkUp.NormalImage = ((System.Drawing.Image)(resources.GetObject("LinkButtonShrinkUp.NormalImage")));
			this.LinkButtonShrinkUp.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("LinkButtonShrinkUp.RightToLeft")));
			this.LinkButtonShrinkUp.Size = ((System.Drawing.Size)(resources.GetObject("LinkButtonShrinkUp.Size")));
			this.LinkButtonShrinkUp.TabIndex = ((int)(resources.GetObject("LinkButtonShrinkUp.TabIndex")));
			this.LinkButtonShrinkUp.Text = resources.GetString("LinkButtonShrinkUp.Text");
			this.LinkButtonShrinkUp.Visible = ((bool)(resources.GetObject("LinkButtonShrinkUp.Visible")));
			this.LinkButtonShrinkUp.Click += new System.EventHandler(this.LinkButtonShrink_Click);
			// 
			// LinkButtonShrinkUpLeft
			// 
			this.LinkButtonShrinkUpLeft.AccessibleDescription = ((string)(resources.GetObject("LinkButtonShrinkUpLeft.AccessibleDescription")));
			this.LinkButtonShrinkUpLeft.AccessibleName = ((string)(resources.GetObject("LinkButtonShrinkUpLeft.AccessibleName")));
			this.LinkButtonShrinkUpLeft.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("LinkButtonShrinkUpLeft.Anchor")));
			this.LinkButtonShrinkUpLeft.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("LinkButtonShrinkUpLeft.BackgroundImage")));
			this.LinkButtonShrinkUpLeft.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("LinkButtonShrinkUpLeft.Dock")));
			this.LinkButtonShrinkUpLeft.Enabled = ((bool)(resources.GetObject("LinkButtonShrinkUpLeft.Enabled")));
			this.LinkButtonShrinkUpLeft.Font = ((System.Drawing.Font)(resources.GetObject("LinkButtonShrinkUpLeft.Font")));
			this.LinkButtonShrinkUpLeft.HighlightedImage = ((System.Drawing.Image)(resources.GetObject("LinkButtonShrinkUpLeft.HighlightedImage")));
			this.LinkButtonShrinkUpLeft.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("LinkButtonShrinkUpLeft.ImeMode")));
			this.LinkButtonShrinkUpLeft.Location = ((System.Drawing.Point)(resources.GetObject("LinkButtonShrinkUpLeft.Location")));
			this.LinkButtonShrinkUpLeft.Name = "LinkButtonShrinkUpLeft";
			this.LinkButtonShrinkUpLeft.NormalImage = ((System.Drawing.Image)(resources.GetObject("LinkButtonShrinkUpLeft.NormalImage")));
			this.LinkButtonShrinkUpLeft.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("LinkButtonShrinkUpLeft.RightToLeft")));
			this.LinkButtonShrinkUpLeft.Size = ((System.Drawing.Size)(resources.GetObject("LinkButtonShrinkUpLeft.Size")));
			this.LinkButtonShrinkUpLeft.TabIndex = ((int)(resources.GetObject("LinkButtonShrinkUpLeft.TabIndex")));
			this.LinkButtonShrinkUpLeft.Text = resources.GetString("LinkButtonShrinkUpLeft.Text");
			this.LinkButtonShrinkUpLeft.Visible = ((bool)(resources.GetObject("LinkButtonShrinkUpLeft.Visible")));
			this.LinkButtonShrinkUpLeft.Click += new System.EventHandler(this.LinkButtonShrink_Click);
			// 
			// LinkButtonExpandRight
			// 
			this.LinkButtonExpandRight.AccessibleDescription = ((string)(resources.GetObject("LinkButtonExpandRight.AccessibleDescription")));
			this.LinkButtonExpandRight.AccessibleName = ((string)(resources.GetObject("LinkButtonExpandRight.AccessibleName")));
			this.LinkButtonExpandRight.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("LinkButtonExpandRight.Anchor")));
			this.LinkButtonExpandRight.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("LinkButtonExpandRight.BackgroundImage")));
			this.LinkButtonExpandRight.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("LinkButtonExpandRight.Dock")));
			this.LinkButtonExpandRight.Enabled = ((bool)(resources.GetObject("LinkButtonExpandRight.Enabled")));
			this.LinkButtonExpandRight.Font = ((System.Drawing.Font)(resources.GetObject("LinkButtonExpandRight.Font")));
			this.LinkButtonExpandRight.HighlightedImage = ((System.Drawing.Image)(resources.GetObject("LinkButtonExpandRight.HighlightedImage")));
			this.LinkButtonExpandRight.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("LinkButtonExpandRight.ImeMode")));
			this.LinkButtonExpandRight.Location = ((System.Drawing.Point)(resources.GetObject("LinkButtonExpandRight.Location")));
			this.LinkButtonExpandRight.Name = "LinkButtonExpandRight";
			this.LinkButtonExpandRight.NormalImage = ((System.Drawing.Image)(resources.GetObject("LinkButtonExpandRight.NormalImage")));
			this.LinkButtonExpandRight.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("LinkButtonExpandRight.RightToLeft")));
			this.LinkButtonExpandRight.Size = ((System.Drawing.Size)(resources.GetObject("LinkButtonExpandRight.Size")));
			this.LinkButtonExpandRight.TabIndex = ((int)(resources.GetObject("LinkButtonExpandRight.TabIndex")));
			this.LinkButtonExpandRight.Text = resources.GetString("LinkButtonExpandRight.Text");
			this.LinkButtonExpandRight.Visible = ((bool)(resources.GetObject("LinkButtonExpandRight.Visible")));
			this.LinkButtonExpandRight.Click += new System.EventHandler(this.LinkButtonEnlarge_Click);
			// 
			// LinkButtonExpandDownRight
			// 
			this.LinkButtonExpandDownRight.AccessibleDescription = ((string)(resources.GetObject("LinkButtonExpandDownRight.AccessibleDescription")));
			this.LinkButtonExpandDownRight.AccessibleName = ((string)(resources.GetObject("LinkButtonExpandDownRight.AccessibleName")));
			this.LinkButtonExpandDownRight.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("LinkButtonExpandDownRight.Anchor")));
			this.LinkButtonExpandDownRight.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("LinkButtonExpandDownRight.BackgroundImage")));
			this.LinkButtonExpandDownRight.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("LinkButtonExpandDownRight.Dock")));
			this.LinkButtonExpandDownRight.Enabled = ((bool)(resources.GetObject("LinkButtonExpandDownRight.Enabled")));
			this.LinkButtonExpandDownRight.Font = ((System.Drawing.Font)(resources.GetObject("LinkButtonExpandDownRight.Font")));
			this.LinkButtonExpandDownRight.HighlightedImage = ((System.Drawing.Image)(resources.GetObject("LinkButtonExpandDownRight.HighlightedImage")));
			this.LinkButtonExpandDownRight.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("LinkButtonExpandDownRight.ImeMode")));
			this.LinkButtonExpandDownRight.Location = ((System.Drawing.Point)(resources.GetObject("LinkButtonExpandDownRight.Location")));
			this.LinkButtonExpandDownRight.Name = "LinkButtonExpandDownRight";
			this.LinkButtonExpandDownRight.NormalImage = ((System.Drawing.Image)(resources.GetObject("LinkButtonExpandDownRight.NormalImage")));
			this.LinkButtonExpandDownRight.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("LinkButtonExpandDownRight.RightToLeft")));
			this.LinkButtonExpandDownRight.Size = ((System.Drawing.Size)(resources.GetObject("LinkButtonExpandDownRight.Size")));
			this.LinkButtonExpandDownRight.TabIndex = ((int)(resources.GetObject("LinkButtonExpandDownRight.TabIndex")));
			this.LinkButtonExpandDownRight.Text = resources.GetString("LinkButtonExpandDownRight.Text");
			this.LinkButtonExpandDownRight.Visible = ((bool)(resources.GetObject("LinkButtonExpandDownRight.Visible")));
			this.LinkButtonExpandDownRight.Click += new System.EventHandler(this.LinkButtonEnlarge_Click);
			// 
			// LinkButtonExpandDown
			// 
			this.LinkButtonExpandDown.AccessibleDescription = ((string)(resources.GetObject("LinkButtonExpandDown.AccessibleDescription")));
			this.LinkButtonExpandDown.AccessibleName = ((string)(resources.GetObject("LinkButtonExpandDown.AccessibleName")));
			this.LinkButtonExpandDown.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("LinkButtonExpandDown.Anchor")));
			this.LinkButtonExpandDown.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("LinkButtonExpandDown.BackgroundImage")));
			this.LinkButtonExpandDown.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("LinkButtonExpandDown.Dock")));
			this.LinkButtonExpandDown.Enabled = ((bool)(resources.GetObject("LinkButtonExpandDown.Enabled")));
			this.LinkButtonExpandDown.Font = ((System.Drawing.Font)(resources.GetObject("LinkButtonExpandDown.Font")));
			this.LinkButtonExpandDown.HighlightedImage = ((System.Drawing.Image)(resources.GetObject("LinkButtonExpandDown.HighlightedImage")));
			this.LinkButtonExpandDown.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("LinkButtonExpandDown.ImeMode")));
			this.LinkButtonExpandDown.Location = ((System.Drawing.Point)(resources.GetObject("LinkButtonExpandDown.Location")));
			this.LinkButtonExpandDown.Name = "LinkButtonExpandDown";
			this.LinkButtonExpandDown.NormalImage = ((System.Drawing.Image)(resources.GetObject("LinkButtonExpandDown.NormalImage")));
			this.LinkButtonExpandDown.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("LinkButtonExpandDown.RightToLeft")));
			this.LinkButtonExpandDown.Size = ((System.Drawing.Size)(resources.GetObject("LinkButtonExpandDown.Size")));
			this.LinkButtonExpandDown.TabIndex = ((int)(resources.GetObject("LinkButtonExpandDown.TabIndex")));
			this.LinkButtonExpandDown.Text = resources.GetString("LinkButtonExpandDown.Text");
			this.LinkButtonExpandDown.Visible = ((bool)(resources.GetObject("LinkButtonExpandDown.Visible")));
			this.LinkButtonExpandDown.Click += new System.EventHandler(this.LinkButtonEnlarge_Click);
			// 
			// LinkButtonExpandDownLeft
			// 
			this.LinkButtonExpandDownLeft.AccessibleDescription = ((string)(resources.GetObject("LinkButtonExpandDownLeft.AccessibleDescription")));
			this.LinkButtonExpandDownLeft.AccessibleName = ((string)(resources.GetObject("LinkButtonExpandDownLeft.AccessibleName")));
			this.LinkButtonExpandDownLeft.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("LinkButtonExpandDownLeft.Anchor")));
			this.LinkButtonExpandDownLeft.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("LinkButtonExpandDownLeft.BackgroundImage")));
			this.LinkButtonExpandDownLeft.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("LinkButtonExpandDownLeft.Dock")));
			this.LinkButtonExpandDownLeft.Enabled = ((bool)(resources.GetObject("LinkButtonExpandDownLeft.Enabled")));
			this.LinkButtonExpandDownLeft.Font = ((System.Drawing.Font)(resources.GetObject("LinkButtonExpandDownLeft.Font")));
			this.LinkButtonExpandDownLeft.HighlightedImage = ((System.Drawing.Image)(resources.GetObject("LinkButtonExpandDownLeft.HighlightedImage")));
			this.LinkButtonExpandDownLeft.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("LinkButtonExpandDownLeft.ImeMode")));
			this.LinkButtonExpandDownLeft.Location = ((System.Drawing.Point)(resources.GetObject("LinkButtonExpandDownLeft.Location")));
			this.LinkButtonExpandDownLeft.Name = "LinkButtonExpandDownLeft";
			this.LinkButtonExpandDownLeft.NormalImage = ((System.Drawing.Image)(resources.GetObject("LinkButtonExpandDownLeft.NormalImage")));
			this.LinkButtonExpandDownLeft.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("LinkButtonExpandDownLeft.RightToLeft")));
			this.LinkButtonExpandDownLeft.Size = ((System.Drawing.Size)(resources.GetObject("LinkButtonExpandDownLeft.Size")));
			this.LinkButtonExpandDownLeft.TabIndex = ((int)(resources.GetObject("LinkButtonExpandDownLeft.TabIndex")));
			this.LinkButtonExpandDownLeft.Text = resources.GetString("LinkButtonExpandDownLeft.Text");
			this.LinkButtonExpandDownLeft.Visible = ((bool)(resources.GetObject("LinkButtonExpandDownLeft.Visible")));
			this.LinkButtonExpandDownLeft.Click += new System.EventHandler(this.LinkButtonEnlarge_Click);
			// 
			// LinkButtonExpandLeft
			// 
			this.LinkButtonExpandLeft.AccessibleDescription = ((string)(resources.GetObject("LinkButtonExpandLeft.AccessibleDescription")));
			this.LinkButtonExpandLeft.AccessibleName = ((string)(resources.GetObject("LinkButtonExpandLeft.AccessibleName")));
			this.LinkButtonExpandLeft.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("LinkButtonExpandLeft.Anchor")));
			this.LinkButtonExpandLeft.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("LinkButtonExpandLeft.BackgroundImage")));
			this.LinkButtonExpandLeft.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("LinkButtonExpandLeft.Dock")));
			this.LinkButtonExpandLeft.Enabled = ((bool)(resources.GetObject("LinkButtonExpandLeft.Enabled")));
			this.LinkButtonExpandLeft.Font = ((System.Drawing.Font)(resources.GetObject("LinkButtonExpandLeft.Font")));
			this.LinkButtonExpandLeft.HighlightedImage = ((System.Drawing.Image)(resources.GetObject("LinkButtonExpandLeft.HighlightedImage")));
			this.LinkButtonExpandLeft.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("LinkButtonExpandLeft.ImeMode")));
			this.LinkButtonExpandLeft.Location = ((System.Drawing.Point)(resources.GetObject("LinkButtonExpandLeft.Location")));
			this.LinkButtonExpandLeft.Name = "LinkButtonExpandLeft";
			this.LinkButtonExpandLeft.NormalImage = ((System.Drawing.Image)(resources.GetObject("LinkButtonExpandLeft.NormalImage")));
			this.LinkButtonExpandLeft.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("LinkButtonExpandLeft.RightToLeft")));
			this.LinkButtonExpandLeft.Size = ((System.Drawing.Size)(resources.GetObject("LinkButtonExpandLeft.Size")));
			this.LinkButtonExpandLeft.TabIndex = ((int)(resources.GetObject("LinkButtonExpandLeft.TabIndex")));
			this.LinkButtonExpandLeft.Text = resources.GetString("LinkButtonExpandLeft.Text");
			this.LinkButtonExpandLeft.Visible = ((bool)(resources.GetObject("LinkButtonExpandLeft.Visible")));
			this.LinkButtonExpandLeft.Click += new System.EventHandler(this.LinkButtonEnlarge_Click);
			// 
			// LinkButtonExpandUpRight
			// 
			this.LinkButtonExpandUpRight.AccessibleDescription = ((string)(resources.GetObject("LinkButtonExpandUpRight.AccessibleDescription")));
			this.LinkButtonExpandUpRight.AccessibleName = ((string)(resources.GetObject("LinkButtonExpandUpRight.AccessibleName")));
			this.LinkButtonExpandUpRight.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("LinkButtonExpandUpRight.Anchor")));
			this.LinkButtonExpandUpRight.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("LinkButtonExpandUpRight.BackgroundImage")));
			this.LinkButtonExpandUpRight.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("LinkButtonExpandUpRight.Dock")));
			this.LinkButtonExpandUpRight.Enabled = ((bool)(resources.GetObject("LinkButtonExpandUpRight.Enabled")));
			this.LinkButtonExpandUpRight.Font = ((System.Drawing.Font)(resources.GetObject("LinkButtonExpandUpRight.Font")));
			this.LinkButtonExpandUpRight.HighlightedImage = ((System.Drawing.Image)(resources.GetObject("LinkButtonExpandUpRight.HighlightedImage")));
			this.LinkButtonExpandUpRight.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("LinkButtonExpandUpRight.ImeMode")));
			this.LinkButtonExpandUpRight.Location = ((System.Drawing.Point)(resources.GetObject("LinkButtonExpandUpRight.Location")));
			this.LinkButtonExpandUpRight.Name = "LinkButtonExpandUpRight";
			this.LinkButtonExpandUpRight.NormalImage = ((System.Drawing.Image)(resources.GetObject("LinkButtonExpandUpRight.NormalImage")));
			this.LinkButtonExpandUpRight.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("LinkButtonExpandUpRight.RightToLeft")));
			this.LinkButtonExpandUpRight.Size = ((System.Drawing.Size)(resources.GetObject("LinkButtonExpandUpRight.Size")));
			this.LinkButtonExpandUpRight.TabIndex = ((int)(resources.GetObject("LinkButtonExpandUpRight.TabIndex")));
			this.LinkButtonExpandUpRight.Text = resources.GetString("LinkButtonExpandUpRight.Text");
			this.LinkButtonExpandUpRight.Visible = ((bool)(resources.GetObject("LinkButtonExpandUpRight.Visible")));
			this.LinkButtonExpandUpRight.Click += new System.EventHandler(this.LinkButtonEnlarge_Click);
			// 
			// LinkButtonExpandUp
			// 
			this.LinkButtonExpandUp.AccessibleDescription = ((string)(resources.GetObject("LinkButtonExpandUp.AccessibleDescription")));
			this.LinkButtonExpandUp.AccessibleName = ((string)(resources.GetObject("LinkButtonExpandUp.AccessibleName")));
			this.LinkButtonExpandUp.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("LinkButtonExpandUp.Anchor")));
			this.LinkButtonExpandUp.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("LinkButtonExpandUp.BackgroundImage")));
			this.LinkButtonExpandUp.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("LinkButtonExpandUp.Dock")));
			this.LinkButtonExpandUp.Enabled = ((bool)(resources.GetObject("LinkButtonExpandUp.Enabled")));
			this.LinkButtonExpandUp.Font = ((System.Drawing.Font)(resources.GetObject("LinkButtonExpandUp.Font")));
			this.LinkButtonExpandUp.HighlightedImage = ((System.Drawing.Image)(resources.GetObject("LinkButtonExpandUp.HighlightedImage")));
			this.LinkButtonExpandUp.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("LinkButtonExpandUp.ImeMode")));
			this.LinkButtonExpandUp.Location = ((System.Drawing.Point)(resources.GetObject("LinkButtonExpandUp.Location")));
			this.LinkButtonExpandUp.Name = "LinkButtonExpandUp";
			this.LinkButtonExpandUp.NormalImage = ((System.Drawing.Image)(resources.GetObject("LinkButtonExpandUp.NormalImage")));
			this.LinkButtonExpandUp.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("LinkButtonExpandUp.RightToLeft")));
			this.LinkButtonExpandUp.Size = ((System.Drawing.Size)(resources.GetObject("LinkButtonExpandUp.Size")));
			this.LinkButtonExpandUp.TabIndex = ((int)(resources.GetObject("LinkButtonExpandUp.TabIndex")));
			this.LinkButtonExpandUp.Text = resources.GetString("LinkButtonExpandUp.Text");
			this.LinkButtonExpandUp.Visible = ((bool)(resources.GetObject("LinkButtonExpandUp.Visible")));
			this.LinkButtonExpandUp.Click += new System.EventHandler(this.LinkButtonEnlarge_Click);
			// 
			// LinkButtonExpandUpLeft
			// 
			this.LinkButtonExpandUpLeft.AccessibleDescription = ((string)(resources.GetObject("LinkButtonExpandUpLeft.AccessibleDescription")));
			this.LinkButtonExpandUpLeft.AccessibleName = ((string)(resources.GetObject("LinkButtonExpandUpLeft.AccessibleName")));
			this.LinkButtonExpandUpLeft.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("LinkButtonExpandUpLeft.Anchor")));
			this.LinkButtonExpandUpLeft.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("LinkButtonExpandUpLeft.BackgroundImage")));
			this.LinkButtonExpandUpLeft.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("LinkButtonExpandUpLeft.Dock")));
			this.LinkButtonExpandUpLeft.Enabled = ((bool)(resources.GetObject("LinkButtonExpandUpLeft.Enabled")));
			this.LinkButtonExpandUpLeft.Font = ((System.Drawing.Font)(resources.GetObject("LinkButtonExpandUpLeft.Font")));
			this.LinkButtonExpandUpLeft.HighlightedImage = ((System.Drawing.Image)(resources.GetObject("LinkButtonExpandUpLeft.HighlightedImage")));
			this.LinkButtonExpandUpLeft.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("LinkButtonExpandUpLeft.ImeMode")));
			this.LinkButtonExpandUpLeft.Location = ((System.Drawing.Point)(resources.GetObject("LinkButtonExpandUpLeft.Location")));
			this.LinkButtonExpandUpLeft.Name = "LinkButtonExpandUpLeft";
			this.LinkButtonExpandUpLeft.NormalImage = ((System.Drawing.Image)(resources.GetObject("LinkButtonExpandUpLeft.NormalImage")));
			this.LinkButtonExpandUpLeft.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("LinkButtonExpandUpLeft.RightToLeft")));
			this.LinkButtonExpandUpLeft.Size = ((System.Drawing.Size)(resources.GetObject("LinkButtonExpandUpLeft.Size")));
			this.LinkButtonExpandUpLeft.TabIndex = ((int)(resources.GetObject("LinkButtonExpandUpLeft.TabIndex")));
			this.LinkButtonExpandUpLeft.Text = resources.GetString("LinkButtonExpandUpLeft.Text");
			this.LinkButtonExpandUpLeft.Visible = ((bool)(resources.GetObject("LinkButtonExpandUpLeft.Visible")));
			this.LinkButtonExpandUpLeft.Click += new System.EventHandler(this.LinkButtonEnlarge_Click);
			// 
			// GroupBoxSize
			// 
			this.GroupBoxSize.AccessibleDescription = ((string)(resources.GetObject("GroupBoxSize.AccessibleDescription")));
			this.GroupBoxSize.AccessibleName = ((string)(resources.GetObject("GroupBoxSize.AccessibleName")));
			this.GroupBoxSize.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("GroupBoxSize.Anchor")));
			this.GroupBoxSize.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("GroupBoxSize.BackgroundImage")));
			this.GroupBoxSize.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("GroupBoxSize.Dock")));
			this.GroupBoxSize.Enabled = ((bool)(resources.GetObject("GroupBoxSize.Enabled")));
			this.GroupBoxSize.Font = ((System.Drawing.Font)(resources.GetObject("GroupBoxSize.Font")));
			this.GroupBoxSize.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("GroupBoxSize.ImeMode")));
			this.GroupBoxSize.Location = ((System.Drawing.Point)(resources.GetObject("GroupBoxSize.Location")));
			this.GroupBoxSize.Name = "GroupBoxSize";
			this.GroupBoxSize.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("GroupBoxSize.RightToLeft")));
			this.GroupBoxSize.Size = ((System.Drawing.Size)(resources.GetObject("GroupBoxSize.Size")));
			this.GroupBoxSize.TabIndex = ((int)(resources.GetObject("GroupBoxSize.TabIndex")));
			this.GroupBoxSize.TabStop = false;
			this.GroupBoxSize.Text = resources.GetString("GroupBoxSize.Text");
			this.GroupBoxSize.Visible = ((bool)(resources.GetObject("GroupBoxSize.Visible")));
			// 
			// PanelPosition
			// 
			this.PanelPosition.AccessibleDescription = ((string)(resources.GetObject("PanelPosition.AccessibleDescription")));
			this.PanelPosition.AccessibleName = ((string)(resources.GetObject("PanelPosition.AccessibleName")));
			this.PanelPosition.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("PanelPosition.Anchor")));
			this.PanelPosition.AutoScroll = ((bool)(resources.GetObject("PanelPosition.AutoScroll")));
			this.PanelPosition.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("PanelPosition.AutoScrollMargin")));
			this.PanelPosition.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("PanelPosition.AutoScrollMinSize")));
			this.PanelPosition.BackColor = System.Drawing.Color.Transparent;
			this.PanelPosition.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("PanelPosition.BackgroundImage")));
			this.PanelPosition.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.PanelPosition.Controls.AddRange(new System.Windows.Forms.Control[] {
																						this.LinkButtonMoveCenter,
																						this.LinkButtonMoveDown,
																						this.LinkButtonMoveDownRight,
																						this.LinkButtonMoveRight,
																						this.LinkButtonMoveDownLeft,
																						this.LinkButtonMoveLeft,
																						this.LinkButtonMoveUpRight,
																						this.LinkButtonMoveUp,
																						this.LinkButtonMoveUpLeft,
																						this.LabelPosition,
																						this.GroupBoxPosition});
			this.PanelPosition.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("PanelPosition.Dock")));
			this.PanelPosition.Enabled = ((bool)(resources.GetObject("PanelPosition.Enabled")));
			this.PanelPosition.Font = ((System.Drawing.Font)(resources.GetObject("PanelPosition.Font")));
			this.PanelPosition.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("PanelPosition.ImeMode")));
			this.PanelPosition.Location = ((System.Drawing.Point)(resources.GetObject("PanelPosition.Location")));
			this.PanelPosition.Name = "PanelPosition";
			this.PanelPosition.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("PanelPosition.RightToLeft")));
			this.PanelPosition.Size = ((System.Drawing.Size)(resources.GetObject("PanelPosition.Size")));
			this.PanelPosition.TabIndex = ((int)(resources.GetObject("PanelPosition.TabIndex")));
			this.PanelPosition.TabStop = true;
			this.PanelPosition.Text = resources.GetString("PanelPosition.Text");
			this.PanelPosition.Visible = ((bool)(resources.GetObject("PanelPosition.Visible")));
			// 
			// LinkButtonMoveCenter
			// 
			this.LinkButtonMoveCenter.AccessibleDescription = ((string)(resources.GetObject("LinkButtonMoveCenter.AccessibleDescription")));
			this.LinkButtonMoveCenter.AccessibleName = ((string)(resources.GetObject("LinkButtonMoveCenter.AccessibleName")));
			this.LinkButtonMoveCenter.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("LinkButtonMoveCenter.Anchor")));
			this.LinkButtonMoveCenter.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("LinkButtonMoveCenter.BackgroundImage")));
			this.LinkButtonMoveCenter.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("LinkButtonMoveCenter.Dock")));
			this.LinkButtonMoveCenter.Enabled = ((bool)(resources.GetObject("LinkButtonMoveCenter.Enabled")));
			this.LinkButtonMoveCenter.Font = ((System.Drawing.Font)(resources.GetObject("LinkButtonMoveCenter.Font")));
			this.LinkButtonMoveCenter.HighlightedImage = ((System.Drawing.Image)(resources.GetObject("LinkButtonMoveCenter.HighlightedImage")));
			this.LinkButtonMoveCenter.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("LinkButtonMoveCenter.ImeMode")));
			this.LinkButtonMoveCenter.Location = ((System.Drawing.Point)(resources.GetObject("LinkButtonMoveCenter.Location")));
			this.LinkButtonMoveCenter.Name = "LinkButtonMoveCenter";
			this.LinkButtonMoveCenter.NormalImage = ((System.Drawing.Image)(resources.GetObject("LinkButtonMoveCenter.NormalImage")));
			this.LinkButtonMoveCenter.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("LinkButtonMoveCenter.RightToLeft")));
			this.LinkButtonMoveCenter.Size = ((System.Drawing.Size)(resources.GetObject("LinkButtonMoveCenter.Size")));
			this.LinkButtonMoveCenter.TabIndex = ((int)(resources.GetObject("LinkButtonMoveCenter.TabIndex")));
			this.LinkButtonMoveCenter.Text = resources.GetString("LinkButtonMoveCenter.Text");
			this.LinkButtonMoveCenter.Visible = ((bool)(resources.GetObject("LinkButtonMoveCenter.Visible")));
			this.LinkButtonMoveCenter.Click += new System.EventHandler(this.LinkButtonMove_Click);
			// 
			// LinkButtonMoveDown
			// 
			this.LinkButtonMoveDown.AccessibleDescription = ((string)(resources.GetObject("LinkButtonMoveDown.AccessibleDescription")));
			this.LinkButtonMoveDown.AccessibleName = ((string)(resources.GetObject("LinkButtonMoveDown.AccessibleName")));
			this.LinkButtonMoveDown.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("LinkButtonMoveDown.Anchor")));
			this.LinkButtonMoveDown.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("LinkButtonMoveDown.BackgroundImage")));
			this.LinkButtonMoveDown.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("LinkButtonMoveDown.Dock")));
			this.LinkButtonMoveDown.Enabled = ((bool)(resources.GetObject("LinkButtonMoveDown.Enabled")));
			this.LinkButtonMoveDown.Font = ((System.Drawing.Font)(resources.GetObject("LinkButtonMoveDown.Font")));
			this.LinkButtonMoveDown.HighlightedImage = ((System.Drawing.Image)(resources.GetObject("LinkButtonMoveDown.HighlightedImage")));
			this.LinkButtonMoveDown.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("LinkButtonMoveDown.ImeMode")));
			this.LinkButtonMoveDown.Location = ((System.Drawing.Point)(resources.GetObject("LinkButtonMoveDown.Location")));
			this.LinkButtonMoveDown.Name = "LinkButtonMoveDown";
			this.LinkButtonMoveDown.NormalImage = ((System.Drawing.Image)(resources.GetObject("LinkButtonMoveDown.NormalImage")));
			this.LinkButtonMoveDown.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("LinkButtonMoveDown.RightToLeft")));
			this.LinkButtonMoveDown.Size = ((System.Drawing.Size)(resources.GetObject("LinkButtonMoveDown.Size")));
			this.LinkButtonMoveDown.TabIndex = ((int)(resources.GetObject("LinkButtonMoveDown.TabIndex")));
			this.LinkButtonMoveDown.Text = resources.GetString("LinkButtonMoveDown.Text");
			this.LinkButtonMoveDown.Visible = ((bool)(resources.GetObject("LinkButtonMoveDown.Visible")));
			this.LinkButtonMoveDown.Click += new System.EventHandler(this.LinkButtonMove_Click);
			// 
			// LinkButtonMoveDownRight
			// 
			this.LinkButtonMoveDownRight.AccessibleDescription = ((string)(resources.GetObject("LinkButtonMoveDownRight.AccessibleDescription")));
			this.LinkButtonMoveDownRight.AccessibleName = ((string)(resources.GetObject("LinkButtonMoveDownRight.AccessibleName")));
			this.LinkButtonMoveDownRight.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("LinkButtonMoveDownRight.Anchor")));
			this.LinkButtonMoveDownRight.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("LinkButtonMoveDownRight.BackgroundImage")));
			this.LinkButtonMoveDownRight.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("LinkButtonMoveDownRight.Dock")));
			this.LinkButtonMoveDownRight.Enabled = ((bool)(resources.GetObject("LinkButtonMoveDownRight.Enabled")));
			this.LinkButtonMoveDownRight.Font = ((System.Drawing.Font)(resources.GetObject("LinkButtonMoveDownRight.Font")));
			this.LinkButtonMoveDownRight.HighlightedImage = ((System.Drawing.Image)(resources.GetObject("LinkButtonMoveDownRight.HighlightedImage")));
			this.LinkButtonMoveDownRight.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("LinkButtonMoveDownRight.ImeMode")));
			this.LinkButtonMoveDownRight.Location = ((System.Drawing.Point)(resources.GetObject("LinkButtonMoveDownRight.Location")));
			this.LinkButtonMoveDownRight.Name = "LinkButtonMoveDownRight";
			this.LinkButtonMoveDownRight.NormalImage = ((System.Drawing.Image)(resources.GetObject("LinkButtonMoveDownRight.NormalImage")));
			this.LinkButtonMoveDownRight.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("LinkButtonMoveDownRight.RightToLeft")));
			this.LinkButtonMoveDownRight.Size = ((System.Drawing.Size)(resources.GetObject("LinkButtonMoveDownRight.Size")));
			this.LinkButtonMoveDownRight.TabIndex = ((int)(resources.GetObject("LinkButtonMoveDownRight.TabIndex")));
			this.LinkButtonMoveDownRight.Text = resources.GetString("LinkButtonMoveDownRight.Text");
			this.LinkButtonMoveDownRight.Visible = ((bool)(resources.GetObject("LinkButtonMoveDownRight.Visible")));
			this.LinkButtonMoveDownRight.Click += new System.EventHandler(this.LinkButtonMove_Click);
			// 
			// LinkButtonMoveRight
			// 
			this.LinkButtonMoveRight.AccessibleDescription = ((string)(resources.GetObject("LinkButtonMoveRight.AccessibleDescription")));
			this.LinkButtonMoveRight.AccessibleName = ((string)(resources.GetObject("LinkButtonMoveRight.AccessibleName")));
			this.LinkButtonMoveRight.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("LinkButtonMoveRight.Anchor")));
			this.LinkButtonMoveRight.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("LinkButtonMoveRight.BackgroundImage")));
			this.LinkButtonMoveRight.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("LinkButtonMoveRight.Dock")));
			this.LinkButtonMoveRight.Enabled = ((bool)(resources.GetObject("LinkButtonMoveRight.Enabled")));
			this.LinkButtonMoveRight.Font = ((System.Drawing.Font)(resources.GetObject("LinkButtonMoveRight.Font")));
			this.LinkButtonMoveRight.HighlightedImage = ((System.Drawing.Image)(resources.GetObject("LinkButtonMoveRight.HighlightedImage")));
			this.LinkButtonMoveRight.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("LinkButtonMoveRight.ImeMode")));
			this.LinkButtonMoveRight.Location = ((System.Drawing.Point)(resources.GetObject("LinkButtonMoveRight.Location")));
			this.LinkButtonMoveRight.Name = "LinkButtonMoveRight";
			this.LinkButtonMoveRight.NormalImage = ((System.Drawing.Image)(resources.GetObject("LinkButtonMoveRight.NormalImage")));
			this.LinkButtonMoveRight.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("LinkButtonMoveRight.RightToLeft")));
			this.LinkButtonMoveRight.Size = ((System.Drawing.Size)(resources.GetObject("LinkButtonMoveRight.Size")));
			this.LinkButtonMoveRight.TabIndex = ((int)(resources.GetObject("LinkButtonMoveRight.TabIndex")));
			this.LinkButtonMoveRight.Text = resources.GetString("LinkButtonMoveRight.Text");
			this.LinkButtonMoveRight.Visible = ((bool)(resources.GetObject("LinkButtonMoveRight.Visible")));
			this.LinkButtonMoveRight.Click += new System.EventHandler(this.LinkButtonMove_Click);
			// 
			// LinkButtonMoveDownLeft
			// 
			this.LinkButtonMoveDownLeft.AccessibleDescription = ((string)(resources.GetObject("LinkButtonMoveDownLeft.AccessibleDescription")));
			this.LinkButtonMoveDownLeft.AccessibleName = ((string)(resources.GetObject("LinkButtonMoveDownLeft.AccessibleName")));
			this.LinkButtonMoveDownLeft.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("LinkButtonMoveDownLeft.Anchor")));
			this.LinkButtonMoveDownLeft.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("LinkButtonMoveDownLeft.BackgroundImage")));
			this.LinkButtonMoveDownLeft.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("LinkButtonMoveDownLeft.Dock")));
			this.LinkButtonMoveDownLeft.Enabled = ((bool)(resources.GetObject("LinkButtonMoveDownLeft.Enabled")));
			this.LinkButtonMoveDownLeft.Font = ((System.Drawing.Font)(resources.GetObject("LinkButtonMoveDownLeft.Font")));
			this.LinkButtonMoveDownLeft.HighlightedImage = ((System.Drawing.Image)(resources.GetObject("LinkButtonMoveDownLeft.HighlightedImage")));
			this.LinkButtonMoveDownLeft.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("LinkButtonMoveDownLeft.ImeMode")));
			this.LinkButtonMoveDownLeft.Location = ((System.Drawing.Point)(resources.GetObject("LinkButtonMoveDownLeft.Location")));
			this.LinkButtonMoveDownLeft.Name = "LinkButtonMoveDownLeft";
			this.LinkButtonMoveDownLeft.NormalImage = ((System.Drawing.Image)(resources.GetObject("LinkButtonMoveDownLeft.NormalImage")));
			this.LinkButtonMoveDownLeft.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("LinkButtonMoveDownLeft.RightToLeft")));
			this.LinkButtonMoveDownLeft.Size = ((System.Drawing.Size)(resources.GetObject("LinkButtonMoveDownLeft.Size")));
			this.LinkButtonMoveDownLeft.TabIndex = ((int)(resources.GetObject("LinkButtonMoveDownLeft.TabIndex")));
			this.LinkButtonMoveDownLeft.Text = resources.GetString("LinkButtonMoveDownLeft.Text");
			this.LinkButtonMoveDownLeft.Visible = ((bool)(resources.GetObject("LinkButtonMoveDownLeft.Visible")));
			this.LinkButtonMoveDownLeft.Click += new System.EventHandler(this.LinkButtonMove_Click);
			// 
			// LinkButtonMoveLeft
			// 
			this.LinkButtonMoveLeft.AccessibleDescription = ((string)(resources.GetObject("LinkButtonMoveLeft.AccessibleDescription")));
			this.LinkButtonMoveLeft.AccessibleName = ((string)(resources.GetObject("LinkButtonMoveLeft.AccessibleName")));
			this.LinkButtonMoveLeft.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("LinkButtonMoveLeft.Anchor")));
			this.LinkButtonMoveLeft.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("LinkButtonMoveLeft.BackgroundImage")));
			this.LinkButtonMoveLeft.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("LinkButtonMoveLeft.Dock")));
			this.LinkButtonMoveLeft.Enabled = ((bool)(resources.GetObject("LinkButtonMoveLeft.Enabled")));
			this.LinkButtonMoveLeft.Font = ((System.Drawing.Font)(resources.GetObject("LinkButtonMoveLeft.Font")));
			this.LinkButtonMoveLeft.HighlightedImage = ((System.Drawing.Image)(resources.GetObject("LinkButtonMoveLeft.HighlightedImage")));
			this.LinkButtonMoveLeft.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("LinkButtonMoveLeft.ImeMode")));
			this.LinkButtonMoveLeft.Location = ((System.Drawing.Point)(resources.GetObject("LinkButtonMoveLeft.Location")));
			this.LinkButtonMoveLeft.Name = "LinkButtonMoveLeft";
			this.LinkButtonMoveLeft.NormalImage = ((System.Drawing.Image)(resources.GetObject("LinkButtonMoveLeft.NormalImage")));
			this.LinkButtonMoveLeft.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("LinkButtonMoveLeft.RightToLeft")));
			this.LinkButtonMoveLeft.Size = ((System.Drawing.Size)(resources.GetObject("LinkButtonMoveLeft.Size")));
			this.LinkButtonMoveLeft.TabIndex = ((int)(resources.GetObject("LinkButtonMoveLeft.TabIndex")));
			this.LinkButtonMoveLeft.Text = resources.GetString("LinkButtonMoveLeft.Text");
			this.LinkButtonMoveLeft.Visible = ((bool)(resources.GetObject("LinkButtonMoveLeft.Visible")));
			this.LinkButtonMoveLeft.Click += new System.EventHandler(this.LinkButtonMove_Click);
			// 
			// LinkButtonMoveUpRight
			// 
			this.LinkButtonMoveUpRight.AccessibleDescription = ((string)(resources.GetObject("LinkButtonMoveUpRight.AccessibleDescription")));
			this.LinkButtonMoveUpRight.AccessibleName = ((string)(resources.GetObject("LinkButtonMoveUpRight.AccessibleName")));
			this.LinkButtonMoveUpRight.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("LinkButtonMoveUpRight.Anchor")));
			this.LinkButtonMoveUpRight.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("LinkButtonMoveUpRight.BackgroundImage")));
			this.LinkButtonMoveUpRight.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("LinkButtonMoveUpRight.Dock")));
			this.LinkButtonMoveUpRight.Enabled = ((bool)(resources.GetObject("LinkButtonMoveUpRight.Enabled")));
			this.LinkButtonMoveUpRight.Font = ((System.Drawing.Font)(resources.GetObject("LinkButtonMoveUpRight.Font")));
			this.LinkButtonMoveUpRight.HighlightedImage = ((System.Drawing.Image)(resources.GetObject("LinkButtonMoveUpRight.HighlightedImage")));
			this.LinkButtonMoveUpRight.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("LinkButtonMoveUpRight.ImeMode")));
			this.LinkButtonMoveUpRight.Location = ((System.Drawing.Point)(resources.GetObject("LinkButtonMoveUpRight.Location")));
			this.LinkButtonMoveUpRight.Name = "LinkButtonMoveUpRight";
			this.LinkButtonMoveUpRight.NormalImage = ((System.Drawing.Image)(resources.GetObject("LinkButtonMoveUpRight.NormalImage")));
			this.LinkButtonMoveUpRight.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("LinkButtonMoveUpRight.RightToLeft")));
			this.LinkButtonMoveUpRight.Size = ((System.Drawing.Size)(resources.GetObject("LinkButtonMoveUpRight.Size")));
			this.LinkButtonMoveUpRight.TabIndex = ((int)(resources.GetObject("LinkButtonMoveUpRight.TabIndex")));
			this.LinkButtonMoveUpRight.Text = resources.GetString("LinkButtonMoveUpRight.Text");
			this.LinkButtonMoveUpRight.Visible = ((bool)(resources.GetObject("LinkButtonMoveUpRight.Visible")));
			this.LinkButtonMoveUpRight.Click += new System.EventHandler(this.LinkButtonMove_Click);
			// 
			// LinkButtonMoveUp
			// 
			this.LinkButtonMoveUp.AccessibleDescription = ((string)(resources.GetObject("LinkButtonMoveUp.AccessibleDescription")));
			this.LinkButtonMoveUp.AccessibleName = ((string)(resources.GetObject("LinkButtonMoveUp.AccessibleName")));
			this.LinkButtonMoveUp.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("LinkButtonMoveUp.Anchor")));
			this.LinkButtonMoveUp.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("LinkButtonMoveUp.BackgroundImage")));
			this.LinkButtonMoveUp.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("LinkButtonMoveUp.Dock")));
			this.LinkButtonMoveUp.Enabled = ((bool)(resources.GetObject("LinkButtonMoveUp.Enabled")));
			this.LinkButtonMoveUp.Font = ((System.Drawing.Font)(resources.GetObject("LinkButtonMoveUp.Font")));
			this.LinkButtonMoveUp.HighlightedImage = ((System.Drawing.Image)(resources.GetObject("LinkButtonMoveUp.HighlightedImage")));
			this.LinkButtonMoveUp.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("LinkButtonMoveUp.ImeMode")));
			this.LinkButtonMoveUp.Location = ((System.Drawing.Point)(resources.GetObject("LinkButtonMoveUp.Location")));
			this.LinkButtonMoveUp.Name = "LinkButtonMoveUp";
			this.LinkButtonMoveUp.NormalImage = ((System.Drawing.Image)(resources.GetObject("LinkButtonMoveUp.NormalImage")));
			this.LinkButtonMoveUp.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("LinkButtonMoveUp.RightToLeft")));
			this.LinkButtonMoveUp.Size = ((System.Drawing.Size)(resources.GetObject("LinkButtonMoveUp.Size")));
			this.LinkButtonMoveUp.TabIndex = ((int)(resources.GetObject("LinkButtonMoveUp.TabIndex")));
			this.LinkButtonMoveUp.Text = resources.GetString("LinkButtonMoveUp.Text");
			this.LinkButtonMoveUp.Visible = ((bool)(resources.GetObject("LinkButtonMoveUp.Visible")));
			this.LinkButtonMoveUp.Click += new System.EventHandler(this.LinkButtonMove_Click);
			// 
			// LinkButtonMoveUpLeft
			// 
			this.LinkButtonMoveUpLeft.AccessibleDescription = ((string)(resources.GetObject("LinkButtonMoveUpLeft.AccessibleDescription")));
			this.LinkButtonMoveUpLeft.AccessibleName = ((string)(resources.GetObject("LinkButtonMoveUpLeft.AccessibleName")));
			this.LinkButtonMoveUpLeft.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("LinkButtonMoveUpLeft.Anchor")));
			this.LinkButtonMoveUpLeft.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("LinkButtonMoveUpLeft.BackgroundImage")));
			this.LinkButtonMoveUpLeft.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("LinkButtonMoveUpLeft.Dock")));
			this.LinkButtonMoveUpLeft.Enabled = ((bool)(resources.GetObject("LinkButtonMoveUpLeft.Enabled")));
			this.LinkButtonMoveUpLeft.Font = ((System.Drawing.Font)(resources.GetObject("LinkButtonMoveUpLeft.Font")));
			this.LinkButtonMoveUpLeft.HighlightedImage = ((System.Drawing.Image)(resources.GetObject("LinkButtonMoveUpLeft.HighlightedImage")));
			this.LinkButtonMoveUpLeft.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("LinkButtonMoveUpLeft.ImeMode")));
			this.LinkButtonMoveUpLeft.Location = ((System.Drawing.Point)(resources.GetObject("LinkButtonMoveUpLeft.Location")));
			this.LinkButtonMoveUpLeft.Name = "LinkButtonMoveUpLeft";
			this.LinkButtonMoveUpLeft.NormalImage = ((System.Drawing.Image)(resources.GetObject("LinkButtonMoveUpLeft.NormalImage")));
			this.LinkButtonMoveUpLeft.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("LinkButtonMoveUpLeft.RightToLeft")));
			this.LinkButtonMoveUpLeft.Size = ((System.Drawing.Size)(resources.GetObject("LinkButtonMoveUpLeft.Size")));
			this.LinkButtonMoveUpLeft.TabIndex = ((int)(resources.GetObject("LinkButtonMoveUpLeft.TabIndex")));
			this.LinkButtonMoveUpLeft.Text = resources.GetString("LinkButtonMoveUpLeft.Text");
			this.LinkButtonMoveUpLeft.Visible = ((bool)(resources.GetObject("LinkButtonMoveUpLeft.Visible")));
			this.LinkButtonMoveUpLeft.Click += new System.EventHandler(this.LinkButtonMove_Click);
			// 
			// GroupBoxPosition
			// 
			this.GroupBoxPosition.AccessibleDescription = ((string)(resources.GetObject("GroupBoxPosition.AccessibleDescription")));
			this.GroupBoxPosition.AccessibleName = ((string)(resources.GetObject("GroupBoxPosition.AccessibleName")));
			this.GroupBoxPosition.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("GroupBoxPosition.Anchor")));
			this.GroupBoxPosition.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("GroupBoxPosition.BackgroundImage")));
			this.GroupBoxPosition.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("GroupBoxPosition.Dock")));
			this.GroupBoxPosition.Enabled = ((bool)(resources.GetObject("GroupBoxPosition.Enabled")));
			this.GroupBoxPosition.Font = ((System.Drawing.Font)(resources.GetObject("GroupBoxPosition.Font")));
			this.GroupBoxPosition.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("GroupBoxPosition.ImeMode")));
			this.GroupBoxPosition.Location = ((System.Drawing.Point)(resources.GetObject("GroupBoxPosition.Location")));
			this.GroupBoxPosition.Name = "GroupBoxPosition";
			this.GroupBoxPosition.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("GroupBoxPosition.RightToLeft")));
			this.GroupBoxPosition.Size = ((System.Drawing.Size)(resources.GetObject("GroupBoxPosition.Size")));
			this.GroupBoxPosition.TabIndex = ((int)(resources.GetObject("GroupBoxPosition.TabIndex")));
			this.GroupBoxPosition.TabStop = false;
			this.GroupBoxPosition.Text = resources.GetString("GroupBoxPosition.Text");
			this.GroupBoxPosition.Visible = ((bool)(resources.GetObject("GroupBoxPosition.Visible")));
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
			// PanelTVAdjust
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
																		  this.ImageLinkReset,
																		  this.PanelPosition,
																		  this.PanelSize,
																		  this.CheckBoxFineTuning,
																		  this.CheckBoxOverscan,
																		  this.ImageLinkOK,
																		  this.ImageLinkCancel,
																		  this.ImageLinkApply});
			this.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("$this.Dock")));
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "PanelTVAdjust";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.TabIndex = ((int)(resources.GetObject("$this.TabIndex")));
			this.Visible = ((bool)(resources.GetObject("$this.Visible")));
			this.Watermark = ((System.Drawing.Image)(resources.GetObject("$this.Watermark")));
			this.Load += new System.EventHandler(this.PanelTVAdjust_Load);
			this.VisibleChanged += new System.EventHandler(this.PanelTVAdjust_VisibleChanged);
			this.PanelSize.ResumeLayout(false);
			this.PanelPosition.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region ControlSubPanel implementation
		/// <summary>
		/// Looked up from the string manager on every read, so the title follows whatever strings
		/// are currently loaded.
		/// </summary>
		string ControlSubPanel.TitleText
		{
			get { return StaticManagers.StringManager.GetString("PanelTitle.MonitorsAndTVs.TVAdjust"); }
		}

		Image ControlSubPanel.DefaultImage
		{
			get { return mDefaultImage; }
		}

		string ControlSubPanel.DefaultText
		{
			get { return StaticManagers.StringManager.GetString("PanelTVAdjust.Description.Default"); }
		}
		#endregion

		#region Public properties
		/// <summary>
		/// Write-only. It must be set before the panel first becomes visible, because the show path
		/// in VisibleChanged throws InvalidOperationException when it is null.
		/// </summary>
		public IOutput SourceOutput
		{
			set { mSourceOutput = value; }
		}
		#endregion

		#region Private Methods
		private void PanelTVAdjust_Load(object sender, System.EventArgs e)
		{
			// FindForm returns null if the panel is not yet on a form. Closing is then never
			// hooked, because every use of mParentForm checks it for null.
			mParentForm = FindForm();
			// The explicit cast requires the host to be a FormControlPanel and throws
			// InvalidCastException for any other parent type.
			FormControlPanel parentPanel = (FormControlPanel)(Parent);
			mDescManager = parentPanel.ControlDescriptionManager;
			if (mDescManager != null)
			{
				mDescManager.AddControl(CheckBoxOverscan, StaticManagers.StringManager.GetString("TVAdjustPanel.Description.Overscan"));
				mDescManager.AddControl(CheckBoxFineTuning, StaticManagers.StringManager.GetString("TVAdjustPanel.Description.FineTuning"));
				mDescManager.AddControl(LinkButtonExpandUpLeft, StaticManagers.StringManager.GetString("TVAdjustPanel.Description.ExpandUpLeft"));				
				mDescManager.AddControl(LinkButtonExpandLeft, StaticManagers.StringManager.GetString("TVAdjustPanel.Description.ExpandLeft"));
				mDescManager.AddControl(LinkButtonExpandDownLeft, StaticManagers.StringManager.GetString("TVAdjustPanel.Description.ExpandDownLeft"));				
				mDescManager.AddControl(LinkButtonExpandDown, StaticManagers.StringManager.GetString("TVAdjustPanel.Description.ExpandDown"));
				mDescManager.AddControl(LinkButtonExpandDownRight, StaticManagers.StringManager.GetString("TVAdjustPanel.Description.ExpandDownRight"));
				mDescManager.AddControl(LinkButtonExpandRight, StaticManagers.StringManager.GetString("TVAdjustPanel.Description.ExpandRight"));
				mDescManager.AddControl(LinkButtonExpandUpRight, StaticManagers.StringManager.GetString("TVAdjustPanel.Description.ExpandUpRight"));
				mDescManager.AddControl(LinkButtonExpandUp, StaticManagers.StringManager.GetString("TVAdjustPanel.Description.ExpandUp"));
				mDescManager.AddControl(LinkButtonShrinkUpLeft, StaticManagers.StringManager.GetString("TVAdjustPanel.Description.ShrinkUpLeft"));				
				mDescManager.AddControl(LinkButtonShrinkLeft, StaticManagers.StringManager.GetString("TVAdjustPanel.Description.ShrinkLeft"));
				mDescManager.AddControl(LinkButtonShrinkDownLeft, StaticManagers.StringManager.GetString("TVAdjustPanel.Description.ShrinkDownLeft"));
				mDescManager.AddControl(LinkButtonShrinkDown, StaticManagers.StringManager.GetString("TVAdjustPanel.Description.ShrinkDown"));
				mDescManager.AddControl(LinkButtonShrinkDownRight, StaticManagers.StringManager.GetString("TVAdjustPanel.Description.ShrinkDownRight"));
				mDescManager.AddControl(LinkButtonShrinkRight, StaticManagers.StringManager.GetString("TVAdjustPanel.Description.ShrinkRight"));
				mDescManager.AddControl(LinkButtonShrinkUpRight, StaticManagers.StringManager.GetString("TVAdjustPanel.Description.ShrinkUpRight"));
				mDescManager.AddControl(LinkButtonShrinkUp, StaticManagers.StringManager.GetString("TVAdjustPanel.Description.ShrinkUp"));
				mDescManager.AddControl(LinkButtonMoveUpLeft, StaticManagers.StringManager.GetString("TVAdjustPanel.Description.MoveUpLeft"));				
				mDescManager.AddControl(LinkButtonMoveLeft, StaticManagers.StringManager.GetString("TVAdjustPanel.Description.MoveLeft"));
				mDescManager.AddControl(LinkButtonMoveDownLeft, StaticManagers.StringManager.GetString("TVAdjustPanel.Description.MoveDownLeft"));
				mDescManager.AddControl(LinkButtonMoveDown, StaticManagers.StringManager.GetString("TVAdjustPanel.Description.MoveDown"));
				mDescManager.AddControl(LinkButtonMoveDownRight, StaticManagers.StringManager.GetString("TVAdjustPanel.Description.MoveDownRight"));
				mDescManager.AddControl(LinkButtonMoveRight, StaticManagers.StringManager.GetString("TVAdjustPanel.Description.MoveRight"));
				mDescManager.AddControl(LinkButtonMoveUpRight, StaticManagers.StringManager.GetString("TVAdjustPanel.Description.MoveUpRight"));
				mDescManager.AddControl(LinkButtonMoveUp, StaticManagers.StringManager.GetString("TVAdjustPanel.Description.MoveUp"));
				mDescManager.AddControl(LinkButtonMoveCenter, StaticManagers.StringManager.GetString("TVAdjustPanel.Description.MoveCenter"));
				mDescManager.AddControl(ImageLinkReset, StaticManagers.StringManager.GetString("ControlPanel.Description.Reset"));
				mDescManager.AddControl(ImageLinkOK, StaticManagers.StringManager.GetString("TVAdjustPanel.Description.OK"));
				mDescManager.AddControl(ImageLinkApply, StaticManagers.StringManager.GetString("TVAdjustPanel.Description.Apply"));
				mDescManager.AddControl(ImageLinkCancel, StaticManagers.StringManager.GetString("TVAdjustPanel.Description.Cancel"));				
				// The size panel, its label and its group box share one description key, so
				// hovering anywhere in that area shows the same text. The three position controls
				// below work the same way.
				mDescManager.AddControl(PanelSize, StaticManagers.StringManager.GetString("TVAdjustPanel.Description.PanelSize"));				
				mDescManager.AddControl(LabelSize, StaticManagers.StringManager.GetString("TVAdjustPanel.Description.PanelSize"));
				mDescManager.AddControl(GroupBoxSize, StaticManagers.StringManager.GetString("TVAdjustPanel.Description.PanelSize"));
				mDescManager.AddControl(PanelPosition, StaticManagers.StringManager.GetString("TVAdjustPanel.Description.PanelPosition"));			
				mDescManager.AddControl(LabelPosition, StaticManagers.StringManager.GetString("TVAdjustPanel.Description.PanelPosition"));
				mDescManager.AddControl(GroupBoxPosition, StaticManagers.StringManager.GetString("TVAdjustPanel.Description.PanelPosition"));
			}
		}

		/// <summary>
		/// Called when control's parent is about to close.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ParentForm_Closing(object sender, CancelEventArgs e)
		{
			// Acts only while an adjuster is live and adjusting. It discards pending changes,
			// turns adjusting off and clears the field. The later hide path then finds null and
			// skips its own release.
			if (mTVAdjuster != null && mTVAdjuster.Adjust)
			{
				mTVAdjuster.ResetChanges();
				mTVAdjuster.Adjust = false;
				mTVAdjuster = null;
			}
		}

		/// <summary>
		/// Called when panel becomes visible or hidden.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void PanelTVAdjust_VisibleChanged(object sender, System.EventArgs e)
		{
			// Closing is attached on every show and detached on every hide. Strictly alternating
			// show and hide therefore leaves at most one subscription at a time.
			if (Visible)
			{
				// Handle parent form closing event
				if (mParentForm != null)
					mParentForm.Closing += new CancelEventHandler(ParentForm_Closing);

				// Create TVAdjuster object
				if (mSourceOutput != null)
				{
					// A fresh adjuster is built on each show from the output's
					// PowerDeskCompatibleMonitor, with this panel passed in. TVAdjustChanged
					// ignores notifications whose sender is this panel.
					mTVAdjuster = new TVAdjuster(this, mSourceOutput.PowerDeskCompatibleMonitor);
					if (mTVAdjuster != null)
					{
						mTVAdjuster.TVAdjustChanged += new FeatureChangeHandler(TVAdjustChanged);
						mTVAdjuster.Adjust = true;
					}
				}
				else
					throw new InvalidOperationException("Source not specified");

				// Update controls
				mInternalUpdate = true;
				// Cleared under the flag, so each showing starts with fine tuning unchecked
				// without the handler assigning FineTunning on the adjuster.
				CheckBoxFineTuning.Checked = false;
				mInternalUpdate = false;
				// Runs after the flag is cleared. UpdateAllControls sets and clears the flag again
				// itself.
				UpdateAllControls();
			}
			else // inivisble/hidden
			{
				// Unhandle parent form closing event
				if (mParentForm != null)
					mParentForm.Closing -= new CancelEventHandler(ParentForm_Closing);

				// Release TVAdjuster
				if (mTVAdjuster != null)
				{
					// Adjusting is switched off before the handler is detached. Unlike the Closing
					// path, pending changes are not reset here.
					mTVAdjuster.Adjust = false;
					mTVAdjuster.TVAdjustChanged -= new FeatureChangeHandler(TVAdjustChanged);
					mTVAdjuster = null;
				}
			}
		}

		/// <summary>
		/// UpdateAllControls()
		/// </summary>
		private void UpdateAllControls()
		{
			// Nothing is refreshed while no adjuster exists, for example before the first show or
			// after a hide.
			if (mTVAdjuster == null)
				return;

			// Keeps the Checked assignment to CheckBoxOverscan below from triggering
			// CheckBoxOverscan_CheckedChanged, which would write OverScan back into the adjuster.
			mInternalUpdate = true;

			// Update controls according to current TVAdjuster state
			CheckBoxOverscan.Enabled = mTVAdjuster.TVAdjustable;
			CheckBoxFineTuning.Enabled = mTVAdjuster.TVAdjustable;
			LabelPosition.Enabled = mTVAdjuster.TVAdjustable;
			LabelSize.Enabled = mTVAdjuster.TVAdjustable;

			CheckBoxOverscan.Checked = mTVAdjuster.OverScan;

			// When overscan is on, enable is false, and all 25 direction buttons and both labels
			// are disabled whatever CanMove, CanExpand or CanShrink report. With overscan off,
			// each button follows its own Can* answer for its direction.
			bool enable = !mTVAdjuster.OverScan;
			LabelSize.Enabled = enable;
			LabelPosition.Enabled = enable;
			LinkButtonMoveUpLeft.Enabled    = enable && mTVAdjuster.CanMove(TVAdjuster.AdjustItem.TopLeft);
			LinkButtonMoveUp.Enabled        = enable && mTVAdjuster.CanMove(TVAdjuster.AdjustItem.Top);
			LinkButtonMoveUpRight.Enabled   = enable && mTVAdjuster.CanMove(TVAdjuster.AdjustItem.TopRight);
			LinkButtonMoveLeft.Enabled      = enable && mTVAdjuster.CanMove(TVAdjuster.AdjustItem.Left);
			LinkButtonMoveCenter.Enabled    = enable && mTVAdjuster.CanMove(TVAdjuster.AdjustItem.Center);
			LinkButtonMoveRight.Enabled     = enable && mTVAdjuster.CanMove(TVAdjuster.AdjustItem.Right);
			LinkButtonMoveDownLeft.Enabled  = enable && mTVAdjuster.CanMove(TVAdjuster.AdjustItem.BottomLeft);
			LinkButtonMoveDown.Enabled      = enable && mTVAdjuster.CanMove(TVAdjuster.AdjustItem.Bottom);
			LinkButtonMoveDownRight.Enabled = enable && mTVAdjuster.CanMove(TVAdjuster.AdjustItem.BottomRight);

			// The Expand and Shrink grids have no Center button, so only eight directions are
			// queried for each.
			LinkButtonExpandUpLeft.Enabled    = enable && mTVAdjuster.CanExpand(TVAdjuster.AdjustItem.TopLeft);
			LinkButtonExpandUp.Enabled        = enable && mTVAdjuster.CanExpand(TVAdjuster.AdjustItem.Top);
			LinkButtonExpandUpRight.Enabled   = enable && mTVAdjuster.CanExpand(TVAdjuster.AdjustItem.TopRight);
			LinkButtonExpandLeft.Enabled      = enable && mTVAdjuster.CanExpand(TVAdjuster.AdjustItem.Left);
			LinkButtonExpandRight.Enabled     = enable && mTVAdjuster.CanExpand(TVAdjuster.AdjustItem.Right);
			LinkButtonExpandDownLeft.Enabled  = enable && mTVAdjuster.CanExpand(TVAdjuster.AdjustItem.BottomLeft);
			LinkButtonExpandDown.Enabled      = enable && mTVAdjuster.CanExpand(TVAdjuster.AdjustItem.Bottom);
			LinkButtonExpandDownRight.Enabled = enable && mTVAdjuster.CanExpand(TVAdjuster.AdjustItem.BottomRight);

			LinkButtonShrinkUpLeft.Enabled    = enable && mTVAdjuster.CanShrink(TVAdjuster.AdjustItem.TopLeft);
			LinkButtonShrinkUp.Enabled        = enable && mTVAdjuster.CanShrink(TVAdjuster.AdjustItem.Top);
			LinkButtonShrinkUpRight.Enabled   = enable && mTVAdjuster.CanShrink(TVAdjuster.AdjustItem.TopRight);
			LinkButtonShrinkLeft.Enabled      = enable && mTVAdjuster.CanShrink(TVAdjuster.AdjustItem.Left);
			LinkButtonShrinkRight.Enabled     = enable && mTVAdjuster.CanShrink(TVAdjuster.AdjustItem.Right);
			LinkButtonShrinkDownLeft.Enabled  = enable && mTVAdjuster.CanShrink(TVAdjuster.AdjustItem.BottomLeft);
			LinkButtonShrinkDown.Enabled      = enable && mTVAdjuster.CanShrink(TVAdjuster.AdjustItem.Bottom);
			LinkButtonShrinkDownRight.Enabled = enable && mTVAdjuster.CanShrink(TVAdjuster.AdjustItem.BottomRight);

			// Reset and Apply are clickable only while the adjuster reports unapplied changes.
			// They grey out again after ApplyChanges or ResetChanges, once the refresh below those
			// calls runs.
			ImageLinkReset.Enabled = mTVAdjuster.Dirty;
			ImageLinkApply.Enabled = mTVAdjuster.Dirty;

			mInternalUpdate = false;
		}

		/// <summary>
		/// Close TV Adjust Panel.
		/// </summary>
		private void ClosePanel()
		{
			// Assumes the parent is still a FormControlPanel, as in Load. The parent decides which
			// sub-panel is shown next.
			FormControlPanel parentPanel = (FormControlPanel)(Parent);
			parentPanel.ShowPreviousSubPanel();
		}

		/// <summary>
		/// to Notify that this panel is no longer valid
		/// and handle it as canceled by user
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="changes"></param>
		private void TVAdjustChanged(object sender, FeatureChanges changes)
		{
			// Notifications raised with this panel as sender are skipped, since each action here
			// already refreshes the controls itself.
			if (sender != this)
			{
				// If either the ParametersChanged or the CapabilitiesChanged flag is set, the
				// panel closes without resetting changes, because the adjuster's view of the
				// output is no longer current. For example, CapabilitiesChanged combined with any
				// other flag closes the panel. Any other combination only refreshes the controls.
				if ((changes & FeatureChanges.ParametersChanged) == FeatureChanges.ParametersChanged ||
					(changes & FeatureChanges.CapabilitiesChanged) == FeatureChanges.CapabilitiesChanged)
					ClosePanel();
				else
					UpdateAllControls();
			}
		}
		#endregion
	
		#region Control Events Handlers

		private void CheckBoxFineTuning_CheckedChanged(object sender, System.EventArgs e)
		{
			// Ignored while no adjuster exists or while the code itself is setting Checked. This
			// is what lets the show path clear the box silently.
			if (mTVAdjuster != null && !mInternalUpdate)
			{
				mTVAdjuster.FineTunning = CheckBoxFineTuning.Checked;
				UpdateAllControls();
			}
		}

		private void CheckBoxOverscan_CheckedChanged(object sender, System.EventArgs e)
		{
			if (mTVAdjuster != null && !mInternalUpdate)
			{
				// After turning overscan on, the refresh disables every direction button. Turning
				// it off re-enables each button according to its Can* check.
				mTVAdjuster.OverScan = CheckBoxOverscan.Checked;
				UpdateAllControls();
			}
		}

		private void LinkButtonMove_Click(object sender, System.EventArgs e)
		{
			if (mTVAdjuster == null)
				return;
			// The sender must be one of the Move buttons, whose Tag the constructor set. A control
			// with a null or different Tag would make this unboxing cast throw.
			TVAdjuster.AdjustItem item = (TVAdjuster.AdjustItem)((LinkButton)sender).Tag;
			mTVAdjuster.Move(item);
			UpdateAllControls();
		}

		private void LinkButtonShrink_Click(object sender, System.EventArgs e)
		{
			if (mTVAdjuster == null)
				return;
			TVAdjuster.AdjustItem item = (TVAdjuster.AdjustItem)((LinkButton)sender).Tag;
			mTVAdjuster.Shrink(item);
			UpdateAllControls();
		}

		private void LinkButtonEnlarge_Click(object sender, System.EventArgs e)
		{
			if (mTVAdjuster == null)
				return;
			TVAdjuster.AdjustItem item = (TVAdjuster.AdjustItem)((LinkButton)sender).Tag;
			mTVAdjuster.Expand(item);
			UpdateAllControls();
		}

		private void ImageLinkReset_Click(object sender, System.EventArgs e)
		{
			if (mTVAdjuster == null)
				return;
			mTVAdjuster.ResetChanges();
			UpdateAllControls();
		}

		private void ImageLinkApply_Click(object sender, System.EventArgs e)
		{
			if (mTVAdjuster == null)
				return;
			// Apply leaves the panel and the adjuster open. The refresh then updates Reset and
			// Apply to the new Dirty state.
			mTVAdjuster.ApplyChanges(true);
			UpdateAllControls();
		}

		private void ImageLinkOK_Click(object sender, System.EventArgs e)
		{
			// OK applies pending changes when an adjuster exists, then closes the panel either
			// way.
			if (mTVAdjuster != null)
				mTVAdjuster.ApplyChanges();
			ClosePanel();
		}

		private void ImageLinkCancel_Click(object sender, System.EventArgs e)
		{
			// Cancel discards pending changes when an adjuster exists, then closes the panel
			// either way.
			if (mTVAdjuster != null)
				mTVAdjuster.ResetChanges();
			ClosePanel();
		}
		#endregion
    }
}
