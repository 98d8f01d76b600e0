using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Matrox.ResourceManagement;

namespace Matrox.PowerDesk.UI {
public partial class FormControlPanel : Form
{
	private System.Windows.Forms.Label headerLabel;
	private System.Windows.Forms.Panel displayPanel;
	private System.Windows.Forms.Label descriptionLabel;
	private System.Windows.Forms.PictureBox descriptionPicture;
	private System.Windows.Forms.Panel imagePanel;
	private System.Windows.Forms.Panel dragPanel;
	private System.Windows.Forms.Panel dragPanelMask;
	private ControlDescriptionManager hoverView; //Shows the description of the tile under the mouse.
	private FormPositionManager formStatePersister;
	/// <summary>
	/// Navigation history. The bottom entry is the home panel pushed in OnLoad, and ShowPreviousSubPanel peeks
	/// after popping, so it must never be popped.
	/// </summary>
	private Stack    panelStack = new Stack();
	private Image    panelHeaderIcon;
	private string   panelHeaderIconText;
	private Size     initialSize;
	private FormPalettizedWorkAround visualRefreshHelper = new FormPalettizedWorkAround();

	private System.ComponentModel.IContainer components = null;

	/// <summary>
	/// Constructor
	/// </summary>
	public FormControlPanel()
	{
		this.InitializeComponent( );

		//Better painting
		this.SetStyle(ControlStyles.UserPaint | ControlStyles.DoubleBuffer | ControlStyles.AllPaintingInWmPaint, true );

		AllControlsVisualRefresh( );

		// Font base size the form was designed at. Sub panels and the minimum size are scaled by
		// the current font size over this.
		initialSize = AutoScaleBaseSize;

		// Unsubscribed in Dispose with an equal delegate. Static and system events hold the form
		// alive until then.
		CustomSystemEvents.DisplayChanged += new System.EventHandler(this.OnThemeChanged);
		Microsoft.Win32.SystemEvents.UserPreferenceChanged += new Microsoft.Win32.UserPreferenceChangedEventHandler(this.OnUserPreferenceChanged);

		// Tiles registered below show their text and image here while hovered. The default image
		// and text are shown otherwise.
		hoverView = new ControlDescriptionManager( descriptionPicture, descriptionLabel );

		System.Reflection.Assembly asm = System.Reflection.Assembly.GetExecutingAssembly( );
		hoverView.AddControl( GraphicsHardwareTile, StaticManagers.StringManager.GetString( "MainPanel.Description.GraphicsHardware" ), SolvitraResourceReader.ReadImage( asm, "Hardware Info.png" ) );
		hoverView.AddControl( MultiDisplayTile, StaticManagers.StringManager.GetString( "MainPanel.Description.MultiDisplaySettings" ), SolvitraResourceReader.ReadImage( asm, "Desktop Use.png" ) );
		hoverView.AddControl( HelpTile, StaticManagers.StringManager.GetString( "MainPanel.Description.Help" ), SolvitraResourceReader.ReadImage( asm, "Documentation.png" ) );
		hoverView.AddControl( MonitorTvAdjustTile, StaticManagers.StringManager.GetString( "MainPanel.Description.MonitorAndTVAdjust" ), SolvitraResourceReader.ReadImage( asm, "Desktop Image.png" ) );
		hoverView.AddControl( DesktopManagementTile, StaticManagers.StringManager.GetString( "MainPanel.Description.DesktopManagement" ), SolvitraResourceReader.ReadImage( asm, "Desktop Management.png" ) );
		hoverView.AddControl( QualityPerformanceTile, StaticManagers.StringManager.GetString( "MainPanel.Description.QualityAndPerformance" ), SolvitraResourceReader.ReadImage( asm, "Performance.png" ) );
		hoverView.AddControl( ZoomTile, StaticManagers.StringManager.GetString( "MainPanel.Description.Zoom" ), SolvitraResourceReader.ReadImage( asm, "Zoom Settings.png" ) );
		hoverView.AddControl( DvdVideoTile, StaticManagers.StringManager.GetString( "MainPanel.Description.DVDMaxAndVideo" ), SolvitraResourceReader.ReadImage( asm, "DVD Settings.png" ) );
		hoverView.AddControl( PowerDeskTile, StaticManagers.StringManager.GetString( "MainPanel.Description.PowerDesk" ), SolvitraResourceReader.ReadImage( asm, "PDesk Settings.png" ) );
		hoverView.AddControl( RegistrationTile, StaticManagers.StringManager.GetString( "MainPanel.Description.MatroxAndYou" ), SolvitraResourceReader.ReadImage( asm, "Registration.png" ) );

		// Kept as the header fallback for panels that are not ControlSubPanel. It is disposed
		// with the form.
		panelHeaderIcon     = SolvitraResourceReader.ReadImage( asm, "Default.png" );
		hoverView.DefaultImage = panelHeaderIcon;
		// Captured before any tile is hovered, so this is the designer text. ShowSubPanel and
		// ShowPreviousSubPanel restore it for panels without their own text.
		panelHeaderIconText = descriptionLabel.Text;

		formStatePersister = new FormPositionManager( this, "Software\\Matrox\\PowerDesk\\Version8\\CurrentSettingsFormPositions\\MainPanel" );
	}

