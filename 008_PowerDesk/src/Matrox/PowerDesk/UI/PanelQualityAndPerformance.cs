/*
 * Shows a control-panel sub-panel with three image links: one opens the desktop quality panel, one
 * opens a games and 3D panel, and one returns to the previous sub-panel. The Load handler and
 * every click handler cast Parent to FormControlPanel and call into it, so the panel only works
 * inside that form. Load borrows the parent's description manager and registers a description for
 * each link. The games link prefers a panel type supplied by a plugin assembly over the built-in
 * one.
 */
namespace Matrox.PowerDesk.UI
{
    using System;
    using System.Drawing;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Reflection;
    using Matrox.ResourceManagement;

    /// <summary>
    /// Summary description for PanelQualityAndPerformance.
    /// </summary>
    internal class PanelQualityAndPerformance : SolleNix.PanelWatermark, ControlSubPanel
    {
        private SolleNix.ImageLink ImageLinkBack;
        private SolleNix.ImageLink ImageLinkDesktop;
        private SolleNix.ImageLink ImageLinkGamesAnd3D;

        /// <summary>
        /// Borrowed from the parent in the Load handler, so it stays null until the panel has
        /// loaded.
        /// </summary>
        private ControlDescriptionManager mDescManager = null;
        private Image mDefaultImage = null;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public PanelQualityAndPerformance()
        {
            //
            // Required for Windows.Forms Class Composition Designer support
            //
            InitializeComponent();

            // Read once here, so DefaultImage returns the same Image instance on every call.
            mDefaultImage = SolvitraResourceReader.ReadImage(Assembly.GetExecutingAssembly(), "Performance.png");
        }


        #region private methods

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }


        #region Windows Forms Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PanelQualityAndPerformance));
            this.ImageLinkBack = new SolleNix.ImageLink();
            this.ImageLinkDesktop = new SolleNix.ImageLink();
            this.ImageLinkGamesAnd3D = new SolleNix.ImageLink();

            this.SuspendLayout();

            // ImageLinkBack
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
            this.ImageLinkBack.HoveringImage = ((System.Drawing.Image)(System.Drawing.Bitmap)(resources.GetObject("ImageLinkBack.HoveringImage")));
            this.ImageLinkBack.HoverLinkColor = System.Drawing.SystemColors.HotTrack;
            this.ImageLinkBack.Image = ((System.Drawing.Image)(System.Drawing.Bitmap)(resources.GetObject("ImageLinkBack.Image")));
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

            // ImageLinkDesktop
            this.ImageLinkDesktop.AccessibleDescription = ((string)(resources.GetObject("ImageLinkDesktop.AccessibleDescription")));
            this.ImageLinkDesktop.AccessibleName = ((string)(resources.GetObject("ImageLinkDesktop.AccessibleName")));
            this.ImageLinkDesktop.ActiveLinkColor = System.Drawing.SystemColors.ControlText;
            this.ImageLinkDesktop.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ImageLinkDesktop.Anchor")));
            this.ImageLinkDesktop.AutoScroll = ((bool)(resources.GetObject("ImageLinkDesktop.AutoScroll")));
            this.ImageLinkDesktop.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ImageLinkDesktop.AutoScrollMargin")));
            this.ImageLinkDesktop.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ImageLinkDesktop.AutoScrollMinSize")));
            this.ImageLinkDesktop.BackColor = System.Drawing.Color.Transparent;
            this.ImageLinkDesktop.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ImageLinkDesktop.BackgroundImage")));
            this.ImageLinkDesktop.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ImageLinkDesktop.Dock")));
            this.ImageLinkDesktop.Enabled = ((bool)(resources.GetObject("ImageLinkDesktop.Enabled")));
            this.ImageLinkDesktop.Font = ((System.Drawing.Font)(resources.GetObject("ImageLinkDesktop.Font")));
            this.ImageLinkDesktop.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ImageLinkDesktop.HoveringImage = ((System.Drawing.Image)(System.Drawing.Bitmap)(resources.GetObject("ImageLinkDesktop.HoveringImage")));
            this.ImageLinkDesktop.HoverLinkColor = System.Drawing.SystemColors.HotTrack;
            this.ImageLinkDesktop.Image = ((System.Drawing.Image)(System.Drawing.Bitmap)(resources.GetObject("ImageLinkDesktop.Image")));
            this.ImageLinkDesktop.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ImageLinkDesktop.ImeMode")));
            this.ImageLinkDesktop.LinkColor = System.Drawing.SystemColors.ControlText;
            this.ImageLinkDesktop.Location = ((System.Drawing.Point)(resources.GetObject("ImageLinkDesktop.Location")));
            this.ImageLinkDesktop.Name = "ImageLinkDesktop";
            this.ImageLinkDesktop.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ImageLinkDesktop.RightToLeft")));
            this.ImageLinkDesktop.Size = ((System.Drawing.Size)(resources.GetObject("ImageLinkDesktop.Size")));
            this.ImageLinkDesktop.TabIndex = ((int)(resources.GetObject("ImageLinkDesktop.TabIndex")));
            this.ImageLinkDesktop.TabStop = true;
            this.ImageLinkDesktop.Text = resources.GetString("ImageLinkDesktop.Text");
            this.ImageLinkDesktop.Visible = ((bool)(resources.GetObject("ImageLinkDesktop.Visible")));
            this.ImageLinkDesktop.Click += new System.EventHandler(this.ImageLinkDesktop_Click);

