using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

public partial class MainForm : Form
{
	private System.Windows.Forms.Label headerLabel;
	private System.Windows.Forms.Panel displayPanel;
	private System.Windows.Forms.Label descriptionLabel;
	private System.Windows.Forms.PictureBox descriptionPicture;
	private System.Windows.Forms.Panel imagePanel;
	private System.Windows.Forms.Panel dragPanel;
	private System.Windows.Forms.Panel dragPanelMask;
	private HoverPresenter hoverView; //Shows the description of the tile under the mouse.
	private FormStatePersister formStatePersister;
	/// <summary>
	/// Navigation history. The bottom entry is the home panel pushed in OnLoad, and GoBack peeks
	/// after popping, so it must never be popped.
	/// </summary>
	private Stack    panelStack = new Stack();
	private Image    panelHeaderIcon;
	private string   panelHeaderIconText;
	private Size     initialSize;
	private ColorTintHelper visualRefreshHelper = new ColorTintHelper();

	private System.ComponentModel.IContainer components = null;

	/// <summary>
	/// Constructor
	/// </summary>
	public MainForm()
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
		DisplayEvents.e( new System.EventHandler(this.OnColorSchemeChanged) );
		Microsoft.Win32.SystemEvents.UserPreferenceChanged += new Microsoft.Win32.UserPreferenceChangedEventHandler(this.OnUserPreferenceChanged);

		// Tiles registered below show their text and image here while hovered. The default image
		// and text are shown otherwise.
		hoverView = new HoverPresenter( descriptionPicture, descriptionLabel );

		System.Reflection.Assembly asm = System.Reflection.Assembly.GetExecutingAssembly( );
		hoverView.RegisterHover( GraphicsHardwareTile, StringResources.Resources.GetString( "MainPanel.Description.GraphicsHardware" ), ImageResources.a( asm, "Hardware Info.png" ) );
		hoverView.RegisterHover( MultiDisplayTile, StringResources.Resources.GetString( "MainPanel.Description.MultiDisplaySettings" ), ImageResources.a( asm, "Desktop Use.png" ) );
		hoverView.RegisterHover( HelpTile, StringResources.Resources.GetString( "MainPanel.Description.Help" ), ImageResources.a( asm, "Documentation.png" ) );
		hoverView.RegisterHover( MonitorTvAdjustTile, StringResources.Resources.GetString( "MainPanel.Description.MonitorAndTVAdjust" ), ImageResources.a( asm, "Desktop Image.png" ) );
		hoverView.RegisterHover( DesktopManagementTile, StringResources.Resources.GetString( "MainPanel.Description.DesktopManagement" ), ImageResources.a( asm, "Desktop Management.png" ) );
		hoverView.RegisterHover( QualityPerformanceTile, StringResources.Resources.GetString( "MainPanel.Description.QualityAndPerformance" ), ImageResources.a( asm, "Performance.png" ) );
		hoverView.RegisterHover( ZoomTile, StringResources.Resources.GetString( "MainPanel.Description.Zoom" ), ImageResources.a( asm, "Zoom Settings.png" ) );
		hoverView.RegisterHover( DvdVideoTile, StringResources.Resources.GetString( "MainPanel.Description.DVDMaxAndVideo" ), ImageResources.a( asm, "DVD Settings.png" ) );
		hoverView.RegisterHover( PowerDeskTile, StringResources.Resources.GetString( "MainPanel.Description.PowerDesk" ), ImageResources.a( asm, "PDesk Settings.png" ) );
		hoverView.RegisterHover( RegistrationTile, StringResources.Resources.GetString( "MainPanel.Description.MatroxAndYou" ), ImageResources.a( asm, "Registration.png" ) );

		// Kept as the header fallback for panels that are not IDisplayDescriptor. It is disposed
		// with the form.
		panelHeaderIcon     = ImageResources.a( asm, "Default.png" );
		hoverView.DefaultImage( panelHeaderIcon );
		// Captured before any tile is hovered, so this is the designer text. ShowControl and
		// GoBack restore it for panels without their own text.
		panelHeaderIconText = descriptionLabel.Text;