	/// <summary>
	/// Dispose method
	/// </summary> 
	protected override void Dispose( bool disposing )
	{
		if( disposing )
		{
			if(components != null)
			{
				components.Dispose();
			}

			// The header icon is created by this form, not by the designer, so components does not
			// dispose it.
			if (panelHeaderIcon != null) {
				panelHeaderIcon.Dispose();
			}

			if (hoverView != null) {
				hoverView.Dispose();
			}

			CustomSystemEvents.DisplayChanged -= new System.EventHandler(this.OnThemeChanged);
			Microsoft.Win32.SystemEvents.UserPreferenceChanged -= new Microsoft.Win32.UserPreferenceChangedEventHandler(this.OnUserPreferenceChanged);
		}
		base.Dispose( disposing );
	}

	private void OnUserPreferenceChanged(object sender, Microsoft.Win32.UserPreferenceChangedEventArgs e) {
		// Only a color change while FormPalettizedWorkAround.RunningIn8Bpp is true triggers a
		// repaint. Other preference changes are ignored.
		if( e.Category == Microsoft.Win32.UserPreferenceCategory.Color && FormPalettizedWorkAround.RunningIn8Bpp) {
			AllControlsVisualRefresh( );
			this.Invalidate();
		}
	}
	
	#region Event handlers.
	private void OnLoad(object sender, System.EventArgs e) {
		this.HomePanel.BringToFront();
		// Seeds the stack so the first ShowSubPanel has a panel to Peek and hide.
		this.panelStack.Push( this.HomePanel );
		// Grows MinimumSize with the user's font relative to initialSize. It is done at load, when
		// the font is final.
		this.MinimumSize = FormResizeUtil.Resize( this.Font, initialSize, this.MinimumSize );
		// Each tile remembers the page type it opens.
		this.MultiDisplayTile.Tag = typeof( PanelMultiDisplaySettings );
		this.DvdVideoTile.Tag = typeof( PanelVideoPlayback );
		this.ZoomTile.Tag = typeof( PanelZoomAndPixelTouch );
		this.QualityPerformanceTile.Tag = typeof( PanelQualityAndPerformance );
		this.DesktopManagementTile.Tag = typeof( PanelDesktopManagement );
		this.MonitorTvAdjustTile.Tag = typeof( PanelMonitorAndTVAdjust );
		this.PowerDeskTile.Tag = typeof( PanelPowerDesk );
		this.GraphicsHardwareTile.Tag = typeof( PanelInformation );
		this.RegistrationTile.Tag = typeof( PanelMatroxAndYou );
		this.HelpTile.Tag = typeof( PanelHelp );
	}

	private void OnReleaseControls(object sender, System.EventArgs e) {
		this.MultiDisplayTile.Image = null;
		this.MultiDisplayTile.HoveringImage = null;
		this.DvdVideoTile.Image = null;
		this.DvdVideoTile.HoveringImage = null;
		this.ZoomTile.Image = null;
		this.ZoomTile.HoveringImage = null;
		this.QualityPerformanceTile.Image = null;
		this.QualityPerformanceTile.HoveringImage = null;
		this.DesktopManagementTile.Image = null;
		this.DesktopManagementTile.HoveringImage = null;
		this.MonitorTvAdjustTile.Image = null;
		this.MonitorTvAdjustTile.HoveringImage = null;
		this.PowerDeskTile.Image = null;
		this.PowerDeskTile.HoveringImage = null;
		this.GraphicsHardwareTile.Image = null;
		this.GraphicsHardwareTile.HoveringImage = null;
		this.RegistrationTile.Image = null;
		this.RegistrationTile.HoveringImage = null;
		this.HelpTile.Image = null;
		this.HelpTile.HoveringImage = null;

		// Drops the tile images and shared device images, then forces a collection so their memory
		// is reclaimed now rather than later.
		DeviceView.DeviceViewManager.FlushImageCache();
		GC.Collect( );
	}
	
	private void OnFormActivated(object sender, System.EventArgs e) {
		// Activated can fire while the form is hidden. Only a visible window is refreshed.
		if( Visible == true ) {
			Invalidate(true);
		}
	}

