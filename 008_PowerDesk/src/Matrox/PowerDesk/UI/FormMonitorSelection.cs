using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using Matrox.PowerDesk.Devices;
using Matrox.PowerDesk.UI.DeviceView;

namespace Matrox.PowerDesk.UI {
public partial class FormMonitorSelection : Form {
	private string panelTitleFormatSingle;
	private string panelTitleFormatMerge;
	private SelectedDisplayData selection;
	private Size initialSize;
	private DeviceViewManager deviceView;
	private FormPalettizedWorkAround visualRefreshHelper;
	private System.Windows.Forms.Label panelTitleLabel;
	private System.Windows.Forms.Label displayModeText;

	private System.ComponentModel.Container components = null;

	public FormMonitorSelection() {
		// This call is required by the Windows Form Designer.
		InitializeComponent();

		panelTitleFormatSingle = null;
		panelTitleFormatMerge = null;
		selection = null;
		deviceView = null;
		visualRefreshHelper = new FormPalettizedWorkAround();

		SetStyle (ControlStyles.UserPaint				//Control paints itself
						| ControlStyles.DoubleBuffer			//Draws via a back buffer off screen, then copies to screen.
						| ControlStyles.AllPaintingInWmPaint, true ); 

		displayModeText.Text = "";

		initialSize = AutoScaleBaseSize;

		// The panel's own background painting is switched off before the device view is built on
		// it when the form becomes visible; the view paints the whole panel.
		DeviceData.AllowBackgroundPaint( false );
		CustomSystemEvents.DisplayChanged += new System.EventHandler(this.OnThemeChanged);
		Microsoft.Win32.SystemEvents.UserPreferenceChanged += new Microsoft.Win32.UserPreferenceChangedEventHandler(this.OnUserPreferenceChanged);

		visualRefreshHelper.UpdateControlColor( this, FormPalettizedWorkAround.RunningIn8Bpp, true );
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
			if (deviceView != null) {
				// Handlers are removed before the view is disposed, so it does not hold this form
				// alive.
				deviceView.AttachedOutputClicked -= new DeviceViewManager.AttachedOutputClickHandler(OnAttachedOutputSelected);
				deviceView.DisplayClicked -= new DeviceViewManager.DisplayClickHandler(OnDisplaySelected);
				deviceView.Dispose ();
			}
			CustomSystemEvents.DisplayChanged -= new System.EventHandler(this.OnThemeChanged);
			Microsoft.Win32.SystemEvents.UserPreferenceChanged -= new Microsoft.Win32.UserPreferenceChangedEventHandler(this.OnUserPreferenceChanged);
		}
		base.Dispose( disposing );
	}
	
	private string PanelTitleFormatSingle {
		get { 
			// The format strings are read once, on first use, and cached.
			if (panelTitleFormatSingle == null) {
				panelTitleFormatSingle = StaticManagers.StringManager.GetString( "FormMonitorSelection.DisplaySingle" );
			}
			return panelTitleFormatSingle; 
		}
	}

	private string PanelTitleFormatMerge {
		get { 
			if (panelTitleFormatMerge == null) {
				panelTitleFormatMerge = StaticManagers.StringManager.GetString( "FormMonitorSelection.DisplayMerge" ); 
			}
			return panelTitleFormatMerge; 
		}
	}

	public void SetSelection(int displayId, int outputIndex)
	{
		selection = new SelectedDisplayData(displayId, outputIndex);
	}

	public void SelectMonitor(int displayId, int outputIndex, bool merged)
	{
		selection = new SelectedDisplayData(displayId, outputIndex, merged);
	}

	internal SelectedDisplayData SelectedDisplay { get {
		//return references to proper instance.
		return new SelectedDisplayData( selection );
	} }

	private void OnThemeChanged(object sender, System.EventArgs e) {
		try {
			visualRefreshHelper.UpdateControlColor( this, FormPalettizedWorkAround.RunningIn8Bpp, true );
			Invalidate();
		}
		catch (Exception exception) {
			Log.WriteException(exception);
		}
	}

