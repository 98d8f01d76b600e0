/*
 * A settings sub-panel that lets the user choose a TV standard for one output and apply it. The
 * caller sets SourceOutput; each time the panel becomes visible it gets that output's settings,
 * creates a TV adjuster with Adjust switched on, and subscribes to their change events and to the
 * parent form's Closing event. It then fills the combo box with the supported standards, selects
 * the current one, records that index as the last applied value, and enables Apply only when the
 * selection differs from that value. Hiding the panel undoes these subscriptions and switches
 * Adjust off, and OK and Cancel return to the previous sub-panel through the parent
 * FormControlPanel.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using System.Reflection;

using Matrox.ResourceManagement;

using SolleNix;

using Matrox.PowerDesk.Devices;
using Matrox.PowerDesk.Features;

namespace Matrox.PowerDesk.UI
{
	/// <summary>
	/// Summary description for TVStandards.
	/// </summary>
	internal class PanelTVStandards : SolleNix.PanelWatermark, ControlSubPanel
	{
        #region Private Members

        /// <summary>
        /// Must be set before the panel is first shown; if it is still null when the panel becomes
        /// visible, an InvalidOperationException is thrown from the VisibleChanged handler.
        /// </summary>
        Matrox.PowerDesk.Devices.IOutput      mSourceOutput    = null;
        /// <summary>
        /// Fetched anew from mSourceOutput each time the panel is shown; its OutputSettingsChanged
        /// event triggers a full refresh of the controls.
        /// </summary>
        Matrox.PowerDesk.Devices.IOutputSettings mOutputSettings   = null;
        /// <summary>
        /// Created when the panel is shown, with Adjust set to true while the panel is visible; it
        /// is reset to null on hide, or when the parent form closes while Adjust is on.
        /// </summary>
        Matrox.PowerDesk.Features.TVAdjuster  mTVAdjuster      = null;
        System.Drawing.Image                  mDefaultImage    = null;
        /// <summary>
        /// Found on Load and used to hook and unhook the Closing event each time visibility
        /// changes.
        /// </summary>
        System.Windows.Forms.Form             mParentForm      = null;

        /// <summary>
        /// Combo box index recorded when the settings were last loaded or applied; Apply is enabled
        /// only while the current selection differs from it.
        /// </summary>
        int                     mComboBoxTVStandardsIndex = 0;
        /// <summary>
        /// True while InitAllControls or UpdateAllControls fill or select combo box items, so the
        /// SelectedIndexChanged handler does not recompute the Apply state halfway through.
        /// </summary>
        bool                       mInternalUpdate = false;

        #endregion
        #region Private Controls Members

        private SolleNix.ImageLink ImageLinkOK;
        private SolleNix.ImageLink ImageLinkCancel;
        private System.Windows.Forms.Label LabelTVStandards;
        private System.Windows.Forms.ComboBox ComboBoxTVStandards;
        private SolleNix.ImageLink ImageLinkApply;
		/// <summary>
		/// Taken from the parent FormControlPanel on Load; when it is null, no hover descriptions
		/// are registered.
		/// </summary>
		ControlDescriptionManager mDescManager = null;

        private System.ComponentModel.Container components = null;

        #endregion

        // Constructor
		public PanelTVStandards()
		{
			InitializeComponent();
            // Loaded once here and returned unchanged by the DefaultImage property.
            mDefaultImage = 
                SolvitraResourceReader.ReadImage( Assembly.GetExecutingAssembly(),
                                             "Desktop Image.png" );
		}

		#region ControlSubPanel Interface

        // TitleText
        string ControlSubPanel.TitleText
        {
            get
            {
            	// Looked up again from the string manager on every get, so it follows the string
            	// manager's current text.
            	return StaticManagers.StringManager.GetString( 
                    "PanelTitle.MonitorsAndTVs.TVStandard" );
            }
        }

        // DefaultImage
        Image ControlSubPanel.DefaultImage
        {
            get
            {
                return mDefaultImage;
            }
        }
        
        // DefaultText
        string ControlSubPanel.DefaultText
        {
            get
            {
                return StaticManagers.StringManager.GetString(
                    "TVStandardsPanel.Description.Default" );
            }
        }

		#endregion

        #region Dispose
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Unsubscribing with a new delegate works because delegates compare equal when they
			// have the same target and method.
			if( disposing )
			{
				if( components != null )
					components.Dispose();

                if( mParentForm != null )
                    mParentForm.Closing -= 
                        new System.ComponentModel.CancelEventHandler(
                        ParentForm_Closing );
                
                if( mTVAdjuster != null )
                    mTVAdjuster.TVAdjustChanged -= 
                        new Matrox.PowerDesk.Features.FeatureChangeHandler(
                        TVAdjustChanged);

                if( mOutputSettings != null )
                    mOutputSettings.OutputSettingsChanged -=
                        new Matrox.PowerDesk.Devices.OutputSettingsChangeHandler(
                        OutputSettingsChanged);
			}
			base.Dispose( disposing );
		}
		#endregion	
	
        #region InitializeComponent
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager( typeof(PanelTVStandards) );

            this.ImageLinkOK = new SolleNix.ImageLink();
            this.ImageLinkCancel = new SolleNix.ImageLink();
            this.LabelTVStandards = new System.Windows.Forms.Label();
            this.ComboBoxTVStandards = new System.Windows.Forms.ComboBox();
            this.ImageLinkApply = new SolleNix.ImageLink();

            this.SuspendLayout();

            resources.ApplyResources((object)this.ImageLinkOK,
                "ImageLinkOK");
            this.ImageLinkOK.ActiveLinkColor =
                System.Drawing.SystemColors.ControlText;
            this.ImageLinkOK.BackColor = System.Drawing.Color.Transparent;
            this.ImageLinkOK.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.ImageLinkOK.HoveringImage = ((System.Drawing.Bitmap)(resources.GetObject("ImageLinkOK.HoveringImage")));
            this.ImageLinkOK.HoverLinkColor =
                System.Drawing.SystemColors.HotTrack;
            this.ImageLinkOK.Image = ((System.Drawing.Bitmap)(resources.GetObject("ImageLinkOK.Image")));
            this.ImageLinkOK.LinkColor =
                System.Drawing.SystemColors.ControlText;
            this.ImageLinkOK.Name = "ImageLinkOK";
            this.ImageLinkOK.TabStop = true;
            this.ImageLinkOK.Click +=
                new System.EventHandler(this.ImageLinkOK_Click);

            resources.ApplyResources((object)this.ImageLinkCancel,
                "ImageLinkCancel");
            this.ImageLinkCancel.ActiveLinkColor =
                System.Drawing.SystemColors.ControlText;
            this.ImageLinkCancel.BackColor = System.Drawing.Color.Transparent;
            this.ImageLinkCancel.ForeColor =
                System.Drawing.SystemColors.ControlText;
            this.ImageLinkCancel.HoveringImage = ((System.Drawing.Bitmap)(resources.GetObject("ImageLinkCancel.HoveringImage")));
            this.ImageLinkCancel.HoverLinkColor =
                System.Drawing.SystemColors.HotTrack;
            this.ImageLinkCancel.Image = ((System.Drawing.Bitmap)(resources.GetObject("ImageLinkCancel.Image")));
            this.ImageLinkCancel.LinkColor =
                System.Drawing.SystemColors.ControlText;
            this.ImageLinkCancel.Name = "ImageLinkCancel";
            this.ImageLinkCancel.TabStop = true;
            this.ImageLinkCancel.Click +=
                new System.EventHandler(this.ImageLinkCancel_Click);

            resources.ApplyResources((object)this.LabelTVStandards,
                "LabelTVStandards");
            this.LabelTVStandards.AutoSize = true;
            this.LabelTVStandards.Name = "LabelTVStandards";
            
            resources.ApplyResources((object)this.ComboBoxTVStandards,
                "ComboBoxTVStandards");
            this.ComboBoxTVStandards.DropDownStyle =
                System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxTVStandards.Items.AddRange(new object[]
                {
                    resources.GetString( 
                        "ComboBoxTVStandards.Items.Items" ),
                    resources.GetString(
                        "ComboBoxTVStandards.Items.Items1" ),
                    resources.GetString(
                        "ComboBoxTVStandards.Items.Items2" )
                });
            this.ComboBoxTVStandards.Name = "ComboBoxTVStandards";
            this.ComboBoxTVStandards.SelectedIndexChanged +=
                new System.EventHandler(
                this.ComboBoxTVStandards_SelectedIndexChanged);

            resources.ApplyResources((object)this.ImageLinkApply,
                "ImageLinkApply");
            this.ImageLinkApply.ActiveLinkColor =
                System.Drawing.SystemColors.ControlText;
            this.ImageLinkApply.BackColor = System.Drawing.Color.Transparent;
            this.ImageLinkApply.HoveringImage = ((System.Drawing.Bitmap)(resources.GetObject("ImageLinkApply.HoveringImage")));
            this.ImageLinkApply.HoverLinkColor =
                System.Drawing.SystemColors.HotTrack;
            this.ImageLinkApply.Image = ((System.Drawing.Bitmap)(resources.GetObject("ImageLinkApply.Image")));
            this.ImageLinkApply.LinkColor =
                System.Drawing.SystemColors.ControlText;
            this.ImageLinkApply.Name = "ImageLinkApply";
            this.ImageLinkApply.TabStop = true;
            this.ImageLinkApply.Click +=
                new System.EventHandler(this.ImageLinkApply_Click);

            resources.ApplyResources(this, "$this");
            this.BackColor =
                System.Drawing.Color.FromArgb(((System.Byte)(160)),
                                              ((System.Byte)(184)),
                                              ((System.Byte)(248)));
            this.Controls.AddRange(new System.Windows.Forms.Control[]
                { this.ComboBoxTVStandards,
                  this.ImageLinkApply,
                  this.LabelTVStandards,
                  this.ImageLinkOK,
                  this.ImageLinkCancel,
                });
            this.Name = "PanelTVStandards";

            this.Load += new System.EventHandler(this.PanelTVStandards_Load);
            this.VisibleChanged +=
                new System.EventHandler(PanelTVStandards_VisibleChanged);

            this.ResumeLayout(false);
		}
		#endregion
		
        #region Public Properties

        // SourceOutput
        public Matrox.PowerDesk.Devices.IOutput SourceOutput
        {
            set
            {
                // Write-only; the panel reads it only inside the VisibleChanged handler, so a
                // change takes effect the next time the panel is shown.
                mSourceOutput = value;
            }
        }

        #endregion

        #region Private Helpers

        // PanelTVStandards_Load
        private void PanelTVStandards_Load(object sender, System.EventArgs e)
        {
            // Get the parent form
            mParentForm = FindForm();

			// Add controls to description manager
			FormControlPanel formPanel = (FormControlPanel)Parent;
            // The cast assumes the parent is a FormControlPanel; any other parent throws
            // InvalidCastException, and a null parent fails on this property access.
            mDescManager = formPanel.ControlDescriptionManager;
			if( mDescManager != null )
			{
				string	tvStandardsDescription = 
					StaticManagers.StringManager.GetString( 
					"TVStandardsPanel.Description.TVStandard" );
				string	applyDescription = 
					StaticManagers.StringManager.GetString( 
					"ControlPanel.Description.Apply" );
				string	okDescription = 
					StaticManagers.StringManager.GetString( 
					"ControlPanel.Description.OK" );
				string	cancelDescription = 
					StaticManagers.StringManager.GetString( 
					"ControlPanel.Description.Cancel" );

				// The label and the combo box share one description, so hovering either one shows
				// the same text.
				mDescManager.AddControl( 
					LabelTVStandards,
					tvStandardsDescription );
				mDescManager.AddControl(
					ComboBoxTVStandards,
					tvStandardsDescription );
				mDescManager.AddControl(
					ImageLinkApply,
					applyDescription );
				mDescManager.AddControl(
					ImageLinkOK,
					okDescription );
				mDescManager.AddControl(
					ImageLinkCancel,
					cancelDescription );
			}
        }

        // ParentForm_Closing
        private void ParentForm_Closing( object sender, 
                                         System.ComponentModel.CancelEventArgs e )
        {
            if( mTVAdjuster != null )
            {
                // Switches the adjuster off only when it is still active; nulling it means the
                // later hide step skips its own Adjust reset for this adjuster.
                if( mTVAdjuster.Adjust )
                {
                    mTVAdjuster.Adjust = false;
                    mTVAdjuster        = null;
                }
            }
        }

        // PanelTVStandards_VisibleChanged
        private void PanelTVStandards_VisibleChanged( object sender,
                                                     System.EventArgs e )
        {
            // Show path: the settings are obtained first because InitAllControls and
            // UpdateAllControls dereference mOutputSettings.
            if( Visible )
            {
                // Hook the parent form
                if( mParentForm != null )
                    mParentForm.Closing += 
                    new System.ComponentModel.CancelEventHandler(
                    ParentForm_Closing );

                // Get settings and features
                if( mSourceOutput != null )
                {
                    mOutputSettings = OutputSettings.FromOutput( mSourceOutput );
                    mOutputSettings.OutputSettingsChanged +=
                        new Matrox.PowerDesk.Devices.OutputSettingsChangeHandler(
                        OutputSettingsChanged );
                
                    mTVAdjuster = new Matrox.PowerDesk.Features.TVAdjuster( 
                        this, mSourceOutput.PowerDeskCompatibleMonitor );
                    mTVAdjuster.TVAdjustChanged += 
                        new Matrox.PowerDesk.Features.FeatureChangeHandler( 
                        TVAdjustChanged );
                    // Switched on only after the TVAdjustChanged handler is attached.
                    mTVAdjuster.Adjust = true;
                }
                else
                {
                    throw new System.InvalidOperationException(
                        "Source not specified" );
                }

                // Initialize controls
                InitAllControls();

                // Update controls values
                UpdateAllControls();
                // Recorded right after UpdateAllControls selects the current standard, so the
                // stored index equals the selection and Apply starts disabled.
                UpdateLastAppliedSettings();
                UpdateApplyButton();
            }
            else
            {
                // Unhook from the parent form
                if( mParentForm != null )
                    mParentForm.Closing -= 
                    new System.ComponentModel.CancelEventHandler(
                    ParentForm_Closing );

                // Unasscoiate the feature adjust
                if( mTVAdjuster != null )
                {
                    // Adjust is switched off before the handler is detached, and the field is
                    // cleared so a later Dispose or form Closing does not touch this adjuster
                    // again.
                    mTVAdjuster.Adjust = false;
                    mTVAdjuster.TVAdjustChanged -= 
                    new Matrox.PowerDesk.Features.FeatureChangeHandler(
                    TVAdjustChanged );
                    mTVAdjuster = null;
                }

                // Unassociate the settings
                if( mOutputSettings != null )
                    mOutputSettings.OutputSettingsChanged -=
                    new Matrox.PowerDesk.Devices.OutputSettingsChangeHandler(
                    OutputSettingsChanged );
            }
        }

        // InitAllControls
        private void InitAllControls()
        {
            // Update in progress
            mInternalUpdate = true;

            // Try to...
            try
            {    
                // Clearing removes the designer's placeholder items; supported standards are then
                // added in a fixed order NTSC, PAL, PAL60, so for supported {PAL, NTSC} the list
                // is NTSC at 0 and PAL at 1.
                ComboBoxTVStandards.Items.Clear();

                // Init the TV Standards combo box
                if( mOutputSettings.IsSupported( 
                    OutputSettingsId.TVStandard ) )
                {
                    ComboBoxTVStandards.Visible = true;
                    LabelTVStandards.Visible    = true;

                    TVStandard[] supportedTVStandards = 
                        mOutputSettings.SupportedTVStandards;

                    if( Array.IndexOf( supportedTVStandards, 
                                       TVStandard.NTSC ) != -1 )
                        ComboBoxTVStandards.Items.Add(
                            StaticManagers.StringManager.GetString(
                            "TVStandardsPanel.NTSC" ) );
                    if( Array.IndexOf( supportedTVStandards, 
                                       TVStandard.PAL ) != -1 )
                        ComboBoxTVStandards.Items.Add(
                            StaticManagers.StringManager.GetString(
                            "TVStandardsPanel.PAL" ) );
                    if( Array.IndexOf( supportedTVStandards, 
                                       TVStandard.PAL60 ) != -1 )
                        ComboBoxTVStandards.Items.Add(
                            StaticManagers.StringManager.GetString(
                            "TVStandardsPanel.PAL60" ) );

                    // Setup enabledness
                    
                    ComboBoxTVStandards.Enabled = 
                        mOutputSettings.IsAdjustable( 
                        OutputSettingsId.TVStandard );
                }
                else
                {
                    // With the controls hidden, UpdateAllControls and ApplySettings both check
                    // Visible and skip the TV standard entirely.
                    ComboBoxTVStandards.Visible = false;
                    LabelTVStandards.Visible    = false;
                }
            }
            // Catch any exception
            catch( Exception ex )
            {
                // The exception is logged and shown but not rethrown, so mInternalUpdate is still
                // reset afterwards.
                Log.WriteException( ex );

                // Display error message
                System.Windows.Forms.MessageBox.Show(this,
                    StaticManagers.StringManager.GetString( 
                    "Message.Text.Error" ),
                    StaticManagers.StringManager.GetString(
                    "Message.Caption.Error" ),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }

            // Update complete
            mInternalUpdate = false;
        }

        // UpdateAllControls
        private void UpdateAllControls()
        {
            // Update in progress
            mInternalUpdate = true;

            // Try to...
            try
            {
                // Update controls only if controls are visible
                if( ComboBoxTVStandards.Visible )
                {
                    // Type TVStandards
                    string TVStandardsString = "";
                    // Any value other than PAL or PAL60 falls into the NTSC branch through the
                    // shared default label.
                    switch( mOutputSettings.TVStandard )
                    {
                        case TVStandard.NTSC:
                        default:
                            TVStandardsString = 
                                StaticManagers.StringManager.GetString(
                                "TVStandardsPanel.NTSC" ); 
                            break;
                        case TVStandard.PAL:
                            TVStandardsString = 
                                StaticManagers.StringManager.GetString(
                                "TVStandardsPanel.PAL" ); 
                            break;
                        case TVStandard.PAL60:
                            TVStandardsString = 
                                StaticManagers.StringManager.GetString(
                                "TVStandardsPanel.PAL60" ); 
                            break;
                    }

                
                    // Index 0 is the fallback when the current standard's text is not in the list,
                    // e.g. current PAL60 with items NTSC and PAL selects NTSC; with an empty list
                    // this assignment throws ArgumentOutOfRangeException, which the catch below
                    // reports.
                    ComboBoxTVStandards.SelectedIndex        = 0;
                    for( int i = 0; i < ComboBoxTVStandards.Items.Count; i++ )
                    {
                        // Matching uses the localized display text, so list items and this string
                        // must come from the same string manager keys.
                        if( TVStandardsString ==
                            (string)ComboBoxTVStandards.Items[i] )
                            ComboBoxTVStandards.SelectedIndex = i;
                    }
                }
            }
            // Catch any exception
            catch( Exception ex )
            {
                Log.WriteException( ex );

                // Display error message
                System.Windows.Forms.MessageBox.Show(this,
                    StaticManagers.StringManager.GetString( 
                    "Message.Text.Error" ),
                    StaticManagers.StringManager.GetString(
                    "Message.Caption.Error" ),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }

            // Update complete
            mInternalUpdate = false;
        }

        // UpdateApplyButton
        private void UpdateApplyButton()
        {
            // Example: the settings loaded with PAL at index 1; the user picks index 0 and Apply
            // turns on, then picking index 1 again turns it off.
            if( (mComboBoxTVStandardsIndex !=
                ComboBoxTVStandards.SelectedIndex) )
                ImageLinkApply.Enabled = true;
            else
                ImageLinkApply.Enabled = false;
        }

        // UpdateLastAppliedSettings
        private void UpdateLastAppliedSettings()
        {
            // Called after a load or apply so that the current selection becomes the baseline for
            // UpdateApplyButton and ApplySettings.
            mComboBoxTVStandardsIndex = this.ComboBoxTVStandards.SelectedIndex;
        }

        // ApplySettings
        private void ApplySettings()
        {
            // Try to...
            try
            {
                // Set TVStandard    
                if( ComboBoxTVStandards.Visible &&
                    (mComboBoxTVStandardsIndex !=
                     ComboBoxTVStandards.SelectedIndex) )
                {
                    // The selected display text is mapped back to the enum by comparing it with
                    // each localized name; if nothing matches, TVStandard is left unchanged but
                    // the apply call below still runs.
                    if( (string)ComboBoxTVStandards.Items[
                        ComboBoxTVStandards.SelectedIndex] ==
                        StaticManagers.StringManager.GetString(
                        "TVStandardsPanel.NTSC" ) )
                        mOutputSettings.TVStandard = TVStandard.NTSC;
                    if( (string)ComboBoxTVStandards.Items[
                        ComboBoxTVStandards.SelectedIndex] ==
                        StaticManagers.StringManager.GetString(
                        "TVStandardsPanel.PAL" ) )
                        mOutputSettings.TVStandard = TVStandard.PAL;
                    if( (string)ComboBoxTVStandards.Items[
                        ComboBoxTVStandards.SelectedIndex] ==
                        StaticManagers.StringManager.GetString(
                        "TVStandardsPanel.PAL60" ) )
                        mOutputSettings.TVStandard = TVStandard.PAL60;

                    // Apply!
                    Applier.Apply( this, mOutputSettings );
                }
            }
            // Catch any exception
            catch( Exception ex )
            {
                // A failed apply is logged and reported here; the callers still refresh the
                // controls (Apply) or close the panel (OK).
                Log.WriteException( ex );

                // Display error message
                System.Windows.Forms.MessageBox.Show(this,
                    StaticManagers.StringManager.GetString( 
                    "Message.Text.Error" ),
                    StaticManagers.StringManager.GetString(
                    "Message.Caption.Error" ),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }

        // ClosePanel
        private void ClosePanel()
        {
            // Same cast assumption as on Load; navigation back is delegated to the parent form
            // panel.
            FormControlPanel formPanel = (FormControlPanel)Parent;
            formPanel.ShowPreviousSubPanel();
        }

        #endregion

        #region FeatureAdjuster Events

        // TVAdjustChanged
        private void TVAdjustChanged( object                     sender, 
                                     Matrox.PowerDesk.Features.FeatureChanges changes )
        {
            // Skip the changes of myself
            if( sender != this )
            {
                // Changes that this panel raised itself are ignored; a TVAdjust or TVCapability
                // flag in the change set means the panel's state no longer holds, so it closes
                // instead of refreshing.
                if(((changes & Matrox.PowerDesk.Features.FeatureChanges.TVAdjust) == 
                          Matrox.PowerDesk.Features.FeatureChanges.TVAdjust) ||
                    ((changes & Matrox.PowerDesk.Features.FeatureChanges.TVCapability) == 
                          Matrox.PowerDesk.Features.FeatureChanges.TVCapability))
                    ClosePanel();
                else
                {
                    // Update the controls
                    InitAllControls();
                    UpdateAllControls();
                    // The order matters: rebuild the items, select the current value, record it as
                    // the baseline, then recompute Apply, which leaves Apply disabled.
                    UpdateLastAppliedSettings();
                    UpdateApplyButton();
                }
            }
        }

        #endregion
        #region OutputSettings Events

        // OutputSettingsChanged
        private void OutputSettingsChanged( object sender )
        {
            // Skip the changes of myself
            if( sender != this )
            {
                // Update the controls
                InitAllControls();
                // An outside change to the output settings discards any unapplied selection,
                // because the baseline is reset to the newly loaded value.
                UpdateAllControls();
                UpdateLastAppliedSettings();
                UpdateApplyButton();
            }
        }

        #endregion

        #region PanelTVStandards Handlers

        // ComboBoxTVStandards_SelectedIndexChanged
        private void ComboBoxTVStandards_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // If not in an internal update..
            if( !mInternalUpdate )
                UpdateApplyButton();
        }

        // ImageLinkApply_Click
        private void ImageLinkApply_Click(object sender, System.EventArgs e)
        {
            // Apply settings
            ApplySettings();

            // Update the controls
            UpdateAllControls();
            // Rereading the settings after applying makes the combo box show the standard that
            // actually took effect, and recording it disables Apply until the user picks a
            // different standard.
            UpdateLastAppliedSettings();
            UpdateApplyButton();
        }

        // ImageLinkOK_Click
        private void ImageLinkOK_Click(object sender, System.EventArgs e)
        {
            // Apply settings
            ApplySettings();
            
            // Close the panel
            ClosePanel();
        }

        // ImageLinkCancel_Click
        private void ImageLinkCancel_Click(object sender, System.EventArgs e)
        {
            // Close the panel
            ClosePanel();
        }

        #endregion
	}
}