	private void OnThemeChanged(object sender, System.EventArgs e) {
		// The title is only reset while home is showing. A sub panel keeps its own TitleText.
		if( this.HomePanel.Visible == true ) {
			this.headerLabel.Text = StaticManagers.StringManager.GetString( "MainPanel.Title" );
			Invalidate(true);
		}
	}
	#endregion

	/// <summary>
	/// Dynamically add a control to the display panel.
	/// </summary>
	/// <param name="subPanelType">Type of the UserControl.</param>
	public void AddPanel(Type subPanelType) {
		// At most one panel per type is created. Later calls reuse the existing instance, so its
		// state persists between visits.
		if( FindSubPanel( subPanelType ) == null ) {
			Control subPanel = (Control)Activator.CreateInstance(subPanelType);
			// Scale factor is the rounded current font size over the design base. For example, a
			// width of 8 rising to 10 gives 1.25.
			subPanel.Scale( (float)Math.Round( (double)Form.GetAutoScaleSize( this.Font ).Width)/initialSize.Width , 
				(float)Math.Round( (double)Form.GetAutoScaleSize( this.Font ).Height)/initialSize.Height );	//Get the new scaling factor.
			// The new panel overlays HomePanel exactly and resizes with the form.
			subPanel.Location = HomePanel.Location;
			subPanel.Size = HomePanel.Size;
			subPanel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Bottom | AnchorStyles.Right; 
			subPanel.BackColor = HomePanel.BackColor;
			AllControlsInContainerVisualRefresh( subPanel );
			// Hidden before it is added, so no VisibleChanged reaches it before the caller has set
			// it up. ShowSubPanel makes it visible and pushes it on the stack.
			subPanel.Visible = false;
			this.Controls.Add(subPanel);
		}
	}

	/// <summary>
	/// Locate the subpanel in. We assumes there wil never be 2 panels of the same type.
	/// </summary>
	/// <param name="subPanelType">Type of the UserControl.</param>
	public Control FindSubPanel(Type subPanelType) {
		Control subPanelFound = null;
		foreach( Control subPanelCurrent in this.Controls ) {
			// Matches the exact runtime type only, so a subclass of subPanelType is not found.
			if( subPanelCurrent.GetType().Equals( subPanelType ) ) {
				subPanelFound = subPanelCurrent;
				break;
			}
		}
		return subPanelFound;
	}

	/// <summary>
	/// Dynamically add a control to the display panel and bring it on top so it is visible.
	/// </summary>
	/// <param name="subPanelType">Type of the UserControl.</param>
	public void ShowSubPanel( Type subPanelType ) {
		AddPanel( subPanelType );
		//Get the specific sub panel back.
		Control subPanel;
		foreach( Control subPanelCurrent in this.Controls ) {
			if( subPanelCurrent.GetType().Equals( subPanelType ) ) {
				// The current top is hidden before the new panel is shown. The stack is never
				// empty here because home is pushed at load.
				subPanel = (Control)panelStack.Peek();
				//Hide the current panel.
				subPanel.Visible = false;
				subPanel.Enabled = false;
				//Restore.
				subPanelCurrent.Enabled = true;
				subPanelCurrent.Visible = true;
				subPanelCurrent.BringToFront( );
				this.FocusSubPanelContent( subPanelCurrent );
				if( subPanelCurrent is ControlSubPanel ) {
					hoverView.DefaultImage = ((ControlSubPanel)subPanelCurrent).DefaultImage;
					hoverView.DefaultText = ((ControlSubPanel)subPanelCurrent).DefaultText;
					headerLabel.Text = ((ControlSubPanel)subPanelCurrent).TitleText;
				}
				else {
					hoverView.DefaultImage = panelHeaderIcon;
					hoverView.DefaultText = panelHeaderIconText;
				}

				//Add the panel to the stack.
				panelStack.Push( subPanelCurrent );
			}
		}
	}

	/// <summary>
	/// Hide the current panel and show the previous one again.
	/// </summary>
	public void ShowPreviousSubPanel( ) {
		// Throws InvalidOperationException if only home remains, because Peek then sees an empty
		// stack.
		Control subPanel = (Control)panelStack.Pop();
		subPanel.Visible = false;
		subPanel.Enabled = false;
		subPanel = (Control)panelStack.Peek();
		subPanel.Enabled = true;
		subPanel.Visible = true;
		subPanel.BringToFront( );
		this.FocusSubPanelContent( subPanel );
		// Panels describing themselves supply the hover defaults and title. Others (home) fall back
		// to the main panel icon, text and title.
		if( subPanel is ControlSubPanel ) {
			hoverView.DefaultImage = ((ControlSubPanel)subPanel).DefaultImage;
			hoverView.DefaultText = ((ControlSubPanel)subPanel).DefaultText;
			headerLabel.Text = ((ControlSubPanel)subPanel).TitleText;
			return;
		}
		hoverView.DefaultImage = panelHeaderIcon;
		hoverView.DefaultText = panelHeaderIconText;
		headerLabel.Text = StaticManagers.StringManager.GetString( "MainPanel.Title" );
	}