            // ImageLinkGamesAnd3D
            this.ImageLinkGamesAnd3D.AccessibleDescription = ((string)(resources.GetObject("ImageLinkGamesAnd3D.AccessibleDescription")));
            this.ImageLinkGamesAnd3D.AccessibleName = ((string)(resources.GetObject("ImageLinkGamesAnd3D.AccessibleName")));
            this.ImageLinkGamesAnd3D.ActiveLinkColor = System.Drawing.SystemColors.ControlText;
            this.ImageLinkGamesAnd3D.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ImageLinkGamesAnd3D.Anchor")));
            this.ImageLinkGamesAnd3D.AutoScroll = ((bool)(resources.GetObject("ImageLinkGamesAnd3D.AutoScroll")));
            this.ImageLinkGamesAnd3D.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ImageLinkGamesAnd3D.AutoScrollMargin")));
            this.ImageLinkGamesAnd3D.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ImageLinkGamesAnd3D.AutoScrollMinSize")));
            this.ImageLinkGamesAnd3D.BackColor = System.Drawing.Color.Transparent;
            this.ImageLinkGamesAnd3D.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ImageLinkGamesAnd3D.BackgroundImage")));
            this.ImageLinkGamesAnd3D.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ImageLinkGamesAnd3D.Dock")));
            this.ImageLinkGamesAnd3D.Enabled = ((bool)(resources.GetObject("ImageLinkGamesAnd3D.Enabled")));
            this.ImageLinkGamesAnd3D.Font = ((System.Drawing.Font)(resources.GetObject("ImageLinkGamesAnd3D.Font")));
            this.ImageLinkGamesAnd3D.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ImageLinkGamesAnd3D.HoveringImage = ((System.Drawing.Image)(System.Drawing.Bitmap)(resources.GetObject("ImageLinkGamesAnd3D.HoveringImage")));
            this.ImageLinkGamesAnd3D.HoverLinkColor = System.Drawing.SystemColors.HotTrack;
            this.ImageLinkGamesAnd3D.Image = ((System.Drawing.Image)(System.Drawing.Bitmap)(resources.GetObject("ImageLinkGamesAnd3D.Image")));
            this.ImageLinkGamesAnd3D.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ImageLinkGamesAnd3D.ImeMode")));
            this.ImageLinkGamesAnd3D.LinkColor = System.Drawing.SystemColors.ControlText;
            this.ImageLinkGamesAnd3D.Location = ((System.Drawing.Point)(resources.GetObject("ImageLinkGamesAnd3D.Location")));
            this.ImageLinkGamesAnd3D.Name = "ImageLinkGamesAnd3D";
            this.ImageLinkGamesAnd3D.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ImageLinkGamesAnd3D.RightToLeft")));
            this.ImageLinkGamesAnd3D.Size = ((System.Drawing.Size)(resources.GetObject("ImageLinkGamesAnd3D.Size")));
            this.ImageLinkGamesAnd3D.TabIndex = ((int)(resources.GetObject("ImageLinkGamesAnd3D.TabIndex")));
            this.ImageLinkGamesAnd3D.TabStop = true;
            this.ImageLinkGamesAnd3D.Text = resources.GetString("ImageLinkGamesAnd3D.Text");
            this.ImageLinkGamesAnd3D.Visible = ((bool)(resources.GetObject("ImageLinkGamesAnd3D.Visible")));
            this.ImageLinkGamesAnd3D.Click += new System.EventHandler(this.ImageLinkD3D_Click);