	private void OnUserPreferenceChanged(object sender, Microsoft.Win32.UserPreferenceChangedEventArgs e) {
		if (e.Category == Microsoft.Win32.UserPreferenceCategory.Color && FormPalettizedWorkAround.RunningIn8Bpp ) {
			visualRefreshHelper.UpdateControlColor( this, true, true );
			Invalidate();
		}
	}

	/// <summary>
	/// Initialize dialog state
	/// </summary>
	private void OnLoad(object sender, System.EventArgs e)
	{
		double horizontalRatio = 1;
		double verticalRatio   = 1;

		if( System.Math.Round( (double)Form.GetAutoScaleSize( this.Font ).Width ) / initialSize.Width != 1 ) {
			// Only a font that differs from the design size changes the minimum size.
			// AdjustComponents adds margin to the ratio.
			horizontalRatio = AdjustComponents((float)System.Math.Round((double)Form.GetAutoScaleSize( this.Font ).Width) / (float)initialSize.Width );
		}
		if( System.Math.Round( (double)Form.GetAutoScaleSize( this.Font ).Height ) / initialSize.Height != 1 ) {
			verticalRatio   = AdjustComponents((float)System.Math.Round((double)Form.GetAutoScaleSize( this.Font ).Height) / (float)initialSize.Height );
		}	
		this.MinimumSize = new Size( (int)(Math.Ceiling(this.MinimumSize.Width * horizontalRatio)), (int)(Math.Ceiling(this.MinimumSize.Height * verticalRatio)) );
	}

	/// <summary>
	/// Waits until the form is visible to initialize.
	/// </summary>
	private void OnVisibleChanged(object sender, System.EventArgs e)
	{
		if (Visible) {
			// The view is created each time the form becomes visible. Selection falls back from
			// the current selection, to the display list, to a merge object or the first display.
			deviceView = new DeviceViewManager( DeviceData, Matrox.PowerDesk.UI.DeviceView.DeviceViewStyle.ShowOutputs );
			deviceView.AttachedOutputClicked += new DeviceViewManager.AttachedOutputClickHandler(OnAttachedOutputSelected);
			deviceView.DisplayClicked += new DeviceViewManager.DisplayClickHandler(OnDisplaySelected);
			deviceView.AdaptersVisible = false;
			deviceView.OutputsVisible = false;
			if( !SelectCurrentSelection( ) && !SelectDisplayFromDisplayList( ) ) {
				SelectMergeModeOrFirstDisplay();
			}
		}
	}

	/// <summary>
	/// Select the Merge Display or the first display from the Display View. 
	/// </summary>
	/// <returns>True if a selection occurred. False otherwise.</returns>
	bool SelectMergeModeOrFirstDisplay( ) {
		bool found = false;

		// A merge object is preferred over single displays. The method returns false when the view
		// has neither.
		if( deviceView.AttachedOutputs.Length > 0 ) {
			deviceView.SelectDevice( deviceView.AttachedOutputs[0] );
			found = true;
		}
		else if( deviceView.Displays.Length > 0 ) {
			deviceView.SelectDevice( deviceView.Displays[0] );
			found = true;
		}
		return found;
	}

	/// <summary>
	/// Select the output of the current selection.
	/// </summary>
	/// <returns>True if a selection occurred. False otherwise.</returns>
	bool SelectCurrentSelection( ) {
		if( selection != null ) {
			foreach( IAttachedOutput output in deviceView.AttachedOutputs ) {
				IAttachedDisplay display = DisplayOf( output );
				if( display != null && display.Name == selection.DisplayName && output.Index == selection.OutputIndex ) {
					return deviceView.SelectDevice( output );
				}
			}
		}
		return false;
	}