	#region Visual refresh.
	/// <summary>
	/// Visually refresh all controls.
	/// </summary>
	private void AllControlsVisualRefresh() {
		bool runningIn8Bpp = FormPalettizedWorkAround.RunningIn8Bpp;
		visualRefreshHelper.UpdateControlColor( this, runningIn8Bpp, false );
		foreach( Control control in this.Controls ) {
			// Page panels and the two hosts are tinted with their children. The drag, display and
			// image panels are tinted with the window text color only. Other controls keep just
			// the form-level tint.
			if( control is ControlSubPanel || control == this.HomePanel || control == this.SubPanelHost ) {
				visualRefreshHelper.UpdateControlColor( control, runningIn8Bpp, true );
			}
			else if( control == this.dragPanel || control == this.dragPanelMask || control == this.displayPanel || control == this.imagePanel ) {
				visualRefreshHelper.UpdateControlColor( control, runningIn8Bpp, System.Drawing.SystemColors.WindowText, false );
			}
		}
	}

	private void AllControlsInContainerVisualRefresh(Control container) {
		visualRefreshHelper.UpdateControlColor( container, FormPalettizedWorkAround.RunningIn8Bpp, true );
	}
	#endregion
	#region UI focus management.
	/// <summary>
	/// Check recursively for a specific kind of control. Since some of them might not be focusable, 
	/// we need to go deep recursively inside for each control status.
	/// </summary>
	private bool FocusSubPanelContent( Control controlToBeFocused )
	{		
		// Copied into an ArrayList so it can be sorted by TabIndex without touching the Controls
		// order.
		ArrayList controlList= new ArrayList( controlToBeFocused.Controls );
		ArrayList controlSortedList = SortControlList( controlList );
		
		foreach( Control controlToBeVerify in controlSortedList ) {
			//We CAN'T set focus on controls that are NOT focusable. Yet, controls can be focudsable event without their childs, but if
			//a container has child, we need to verify the child.
			if( controlToBeVerify.TabStop || controlToBeVerify is GroupBox ) {
				if( controlToBeVerify.Controls.Count != 0 ) {
					// A container with no focusable child is skipped, and the search continues
					// with the next sibling.
					if( FocusSubPanelContent( controlToBeVerify ) == false ) {
						continue;
					}
					return true;
				}
				else {
					// A leaf control ends the search whether or not Focus succeeds. Later siblings
					// are not tried.
					return controlToBeVerify.Focus( );
				}
			}
		}
		return false;
	}

	/// <summary>
	/// Sort the list of control that we will place the focus on them if needed.
	/// </summary>
	private ArrayList SortControlList(ArrayList controlList) {
		// Insertion sort by TabIndex. A control is placed before the first entry with an equal or
		// higher index, so equal TabIndex values come out in reverse order.
		ArrayList controlTempList = new ArrayList();

		int i;
		foreach( Control currentControl in controlList) {
			i = 0;
			if ( controlTempList.Count > 0 ) {
				foreach( Control controlTemp in controlTempList ) {
					if ( currentControl.TabIndex > controlTemp.TabIndex )
						i++;
					else
						break;
				}
				controlTempList.Insert( i, currentControl );
			} else {
				controlTempList.Insert(i, currentControl);
			} 
		}
		return controlTempList;
	}
	#endregion
	#region Properties
	public ControlDescriptionManager ControlDescriptionManager { get {
		return hoverView;
	} }

	public ControlDescriptionManager GetPublicContentHost() {
		return hoverView;
	}
	#endregion
	#region Button handling.
	private void OnMultiDisplayButtonClick(object sender, System.EventArgs e)
	{
		this.ShowSubPanel( typeof( PanelMultiDisplaySettings ) ); 
	}

	private void OnDVDButtonClick(object sender, System.EventArgs e)
	{
		this.ShowSubPanel( typeof( PanelVideoPlayback ) ); 
	}

	private void OnZoomButtonClick(object sender, System.EventArgs e)
	{
		this.ShowSubPanel( typeof( PanelZoomAndPixelTouch ) ); 
	}

	private void OnQualityButtonClick(object sender, System.EventArgs e)
	{
		this.ShowSubPanel( typeof( PanelQualityAndPerformance ) ); 
	}

	// The other tiles open the panel type their Tag names (set in OnLoad).
	private void OnTileClick(object sender, System.EventArgs e)
	{
		this.ShowSubPanel( (Type)((Control)sender).Tag );
	}
	#endregion
}
}