            // ctrl
            this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
            this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
            this.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("$this.Anchor")));
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackColor = Color.FromArgb(160, 184, 248);
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.ImageLinkGamesAnd3D,
                this.ImageLinkDesktop,
                this.ImageLinkBack});
            this.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("$this.Dock")));
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "PanelQualityAndPerformance";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            this.TabIndex = ((int)(resources.GetObject("$this.TabIndex")));
            this.Visible = ((bool)(resources.GetObject("$this.Visible")));
            this.Watermark = ((System.Drawing.Image)(System.Drawing.Bitmap)(resources.GetObject("$this.Watermark")));
            this.Load += new System.EventHandler(this.PanelQualityAndPerformance_Load);

            this.ResumeLayout(false);

        }
        #endregion

        string ControlSubPanel.TitleText
        {
            // Looked up through the string manager on every read rather than cached.
            get { return StaticManagers.StringManager.GetString("PanelTitle.QualityAndPerformance"); }
        }

        Image ControlSubPanel.DefaultImage
        {
            get { return mDefaultImage; }
        }

        string ControlSubPanel.DefaultText 
        {
            get { return StaticManagers.StringManager.GetString("PanelQualityAndPerformance.Description.Default");}
        }
        
        private void ClosePanel()
        {
            FormControlPanel parent = (FormControlPanel) this.Parent;
            // The parent decides which sub-panel counts as previous.
            parent.ShowPreviousSubPanel();
        }
        #endregion

        #region events

        private void PanelQualityAndPerformance_Load(object sender, System.EventArgs e)
        {
            // Throws InvalidCastException if the parent is not a FormControlPanel; a null Parent
            // passes the cast and fails on the next line.
            FormControlPanel parent = (FormControlPanel) this.Parent;
            mDescManager = parent.ControlDescriptionManager;

            // Get the descriptions
            string description_Desktop = StaticManagers.StringManager.GetString("PanelQualityAndPerformance.Description.Desktop");
            string description_GamesAnd3d = StaticManagers.StringManager.GetString("PanelQualityAndPerformance.Description.GamesAnd3D");
            string sBack = StaticManagers.StringManager.GetString("ControlPanel.Description.Back");

            // Init the description of the panel elements
            mDescManager.AddControl(this.ImageLinkDesktop, description_Desktop);
            mDescManager.AddControl(this.ImageLinkGamesAnd3D, description_GamesAnd3d);
            mDescManager.AddControl(this.ImageLinkBack, sBack);
        }

        private void ImageLinkDesktop_Click(object sender, System.EventArgs e)
        {
            FormControlPanel parent = (FormControlPanel) this.Parent;
            // Change the subpanel
            parent.ShowSubPanel(typeof(PanelQualityAndPerformanceForDesktop));
        }

        private void ImageLinkD3D_Click(object sender, System.EventArgs e)
        {
			// Go to the 3D panel

			// default: the standard panel
			Type panelToShow = null;

			// othwerise, if one registered one, use it
			foreach (Assembly plugin in PowerDeskPlugins.Plugins)
			{
				// If a plugin's types can't be loaded, GetTypes throws and this handler ends
				// without showing any panel.
				foreach (Type type in plugin.GetTypes())
				{
					// we are looking for special panels only (panels that can replace standard ones)
					if (type.IsDefined(typeof(PanelQualityAndPerfAndGamesOverride), true))
					{
						panelToShow = type;
						// The break leaves only the inner loop, so scanning goes on through later
						// plugins. If plugins A and B both mark a type, B's type is shown; within
						// one assembly, the first marked type wins.
						break;
					}
				}
			}

			FormControlPanel parent = (FormControlPanel) this.Parent;
			if (panelToShow != null)
			{
				parent.ShowSubPanel(panelToShow);
			}
			else
			{
				// The built-in panel is used when no plugin type carries the override attribute,
				// including when no plugins are registered.
				parent.ShowSubPanel(typeof(PanelQualityAndPerformanceForGamesAnd3D));
			}				
        }

        private void ImageLinkBack_Click(object sender, System.EventArgs e)
        {
            ClosePanel();
        }
        #endregion

    }
}
