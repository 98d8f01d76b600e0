/*
 * A control-panel sub-panel that shows a device view of attached outputs and links to zoom and
 * pixel-touch settings for the selected output. On load it registers hover descriptions for its
 * four child controls with the parent panel's shared description manager. The device view manager
 * is built the first time the panel becomes visible. Each later show or view refresh reselects the
 * first attached output and recomputes which feature links are enabled. The feature links hand the
 * selected output to the target sub-panel before showing it, and Back returns to the previous
 * sub-panel.
 */
namespace Matrox.PowerDesk.UI
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Reflection;

	using Matrox.ResourceManagement;

	using SolleNix;
	using Matrox.PowerDesk.Devices;
	using Matrox.PowerDesk.Features;

	using Matrox.PowerDesk.UI.DeviceView;


	internal class PanelZoomAndPixelTouch : PanelWatermark, ControlSubPanel
	{
		private SolleNix.RenderPanel PanelDeviceView;
		private SolleNix.ImageLink ImageLinkBack;
		private SolleNix.ImageLink ImageLinkZoom;
		private SolleNix.ImageLink ImageLinkPixelTouch;

		private DeviceViewManager mView = null;
		/// <summary>
		/// Read once in the constructor from an embedded resource and exposed through
		/// ControlSubPanel.DefaultImage.
		/// </summary>
		private Image mDefaultImage = null;

		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Owned by the parent FormControlPanel; this panel only registers controls with it and
		/// never disposes it.
		/// </summary>
		private ControlDescriptionManager mDescManager = null;


		public PanelZoomAndPixelTouch()
		{
			InitializeComponent();
			PanelDeviceView.AllowBackgroundPaint( false );

			mDefaultImage = SolvitraResourceReader.ReadImage( Assembly.GetExecutingAssembly(), "Zoom Settings.png" );
		}


		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
				{
					components.Dispose();
				}
				// Still null if the panel was never shown, because the view manager is created
				// only on the first visible change; its handlers are detached before it is
				// disposed.
				if( mView != null )
				{
					mView.AttachedOutputClicked -= new DeviceViewManager.AttachedOutputClickHandler(this.PanelZoomAndPixelTouch_AttachedOutputClicked);
					mView.DeviceViewRefresh -= new DeviceViewManager.DeviceViewRefreshHandler(this.DeviceViewManager_DeviceViewRefresh);
					mView.Dispose();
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PanelZoomAndPixelTouch));
			this.PanelDeviceView = new SolleNix.RenderPanel();
			this.ImageLinkBack = new SolleNix.ImageLink();
			this.ImageLinkZoom = new SolleNix.ImageLink();
			this.ImageLinkPixelTouch = new SolleNix.ImageLink();
			this.SuspendLayout();
			// 
			// PanelDeviceView
			// 
			this.PanelDeviceView.AccessibleDescription = ((string)(resources.GetObject("PanelDeviceView.AccessibleDescription")));
			this.PanelDeviceView.AccessibleName = ((string)(resources.GetObject("PanelDeviceView.AccessibleName")));
			this.PanelDeviceView.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("PanelDeviceView.Anchor")));
			this.PanelDeviceView.AutoScroll = ((bool)(resources.GetObject("PanelDeviceView.AutoScroll")));
			this.PanelDeviceView.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("PanelDeviceView.AutoScrollMargin")));
			this.PanelDeviceView.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("PanelDeviceView.AutoScrollMinSize")));
			this.PanelDeviceView.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(67)), ((System.Byte)(78)), ((System.Byte)(203)));
			this.PanelDeviceView.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("PanelDeviceView.BackgroundImage")));
			this.PanelDeviceView.Cursor = System.Windows.Forms.Cursors.Hand;
			this.PanelDeviceView.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("PanelDeviceView.Dock")));
			this.PanelDeviceView.DoubleBuffered = true;
			this.PanelDeviceView.Enabled = ((bool)(resources.GetObject("PanelDeviceView.Enabled")));
			this.PanelDeviceView.Font = ((System.Drawing.Font)(resources.GetObject("PanelDeviceView.Font")));
			this.PanelDeviceView.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("PanelDeviceView.ImeMode")));
			this.PanelDeviceView.Location = ((System.Drawing.Point)(resources.GetObject("PanelDeviceView.Location")));
			this.PanelDeviceView.Name = "PanelDeviceView";
			this.PanelDeviceView.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("PanelDeviceView.RightToLeft")));
			this.PanelDeviceView.Size = ((System.Drawing.Size)(resources.GetObject("PanelDeviceView.Size")));
			this.PanelDeviceView.TabIndex = ((int)(resources.GetObject("PanelDeviceView.TabIndex")));
			this.PanelDeviceView.TabStop = true;
			this.PanelDeviceView.Text = resources.GetString("PanelDeviceView.Text");
			this.PanelDeviceView.Visible = ((bool)(resources.GetObject("PanelDeviceView.Visible")));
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
			// ImageLinkZoom
			// 
			this.ImageLinkZoom.AccessibleDescription = ((string)(resources.GetObject("ImageLinkZoom.AccessibleDescription")));
			this.ImageLinkZoom.AccessibleName = ((string)(resources.GetObject("ImageLinkZoom.AccessibleName")));
			this.ImageLinkZoom.ActiveLinkColor = System.Drawing.SystemColors.ControlText;
			this.ImageLinkZoom.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ImageLinkZoom.Anchor")));
			this.ImageLinkZoom.AutoScroll = ((bool)(resources.GetObject("ImageLinkZoom.AutoScroll")));
			this.ImageLinkZoom.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ImageLinkZoom.AutoScrollMargin")));
			this.ImageLinkZoom.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ImageLinkZoom.AutoScrollMinSize")));
			this.ImageLinkZoom.BackColor = System.Drawing.Color.Transparent;
			this.ImageLinkZoom.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ImageLinkZoom.BackgroundImage")));
			this.ImageLinkZoom.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ImageLinkZoom.Dock")));
			this.ImageLinkZoom.Enabled = ((bool)(resources.GetObject("ImageLinkZoom.Enabled")));
			this.ImageLinkZoom.Font = ((System.Drawing.Font)(resources.GetObject("ImageLinkZoom.Font")));
			this.ImageLinkZoom.ForeColor = System.Drawing.SystemColors.ControlText;
			this.ImageLinkZoom.HoveringImage = ((System.Drawing.Image)(resources.GetObject("ImageLinkZoom.HoveringImage")));
			this.ImageLinkZoom.HoverLinkColor = System.Drawing.SystemColors.HotTrack;
			this.ImageLinkZoom.Image = ((System.Drawing.Image)(resources.GetObject("ImageLinkZoom.Image")));
			this.ImageLinkZoom.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ImageLinkZoom.ImeMode")));
			this.ImageLinkZoom.LinkColor = System.Drawing.SystemColors.ControlText;
			this.ImageLinkZoom.Location = ((System.Drawing.Point)(resources.GetObject("ImageLinkZoom.Location")));
			this.ImageLinkZoom.Name = "ImageLinkZoom";
			this.ImageLinkZoom.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ImageLinkZoom.RightToLeft")));
			this.ImageLinkZoom.Size = ((System.Drawing.Size)(resources.GetObject("ImageLinkZoom.Size")));
			this.ImageLinkZoom.TabIndex = ((int)(resources.GetObject("ImageLinkZoom.TabIndex")));
			this.ImageLinkZoom.TabStop = true;
			this.ImageLinkZoom.Text = resources.GetString("ImageLinkZoom.Text");
			this.ImageLinkZoom.Visible = ((bool)(resources.GetObject("ImageLinkZoom.Visible")));
			this.ImageLinkZoom.Click += new System.EventHandler(this.ImageLinkZoom_Click);
			// 
			// ImageLinkPixelTouch
			// 
			this.ImageLinkPixelTouch.AccessibleDescription = ((string)(resources.GetObject("ImageLinkPixelTouch.AccessibleDescription")));
			this.ImageLinkPixelTouch.AccessibleName = ((string)(resources.GetObject("ImageLinkPixelTouch.AccessibleName")));
			this.ImageLinkPixelTouch.ActiveLinkColor = System.Drawing.SystemColors.ControlText;
			this.ImageLinkPixelTouch.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ImageLinkPixelTouch.Anchor")));
			this.ImageLinkPixelTouch.AutoScroll = ((bool)(resources.GetObject("ImageLinkPixelTouch.AutoScroll")));
			this.ImageLinkPixelTouch.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ImageLinkPixelTouch.AutoScrollMargin")));
			this.ImageLinkPixelTouch.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ImageLinkPixelTouch.AutoScrollMinSize")));
			this.ImageLinkPixelTouch.BackColor = System.Drawing.Color.Transparent;
			this.ImageLinkPixelTouch.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ImageLinkPixelTouch.BackgroundImage")));
			this.ImageLinkPixelTouch.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ImageLinkPixelTouch.Dock")));
			this.ImageLinkPixelTouch.Enabled = ((bool)(resources.GetObject("ImageLinkPixelTouch.Enabled")));
			this.ImageLinkPixelTouch.Font = ((System.Drawing.Font)(resources.GetObject("ImageLinkPixelTouch.Font")));
			this.ImageLinkPixelTouch.ForeColor = System.Drawing.SystemColors.ControlText;
			this.ImageLinkPixelTouch.HoveringImage = ((System.Drawing.Image)(resources.GetObject("ImageLinkPixelTouch.HoveringImage")));
			this.ImageLinkPixelTouch.HoverLinkColor = System.Drawing.SystemColors.HotTrack;
			this.ImageLinkPixelTouch.Image = ((System.Drawing.Image)(resources.GetObject("ImageLinkPixelTouch.Image")));
			this.ImageLinkPixelTouch.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ImageLinkPixelTouch.ImeMode")));
			this.ImageLinkPixelTouch.LinkColor = System.Drawing.SystemColors.ControlText;
			this.ImageLinkPixelTouch.Location = ((System.Drawing.Point)(resources.GetObject("ImageLinkPixelTouch.Location")));
			this.ImageLinkPixelTouch.Name = "ImageLinkPixelTouch";
			this.ImageLinkPixelTouch.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ImageLinkPixelTouch.RightToLeft")));
			this.ImageLinkPixelTouch.Size = ((System.Drawing.Size)(resources.GetObject("ImageLinkPixelTouch.Size")));
			this.ImageLinkPixelTouch.TabIndex = ((int)(resources.GetObject("ImageLinkPixelTouch.TabIndex")));
			this.ImageLinkPixelTouch.TabStop = true;
			this.ImageLinkPixelTouch.Text = resources.GetString("ImageLinkPixelTouch.Text");
			this.ImageLinkPixelTouch.Visible = ((bool)(resources.GetObject("ImageLinkPixelTouch.Visible")));
			this.ImageLinkPixelTouch.Click += new System.EventHandler(this.ImageLinkPixelTouch_Click);
			// 
			// PanelZoomAndPixelTouch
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
																		  this.ImageLinkPixelTouch,
																		  this.ImageLinkZoom,
																		  this.ImageLinkBack,
																		  this.PanelDeviceView});
			this.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("$this.Dock")));
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "PanelZoomAndPixelTouch";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.TabIndex = ((int)(resources.GetObject("$this.TabIndex")));
			this.Visible = ((bool)(resources.GetObject("$this.Visible")));
			this.Watermark = ((System.Drawing.Image)(resources.GetObject("$this.Watermark")));
			this.Load += new System.EventHandler(this.PanelZoomAndPixelTouch_Load);
			this.VisibleChanged += new System.EventHandler(this.PanelZoomAndPixelTouch_VisibleChanged);
			this.ResumeLayout(false);

		}
		#endregion


		#region Interface methods and getters


		string ControlSubPanel.TitleText
		{
			get { return StaticManagers.StringManager.GetString( "PanelTitle.Zoom" ); }
		}


		Image ControlSubPanel.DefaultImage
		{
			get { return mDefaultImage; }
		}


		string ControlSubPanel.DefaultText
		{
			get { return StaticManagers.StringManager.GetString( "PanelZoomAndPixelTouch.Description.Default" ); }
		}
		
		
		#endregion



		#region Misc handlers methods


		private void PanelZoomAndPixelTouch_Load(object sender,  EventArgs e)
		{
			// The cast requires the parent to be a FormControlPanel; a null Parent makes the next
			// line throw.
			FormControlPanel parent = (FormControlPanel)Parent;
			mDescManager = parent.ControlDescriptionManager;

			string descriptionModeDesktop = StaticManagers.StringManager.GetString( "ZoomAndPixelTouchPanel.Description.DeviceView" );
			string descriptionZoom = StaticManagers.StringManager.GetString( "ZoomAndPixelTouchPanel.Description.Zoom" );
			string descriptionPixelTouch = StaticManagers.StringManager.GetString( "ZoomAndPixelTouchPanel.Description.PixelTouch" );
			string descriptionBack = StaticManagers.StringManager.GetString( "ControlPanel.Description.Back" );

			// AddControl returns false without subscribing again when a control is already
			// registered, because the duplicate Hashtable key throws and is logged.
			mDescManager.AddControl( PanelDeviceView, descriptionModeDesktop );
			mDescManager.AddControl( ImageLinkZoom, descriptionZoom );
			mDescManager.AddControl( ImageLinkPixelTouch, descriptionPixelTouch );
			mDescManager.AddControl( ImageLinkBack, descriptionBack );
		}


		private void PanelZoomAndPixelTouch_VisibleChanged(object sender, System.EventArgs e)
		{
			if( Visible )
			{
				// Reused on later visibility changes, so the event handlers are attached only
				// once.
				if( mView == null )
				{
					mView = new DeviceViewManager( PanelDeviceView, DeviceViewStyle.ShowOutputs );
					mView.AttachedOutputClicked += new DeviceViewManager.AttachedOutputClickHandler(this.PanelZoomAndPixelTouch_AttachedOutputClicked);
					mView.DeviceViewRefresh += new DeviceViewManager.DeviceViewRefreshHandler(this.DeviceViewManager_DeviceViewRefresh);
				}

				RefreshSelectedDevice();
				UpdateFeaturesImageLinks();
			}
		}


		private void DeviceViewManager_DeviceViewRefresh( object sender, System.EventArgs args )
		{
			RefreshSelectedDevice();
			UpdateFeaturesImageLinks();
		}


		private void RefreshSelectedDevice()
		{
			// Only desktop components can be picked; displays that are not PowerDesk-compatible
			// are then excluded one by one.
			mView.AdaptersSelectable = false;
			mView.OutputsSelectable = false;
			mView.DesktopComponentsSelectable = true;

			foreach( IAttachedDisplay display in mView.Displays )
			{
				if( !PowerDeskCompatibleDisplay.IsCompatible( display ) )
				{
					mView.MakeDeviceSelectable( display, false );
				}
			}

			// With no attached output nothing is selected, and UpdateFeaturesImageLinks then
			// disables both links.
			if( mView.AttachedOutputs.Length > 0 )
			{
				mView.SelectDevice( mView.AttachedOutputs[0] );
			}
		}



		private void UpdateFeaturesImageLinks()
		{
			// A null selection, such as when no output is attached, disables both feature links.
			IAttachedOutput output=(IAttachedOutput)mView.SelectedDevice;
			if( output==null )
			{
				ImageLinkZoom.Enabled=false;
				ImageLinkPixelTouch.Enabled=false;
				return;
			}
			IPowerDeskCompatibleAdapter powerDeskAdapter=output.PowerDeskCompatibleAdapter;

			// The non-short-circuit & evaluates the source-combination check even when zoom is
			// unsupported; the check is given only this one output.
			ImageLinkZoom.Enabled=Zoom.IsSupported( powerDeskAdapter )&Zoom.IsSourceCombinationValid( powerDeskAdapter, new IAttachedOutput[] { output } );
			
			IPixelTouch pixelTouch=null;
			// The pixel-touch instance is fetched only for a valid output, and the link is enabled
			// only if every attribute is adjustable.
			if( PixelTouch.IsOutputValid( output ) )
			{
				pixelTouch=PixelTouchSingleton.GetInstance( output );
			}				

			if( ( pixelTouch!=null )&&pixelTouch.IsAdjustable( PixelTouchAttribute.All ) )
			{
				ImageLinkPixelTouch.Enabled=true;
			}
			else
			{
				ImageLinkPixelTouch.Enabled=false;
			}				
		}


		private void ClosePanel()
		{
			FormControlPanel parent = (FormControlPanel)Parent;
			parent.ShowPreviousSubPanel();
		}
		
		
		private void PanelZoomAndPixelTouch_AttachedOutputClicked(object sender, DeviceViewManager.AttachedOutputClickEventArgs e)
		{
			UpdateFeaturesImageLinks();
		}



		#endregion



		#region ImageLink event handlers


		private void ImageLinkZoom_Click(object sender, EventArgs e)
		{
			FormControlPanel parent = (FormControlPanel)Parent;

			parent.AddPanel( typeof( PanelZoom ) );
			// FindSubPanel may return null, in which case no source output is passed but the
			// sub-panel is still shown.
			PanelZoom panel = (PanelZoom)parent.FindSubPanel( typeof( PanelZoom ) );
			
			if( panel!=null )
			{
				// The output is assigned before ShowSubPanel runs, so it is already set when the
				// sub-panel is displayed.
				panel.SourceOutput=(IAttachedOutput)mView.SelectedDevice;
			}
			
			parent.ShowSubPanel( typeof( PanelZoom ) );
		}
		

		private void ImageLinkPixelTouch_Click(object sender, EventArgs e)
		{
			FormControlPanel parent = (FormControlPanel)Parent;

			parent.AddPanel( typeof( PanelPixelTouch ) );
			PanelPixelTouch panel = (PanelPixelTouch)parent.FindSubPanel( typeof( PanelPixelTouch ) );
			
			if( panel!=null )
			{
				// Same order as the zoom link: the output is assigned before the sub-panel is
				// shown.
				panel.SourceOutput=(IAttachedOutput)mView.SelectedDevice;
			}
			
			parent.ShowSubPanel( typeof( PanelPixelTouch ) );
		}
		
		private void ImageLinkBack_Click(object sender, EventArgs e)
		{
			ClosePanel();
		}
		
		
		#endregion
						
	}
}