	/// <summary>
	/// Select the first output of the selected display, or that display when it is shown whole.
	/// </summary>
	/// <returns>True if a selection occurred. False otherwise.</returns>
	bool SelectDisplayFromDisplayList( ) {
		if( selection != null ) {
			foreach( IAttachedOutput output in deviceView.AttachedOutputs ) {
				IAttachedDisplay display = DisplayOf( output );
				if( display != null && display.Name == selection.DisplayName ) {
					return deviceView.SelectDevice( output );
				}
			}
			foreach( IAttachedDisplay display in deviceView.Displays ) {
				if( display.Name == selection.DisplayName ) {
					return deviceView.SelectDevice( display );
				}
			}
		}
		return false;
	}

	/// <summary>
	/// The display that shows an attached output, or null.
	/// </summary>
	private static IAttachedDisplay DisplayOf( IAttachedOutput output ) {
		foreach( IAttachedDisplay display in AttachedDisplay.All ) {
			if( PowerDeskCompatibleDisplay.IsCompatible( display ) && Array.IndexOf( PowerDeskCompatibleDisplay.FromDisplay( display ).AttachedOutputs, output ) >= 0 ) {
				return display;
			}
		}
		return null;
	}

	private void OnAttachedOutputSelected(object sender, DeviceViewManager.AttachedOutputClickEventArgs e) {
		IAttachedDisplay display = DisplayOf( e.AttachedOutput );
		selection = new SelectedDisplayData( display.Name, e.AttachedOutput.Index );
		UpdatePanelTitle( new Rectangle( display.Area.Width, display.Area.Height, 0, 0 ) );
	}

	private void OnDisplaySelected(object sender, DeviceViewManager.DisplayClickEventArgs e) {
		selection = new SelectedDisplayData( e.Display.Name, 0 );
		UpdatePanelTitle( new Rectangle( e.Display.Area.Width, e.Display.Area.Height, 0, 0 ) );
	}

	private float AdjustComponents( float ratio ) {
		// Ratios below 0.92 gain 0.08, and ratios from 0.92 up to 1 snap to 1, so the form never
		// shrinks below design size in that band. Ratios above 1.01 gain 0.08. For example, 1.25
		// gives 1.33.
		if ( ratio < 0.92 ) {
			return ratio + 0.08f;
		}
		if( ratio < 1 ) {
			return 1f;
		}
		if (ratio > 1.01) {
			return ratio + 0.08f;
		}
		return ratio;
	}
	
	/// <summary>
	/// Update the panel's title text given the current mode
	/// </summary>
	/// <param name="displayResolution">Resolution of the selected display (width in X, height in Y)</param>
	private void UpdatePanelTitle(Rectangle displayResolution)
	{
		object[] args = null;
		// Without a selection the title keeps its current text.
		if(selection == null) return;

		// The single format takes index, X and Y. The merge format adds the output letter as the
		// second argument, so the resource placeholders must match.
		if (selection.CurrentDisplayMode == SelectedDisplayData.DisplayMode.DisplayModeOther)
		{
			args = new object[3];
			args[0] = selection.WindowsDisplayIndex;
		
			args[1] = displayResolution.X;
			args[2] = displayResolution.Y;
			panelTitleLabel.Text = String.Format(PanelTitleFormatSingle, args);
		}
		else
		{
			args = new object[4];
			args[0] = selection.WindowsDisplayIndex;
			args[1] = selection.OutputSymbol;	
			args[2] = displayResolution.X;
			args[3] = displayResolution.Y;
			panelTitleLabel.Text = String.Format(PanelTitleFormatMerge, args);
		}
	}

	/// <summary>
	/// Handle OK button click. Apply the current changes if we can, or close the dialog without changes 
	/// </summary>
	private void OnOkButtonClick(object sender, System.EventArgs e)
	{
		// Without a selection OK acts as Cancel, so the caller never reads an empty selection.
		if( selection != null ) {
			DialogResult = DialogResult.OK;
		}
		else {
			DialogResult = DialogResult.Cancel;
		}
		Close( );
	}
}
}