		formStatePersister = new FormStatePersister( this, "Software\\Matrox\\PowerDesk\\Version8\\CurrentSettingsFormPositions\\MainPanel" );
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

			DisplayEvents.f( new System.EventHandler(this.OnColorSchemeChanged) );
			Microsoft.Win32.SystemEvents.UserPreferenceChanged -= new Microsoft.Win32.UserPreferenceChangedEventHandler(this.OnUserPreferenceChanged);
		}
		base.Dispose( disposing );
	}

	private void OnUserPreferenceChanged(object sender, Microsoft.Win32.UserPreferenceChangedEventArgs e) {
		// Only a color change while ColorTintHelper.IsCloneModeActive() is true triggers a
		// repaint. Other preference changes are ignored.
		if( e.Category == Microsoft.Win32.UserPreferenceCategory.Color && ColorTintHelper.IsCloneModeActive()) {
			AllControlsVisualRefresh( );
			this.Invalidate();
		}
	}
	
	#region Event handlers.
	private void OnLoad(object sender, System.EventArgs e) {
		this.HomePanel.BringToFront();
		// Seeds the stack so the first ShowControl has a panel to Peek and hide.
		this.panelStack.Push( this.HomePanel );
		// Grows MinimumSize with the user's font relative to initialSize. It is done at load, when
		// the font is final.
		this.MinimumSize = FontMetrics.a( this.Font, initialSize, this.MinimumSize );
		// Each tile remembers the page type it opens.
		this.MultiDisplayTile.Tag = typeof( MultiDisplayPage );
		this.DvdVideoTile.Tag = typeof( DvdSettingsPage );
		this.ZoomTile.Tag = typeof( ZoomSettingsPage );
		this.QualityPerformanceTile.Tag = typeof( QualityPage );
		this.DesktopManagementTile.Tag = typeof( DesktopManagementPage );
		this.MonitorTvAdjustTile.Tag = typeof( MonitorAdjustPage );
		this.PowerDeskTile.Tag = typeof( PowerDeskPage );
		this.GraphicsHardwareTile.Tag = typeof( GraphicsHardwarePage );
		this.RegistrationTile.Tag = typeof( Output );
		this.HelpTile.Tag = typeof( l );
	}

	private void OnReleaseControls(object sender, System.EventArgs e) {
		this.MultiDisplayTile.a( null );
		this.MultiDisplayTile.b( null );
		this.DvdVideoTile.a( null );
		this.DvdVideoTile.b( null );
		this.ZoomTile.a( null );
		this.ZoomTile.b( null );
		this.QualityPerformanceTile.a( null );
		this.QualityPerformanceTile.b( null );
		this.DesktopManagementTile.a( null );
		this.DesktopManagementTile.b( null );
		this.MonitorTvAdjustTile.a( null );
		this.MonitorTvAdjustTile.b( null );
		this.PowerDeskTile.a( null );
		this.PowerDeskTile.b( null );
		this.GraphicsHardwareTile.a( null );
		this.GraphicsHardwareTile.b( null );
		this.RegistrationTile.a( null );
		this.RegistrationTile.b( null );
		this.HelpTile.a( null );
		this.HelpTile.b( null );

		// Drops the tile images and shared device images, then forces a collection so their memory
		// is reclaimed now rather than later.
		DeviceLayoutView.ReleaseImages();
		GC.Collect( );
	}
	
	private void OnFormActivated(object sender, System.EventArgs e) {
		// Activated can fire while the form is hidden. Only a visible window is refreshed.
		if( Visible == true ) {
			WindowRefresher.a(Handle);
		}
	}

	private void OnThemeChanged(object sender, System.EventArgs e) {
		// The title is only reset while home is showing. A sub panel keeps its own TitleText.
		if( this.HomePanel.Visible == true ) {
			this.headerLabel.Text = StringResources.Resources.GetString( "MainPanel.Title" );
			WindowRefresher.a(Handle);
		}
	}
	#endregion

	/// <summary>
	/// Dynamically add a control to the display panel.
	/// </summary>
	/// <param name="subPanelType">Type of the UserControl.</param>
	public void EnsureControl(Type subPanelType) {
		// At most one panel per type is created. Later calls reuse the existing instance, so its
		// state persists between visits.
		if( FindControl( subPanelType ) == null ) {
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
			this.Controls.Add(subPanel);
			// Added hidden. ShowControl makes it visible and pushes it on the stack.
			subPanel.Visible = false;
		}
	}

	/// <summary>
	/// Locate the subpanel in. We assumes there wil never be 2 panels of the same type.
	/// </summary>
	/// <param name="subPanelType">Type of the UserControl.</param>
	public Control FindControl(Type subPanelType) {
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
	public void ShowControl( Type subPanelType ) {
		EnsureControl( subPanelType );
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
				if( subPanelCurrent is IDisplayDescriptor ) {
					hoverView.DefaultImage( ((IDisplayDescriptor)subPanelCurrent).DefaultImage );
					hoverView.DefaultText( ((IDisplayDescriptor)subPanelCurrent).DefaultText );
					headerLabel.Text = ((IDisplayDescriptor)subPanelCurrent).TitleText;
				}
				else {
					hoverView.DefaultImage( panelHeaderIcon );
					hoverView.DefaultText( panelHeaderIconText );
				}

				//Add the panel to the stack.
				panelStack.Push( subPanelCurrent );
			}
		}
	}

	/// <summary>
	/// Hide the current panel and show the previous one again.
	/// </summary>
	public void GoBack( ) {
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
		// Panels describing themselves supply the hover defaults and title. Others fall back to
		// the main panel icon and text. The header is left unchanged.
		if( subPanel is IDisplayDescriptor ) {
			hoverView.DefaultImage( ((IDisplayDescriptor)subPanel).DefaultImage );
			hoverView.DefaultText( ((IDisplayDescriptor)subPanel).DefaultText );
			headerLabel.Text = ((IDisplayDescriptor)subPanel).TitleText;
			return;
		}
		hoverView.DefaultImage( panelHeaderIcon );
		hoverView.DefaultText( panelHeaderIconText );
	}

	#region Visual refresh.
	/// <summary>
	/// Visually refresh all controls.
	/// </summary>
	private void AllControlsVisualRefresh() {
		bool highContrastMode = ColorTintHelper.IsCloneModeActive();
		visualRefreshHelper.ApplyTint( this, highContrastMode, false );
		foreach( Control control in this.Controls ) {
			// Page panels and the two hosts are tinted with their children. The drag, display and
			// image panels are tinted with the window text color only. Other controls keep just
			// the form-level tint.
			if( control is IDisplayDescriptor || control == this.HomePanel || control == this.SubPanelHost ) {
				visualRefreshHelper.ApplyTint( control, highContrastMode, true );
			}
			else if( control == this.dragPanel || control == this.dragPanelMask || control == this.displayPanel || control == this.imagePanel ) {
				visualRefreshHelper.ApplyTint( control, highContrastMode, System.Drawing.SystemColors.WindowText, false );
			}
		}
	}

	private void AllControlsInContainerVisualRefresh(Control container) {
		visualRefreshHelper.ApplyTint( container, ColorTintHelper.IsCloneModeActive(), true );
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
	internal HoverPresenter GetContentHost() {
		return hoverView;
	}

	public HoverPresenter GetPublicContentHost() {
		return hoverView;
	}
	#endregion
	#region Button handling.
	private void OnMultiDisplayButtonClick(object sender, System.EventArgs e)
	{
		this.ShowControl( typeof( MultiDisplayPage ) ); 
	}

	private void OnDVDButtonClick(object sender, System.EventArgs e)
	{
		this.ShowControl( typeof( DvdSettingsPage ) ); 
	}

	private void OnZoomButtonClick(object sender, System.EventArgs e)
	{
		this.ShowControl( typeof( ZoomSettingsPage ) ); 
	}

	private void OnQualityButtonClick(object sender, System.EventArgs e)
	{
		this.ShowControl( typeof( QualityPage ) ); 
	}
	#endregion
}
