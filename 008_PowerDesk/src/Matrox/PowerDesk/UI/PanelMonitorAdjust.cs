/*
 * Drives a sub-panel that lets the user nudge the position and size of one attached output's
 * picture and change its refresh rate through a MonitorAdjuster. Showing the panel creates a fresh
 * adjuster, records the current mode, snapshots the adjustment state and subscribes to adjuster
 * and display-change events. Hiding the panel or closing the parent form ends adjust mode and
 * unhooks those events. Each successful command sets a pending-changes flag, refreshes which
 * buttons are enabled and starts a countdown that restores the snapshot unless the user confirms.
 * Apply and OK persist the customization, while Cancel and outside group or display changes return
 * to the previous sub-panel.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

using SolleNix;
using Matrox.PowerDesk;
using Matrox.PowerDesk.Devices;
using Matrox.PowerDesk.Features;
using static Matrox.PowerDesk.UI.StaticManagers;
using Matrox.PowerDesk.Win32Wrapper;
using Matrox.ResourceManagement;

namespace Matrox.PowerDesk.UI
{
    internal class PanelMonitorAdjust
        : PanelWatermark
        , ControlSubPanel
    {
        /// <summary>
        /// Replaced by a new instance each time the panel becomes visible and null until the first
        /// show, which is why most handlers test it before use.
        /// </summary>
        private Matrox.PowerDesk.Features.MonitorAdjuster mMonitorAdjuster = null;
        /// <summary>
        /// Must be assigned through SourceOutput before the panel becomes visible, because
        /// VisibleChanged, UpdateMerge3Warning and DisplayChanged dereference it without a null
        /// check.
        /// </summary>
        private IAttachedOutput mSourceOutput = null;
        /// <summary>
        /// Mode captured when the panel is shown; DisplayChanged compares its size and pixel depth
        /// against the live mode to detect an outside mode switch.
        /// </summary>
        private Matrox.PowerDesk.Devices.Mode mCurrentMode;
        /// <summary>
        /// Set by every successful command and by Reset, and cleared by Apply and Cancel; it
        /// enables Apply and OK and decides whether OK saves anything.
        /// </summary>
        private Boolean mChangesMade = false;
        /// <summary>
        /// While true, UpdateAllControls keeps Apply and OK disabled; the next successful command
        /// or OK clears it.
        /// </summary>
        private Boolean mCustomizationsReset = false;
        /// <summary>
        /// Guard raised around programmatic writes to NumericUpDownRefreshRate.Value so
        /// ValueChanged and Leave do not send that value back to the adjuster as a user change.
        /// </summary>
        private Boolean mInternalUpdate = false;
        /// <summary>
        /// Captured in Load; its Closing event is attached on each show and detached on each hide,
        /// so at most one subscription is live at a time.
        /// </summary>
        private Form mParentForm = null;
        private ControlDescriptionManager mDescManager = null;
        /// <summary>
        /// Loaded once in the constructor and returned by ControlSubPanel.DefaultImage.
        /// </summary>
        private Image mDefaultImage = null;

        private ImageLink ImageLinkOK;
        private ImageLink ImageLinkCancel;
        private ImageLink ImageLinkApply;
        private System.Windows.Forms.Panel PanelMove;
        private System.Windows.Forms.Panel PanelVerticalSize;
        private System.Windows.Forms.Panel PanelHorizontalSize;
        private System.Windows.Forms.ProgressBar ProgressBarAcceptSettings;
        private System.Windows.Forms.Panel PanelTimer;
        private System.Windows.Forms.Panel PanelRefreshRate;
        private System.Windows.Forms.Label LabelRefreshRate;
        private System.Windows.Forms.NumericUpDown NumericUpDownRefreshRate;
        private System.Windows.Forms.Panel PanelPruningWarning;
        private System.Windows.Forms.PictureBox PictureBoxPruningWarning;
        private System.Windows.Forms.Label LabelPruningWarning;
        private System.Windows.Forms.Panel PanelMerge3Warning;
        private System.Windows.Forms.Label LabelMerge3Warning;
        private System.Windows.Forms.PictureBox PictureBoxMerge3Warning;
        private System.Windows.Forms.Timer TimerRevert;
        private ImageLink ImageLinkDontRevert;
        private ImageLink ImageLinkResetAdjustments;
        private LinkButton LinkButtonMoveRight;
        private LinkButton LinkButtonMoveLeft;
        private LinkButton LinkButtonMoveUp;
        private LinkButton LinkButtonMoveDown;
        private LinkButton LinkButtonShrinkVertical;
        private LinkButton LinkButtonExpandVertical;
        private LinkButton LinkButtonShrinkHorizontal;
        private LinkButton LinkButtonExpandHorizontal;
        private System.ComponentModel.IContainer components = null;

        public PanelMonitorAdjust()
        {
            this.InitializeComponent();

            mDefaultImage = SolvitraResourceReader.ReadImage(Assembly.GetExecutingAssembly(), "Desktop Image.png");
        }

        /// <summary>
        /// Unhooks the parent form, adjuster and display-change handlers so that those event
        /// sources no longer hold references to this panel after it is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }

                if (this.TimerRevert != null)
                {
                    this.TimerRevert.Dispose();
                }

                if (this.ProgressBarAcceptSettings != null)
                {
                    this.ProgressBarAcceptSettings.Dispose();
                }

                if (mParentForm != null)
                {
                    // Removing with a new delegate instance works because delegates compare equal
                    // when they have the same target and method.
                    mParentForm.Closing -= new System.ComponentModel.CancelEventHandler(ParentForm_Closing);
                }

                if (mMonitorAdjuster != null)
                {
                    mMonitorAdjuster.AdjustmentChanged -= new FeatureChangeHandler(AdjustmentChanged);
                }

                // CustomSystemEvents.DisplayChanged is accessed through the type name, so the
                // subscription would otherwise keep this panel reachable for as long as that event
                // exists.
                CustomSystemEvents.DisplayChanged -= new EventHandler(DisplayChanged);
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Designer code: almost every property comes from the resource file. It limits the refresh
        /// spinner to 30 through 200 with a start value of 60, and sets the revert timer interval
        /// to 1000 ms.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PanelMonitorAdjust));
            this.ImageLinkOK = new ImageLink();
            this.ImageLinkCancel = new ImageLink();
            this.ImageLinkApply = new ImageLink();
            this.PanelMove = new System.Windows.Forms.Panel();
            this.LinkButtonMoveDown = new LinkButton();
            this.LinkButtonMoveUp = new LinkButton();
            this.LinkButtonMoveRight = new LinkButton();
            this.LinkButtonMoveLeft = new LinkButton();
            this.PanelVerticalSize = new System.Windows.Forms.Panel();
            this.LinkButtonExpandVertical = new LinkButton();
            this.LinkButtonShrinkVertical = new LinkButton();
            this.PanelHorizontalSize = new System.Windows.Forms.Panel();
            this.LinkButtonExpandHorizontal = new LinkButton();
            this.LinkButtonShrinkHorizontal = new LinkButton();
            this.ImageLinkResetAdjustments = new ImageLink();
            this.PanelTimer = new System.Windows.Forms.Panel();
            this.ImageLinkDontRevert = new ImageLink();
            this.ProgressBarAcceptSettings = new System.Windows.Forms.ProgressBar();
            this.PanelRefreshRate = new System.Windows.Forms.Panel();
            this.LabelRefreshRate = new System.Windows.Forms.Label();
            this.NumericUpDownRefreshRate = new System.Windows.Forms.NumericUpDown();
            this.PanelPruningWarning = new System.Windows.Forms.Panel();
            this.PictureBoxPruningWarning = new System.Windows.Forms.PictureBox();
            this.LabelPruningWarning = new System.Windows.Forms.Label();
            this.PanelMerge3Warning = new System.Windows.Forms.Panel();
            this.LabelMerge3Warning = new System.Windows.Forms.Label();
            this.PictureBoxMerge3Warning = new System.Windows.Forms.PictureBox();
            this.TimerRevert = new System.Windows.Forms.Timer(this.components);
            this.PanelMove.SuspendLayout();
            this.PanelVerticalSize.SuspendLayout();
            this.PanelHorizontalSize.SuspendLayout();
            this.PanelTimer.SuspendLayout();
            this.PanelRefreshRate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDownRefreshRate)).BeginInit();
            this.PanelPruningWarning.SuspendLayout();
            this.PanelMerge3Warning.SuspendLayout();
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
            this.ImageLinkOK.HoveringImage = ((System.Drawing.Bitmap)(resources.GetObject("ImageLinkOK.HoveringImage")));
            this.ImageLinkOK.HoverLinkColor = System.Drawing.SystemColors.HotTrack;
            this.ImageLinkOK.Image = ((System.Drawing.Bitmap)(resources.GetObject("ImageLinkOK.Image")));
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
            this.ImageLinkCancel.HoveringImage = ((System.Drawing.Bitmap)(resources.GetObject("ImageLinkCancel.HoveringImage")));
            this.ImageLinkCancel.HoverLinkColor = System.Drawing.SystemColors.HotTrack;
            this.ImageLinkCancel.Image = ((System.Drawing.Bitmap)(resources.GetObject("ImageLinkCancel.Image")));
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
            this.ImageLinkApply.HoveringImage = ((System.Drawing.Bitmap)(resources.GetObject("ImageLinkApply.HoveringImage")));
            this.ImageLinkApply.HoverLinkColor = System.Drawing.SystemColors.HotTrack;
            this.ImageLinkApply.Image = ((System.Drawing.Bitmap)(resources.GetObject("ImageLinkApply.Image")));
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
            // PanelMove
            // 
            this.PanelMove.AccessibleDescription = ((string)(resources.GetObject("PanelMove.AccessibleDescription")));
            this.PanelMove.AccessibleName = ((string)(resources.GetObject("PanelMove.AccessibleName")));
            this.PanelMove.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("PanelMove.Anchor")));
            this.PanelMove.AutoScroll = ((bool)(resources.GetObject("PanelMove.AutoScroll")));
            this.PanelMove.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("PanelMove.AutoScrollMargin")));
            this.PanelMove.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("PanelMove.AutoScrollMinSize")));
            this.PanelMove.BackColor = System.Drawing.Color.Transparent;
            this.PanelMove.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("PanelMove.BackgroundImage")));
            this.PanelMove.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.PanelMove.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.LinkButtonMoveDown,
                this.LinkButtonMoveUp,
                this.LinkButtonMoveRight,
                this.LinkButtonMoveLeft});
            this.PanelMove.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("PanelMove.Dock")));
            this.PanelMove.Enabled = ((bool)(resources.GetObject("PanelMove.Enabled")));
            this.PanelMove.Font = ((System.Drawing.Font)(resources.GetObject("PanelMove.Font")));
            this.PanelMove.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("PanelMove.ImeMode")));
            this.PanelMove.Location = ((System.Drawing.Point)(resources.GetObject("PanelMove.Location")));
            this.PanelMove.Name = "PanelMove";
            this.PanelMove.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("PanelMove.RightToLeft")));
            this.PanelMove.Size = ((System.Drawing.Size)(resources.GetObject("PanelMove.Size")));
            this.PanelMove.TabIndex = ((int)(resources.GetObject("PanelMove.TabIndex")));
            this.PanelMove.TabStop = true;
            this.PanelMove.Text = resources.GetString("PanelMove.Text");
            this.PanelMove.Visible = ((bool)(resources.GetObject("PanelMove.Visible")));
            // 
            // LinkButtonMoveDown
            // 
            this.LinkButtonMoveDown.AccessibleDescription = ((string)(resources.GetObject("LinkButtonMoveDown.AccessibleDescription")));
            this.LinkButtonMoveDown.AccessibleName = ((string)(resources.GetObject("LinkButtonMoveDown.AccessibleName")));
            this.LinkButtonMoveDown.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("LinkButtonMoveDown.Anchor")));
            this.LinkButtonMoveDown.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("LinkButtonMoveDown.BackgroundImage")));
            this.LinkButtonMoveDown.Cursor = System.Windows.Forms.Cursors.Hand;
            this.LinkButtonMoveDown.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("LinkButtonMoveDown.Dock")));
            this.LinkButtonMoveDown.Enabled = ((bool)(resources.GetObject("LinkButtonMoveDown.Enabled")));
            this.LinkButtonMoveDown.Font = ((System.Drawing.Font)(resources.GetObject("LinkButtonMoveDown.Font")));
            this.LinkButtonMoveDown.HighlightedImage = ((System.Drawing.Bitmap)(resources.GetObject("LinkButtonMoveDown.HighlightedImage")));
            this.LinkButtonMoveDown.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("LinkButtonMoveDown.ImeMode")));
            this.LinkButtonMoveDown.Location = ((System.Drawing.Point)(resources.GetObject("LinkButtonMoveDown.Location")));
            this.LinkButtonMoveDown.Name = "LinkButtonMoveDown";
            this.LinkButtonMoveDown.NormalImage = ((System.Drawing.Bitmap)(resources.GetObject("LinkButtonMoveDown.NormalImage")));
            this.LinkButtonMoveDown.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("LinkButtonMoveDown.RightToLeft")));
            this.LinkButtonMoveDown.Size = ((System.Drawing.Size)(resources.GetObject("LinkButtonMoveDown.Size")));
            this.LinkButtonMoveDown.TabIndex = ((int)(resources.GetObject("LinkButtonMoveDown.TabIndex")));
            this.LinkButtonMoveDown.Text = resources.GetString("LinkButtonMoveDown.Text");
            this.LinkButtonMoveDown.Visible = ((bool)(resources.GetObject("LinkButtonMoveDown.Visible")));
            this.LinkButtonMoveDown.Click += new System.EventHandler(this.LinkButtonMoveDown_Click);
            // 
            // LinkButtonMoveUp
            // 
            this.LinkButtonMoveUp.AccessibleDescription = ((string)(resources.GetObject("LinkButtonMoveUp.AccessibleDescription")));
            this.LinkButtonMoveUp.AccessibleName = ((string)(resources.GetObject("LinkButtonMoveUp.AccessibleName")));
            this.LinkButtonMoveUp.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("LinkButtonMoveUp.Anchor")));
            this.LinkButtonMoveUp.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("LinkButtonMoveUp.BackgroundImage")));
            this.LinkButtonMoveUp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.LinkButtonMoveUp.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("LinkButtonMoveUp.Dock")));
            this.LinkButtonMoveUp.Enabled = ((bool)(resources.GetObject("LinkButtonMoveUp.Enabled")));
            this.LinkButtonMoveUp.Font = ((System.Drawing.Font)(resources.GetObject("LinkButtonMoveUp.Font")));
            this.LinkButtonMoveUp.HighlightedImage = ((System.Drawing.Bitmap)(resources.GetObject("LinkButtonMoveUp.HighlightedImage")));
            this.LinkButtonMoveUp.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("LinkButtonMoveUp.ImeMode")));
            this.LinkButtonMoveUp.Location = ((System.Drawing.Point)(resources.GetObject("LinkButtonMoveUp.Location")));
            this.LinkButtonMoveUp.Name = "LinkButtonMoveUp";
            this.LinkButtonMoveUp.NormalImage = ((System.Drawing.Bitmap)(resources.GetObject("LinkButtonMoveUp.NormalImage")));
            this.LinkButtonMoveUp.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("LinkButtonMoveUp.RightToLeft")));
            this.LinkButtonMoveUp.Size = ((System.Drawing.Size)(resources.GetObject("LinkButtonMoveUp.Size")));
            this.LinkButtonMoveUp.TabIndex = ((int)(resources.GetObject("LinkButtonMoveUp.TabIndex")));
            this.LinkButtonMoveUp.Text = resources.GetString("LinkButtonMoveUp.Text");
            this.LinkButtonMoveUp.Visible = ((bool)(resources.GetObject("LinkButtonMoveUp.Visible")));
            this.LinkButtonMoveUp.Click += new System.EventHandler(this.LinkButtonMoveUp_Click);
            // 
            // LinkButtonMoveRight
            // 
            this.LinkButtonMoveRight.AccessibleDescription = ((string)(resources.GetObject("LinkButtonMoveRight.AccessibleDescription")));
            this.LinkButtonMoveRight.AccessibleName = ((string)(resources.GetObject("LinkButtonMoveRight.AccessibleName")));
            this.LinkButtonMoveRight.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("LinkButtonMoveRight.Anchor")));
            this.LinkButtonMoveRight.BackColor = System.Drawing.Color.Transparent;
            this.LinkButtonMoveRight.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("LinkButtonMoveRight.BackgroundImage")));
            this.LinkButtonMoveRight.Cursor = System.Windows.Forms.Cursors.Hand;
            this.LinkButtonMoveRight.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("LinkButtonMoveRight.Dock")));
            this.LinkButtonMoveRight.Enabled = ((bool)(resources.GetObject("LinkButtonMoveRight.Enabled")));
            this.LinkButtonMoveRight.Font = ((System.Drawing.Font)(resources.GetObject("LinkButtonMoveRight.Font")));
            this.LinkButtonMoveRight.HighlightedImage = ((System.Drawing.Bitmap)(resources.GetObject("LinkButtonMoveRight.HighlightedImage")));
            this.LinkButtonMoveRight.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("LinkButtonMoveRight.ImeMode")));
            this.LinkButtonMoveRight.Location = ((System.Drawing.Point)(resources.GetObject("LinkButtonMoveRight.Location")));
            this.LinkButtonMoveRight.Name = "LinkButtonMoveRight";
            this.LinkButtonMoveRight.NormalImage = ((System.Drawing.Bitmap)(resources.GetObject("LinkButtonMoveRight.NormalImage")));
            this.LinkButtonMoveRight.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("LinkButtonMoveRight.RightToLeft")));
            this.LinkButtonMoveRight.Size = ((System.Drawing.Size)(resources.GetObject("LinkButtonMoveRight.Size")));
            this.LinkButtonMoveRight.TabIndex = ((int)(resources.GetObject("LinkButtonMoveRight.TabIndex")));
            this.LinkButtonMoveRight.Text = resources.GetString("LinkButtonMoveRight.Text");
            this.LinkButtonMoveRight.Visible = ((bool)(resources.GetObject("LinkButtonMoveRight.Visible")));
            this.LinkButtonMoveRight.Click += new System.EventHandler(this.LinkButtonMoveRight_Click);
            // 
            // LinkButtonMoveLeft
            // 
            this.LinkButtonMoveLeft.AccessibleDescription = ((string)(resources.GetObject("LinkButtonMoveLeft.AccessibleDescription")));
            this.LinkButtonMoveLeft.AccessibleName = ((string)(resources.GetObject("LinkButtonMoveLeft.AccessibleName")));
            this.LinkButtonMoveLeft.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("LinkButtonMoveLeft.Anchor")));
            this.LinkButtonMoveLeft.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("LinkButtonMoveLeft.BackgroundImage")));
            this.LinkButtonMoveLeft.Cursor = System.Windows.Forms.Cursors.Hand;
            this.LinkButtonMoveLeft.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("LinkButtonMoveLeft.Dock")));
            this.LinkButtonMoveLeft.Enabled = ((bool)(resources.GetObject("LinkButtonMoveLeft.Enabled")));
            this.LinkButtonMoveLeft.Font = ((System.Drawing.Font)(resources.GetObject("LinkButtonMoveLeft.Font")));
            this.LinkButtonMoveLeft.HighlightedImage = ((System.Drawing.Bitmap)(resources.GetObject("LinkButtonMoveLeft.HighlightedImage")));
            this.LinkButtonMoveLeft.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("LinkButtonMoveLeft.ImeMode")));
            this.LinkButtonMoveLeft.Location = ((System.Drawing.Point)(resources.GetObject("LinkButtonMoveLeft.Location")));
            this.LinkButtonMoveLeft.Name = "LinkButtonMoveLeft";
            this.LinkButtonMoveLeft.NormalImage = ((System.Drawing.Bitmap)(resources.GetObject("LinkButtonMoveLeft.NormalImage")));
            this.LinkButtonMoveLeft.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("LinkButtonMoveLeft.RightToLeft")));
            this.LinkButtonMoveLeft.Size = ((System.Drawing.Size)(resources.GetObject("LinkButtonMoveLeft.Size")));
            this.LinkButtonMoveLeft.TabIndex = ((int)(resources.GetObject("LinkButtonMoveLeft.TabIndex")));
            this.LinkButtonMoveLeft.Text = resources.GetString("LinkButtonMoveLeft.Text");
            this.LinkButtonMoveLeft.Visible = ((bool)(resources.GetObject("LinkButtonMoveLeft.Visible")));
            this.LinkButtonMoveLeft.Click += new System.EventHandler(this.LinkButtonMoveLeft_Click);
            // 
            // PanelVerticalSize
            // 
            this.PanelVerticalSize.AccessibleDescription = ((string)(resources.GetObject("PanelVerticalSize.AccessibleDescription")));
            this.PanelVerticalSize.AccessibleName = ((string)(resources.GetObject("PanelVerticalSize.AccessibleName")));
            this.PanelVerticalSize.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("PanelVerticalSize.Anchor")));
            this.PanelVerticalSize.AutoScroll = ((bool)(resources.GetObject("PanelVerticalSize.AutoScroll")));
            this.PanelVerticalSize.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("PanelVerticalSize.AutoScrollMargin")));
            this.PanelVerticalSize.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("PanelVerticalSize.AutoScrollMinSize")));
            this.PanelVerticalSize.BackColor = System.Drawing.Color.Transparent;
            this.PanelVerticalSize.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("PanelVerticalSize.BackgroundImage")));
            this.PanelVerticalSize.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.PanelVerticalSize.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.LinkButtonExpandVertical,
                this.LinkButtonShrinkVertical});
            this.PanelVerticalSize.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("PanelVerticalSize.Dock")));
            this.PanelVerticalSize.Enabled = ((bool)(resources.GetObject("PanelVerticalSize.Enabled")));
            this.PanelVerticalSize.Font = ((System.Drawing.Font)(resources.GetObject("PanelVerticalSize.Font")));
            this.PanelVerticalSize.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("PanelVerticalSize.ImeMode")));
            this.PanelVerticalSize.Location = ((System.Drawing.Point)(resources.GetObject("PanelVerticalSize.Location")));
            this.PanelVerticalSize.Name = "PanelVerticalSize";
            this.PanelVerticalSize.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("PanelVerticalSize.RightToLeft")));
            this.PanelVerticalSize.Size = ((System.Drawing.Size)(resources.GetObject("PanelVerticalSize.Size")));
            this.PanelVerticalSize.TabIndex = ((int)(resources.GetObject("PanelVerticalSize.TabIndex")));
            this.PanelVerticalSize.TabStop = true;
            this.PanelVerticalSize.Text = resources.GetString("PanelVerticalSize.Text");
            this.PanelVerticalSize.Visible = ((bool)(resources.GetObject("PanelVerticalSize.Visible")));
            // 
            // LinkButtonExpandVertical
            // 
            this.LinkButtonExpandVertical.AccessibleDescription = ((string)(resources.GetObject("LinkButtonExpandVertical.AccessibleDescription")));
            this.LinkButtonExpandVertical.AccessibleName = ((string)(resources.GetObject("LinkButtonExpandVertical.AccessibleName")));
            this.LinkButtonExpandVertical.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("LinkButtonExpandVertical.Anchor")));
            this.LinkButtonExpandVertical.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("LinkButtonExpandVertical.BackgroundImage")));
            this.LinkButtonExpandVertical.Cursor = System.Windows.Forms.Cursors.Hand;
            this.LinkButtonExpandVertical.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("LinkButtonExpandVertical.Dock")));
            this.LinkButtonExpandVertical.Enabled = ((bool)(resources.GetObject("LinkButtonExpandVertical.Enabled")));
            this.LinkButtonExpandVertical.Font = ((System.Drawing.Font)(resources.GetObject("LinkButtonExpandVertical.Font")));
            this.LinkButtonExpandVertical.HighlightedImage = ((System.Drawing.Bitmap)(resources.GetObject("LinkButtonExpandVertical.HighlightedImage")));
            this.LinkButtonExpandVertical.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("LinkButtonExpandVertical.ImeMode")));
            this.LinkButtonExpandVertical.Location = ((System.Drawing.Point)(resources.GetObject("LinkButtonExpandVertical.Location")));
            this.LinkButtonExpandVertical.Name = "LinkButtonExpandVertical";
            this.LinkButtonExpandVertical.NormalImage = ((System.Drawing.Bitmap)(resources.GetObject("LinkButtonExpandVertical.NormalImage")));
            this.LinkButtonExpandVertical.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("LinkButtonExpandVertical.RightToLeft")));
            this.LinkButtonExpandVertical.Size = ((System.Drawing.Size)(resources.GetObject("LinkButtonExpandVertical.Size")));
            this.LinkButtonExpandVertical.TabIndex = ((int)(resources.GetObject("LinkButtonExpandVertical.TabIndex")));
            this.LinkButtonExpandVertical.Text = resources.GetString("LinkButtonExpandVertical.Text");
            this.LinkButtonExpandVertical.Visible = ((bool)(resources.GetObject("LinkButtonExpandVertical.Visible")));
            this.LinkButtonExpandVertical.Click += new System.EventHandler(this.LinkButtonExpandVertical_Click);
            // 
            // LinkButtonShrinkVertical
            // 
            this.LinkButtonShrinkVertical.AccessibleDescription = ((string)(resources.GetObject("LinkButtonShrinkVertical.AccessibleDescription")));
            this.LinkButtonShrinkVertical.AccessibleName = ((string)(resources.GetObject("LinkButtonShrinkVertical.AccessibleName")));
            this.LinkButtonShrinkVertical.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("LinkButtonShrinkVertical.Anchor")));
            this.LinkButtonShrinkVertical.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("LinkButtonShrinkVertical.BackgroundImage")));
            this.LinkButtonShrinkVertical.Cursor = System.Windows.Forms.Cursors.Hand;
            this.LinkButtonShrinkVertical.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("LinkButtonShrinkVertical.Dock")));
            this.LinkButtonShrinkVertical.Enabled = ((bool)(resources.GetObject("LinkButtonShrinkVertical.Enabled")));
            this.LinkButtonShrinkVertical.Font = ((System.Drawing.Font)(resources.GetObject("LinkButtonShrinkVertical.Font")));
            this.LinkButtonShrinkVertical.HighlightedImage = ((System.Drawing.Bitmap)(resources.GetObject("LinkButtonShrinkVertical.HighlightedImage")));
            this.LinkButtonShrinkVertical.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("LinkButtonShrinkVertical.ImeMode")));
            this.LinkButtonShrinkVertical.Location = ((System.Drawing.Point)(resources.GetObject("LinkButtonShrinkVertical.Location")));
            this.LinkButtonShrinkVertical.Name = "LinkButtonShrinkVertical";
            this.LinkButtonShrinkVertical.NormalImage = ((System.Drawing.Bitmap)(resources.GetObject("LinkButtonShrinkVertical.NormalImage")));
            this.LinkButtonShrinkVertical.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("LinkButtonShrinkVertical.RightToLeft")));
            this.LinkButtonShrinkVertical.Size = ((System.Drawing.Size)(resources.GetObject("LinkButtonShrinkVertical.Size")));
            this.LinkButtonShrinkVertical.TabIndex = ((int)(resources.GetObject("LinkButtonShrinkVertical.TabIndex")));
            this.LinkButtonShrinkVertical.Text = resources.GetString("LinkButtonShrinkVertical.Text");
            this.LinkButtonShrinkVertical.Visible = ((bool)(resources.GetObject("LinkButtonShrinkVertical.Visible")));
            this.LinkButtonShrinkVertical.Click += new System.EventHandler(this.LinkButtonShrinkVertical_Click);
            // 
            // PanelHorizontalSize
            // 
            this.PanelHorizontalSize.AccessibleDescription = ((string)(resources.GetObject("PanelHorizontalSize.AccessibleDescription")));
            this.PanelHorizontalSize.AccessibleName = ((string)(resources.GetObject("PanelHorizontalSize.AccessibleName")));
            this.PanelHorizontalSize.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("PanelHorizontalSize.Anchor")));
            this.PanelHorizontalSize.AutoScroll = ((bool)(resources.GetObject("PanelHorizontalSize.AutoScroll")));
            this.PanelHorizontalSize.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("PanelHorizontalSize.AutoScrollMargin")));
            this.PanelHorizontalSize.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("PanelHorizontalSize.AutoScrollMinSize")));
            this.PanelHorizontalSize.BackColor = System.Drawing.Color.Transparent;
            this.PanelHorizontalSize.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("PanelHorizontalSize.BackgroundImage")));
            this.PanelHorizontalSize.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.PanelHorizontalSize.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.LinkButtonExpandHorizontal,
                this.LinkButtonShrinkHorizontal});
            this.PanelHorizontalSize.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("PanelHorizontalSize.Dock")));
            this.PanelHorizontalSize.Enabled = ((bool)(resources.GetObject("PanelHorizontalSize.Enabled")));
            this.PanelHorizontalSize.Font = ((System.Drawing.Font)(resources.GetObject("PanelHorizontalSize.Font")));
            this.PanelHorizontalSize.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("PanelHorizontalSize.ImeMode")));
            this.PanelHorizontalSize.Location = ((System.Drawing.Point)(resources.GetObject("PanelHorizontalSize.Location")));
            this.PanelHorizontalSize.Name = "PanelHorizontalSize";
            this.PanelHorizontalSize.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("PanelHorizontalSize.RightToLeft")));
            this.PanelHorizontalSize.Size = ((System.Drawing.Size)(resources.GetObject("PanelHorizontalSize.Size")));
            this.PanelHorizontalSize.TabIndex = ((int)(resources.GetObject("PanelHorizontalSize.TabIndex")));
            this.PanelHorizontalSize.TabStop = true;
            this.PanelHorizontalSize.Text = resources.GetString("PanelHorizontalSize.Text");
            this.PanelHorizontalSize.Visible = ((bool)(resources.GetObject("PanelHorizontalSize.Visible")));
            // 
            // LinkButtonExpandHorizontal
            // 
            this.LinkButtonExpandHorizontal.AccessibleDescription = ((string)(resources.GetObject("LinkButtonExpandHorizontal.AccessibleDescription")));
            this.LinkButtonExpandHorizontal.AccessibleName = ((string)(resources.GetObject("LinkButtonExpandHorizontal.AccessibleName")));
            this.LinkButtonExpandHorizontal.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("LinkButtonExpandHorizontal.Anchor")));
            this.LinkButtonExpandHorizontal.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("LinkButtonExpandHorizontal.BackgroundImage")));
            this.LinkButtonExpandHorizontal.Cursor = System.Windows.Forms.Cursors.Hand;
            this.LinkButtonExpandHorizontal.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("LinkButtonExpandHorizontal.Dock")));
            this.LinkButtonExpandHorizontal.Enabled = ((bool)(resources.GetObject("LinkButtonExpandHorizontal.Enabled")));
            this.LinkButtonExpandHorizontal.Font = ((System.Drawing.Font)(resources.GetObject("LinkButtonExpandHorizontal.Font")));
            this.LinkButtonExpandHorizontal.HighlightedImage = ((System.Drawing.Bitmap)(resources.GetObject("LinkButtonExpandHorizontal.HighlightedImage")));
            this.LinkButtonExpandHorizontal.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("LinkButtonExpandHorizontal.ImeMode")));
            this.LinkButtonExpandHorizontal.Location = ((System.Drawing.Point)(resources.GetObject("LinkButtonExpandHorizontal.Location")));
            this.LinkButtonExpandHorizontal.Name = "LinkButtonExpandHorizontal";
            this.LinkButtonExpandHorizontal.NormalImage = ((System.Drawing.Bitmap)(resources.GetObject("LinkButtonExpandHorizontal.NormalImage")));
            this.LinkButtonExpandHorizontal.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("LinkButtonExpandHorizontal.RightToLeft")));
            this.LinkButtonExpandHorizontal.Size = ((System.Drawing.Size)(resources.GetObject("LinkButtonExpandHorizontal.Size")));
            this.LinkButtonExpandHorizontal.TabIndex = ((int)(resources.GetObject("LinkButtonExpandHorizontal.TabIndex")));
            this.LinkButtonExpandHorizontal.Text = resources.GetString("LinkButtonExpandHorizontal.Text");
            this.LinkButtonExpandHorizontal.Visible = ((bool)(resources.GetObject("LinkButtonExpandHorizontal.Visible")));
            this.LinkButtonExpandHorizontal.Click += new System.EventHandler(this.LinkButtonExpandHorizontal_Click);
            // 
            // LinkButtonShrinkHorizontal
            // 
            this.LinkButtonShrinkHorizontal.AccessibleDescription = ((string)(resources.GetObject("LinkButtonShrinkHorizontal.AccessibleDescription")));
            this.LinkButtonShrinkHorizontal.AccessibleName = ((string)(resources.GetObject("LinkButtonShrinkHorizontal.AccessibleName")));
            this.LinkButtonShrinkHorizontal.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("LinkButtonShrinkHorizontal.Anchor")));
            this.LinkButtonShrinkHorizontal.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("LinkButtonShrinkHorizontal.BackgroundImage")));
            this.LinkButtonShrinkHorizontal.Cursor = System.Windows.Forms.Cursors.Hand;
            this.LinkButtonShrinkHorizontal.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("LinkButtonShrinkHorizontal.Dock")));
            this.LinkButtonShrinkHorizontal.Enabled = ((bool)(resources.GetObject("LinkButtonShrinkHorizontal.Enabled")));
            this.LinkButtonShrinkHorizontal.Font = ((System.Drawing.Font)(resources.GetObject("LinkButtonShrinkHorizontal.Font")));
            this.LinkButtonShrinkHorizontal.HighlightedImage = ((System.Drawing.Bitmap)(resources.GetObject("LinkButtonShrinkHorizontal.HighlightedImage")));
            this.LinkButtonShrinkHorizontal.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("LinkButtonShrinkHorizontal.ImeMode")));
            this.LinkButtonShrinkHorizontal.Location = ((System.Drawing.Point)(resources.GetObject("LinkButtonShrinkHorizontal.Location")));
            this.LinkButtonShrinkHorizontal.Name = "LinkButtonShrinkHorizontal";
            this.LinkButtonShrinkHorizontal.NormalImage = ((System.Drawing.Bitmap)(resources.GetObject("LinkButtonShrinkHorizontal.NormalImage")));
            this.LinkButtonShrinkHorizontal.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("LinkButtonShrinkHorizontal.RightToLeft")));
            this.LinkButtonShrinkHorizontal.Size = ((System.Drawing.Size)(resources.GetObject("LinkButtonShrinkHorizontal.Size")));
            this.LinkButtonShrinkHorizontal.TabIndex = ((int)(resources.GetObject("LinkButtonShrinkHorizontal.TabIndex")));
            this.LinkButtonShrinkHorizontal.Text = resources.GetString("LinkButtonShrinkHorizontal.Text");
            this.LinkButtonShrinkHorizontal.Visible = ((bool)(resources.GetObject("LinkButtonShrinkHorizontal.Visible")));
            this.LinkButtonShrinkHorizontal.Click += new System.EventHandler(this.LinkButtonShrinkHorizontal_Click);
            // 
            // ImageLinkResetAdjustments
            // 
            this.ImageLinkResetAdjustments.AccessibleDescription = ((string)(resources.GetObject("ImageLinkResetAdjustments.AccessibleDescription")));
            this.ImageLinkResetAdjustments.AccessibleName = ((string)(resources.GetObject("ImageLinkResetAdjustments.AccessibleName")));
            this.ImageLinkResetAdjustments.ActiveLinkColor = System.Drawing.SystemColors.ControlText;
            this.ImageLinkResetAdjustments.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ImageLinkResetAdjustments.Anchor")));
            this.ImageLinkResetAdjustments.AutoScroll = ((bool)(resources.GetObject("ImageLinkResetAdjustments.AutoScroll")));
            this.ImageLinkResetAdjustments.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ImageLinkResetAdjustments.AutoScrollMargin")));
            this.ImageLinkResetAdjustments.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ImageLinkResetAdjustments.AutoScrollMinSize")));
            this.ImageLinkResetAdjustments.BackColor = System.Drawing.Color.Transparent;
            this.ImageLinkResetAdjustments.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ImageLinkResetAdjustments.BackgroundImage")));
            this.ImageLinkResetAdjustments.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ImageLinkResetAdjustments.Dock")));
            this.ImageLinkResetAdjustments.Enabled = ((bool)(resources.GetObject("ImageLinkResetAdjustments.Enabled")));
            this.ImageLinkResetAdjustments.Font = ((System.Drawing.Font)(resources.GetObject("ImageLinkResetAdjustments.Font")));
            this.ImageLinkResetAdjustments.HoveringImage = ((System.Drawing.Bitmap)(resources.GetObject("ImageLinkResetAdjustments.HoveringImage")));
            this.ImageLinkResetAdjustments.HoverLinkColor = System.Drawing.SystemColors.HotTrack;
            this.ImageLinkResetAdjustments.Image = ((System.Drawing.Bitmap)(resources.GetObject("ImageLinkResetAdjustments.Image")));
            this.ImageLinkResetAdjustments.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ImageLinkResetAdjustments.ImeMode")));
            this.ImageLinkResetAdjustments.LinkColor = System.Drawing.SystemColors.ControlText;
            this.ImageLinkResetAdjustments.Location = ((System.Drawing.Point)(resources.GetObject("ImageLinkResetAdjustments.Location")));
            this.ImageLinkResetAdjustments.Name = "ImageLinkResetAdjustments";
            this.ImageLinkResetAdjustments.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ImageLinkResetAdjustments.RightToLeft")));
            this.ImageLinkResetAdjustments.Size = ((System.Drawing.Size)(resources.GetObject("ImageLinkResetAdjustments.Size")));
            this.ImageLinkResetAdjustments.TabIndex = ((int)(resources.GetObject("ImageLinkResetAdjustments.TabIndex")));
            this.ImageLinkResetAdjustments.TabStop = true;
            this.ImageLinkResetAdjustments.Text = resources.GetString("ImageLinkResetAdjustments.Text");
            this.ImageLinkResetAdjustments.Visible = ((bool)(resources.GetObject("ImageLinkResetAdjustments.Visible")));
            this.ImageLinkResetAdjustments.Click += new System.EventHandler(this.ImageLinkResetAdjustments_Click);
            // 
            // PanelTimer
            // 
            this.PanelTimer.AccessibleDescription = ((string)(resources.GetObject("PanelTimer.AccessibleDescription")));
            this.PanelTimer.AccessibleName = ((string)(resources.GetObject("PanelTimer.AccessibleName")));
            this.PanelTimer.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("PanelTimer.Anchor")));
            this.PanelTimer.AutoScroll = ((bool)(resources.GetObject("PanelTimer.AutoScroll")));
            this.PanelTimer.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("PanelTimer.AutoScrollMargin")));
            this.PanelTimer.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("PanelTimer.AutoScrollMinSize")));
            this.PanelTimer.BackColor = System.Drawing.Color.Transparent;
            this.PanelTimer.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("PanelTimer.BackgroundImage")));
            this.PanelTimer.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.ImageLinkDontRevert,
                this.ProgressBarAcceptSettings});
            this.PanelTimer.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("PanelTimer.Dock")));
            this.PanelTimer.Enabled = ((bool)(resources.GetObject("PanelTimer.Enabled")));
            this.PanelTimer.Font = ((System.Drawing.Font)(resources.GetObject("PanelTimer.Font")));
            this.PanelTimer.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("PanelTimer.ImeMode")));
            this.PanelTimer.Location = ((System.Drawing.Point)(resources.GetObject("PanelTimer.Location")));
            this.PanelTimer.Name = "PanelTimer";
            this.PanelTimer.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("PanelTimer.RightToLeft")));
            this.PanelTimer.Size = ((System.Drawing.Size)(resources.GetObject("PanelTimer.Size")));
            this.PanelTimer.TabIndex = ((int)(resources.GetObject("PanelTimer.TabIndex")));
            this.PanelTimer.TabStop = true;
            this.PanelTimer.Text = resources.GetString("PanelTimer.Text");
            this.PanelTimer.Visible = ((bool)(resources.GetObject("PanelTimer.Visible")));
            // 
            // ImageLinkDontRevert
            // 
            this.ImageLinkDontRevert.AccessibleDescription = ((string)(resources.GetObject("ImageLinkDontRevert.AccessibleDescription")));
            this.ImageLinkDontRevert.AccessibleName = ((string)(resources.GetObject("ImageLinkDontRevert.AccessibleName")));
            this.ImageLinkDontRevert.ActiveLinkColor = System.Drawing.SystemColors.ControlText;
            this.ImageLinkDontRevert.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ImageLinkDontRevert.Anchor")));
            this.ImageLinkDontRevert.AutoScroll = ((bool)(resources.GetObject("ImageLinkDontRevert.AutoScroll")));
            this.ImageLinkDontRevert.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ImageLinkDontRevert.AutoScrollMargin")));
            this.ImageLinkDontRevert.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ImageLinkDontRevert.AutoScrollMinSize")));
            this.ImageLinkDontRevert.BackColor = System.Drawing.Color.Transparent;
            this.ImageLinkDontRevert.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ImageLinkDontRevert.BackgroundImage")));
            this.ImageLinkDontRevert.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ImageLinkDontRevert.Dock")));
            this.ImageLinkDontRevert.Enabled = ((bool)(resources.GetObject("ImageLinkDontRevert.Enabled")));
            this.ImageLinkDontRevert.Font = ((System.Drawing.Font)(resources.GetObject("ImageLinkDontRevert.Font")));
            this.ImageLinkDontRevert.HoveringImage = ((System.Drawing.Bitmap)(resources.GetObject("ImageLinkDontRevert.HoveringImage")));
            this.ImageLinkDontRevert.HoverLinkColor = System.Drawing.SystemColors.HotTrack;
            this.ImageLinkDontRevert.Image = ((System.Drawing.Bitmap)(resources.GetObject("ImageLinkDontRevert.Image")));
            this.ImageLinkDontRevert.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ImageLinkDontRevert.ImeMode")));
            this.ImageLinkDontRevert.LinkColor = System.Drawing.SystemColors.ControlText;
            this.ImageLinkDontRevert.Location = ((System.Drawing.Point)(resources.GetObject("ImageLinkDontRevert.Location")));
            this.ImageLinkDontRevert.Name = "ImageLinkDontRevert";
            this.ImageLinkDontRevert.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ImageLinkDontRevert.RightToLeft")));
            this.ImageLinkDontRevert.Size = ((System.Drawing.Size)(resources.GetObject("ImageLinkDontRevert.Size")));
            this.ImageLinkDontRevert.TabIndex = ((int)(resources.GetObject("ImageLinkDontRevert.TabIndex")));
            this.ImageLinkDontRevert.TabStop = true;
            this.ImageLinkDontRevert.Text = resources.GetString("ImageLinkDontRevert.Text");
            this.ImageLinkDontRevert.Visible = ((bool)(resources.GetObject("ImageLinkDontRevert.Visible")));
            this.ImageLinkDontRevert.Click += new System.EventHandler(this.ImageLinkDontRevert_Click);
            // 
            // ProgressBarAcceptSettings
            // 
            this.ProgressBarAcceptSettings.AccessibleDescription = ((string)(resources.GetObject("ProgressBarAcceptSettings.AccessibleDescription")));
            this.ProgressBarAcceptSettings.AccessibleName = ((string)(resources.GetObject("ProgressBarAcceptSettings.AccessibleName")));
            this.ProgressBarAcceptSettings.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ProgressBarAcceptSettings.Anchor")));
            this.ProgressBarAcceptSettings.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ProgressBarAcceptSettings.BackgroundImage")));
            this.ProgressBarAcceptSettings.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ProgressBarAcceptSettings.Dock")));
            this.ProgressBarAcceptSettings.Enabled = ((bool)(resources.GetObject("ProgressBarAcceptSettings.Enabled")));
            this.ProgressBarAcceptSettings.Font = ((System.Drawing.Font)(resources.GetObject("ProgressBarAcceptSettings.Font")));
            this.ProgressBarAcceptSettings.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ProgressBarAcceptSettings.ImeMode")));
            this.ProgressBarAcceptSettings.Location = ((System.Drawing.Point)(resources.GetObject("ProgressBarAcceptSettings.Location")));
            this.ProgressBarAcceptSettings.Name = "ProgressBarAcceptSettings";
            this.ProgressBarAcceptSettings.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ProgressBarAcceptSettings.RightToLeft")));
            this.ProgressBarAcceptSettings.Size = ((System.Drawing.Size)(resources.GetObject("ProgressBarAcceptSettings.Size")));
            this.ProgressBarAcceptSettings.TabIndex = ((int)(resources.GetObject("ProgressBarAcceptSettings.TabIndex")));
            this.ProgressBarAcceptSettings.Text = resources.GetString("ProgressBarAcceptSettings.Text");
            this.ProgressBarAcceptSettings.Visible = ((bool)(resources.GetObject("ProgressBarAcceptSettings.Visible")));
            // 
            // PanelRefreshRate
            // 
            this.PanelRefreshRate.AccessibleDescription = ((string)(resources.GetObject("PanelRefreshRate.AccessibleDescription")));
            this.PanelRefreshRate.AccessibleName = ((string)(resources.GetObject("PanelRefreshRate.AccessibleName")));
            this.PanelRefreshRate.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("PanelRefreshRate.Anchor")));
            this.PanelRefreshRate.AutoScroll = ((bool)(resources.GetObject("PanelRefreshRate.AutoScroll")));
            this.PanelRefreshRate.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("PanelRefreshRate.AutoScrollMargin")));
            this.PanelRefreshRate.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("PanelRefreshRate.AutoScrollMinSize")));
            this.PanelRefreshRate.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("PanelRefreshRate.BackgroundImage")));
            this.PanelRefreshRate.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.LabelRefreshRate,
                this.NumericUpDownRefreshRate});
            this.PanelRefreshRate.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("PanelRefreshRate.Dock")));
            this.PanelRefreshRate.Enabled = ((bool)(resources.GetObject("PanelRefreshRate.Enabled")));
            this.PanelRefreshRate.Font = ((System.Drawing.Font)(resources.GetObject("PanelRefreshRate.Font")));
            this.PanelRefreshRate.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("PanelRefreshRate.ImeMode")));
            this.PanelRefreshRate.Location = ((System.Drawing.Point)(resources.GetObject("PanelRefreshRate.Location")));
            this.PanelRefreshRate.Name = "PanelRefreshRate";
            this.PanelRefreshRate.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("PanelRefreshRate.RightToLeft")));
            this.PanelRefreshRate.Size = ((System.Drawing.Size)(resources.GetObject("PanelRefreshRate.Size")));
            this.PanelRefreshRate.TabIndex = ((int)(resources.GetObject("PanelRefreshRate.TabIndex")));
            this.PanelRefreshRate.Text = resources.GetString("PanelRefreshRate.Text");
            this.PanelRefreshRate.Visible = ((bool)(resources.GetObject("PanelRefreshRate.Visible")));
            // 
            // LabelRefreshRate
            // 
            this.LabelRefreshRate.AccessibleDescription = ((string)(resources.GetObject("LabelRefreshRate.AccessibleDescription")));
            this.LabelRefreshRate.AccessibleName = ((string)(resources.GetObject("LabelRefreshRate.AccessibleName")));
            this.LabelRefreshRate.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("LabelRefreshRate.Anchor")));
            this.LabelRefreshRate.AutoSize = ((bool)(resources.GetObject("LabelRefreshRate.AutoSize")));
            this.LabelRefreshRate.BackColor = System.Drawing.Color.Transparent;
            this.LabelRefreshRate.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("LabelRefreshRate.Dock")));
            this.LabelRefreshRate.Enabled = ((bool)(resources.GetObject("LabelRefreshRate.Enabled")));
            this.LabelRefreshRate.Font = ((System.Drawing.Font)(resources.GetObject("LabelRefreshRate.Font")));
            this.LabelRefreshRate.Image = ((System.Drawing.Image)(resources.GetObject("LabelRefreshRate.Image")));
            this.LabelRefreshRate.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("LabelRefreshRate.ImageAlign")));
            this.LabelRefreshRate.ImageIndex = ((int)(resources.GetObject("LabelRefreshRate.ImageIndex")));
            this.LabelRefreshRate.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("LabelRefreshRate.ImeMode")));
            this.LabelRefreshRate.Location = ((System.Drawing.Point)(resources.GetObject("LabelRefreshRate.Location")));
            this.LabelRefreshRate.Name = "LabelRefreshRate";
            this.LabelRefreshRate.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("LabelRefreshRate.RightToLeft")));
            this.LabelRefreshRate.Size = ((System.Drawing.Size)(resources.GetObject("LabelRefreshRate.Size")));
            this.LabelRefreshRate.TabIndex = ((int)(resources.GetObject("LabelRefreshRate.TabIndex")));
            this.LabelRefreshRate.Text = resources.GetString("LabelRefreshRate.Text");
            this.LabelRefreshRate.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("LabelRefreshRate.TextAlign")));
            this.LabelRefreshRate.Visible = ((bool)(resources.GetObject("LabelRefreshRate.Visible")));
            // 
            // NumericUpDownRefreshRate
            // 
            this.NumericUpDownRefreshRate.AccessibleDescription = ((string)(resources.GetObject("NumericUpDownRefreshRate.AccessibleDescription")));
            this.NumericUpDownRefreshRate.AccessibleName = ((string)(resources.GetObject("NumericUpDownRefreshRate.AccessibleName")));
            this.NumericUpDownRefreshRate.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("NumericUpDownRefreshRate.Anchor")));
            this.NumericUpDownRefreshRate.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("NumericUpDownRefreshRate.Dock")));
            this.NumericUpDownRefreshRate.Enabled = ((bool)(resources.GetObject("NumericUpDownRefreshRate.Enabled")));
            this.NumericUpDownRefreshRate.Font = ((System.Drawing.Font)(resources.GetObject("NumericUpDownRefreshRate.Font")));
            this.NumericUpDownRefreshRate.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("NumericUpDownRefreshRate.ImeMode")));
            this.NumericUpDownRefreshRate.Location = ((System.Drawing.Point)(resources.GetObject("NumericUpDownRefreshRate.Location")));
            this.NumericUpDownRefreshRate.Maximum = new decimal(new int[] {
                200,
                0,
                0,
                0});
            this.NumericUpDownRefreshRate.Minimum = new decimal(new int[] {
                30,
                0,
                0,
                0});
            this.NumericUpDownRefreshRate.Name = "NumericUpDownRefreshRate";
            this.NumericUpDownRefreshRate.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("NumericUpDownRefreshRate.RightToLeft")));
            this.NumericUpDownRefreshRate.Size = ((System.Drawing.Size)(resources.GetObject("NumericUpDownRefreshRate.Size")));
            this.NumericUpDownRefreshRate.TabIndex = ((int)(resources.GetObject("NumericUpDownRefreshRate.TabIndex")));
            this.NumericUpDownRefreshRate.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("NumericUpDownRefreshRate.TextAlign")));
            this.NumericUpDownRefreshRate.ThousandsSeparator = ((bool)(resources.GetObject("NumericUpDownRefreshRate.ThousandsSeparator")));
            this.NumericUpDownRefreshRate.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("NumericUpDownRefreshRate.UpDownAlign")));
            this.NumericUpDownRefreshRate.Value = new decimal(new int[] {
                60,
                0,
                0,
                0});
            this.NumericUpDownRefreshRate.Visible = ((bool)(resources.GetObject("NumericUpDownRefreshRate.Visible")));
            this.NumericUpDownRefreshRate.ValueChanged += new System.EventHandler(this.NumericUpDownRefreshRate_ValueChanged);
            this.NumericUpDownRefreshRate.Leave += new System.EventHandler(this.NumericUpDownRefreshRate_Leave);
            // 
            // PanelPruningWarning
            // 
            this.PanelPruningWarning.AccessibleDescription = ((string)(resources.GetObject("PanelPruningWarning.AccessibleDescription")));
            this.PanelPruningWarning.AccessibleName = ((string)(resources.GetObject("PanelPruningWarning.AccessibleName")));
            this.PanelPruningWarning.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("PanelPruningWarning.Anchor")));
            this.PanelPruningWarning.AutoScroll = ((bool)(resources.GetObject("PanelPruningWarning.AutoScroll")));
            this.PanelPruningWarning.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("PanelPruningWarning.AutoScrollMargin")));
            this.PanelPruningWarning.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("PanelPruningWarning.AutoScrollMinSize")));
            this.PanelPruningWarning.BackColor = System.Drawing.Color.Transparent;
            this.PanelPruningWarning.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("PanelPruningWarning.BackgroundImage")));
            this.PanelPruningWarning.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.PictureBoxPruningWarning,
                this.LabelPruningWarning});
            this.PanelPruningWarning.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("PanelPruningWarning.Dock")));
            this.PanelPruningWarning.Enabled = ((bool)(resources.GetObject("PanelPruningWarning.Enabled")));
            this.PanelPruningWarning.Font = ((System.Drawing.Font)(resources.GetObject("PanelPruningWarning.Font")));
            this.PanelPruningWarning.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("PanelPruningWarning.ImeMode")));
            this.PanelPruningWarning.Location = ((System.Drawing.Point)(resources.GetObject("PanelPruningWarning.Location")));
            this.PanelPruningWarning.Name = "PanelPruningWarning";
            this.PanelPruningWarning.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("PanelPruningWarning.RightToLeft")));
            this.PanelPruningWarning.Size = ((System.Drawing.Size)(resources.GetObject("PanelPruningWarning.Size")));
            this.PanelPruningWarning.TabIndex = ((int)(resources.GetObject("PanelPruningWarning.TabIndex")));
            this.PanelPruningWarning.Text = resources.GetString("PanelPruningWarning.Text");
            this.PanelPruningWarning.Visible = ((bool)(resources.GetObject("PanelPruningWarning.Visible")));
            // 
            // PictureBoxPruningWarning
            // 
            this.PictureBoxPruningWarning.AccessibleDescription = ((string)(resources.GetObject("PictureBoxPruningWarning.AccessibleDescription")));
            this.PictureBoxPruningWarning.AccessibleName = ((string)(resources.GetObject("PictureBoxPruningWarning.AccessibleName")));
            this.PictureBoxPruningWarning.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("PictureBoxPruningWarning.Anchor")));
            this.PictureBoxPruningWarning.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("PictureBoxPruningWarning.BackgroundImage")));
            this.PictureBoxPruningWarning.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("PictureBoxPruningWarning.Dock")));
            this.PictureBoxPruningWarning.Enabled = ((bool)(resources.GetObject("PictureBoxPruningWarning.Enabled")));
            this.PictureBoxPruningWarning.Font = ((System.Drawing.Font)(resources.GetObject("PictureBoxPruningWarning.Font")));
            this.PictureBoxPruningWarning.Image = ((System.Drawing.Bitmap)(resources.GetObject("PictureBoxPruningWarning.Image")));
            this.PictureBoxPruningWarning.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("PictureBoxPruningWarning.ImeMode")));
            this.PictureBoxPruningWarning.Location = ((System.Drawing.Point)(resources.GetObject("PictureBoxPruningWarning.Location")));
            this.PictureBoxPruningWarning.Name = "PictureBoxPruningWarning";
            this.PictureBoxPruningWarning.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("PictureBoxPruningWarning.RightToLeft")));
            this.PictureBoxPruningWarning.Size = ((System.Drawing.Size)(resources.GetObject("PictureBoxPruningWarning.Size")));
            this.PictureBoxPruningWarning.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("PictureBoxPruningWarning.SizeMode")));
            this.PictureBoxPruningWarning.TabIndex = ((int)(resources.GetObject("PictureBoxPruningWarning.TabIndex")));
            this.PictureBoxPruningWarning.TabStop = false;
            this.PictureBoxPruningWarning.Text = resources.GetString("PictureBoxPruningWarning.Text");
            this.PictureBoxPruningWarning.Visible = ((bool)(resources.GetObject("PictureBoxPruningWarning.Visible")));
            // 
            // LabelPruningWarning
            // 
            this.LabelPruningWarning.AccessibleDescription = ((string)(resources.GetObject("LabelPruningWarning.AccessibleDescription")));
            this.LabelPruningWarning.AccessibleName = ((string)(resources.GetObject("LabelPruningWarning.AccessibleName")));
            this.LabelPruningWarning.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("LabelPruningWarning.Anchor")));
            this.LabelPruningWarning.AutoSize = ((bool)(resources.GetObject("LabelPruningWarning.AutoSize")));
            this.LabelPruningWarning.BackColor = System.Drawing.Color.Transparent;
            this.LabelPruningWarning.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("LabelPruningWarning.Dock")));
            this.LabelPruningWarning.Enabled = ((bool)(resources.GetObject("LabelPruningWarning.Enabled")));
            this.LabelPruningWarning.Font = ((System.Drawing.Font)(resources.GetObject("LabelPruningWarning.Font")));
            this.LabelPruningWarning.Image = ((System.Drawing.Image)(resources.GetObject("LabelPruningWarning.Image")));
            this.LabelPruningWarning.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("LabelPruningWarning.ImageAlign")));
            this.LabelPruningWarning.ImageIndex = ((int)(resources.GetObject("LabelPruningWarning.ImageIndex")));
            this.LabelPruningWarning.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("LabelPruningWarning.ImeMode")));
            this.LabelPruningWarning.Location = ((System.Drawing.Point)(resources.GetObject("LabelPruningWarning.Location")));
            this.LabelPruningWarning.Name = "LabelPruningWarning";
            this.LabelPruningWarning.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("LabelPruningWarning.RightToLeft")));
            this.LabelPruningWarning.Size = ((System.Drawing.Size)(resources.GetObject("LabelPruningWarning.Size")));
            this.LabelPruningWarning.TabIndex = ((int)(resources.GetObject("LabelPruningWarning.TabIndex")));
            this.LabelPruningWarning.Text = resources.GetString("LabelPruningWarning.Text");
            this.LabelPruningWarning.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("LabelPruningWarning.TextAlign")));
            this.LabelPruningWarning.Visible = ((bool)(resources.GetObject("LabelPruningWarning.Visible")));
            // 
            // PanelMerge3Warning
            // 
            this.PanelMerge3Warning.AccessibleDescription = ((string)(resources.GetObject("PanelMerge3Warning.AccessibleDescription")));
            this.PanelMerge3Warning.AccessibleName = ((string)(resources.GetObject("PanelMerge3Warning.AccessibleName")));
            this.PanelMerge3Warning.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("PanelMerge3Warning.Anchor")));
            this.PanelMerge3Warning.AutoScroll = ((bool)(resources.GetObject("PanelMerge3Warning.AutoScroll")));
            this.PanelMerge3Warning.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("PanelMerge3Warning.AutoScrollMargin")));
            this.PanelMerge3Warning.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("PanelMerge3Warning.AutoScrollMinSize")));
            this.PanelMerge3Warning.BackColor = System.Drawing.Color.Transparent;
            this.PanelMerge3Warning.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("PanelMerge3Warning.BackgroundImage")));
            this.PanelMerge3Warning.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.LabelMerge3Warning,
                this.PictureBoxMerge3Warning});
            this.PanelMerge3Warning.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("PanelMerge3Warning.Dock")));
            this.PanelMerge3Warning.Enabled = ((bool)(resources.GetObject("PanelMerge3Warning.Enabled")));
            this.PanelMerge3Warning.Font = ((System.Drawing.Font)(resources.GetObject("PanelMerge3Warning.Font")));
            this.PanelMerge3Warning.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("PanelMerge3Warning.ImeMode")));
            this.PanelMerge3Warning.Location = ((System.Drawing.Point)(resources.GetObject("PanelMerge3Warning.Location")));
            this.PanelMerge3Warning.Name = "PanelMerge3Warning";
            this.PanelMerge3Warning.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("PanelMerge3Warning.RightToLeft")));
            this.PanelMerge3Warning.Size = ((System.Drawing.Size)(resources.GetObject("PanelMerge3Warning.Size")));
            this.PanelMerge3Warning.TabIndex = ((int)(resources.GetObject("PanelMerge3Warning.TabIndex")));
            this.PanelMerge3Warning.Text = resources.GetString("PanelMerge3Warning.Text");
            this.PanelMerge3Warning.Visible = ((bool)(resources.GetObject("PanelMerge3Warning.Visible")));
            // 
            // LabelMerge3Warning
            // 
            this.LabelMerge3Warning.AccessibleDescription = ((string)(resources.GetObject("LabelMerge3Warning.AccessibleDescription")));
            this.LabelMerge3Warning.AccessibleName = ((string)(resources.GetObject("LabelMerge3Warning.AccessibleName")));
            this.LabelMerge3Warning.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("LabelMerge3Warning.Anchor")));
            this.LabelMerge3Warning.AutoSize = ((bool)(resources.GetObject("LabelMerge3Warning.AutoSize")));
            this.LabelMerge3Warning.BackColor = System.Drawing.Color.Transparent;
            this.LabelMerge3Warning.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("LabelMerge3Warning.Dock")));
            this.LabelMerge3Warning.Enabled = ((bool)(resources.GetObject("LabelMerge3Warning.Enabled")));
            this.LabelMerge3Warning.Font = ((System.Drawing.Font)(resources.GetObject("LabelMerge3Warning.Font")));
            this.LabelMerge3Warning.Image = ((System.Drawing.Image)(resources.GetObject("LabelMerge3Warning.Image")));
            this.LabelMerge3Warning.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("LabelMerge3Warning.ImageAlign")));
            this.LabelMerge3Warning.ImageIndex = ((int)(resources.GetObject("LabelMerge3Warning.ImageIndex")));
            this.LabelMerge3Warning.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("LabelMerge3Warning.ImeMode")));
            this.LabelMerge3Warning.Location = ((System.Drawing.Point)(resources.GetObject("LabelMerge3Warning.Location")));
            this.LabelMerge3Warning.Name = "LabelMerge3Warning";
            this.LabelMerge3Warning.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("LabelMerge3Warning.RightToLeft")));
            this.LabelMerge3Warning.Size = ((System.Drawing.Size)(resources.GetObject("LabelMerge3Warning.Size")));
            this.LabelMerge3Warning.TabIndex = ((int)(resources.GetObject("LabelMerge3Warning.TabIndex")));
            this.LabelMerge3Warning.Text = resources.GetString("LabelMerge3Warning.Text");
            this.LabelMerge3Warning.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("LabelMerge3Warning.TextAlign")));
            this.LabelMerge3Warning.Visible = ((bool)(resources.GetObject("LabelMerge3Warning.Visible")));
            // 
            // PictureBoxMerge3Warning
            // 
            this.PictureBoxMerge3Warning.AccessibleDescription = ((string)(resources.GetObject("PictureBoxMerge3Warning.AccessibleDescription")));
            this.PictureBoxMerge3Warning.AccessibleName = ((string)(resources.GetObject("PictureBoxMerge3Warning.AccessibleName")));
            this.PictureBoxMerge3Warning.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("PictureBoxMerge3Warning.Anchor")));
            this.PictureBoxMerge3Warning.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(184)), ((System.Byte)(248)));
            this.PictureBoxMerge3Warning.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("PictureBoxMerge3Warning.BackgroundImage")));
            this.PictureBoxMerge3Warning.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("PictureBoxMerge3Warning.Dock")));
            this.PictureBoxMerge3Warning.Enabled = ((bool)(resources.GetObject("PictureBoxMerge3Warning.Enabled")));
            this.PictureBoxMerge3Warning.Font = ((System.Drawing.Font)(resources.GetObject("PictureBoxMerge3Warning.Font")));
            this.PictureBoxMerge3Warning.Image = ((System.Drawing.Bitmap)(resources.GetObject("PictureBoxMerge3Warning.Image")));
            this.PictureBoxMerge3Warning.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("PictureBoxMerge3Warning.ImeMode")));
            this.PictureBoxMerge3Warning.Location = ((System.Drawing.Point)(resources.GetObject("PictureBoxMerge3Warning.Location")));
            this.PictureBoxMerge3Warning.Name = "PictureBoxMerge3Warning";
            this.PictureBoxMerge3Warning.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("PictureBoxMerge3Warning.RightToLeft")));
            this.PictureBoxMerge3Warning.Size = ((System.Drawing.Size)(resources.GetObject("PictureBoxMerge3Warning.Size")));
            this.PictureBoxMerge3Warning.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("PictureBoxMerge3Warning.SizeMode")));
            this.PictureBoxMerge3Warning.TabIndex = ((int)(resources.GetObject("PictureBoxMerge3Warning.TabIndex")));
            this.PictureBoxMerge3Warning.TabStop = false;
            this.PictureBoxMerge3Warning.Text = resources.GetString("PictureBoxMerge3Warning.Text");
            this.PictureBoxMerge3Warning.Visible = ((bool)(resources.GetObject("PictureBoxMerge3Warning.Visible")));
            // 
            // TimerRevert
            // 
            this.TimerRevert.Interval = 1000;
            this.TimerRevert.Tick += new System.EventHandler(this.TimerRevert_Tick);
            // 
            // PanelMonitorAdjust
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
                this.PanelMerge3Warning,
                this.PanelRefreshRate,
                this.PanelTimer,
                this.ImageLinkResetAdjustments,
                this.PanelVerticalSize,
                this.PanelMove,
                this.ImageLinkOK,
                this.ImageLinkCancel,
                this.ImageLinkApply,
                this.PanelHorizontalSize,
                this.PanelPruningWarning});
            this.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("$this.Dock")));
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "PanelMonitorAdjust";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            this.TabIndex = ((int)(resources.GetObject("$this.TabIndex")));
            this.Visible = ((bool)(resources.GetObject("$this.Visible")));
            this.Watermark = ((System.Drawing.Bitmap)(resources.GetObject("$this.Watermark")));
            this.Load += new System.EventHandler(this.PanelMonitorAdjust_Load);
            this.VisibleChanged += new System.EventHandler(this.PanelMonitorAdjust_VisibleChanged);
            this.PanelMove.ResumeLayout(false);
            this.PanelVerticalSize.ResumeLayout(false);
            this.PanelHorizontalSize.ResumeLayout(false);
            this.PanelTimer.ResumeLayout(false);
            this.PanelRefreshRate.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDownRefreshRate)).EndInit();
            this.PanelPruningWarning.ResumeLayout(false);
            this.PanelMerge3Warning.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        string ControlSubPanel.TitleText
        {
            get
            {
                return StringManager.GetString("PanelTitle.MonitorsAndTVs.MonitorAdjust");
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
                return StringManager.GetString("MonitorAdjustPanel.Description.Default");
            }
        }

        /// <summary>
        /// Write-only; the caller supplies the output to adjust before showing the panel.
        /// </summary>
        public IAttachedOutput SourceOutput
        {
            set
            {
                mSourceOutput = value;
            }
        }

        /// <summary>
        /// Runs once the control is loaded, so FindForm and Parent are available. Parent is cast
        /// directly to FormControlPanel, which throws if the panel is hosted anywhere else.
        /// </summary>
        private void PanelMonitorAdjust_Load(object sender, EventArgs e)
        {
            mParentForm = this.FindForm();

            FormControlPanel lsControlPanel = (FormControlPanel)Parent;
            mDescManager = lsControlPanel.ControlDescriptionManager;
            // Each group panel shares its description key with the buttons and labels inside it,
            // so every part of a group is paired with the same text.
            if (mDescManager != null)
            {
                mDescManager.AddControl(PanelPruningWarning, StringManager.GetString("MonitorAdjustPanel.Description.PruningWarning"));
                mDescManager.AddControl(PanelMerge3Warning, StringManager.GetString("MonitorAdjustPanel.Description.Merge3Warning"));

                mDescManager.AddControl(PanelMove, StringManager.GetString("MonitorAdjustPanel.Description.PanelPosition"));
                mDescManager.AddControl(LinkButtonMoveUp, StringManager.GetString("MonitorAdjustPanel.Description.PanelPosition"));
                mDescManager.AddControl(LinkButtonMoveLeft, StringManager.GetString("MonitorAdjustPanel.Description.PanelPosition"));
                mDescManager.AddControl(LinkButtonMoveDown, StringManager.GetString("MonitorAdjustPanel.Description.PanelPosition"));
                mDescManager.AddControl(LinkButtonMoveRight, StringManager.GetString("MonitorAdjustPanel.Description.PanelPosition"));

                mDescManager.AddControl(PanelVerticalSize, StringManager.GetString("MonitorAdjustPanel.Description.PanelVerticalSize"));
                mDescManager.AddControl(LinkButtonShrinkVertical, StringManager.GetString("MonitorAdjustPanel.Description.PanelVerticalSize"));
                mDescManager.AddControl(LinkButtonExpandVertical, StringManager.GetString("MonitorAdjustPanel.Description.PanelVerticalSize"));

                mDescManager.AddControl(PanelHorizontalSize, StringManager.GetString("MonitorAdjustPanel.Description.PanelHorizontalSize"));
                mDescManager.AddControl(LinkButtonShrinkHorizontal, StringManager.GetString("MonitorAdjustPanel.Description.PanelHorizontalSize"));
                mDescManager.AddControl(LinkButtonExpandHorizontal, StringManager.GetString("MonitorAdjustPanel.Description.PanelHorizontalSize"));

                mDescManager.AddControl(PanelRefreshRate, StringManager.GetString("MonitorAdjustPanel.Description.RefreshRate"));
                mDescManager.AddControl(NumericUpDownRefreshRate, StringManager.GetString("MonitorAdjustPanel.Description.RefreshRate"));
                mDescManager.AddControl(LabelRefreshRate, StringManager.GetString("MonitorAdjustPanel.Description.RefreshRate"));

                mDescManager.AddControl(PanelTimer, StringManager.GetString("MonitorAdjustPanel.Description.TimerDontRevert"));
                mDescManager.AddControl(ProgressBarAcceptSettings, StringManager.GetString("MonitorAdjustPanel.Description.TimerDontRevert"));
                mDescManager.AddControl(ImageLinkDontRevert, StringManager.GetString("MonitorAdjustPanel.Description.TimerDontRevert"));

                mDescManager.AddControl(ImageLinkResetAdjustments, StringManager.GetString("MonitorAdjustPanel.Description.DeleteAdjustments"));

                mDescManager.AddControl(ImageLinkOK, StringManager.GetString("MonitorAdjustPanel.Description.OK"));
                mDescManager.AddControl(ImageLinkApply, StringManager.GetString("MonitorAdjustPanel.Description.Apply"));
                mDescManager.AddControl(ImageLinkCancel, StringManager.GetString("MonitorAdjustPanel.Description.Cancel"));
            }
        }

        private void ParentForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Closing the form while the panel is visible ends adjust mode just as hiding the
            // panel would.
            DeactivateMonitorAdjust();
        }

        private void PanelMonitorAdjust_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                if (mParentForm != null)
                {
                    // Subscribed only on show and removed on hide, so the form's Closing event
                    // does not keep a stale handler.
                    mParentForm.Closing += new System.ComponentModel.CancelEventHandler(ParentForm_Closing);
                }

                mMonitorAdjuster = new MonitorAdjuster(this, mSourceOutput);
                if (mMonitorAdjuster != null)
                {
                    mMonitorAdjuster.AdjustmentChanged += new FeatureChangeHandler(AdjustmentChanged);

                    // The mode is recorded before adjusting begins, because DisplayChanged treats
                    // any later size or depth difference as an outside change.
                    mCurrentMode = mSourceOutput.PowerDeskCompatibleDisplay.Mode;
                    // Adjust mode is switched on before the snapshot is taken, and the controls
                    // are refreshed only if that snapshot succeeds.
                    mMonitorAdjuster.Adjusting = true;
                    if (mMonitorAdjuster.SaveCurrentAdjustmentState())
                    {
                        UpdateAllControls(false, false);
                    }

                    CustomSystemEvents.DisplayChanged += new EventHandler(DisplayChanged);
                }
            }
            else
            {
                if (mParentForm != null)
                {
                    mParentForm.Closing -= new System.ComponentModel.CancelEventHandler(ParentForm_Closing);
                }
                DeactivateMonitorAdjust();
            }
            // On both show and hide, the countdown is stopped and its bar emptied so that no
            // revert carries over between sessions.
            ResetProgressBarAndTimer(false);
        }

        /// <summary>
        /// forceResetToEnable enables the reset link regardless of CurrentModeCustomized and is
        /// used after commands. forceOKToEnable keeps OK enabled after Apply, when mChangesMade has
        /// just been cleared. After a reset, mCustomizationsReset overrides both flags and disables
        /// Apply and OK.
        /// </summary>
        private void UpdateAllControls(Boolean forceResetToEnable, Boolean forceOKToEnable)
        {
            if (mMonitorAdjuster != null)
            {
                this.Cursor = Cursors.WaitCursor;
                LinkButtonExpandVertical.Enabled = mMonitorAdjuster.CanExpandVertical;
                LinkButtonShrinkVertical.Enabled = mMonitorAdjuster.CanShrinkVertical;
                LinkButtonExpandHorizontal.Enabled = mMonitorAdjuster.CanExpandHorizontal;
                LinkButtonShrinkHorizontal.Enabled = mMonitorAdjuster.CanShrinkHorizontal;
                LinkButtonMoveRight.Enabled = mMonitorAdjuster.CanMoveRight;
                LinkButtonMoveDown.Enabled = mMonitorAdjuster.CanMoveDown;
                LinkButtonMoveLeft.Enabled = mMonitorAdjuster.CanMoveLeft;
                LinkButtonMoveUp.Enabled = mMonitorAdjuster.CanMoveUp;

                if (mCustomizationsReset)
                {
                    ImageLinkApply.Enabled = false;
                    ImageLinkOK.Enabled = false;
                }
                else
                {
                    ImageLinkApply.Enabled = mChangesMade;
                    if (forceOKToEnable)
                    {
                        ImageLinkOK.Enabled = true;
                    }
                    else
                    {
                        ImageLinkOK.Enabled = mChangesMade;
                    }
                }

                if (forceResetToEnable)
                {
                    ImageLinkResetAdjustments.Enabled = true;
                }
                else
                {
                    ImageLinkResetAdjustments.Enabled = mMonitorAdjuster.CurrentModeCustomized;
                }

                UpdatePruningWarning();
                UpdateMerge3Warning();

                // The adjuster's current rate is written back to the spinner under the guard, so
                // ValueChanged does not re-apply it.
                mInternalUpdate = true;
                NumericUpDownRefreshRate.Value = mMonitorAdjuster.RefreshRate;
                mInternalUpdate = false;

                this.Cursor = Cursors.Default;
            }
        }

        private void UpdatePruningWarning()
        {
            if (mMonitorAdjuster != null)
            {
                // The warning panel is visible exactly while the adjuster reports
                // OutsideWindowsPruning, and this is rechecked on every control refresh.
                PanelPruningWarning.Visible = mMonitorAdjuster.OutsideWindowsPruning;
            }
        }

        private void UpdateMerge3Warning()
        {
            IPowerDeskCompatibleAdapterSettings lsAdapterSettings = PowerDeskCompatibleAdapterSettings.FromAdapter(mSourceOutput.PowerDeskCompatibleAdapter);
            // The warning is shown only when the output's adapter is in FlexDesktop mode.
            PanelMerge3Warning.Visible = (lsAdapterSettings.DesktopMode == DesktopMode.FlexDesktop);
        }

        /// <summary>
        /// The timer is always stopped and the bar zeroed first, so a restart begins from an empty
        /// bar. PanelTimer, which holds the Don't Revert link, is enabled only while a countdown is
        /// running.
        /// </summary>
        private void ResetProgressBarAndTimer(Boolean restartTimer)
        {
            TimerRevert.Stop();
            ProgressBarAcceptSettings.Value = 0;
            PanelTimer.Enabled = false;
            if (restartTimer)
            {
                TimerRevert.Start();
                PanelTimer.Enabled = true;
            }
        }

        /// <summary>
        /// Shared tail of every successful move, resize or refresh change: it marks changes as
        /// pending, lifts the reset lock, enables the reset link and restarts the revert countdown.
        /// </summary>
        private void UpdateAfterCommand()
        {
            mChangesMade = true;
            mCustomizationsReset = false;
            UpdateAllControls(true, false);
            ResetProgressBarAndTimer(true);
        }

        /// <summary>
        /// The adjuster is detached and taken out of adjust mode only while it is still adjusting,
        /// so a second call after hide or close does nothing to the adjuster.
        /// </summary>
        private void DeactivateMonitorAdjust()
        {
            if (mMonitorAdjuster != null)
            {
                if (mMonitorAdjuster.Adjusting)
                {
                    mMonitorAdjuster.AdjustmentChanged -= new FeatureChangeHandler(AdjustmentChanged);
                    mMonitorAdjuster.Adjusting = false;
                }
            }

            CustomSystemEvents.DisplayChanged -= new EventHandler(DisplayChanged);
        }

        private void AdjustmentChanged(object sender, FeatureChanges changes)
        {
            // Notifications raised with this panel as the sender are ignored, because the panel
            // has already updated itself for its own commands.
            if (sender != this)
            {
                // In case of group change, cancel current operation.
                if ((changes & FeatureChanges.GroupReconfiguration) == FeatureChanges.GroupReconfiguration ||
                    (changes & FeatureChanges.DisplayChanged) == FeatureChanges.DisplayChanged)
                {
                    CancelOperation();
                }
                else if ((changes & FeatureChanges.MonitorAdjusted) == FeatureChanges.MonitorAdjusted)
                {
                    // Another source adjusted the monitor, so the buttons are refreshed and any
                    // pending countdown is dropped without reverting.
                    UpdateAllControls(false, false);
                    ResetProgressBarAndTimer(false);
                }
                else if ((changes & FeatureChanges.SelectionConfiguration) == FeatureChanges.SelectionConfiguration)
                {
                    // Only close the panel if we are not in adjust mode
                    if (mMonitorAdjuster.Adjusting == false)
                    {
                        this.ClosePanel();
                    }
                }
            }
        }

        private void NumericUpDownRefreshRate_ValueChanged(object sender, System.EventArgs e)
        {
            // The decimal value always fits in Int32 because the designer limits the spinner to 30
            // through 200. If the adjuster throws, the error is logged and the spinner is reset to
            // the adjuster's real rate.
            if ((mMonitorAdjuster != null) && (!mInternalUpdate))
            {
                try
                {
                    mMonitorAdjuster.RefreshRate = (Int32)NumericUpDownRefreshRate.Value;
                    UpdateAfterCommand();
                }
                catch (Exception ex)
                {
                    Log.WriteException(ex);
                    CancelRefreshSet();
                }
            }
        }

        private void TimerRevert_Tick(object sender, EventArgs e)
        {
            if (mMonitorAdjuster != null)
            {
                // With the ProgressBar defaults left in place (Maximum 100, Step 10), the bar
                // fills after ten one-second ticks, or about 10 s, and the state from the last
                // snapshot is then restored.
                ProgressBarAcceptSettings.PerformStep();
                if (ProgressBarAcceptSettings.Value == ProgressBarAcceptSettings.Maximum)
                {
                    if (mMonitorAdjuster.RestoreCurrentAdjustmentState())
                    {
                        // Passing mChangesMade as forceResetToEnable keeps the reset link enabled
                        // after a revert if changes were pending.
                        UpdateAllControls(mChangesMade, false);
                        ResetProgressBarAndTimer(false);
                    }
                }
            }
        }

        private void ImageLinkDontRevert_Click(object sender, EventArgs e)
        {
            if (mMonitorAdjuster != null)
            {
                // A new snapshot makes the current adjustments the revert target and stops the
                // countdown. mChangesMade is left set, so Apply and OK stay enabled.
                if (mMonitorAdjuster.SaveCurrentAdjustmentState())
                {
                    ResetProgressBarAndTimer(false);
                }
            }
        }

        private void NumericUpDownRefreshRate_Leave(object sender, System.EventArgs e)
        {
            if ((mMonitorAdjuster != null) && (!mInternalUpdate))
            {
                try
                {
                    Int32 value = mMonitorAdjuster.RefreshRate;
                    // The value is applied only if it differs from the adjuster's rate, so a rate
                    // already sent by ValueChanged is not sent a second time when focus leaves.
                    if (value != (Int32)NumericUpDownRefreshRate.Value)
                    {
                        mMonitorAdjuster.RefreshRate = (Int32)NumericUpDownRefreshRate.Value;
                        UpdateAfterCommand();
                    }
                }
                catch (Exception ex)
                {
                    Log.WriteException(ex);
                    CancelRefreshSet();
                }
            }
        }

        private void CancelRefreshSet()
        {
            if (mMonitorAdjuster != null)
            {
                // The spinner is rolled back under the guard so the rollback does not trigger
                // another set. Focus then returns to the spinner with a beep so the user sees that
                // the value was rejected.
                mInternalUpdate = true;
                NumericUpDownRefreshRate.Value = mMonitorAdjuster.RefreshRate;
                mInternalUpdate = false;
            }

            this.NumericUpDownRefreshRate.Focus();
            Win32Windows.MessageBeep(-1);
        }

        private void DisplayChanged(object sender, EventArgs e)
        {
            if (mSourceOutput.Valid)
            {
                // Only size and pixel depth are compared, so a change of refresh rate alone, such
                // as the one this panel makes, does not cancel adjust mode.
                if (!(mCurrentMode.Size.Equals(mSourceOutput.PowerDeskCompatibleDisplay.Mode.Size) &&
                    mCurrentMode.PixelDepth == mSourceOutput.PowerDeskCompatibleDisplay.Mode.PixelDepth))
                {
                    // If the display mode changes while we're in monitor adjust mode, cancel.
                    String lsCaption = StaticManagers.StringManager.GetString("Message.Caption.Generic");
                    String lsMessage = StaticManagers.StringManager.GetString("Message.Text.MonitorAdjustModeChanged");

                    // The cancel runs before the blocking message box, so the panel has already
                    // left adjust mode while the warning is shown.
                    ImageLinkCancel.PerformClick();
                    MessageBox.Show(this.mParentForm, lsMessage, lsCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else
            {
                // The output is no longer valid, so the panel cancels without showing a message.
                CancelOperation();
            }
        }

        private void ClosePanel()
        {
            FormControlPanel lsPanel = (FormControlPanel)Parent;
            lsPanel.ShowPreviousSubPanel();
        }

        /// <summary>
        /// Clears pending changes without saving and asks the host to show the previous sub-panel.
        /// Cancel, group or display changes, and OK all end here.
        /// </summary>
        private void CancelOperation()
        {
            mChangesMade = false;
            ClosePanel();
        }

        #region ImageLinks
        /// <summary>
        /// Each direction and size button follows the same pattern: UpdateAfterCommand runs only
        /// when the adjuster reports success, so a refused step leaves the flags and the countdown
        /// untouched.
        /// </summary>
        private void LinkButtonMoveUp_Click(object sender, EventArgs e)
        {
            if ((mMonitorAdjuster != null) && mMonitorAdjuster.MoveUp())
            {
                UpdateAfterCommand();
            }
        }

        private void LinkButtonMoveRight_Click(object sender, EventArgs e)
        {
            if ((mMonitorAdjuster != null) && mMonitorAdjuster.MoveRight())
            {
                UpdateAfterCommand();
            }
        }

        private void LinkButtonMoveDown_Click(object sender, EventArgs e)
        {
            if ((mMonitorAdjuster != null) && mMonitorAdjuster.MoveDown())
            {
                UpdateAfterCommand();
            }
        }

        private void LinkButtonMoveLeft_Click(object sender, EventArgs e)
        {
            if ((mMonitorAdjuster != null) && mMonitorAdjuster.MoveLeft())
            {
                UpdateAfterCommand();
            }
        }

        private void LinkButtonShrinkVertical_Click(object sender, EventArgs e)
        {
            if ((mMonitorAdjuster != null) && mMonitorAdjuster.ShrinkVertical())
            {
                UpdateAfterCommand();
            }
        }

        private void LinkButtonExpandVertical_Click(object sender, EventArgs e)
        {
            if ((mMonitorAdjuster != null) && mMonitorAdjuster.ExpandVertical())
            {
                UpdateAfterCommand();
            }
        }

        private void LinkButtonShrinkHorizontal_Click(object sender, EventArgs e)
        {
            if ((mMonitorAdjuster != null) && mMonitorAdjuster.ShrinkHorizontal())
            {
                UpdateAfterCommand();
            }
        }

        private void LinkButtonExpandHorizontal_Click(object sender, EventArgs e)
        {
            if ((mMonitorAdjuster != null) && mMonitorAdjuster.ExpandHorizontal())
            {
                UpdateAfterCommand();
            }
        }

        private void ImageLinkResetAdjustments_Click(object sender, EventArgs e)
        {
            if (mMonitorAdjuster != null)
            {
                // The three steps short-circuit in order: reset the live adjustments, delete the
                // stored customization, then take a new snapshot. If one fails, the later steps
                // are skipped and no flag changes. On success, Apply and OK are locked and no
                // countdown starts.
                if (mMonitorAdjuster.ResetCurrentModeCustomization() &&
                    mMonitorAdjuster.DeleteCurrentModeCustomization() &&
                    mMonitorAdjuster.SaveCurrentAdjustmentState())
                {
                    mCustomizationsReset = true;
                    mChangesMade = true;
                    UpdateAllControls(false, false);
                    ResetProgressBarAndTimer(false);
                }
            }
        }

        private void ImageLinkCancel_Click(object sender, EventArgs e)
        {
            CancelOperation();
        }

        private void ImageLinkApply_Click(object sender, EventArgs e)
        {
            if (mMonitorAdjuster != null)
            {
                // mChangesMade is cleared before saving so Apply turns off, while forceOKToEnable
                // keeps OK enabled on success. The countdown is stopped even if a save fails.
                mChangesMade = false;
                if (mMonitorAdjuster.SaveCurrentModeCustomization() &&
                    mMonitorAdjuster.SaveCurrentAdjustmentState())
                {
                    UpdateAllControls(false, true);
                }

                ResetProgressBarAndTimer(false);
            }
        }

        private void ImageLinkOK_Click(object sender, EventArgs e)
        {
            // OK saves only when changes are pending and ignores the save results. Then, like
            // Cancel, it closes the panel through CancelOperation.
            if ((mMonitorAdjuster != null) && mChangesMade)
            {
                mMonitorAdjuster.SaveCurrentModeCustomization();
                mMonitorAdjuster.SaveCurrentAdjustmentState();
            }
            mCustomizationsReset = false;
            CancelOperation();
        }
        #endregion
    }
}
