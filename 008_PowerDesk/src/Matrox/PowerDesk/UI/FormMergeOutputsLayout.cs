/*
 * Lets the user pick an output order for a display from the arrangements of its outputs' labels
 * and applies it. Load reads the adapter settings and subscribes to display changes; whenever the
 * form turns visible the list is filled from layout 0's output sequence, translated to labels
 * through the position-to-Index table handed in by the caller. OK writes the chosen order back
 * through the same table, saves the desktop mode if a test of the settings passes, applies them
 * and closes. SaveDesktopMode, also called from FormIdentifyDisplayAreas, stores the setup under a
 * key chosen by desktop mode and whether a television is attached.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections;
using System.Resources;

using Matrox;
using Matrox.PowerDesk;
using Matrox.PowerDesk.Escapes;
using Matrox.PowerDesk.Features;
using Matrox.PowerDesk.Settings;
using Matrox.PowerDesk.Devices;
using SolleNix;

namespace Matrox.PowerDesk.UI
{
	#region FormMergeOutputsLayout Definition
	public class FormMergeOutputsLayout : Form
	{
		#region Members
		private IPowerDeskCompatibleDisplay mPDDisplay = null;

        /// <summary>
        /// Read in Load, which runs before the first VisibleChanged, so InitAllControls and the OK
        /// handler can rely on it.
        /// </summary>
        private IPowerDeskCompatibleAdapterSettings mAdapterSettings = null;

		private ImageLink ImageLinkOK;

		/// <summary>
		/// Owned by the caller; maps a position in AttachedOutputs to that output's Index and is
		/// only read here.
		/// </summary>
		private Hashtable mIndexTranslator = null;

		private bool mDisplayMoreDetails = false;

        private Label LabelMergeOutputsLayoutDescription;

        private ListBox ListBoxMergeOutputsLayout;

        private System.ComponentModel.Container components = null;
		#endregion
		#region Windows Form Designer generated code
		public FormMergeOutputsLayout( IPowerDeskCompatibleDisplay pdDisplay, Hashtable indexTranslator )
		{
			mPDDisplay = pdDisplay;
			mIndexTranslator = indexTranslator;
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}

                // Pairs with the subscription in Load; removing it keeps the static event from
                // holding and closing a disposed form.
                CustomSystemEvents.DisplayChanged -= new EventHandler( DisplayChanged );
			}
			base.Dispose( disposing );
		}

		#region InitializeComponent
		private void InitializeComponent()
		{
			ResourceManager resources = new System.Resources.ResourceManager(typeof(FormMergeOutputsLayout));
			this.LabelMergeOutputsLayoutDescription = new System.Windows.Forms.Label();
			this.ImageLinkOK = new SolleNix.ImageLink();
			this.ListBoxMergeOutputsLayout = new System.Windows.Forms.ListBox();
			this.SuspendLayout();
			// 
			// LabelMergeOutputsLayoutDescription
			// 
			((System.Windows.Forms.Control)(this.LabelMergeOutputsLayoutDescription)).AccessibleDescription = ((string)(resources.GetObject("LabelMergeOutputsLayoutDescription.AccessibleDescription")));
			((System.Windows.Forms.Control)(this.LabelMergeOutputsLayoutDescription)).AccessibleName = ((string)(resources.GetObject("LabelMergeOutputsLayoutDescription.AccessibleName")));
			((System.Windows.Forms.Control)(this.LabelMergeOutputsLayoutDescription)).Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("LabelMergeOutputsLayoutDescription.Anchor")));
			this.LabelMergeOutputsLayoutDescription.AutoSize = ((bool)(resources.GetObject("LabelMergeOutputsLayoutDescription.AutoSize")));
			((System.Windows.Forms.Control)(this.LabelMergeOutputsLayoutDescription)).Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("LabelMergeOutputsLayoutDescription.Dock")));
			((System.Windows.Forms.Control)(this.LabelMergeOutputsLayoutDescription)).Enabled = ((bool)(resources.GetObject("LabelMergeOutputsLayoutDescription.Enabled")));
			((System.Windows.Forms.Control)(this.LabelMergeOutputsLayoutDescription)).Font = ((System.Drawing.Font)(resources.GetObject("LabelMergeOutputsLayoutDescription.Font")));
			((System.Windows.Forms.Control)(this.LabelMergeOutputsLayoutDescription)).ForeColor = System.Drawing.SystemColors.ControlText;
			this.LabelMergeOutputsLayoutDescription.Image = ((System.Drawing.Image)(resources.GetObject("LabelMergeOutputsLayoutDescription.Image")));
			this.LabelMergeOutputsLayoutDescription.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("LabelMergeOutputsLayoutDescription.ImageAlign")));
			this.LabelMergeOutputsLayoutDescription.ImageIndex = ((int)(resources.GetObject("LabelMergeOutputsLayoutDescription.ImageIndex")));
			this.LabelMergeOutputsLayoutDescription.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("LabelMergeOutputsLayoutDescription.ImeMode")));
			((System.Windows.Forms.Control)(this.LabelMergeOutputsLayoutDescription)).Location = ((System.Drawing.Point)(resources.GetObject("LabelMergeOutputsLayoutDescription.Location")));
			((System.Windows.Forms.Control)(this.LabelMergeOutputsLayoutDescription)).Name = "LabelMergeOutputsLayoutDescription";
			((System.Windows.Forms.Control)(this.LabelMergeOutputsLayoutDescription)).RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("LabelMergeOutputsLayoutDescription.RightToLeft")));
			((System.Windows.Forms.Control)(this.LabelMergeOutputsLayoutDescription)).Size = ((System.Drawing.Size)(resources.GetObject("LabelMergeOutputsLayoutDescription.Size")));
			((System.Windows.Forms.Control)(this.LabelMergeOutputsLayoutDescription)).TabIndex = ((int)(resources.GetObject("LabelMergeOutputsLayoutDescription.TabIndex")));
			((System.Windows.Forms.Control)(this.LabelMergeOutputsLayoutDescription)).Text = resources.GetString("LabelMergeOutputsLayoutDescription.Text");
			this.LabelMergeOutputsLayoutDescription.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("LabelMergeOutputsLayoutDescription.TextAlign")));
			((System.Windows.Forms.Control)(this.LabelMergeOutputsLayoutDescription)).Visible = ((bool)(resources.GetObject("LabelMergeOutputsLayoutDescription.Visible")));
			// 
			// ImageLinkOK
			// 
			((System.Windows.Forms.Control)(this.ImageLinkOK)).AccessibleDescription = ((string)(resources.GetObject("ImageLinkOK.AccessibleDescription")));
			((System.Windows.Forms.Control)(this.ImageLinkOK)).AccessibleName = ((string)(resources.GetObject("ImageLinkOK.AccessibleName")));
			this.ImageLinkOK.ActiveLinkColor = System.Drawing.Color.Black;
			((System.Windows.Forms.Control)(this.ImageLinkOK)).Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ImageLinkOK.Anchor")));
			((System.Windows.Forms.ScrollableControl)(this.ImageLinkOK)).AutoScroll = ((bool)(resources.GetObject("ImageLinkOK.AutoScroll")));
			((System.Windows.Forms.ScrollableControl)(this.ImageLinkOK)).AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ImageLinkOK.AutoScrollMargin")));
			((System.Windows.Forms.ScrollableControl)(this.ImageLinkOK)).AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ImageLinkOK.AutoScrollMinSize")));
			((System.Windows.Forms.Control)(this.ImageLinkOK)).BackColor = System.Drawing.Color.Transparent;
			((System.Windows.Forms.Control)(this.ImageLinkOK)).BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ImageLinkOK.BackgroundImage")));
			((System.Windows.Forms.Control)(this.ImageLinkOK)).Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ImageLinkOK.Dock")));
			((System.Windows.Forms.Control)(this.ImageLinkOK)).Enabled = ((bool)(resources.GetObject("ImageLinkOK.Enabled")));
			((System.Windows.Forms.Control)(this.ImageLinkOK)).Font = ((System.Drawing.Font)(resources.GetObject("ImageLinkOK.Font")));
			this.ImageLinkOK.HoveringImage = ((System.Drawing.Bitmap)(resources.GetObject("ImageLinkOK.HoveringImage")));
			this.ImageLinkOK.HoverLinkColor = System.Drawing.SystemColors.HotTrack;
			this.ImageLinkOK.Image = ((System.Drawing.Bitmap)(resources.GetObject("ImageLinkOK.Image")));
			((System.Windows.Forms.Control)(this.ImageLinkOK)).ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ImageLinkOK.ImeMode")));
			this.ImageLinkOK.LinkColor = System.Drawing.SystemColors.ControlText;
			((System.Windows.Forms.Control)(this.ImageLinkOK)).Location = ((System.Drawing.Point)(resources.GetObject("ImageLinkOK.Location")));
			((System.Windows.Forms.Control)(this.ImageLinkOK)).Name = "ImageLinkOK";
			((System.Windows.Forms.Control)(this.ImageLinkOK)).RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ImageLinkOK.RightToLeft")));
			((System.Windows.Forms.Control)(this.ImageLinkOK)).Size = ((System.Drawing.Size)(resources.GetObject("ImageLinkOK.Size")));
			((System.Windows.Forms.Control)(this.ImageLinkOK)).TabIndex = ((int)(resources.GetObject("ImageLinkOK.TabIndex")));
			this.ImageLinkOK.TabStop = true;
			((System.Windows.Forms.Control)(this.ImageLinkOK)).Text = resources.GetString("ImageLinkOK.Text");
			((System.Windows.Forms.Control)(this.ImageLinkOK)).Visible = ((bool)(resources.GetObject("ImageLinkOK.Visible")));
			this.ImageLinkOK.Click += new System.EventHandler(this.ImageLinkOK_Click);
			// 
			// ListBoxMergeOutputsLayout
			// 
			((System.Windows.Forms.Control)(this.ListBoxMergeOutputsLayout)).AccessibleDescription = ((string)(resources.GetObject("ListBoxMergeOutputsLayout.AccessibleDescription")));
			((System.Windows.Forms.Control)(this.ListBoxMergeOutputsLayout)).AccessibleName = ((string)(resources.GetObject("ListBoxMergeOutputsLayout.AccessibleName")));
			((System.Windows.Forms.Control)(this.ListBoxMergeOutputsLayout)).Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ListBoxMergeOutputsLayout.Anchor")));
			((System.Windows.Forms.Control)(this.ListBoxMergeOutputsLayout)).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(184)))), ((int)(((byte)(248)))));
			((System.Windows.Forms.Control)(this.ListBoxMergeOutputsLayout)).BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ListBoxMergeOutputsLayout.BackgroundImage")));
			this.ListBoxMergeOutputsLayout.ColumnWidth = ((int)(resources.GetObject("ListBoxMergeOutputsLayout.ColumnWidth")));
			((System.Windows.Forms.Control)(this.ListBoxMergeOutputsLayout)).Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ListBoxMergeOutputsLayout.Dock")));
			((System.Windows.Forms.Control)(this.ListBoxMergeOutputsLayout)).Enabled = ((bool)(resources.GetObject("ListBoxMergeOutputsLayout.Enabled")));
			((System.Windows.Forms.Control)(this.ListBoxMergeOutputsLayout)).Font = ((System.Drawing.Font)(resources.GetObject("ListBoxMergeOutputsLayout.Font")));
			this.ListBoxMergeOutputsLayout.HorizontalExtent = ((int)(resources.GetObject("ListBoxMergeOutputsLayout.HorizontalExtent")));
			this.ListBoxMergeOutputsLayout.HorizontalScrollbar = ((bool)(resources.GetObject("ListBoxMergeOutputsLayout.HorizontalScrollbar")));
			((System.Windows.Forms.Control)(this.ListBoxMergeOutputsLayout)).ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ListBoxMergeOutputsLayout.ImeMode")));
			this.ListBoxMergeOutputsLayout.IntegralHeight = ((bool)(resources.GetObject("ListBoxMergeOutputsLayout.IntegralHeight")));
			this.ListBoxMergeOutputsLayout.ItemHeight = ((int)(resources.GetObject("ListBoxMergeOutputsLayout.ItemHeight")));
			((System.Windows.Forms.Control)(this.ListBoxMergeOutputsLayout)).Location = ((System.Drawing.Point)(resources.GetObject("ListBoxMergeOutputsLayout.Location")));
			((System.Windows.Forms.Control)(this.ListBoxMergeOutputsLayout)).Name = "ListBoxMergeOutputsLayout";
			((System.Windows.Forms.Control)(this.ListBoxMergeOutputsLayout)).RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ListBoxMergeOutputsLayout.RightToLeft")));
			this.ListBoxMergeOutputsLayout.ScrollAlwaysVisible = ((bool)(resources.GetObject("ListBoxMergeOutputsLayout.ScrollAlwaysVisible")));
			((System.Windows.Forms.Control)(this.ListBoxMergeOutputsLayout)).Size = ((System.Drawing.Size)(resources.GetObject("ListBoxMergeOutputsLayout.Size")));
			this.ListBoxMergeOutputsLayout.Sorted = true;
			((System.Windows.Forms.Control)(this.ListBoxMergeOutputsLayout)).TabIndex = ((int)(resources.GetObject("ListBoxMergeOutputsLayout.TabIndex")));
			((System.Windows.Forms.Control)(this.ListBoxMergeOutputsLayout)).Visible = ((bool)(resources.GetObject("ListBoxMergeOutputsLayout.Visible")));
			this.ListBoxMergeOutputsLayout.SelectedIndexChanged += new System.EventHandler(this.ListBoxMergeOutputsLayout_SelectedIndexChanged);
			// 
			// FormMergeOutputsLayout
			// 
			this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
			this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
			this.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("$this.Anchor")));
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(184)))), ((int)(((byte)(248)))));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.ControlBox = false;
			this.Controls.AddRange(new System.Windows.Forms.Control[] {this.ListBoxMergeOutputsLayout,
																		  this.ImageLinkOK,
																		  this.LabelMergeOutputsLayoutDescription});
			this.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("$this.Dock")));
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximizeBox = false;
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimizeBox = false;
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "FormMergeOutputsLayout";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.Visible = ((bool)(resources.GetObject("$this.Visible")));
			this.Load += new System.EventHandler(this.FormMergeOutputsLayout_Load);
			this.VisibleChanged += new System.EventHandler(this.FormMergeOutputsLayout_VisibleChanged);
			this.ResumeLayout(false);

		}
		#endregion
		#endregion

		#region Events

		#region FormMergeOutputsLayout_Load
		private void FormMergeOutputsLayout_Load(object sender, System.EventArgs e)
		{
			mAdapterSettings = PowerDeskCompatibleAdapterSettings.FromAdapter( mPDDisplay.PowerDeskCompatibleAdapter );

            CustomSystemEvents.DisplayChanged += new EventHandler( DisplayChanged );
		}
        #endregion
        #region FormMergeOutputsLayout_VisibleChanged
        private void FormMergeOutputsLayout_VisibleChanged(object sender, System.EventArgs e)
		{
			// InitAllControls runs each time the form turns visible, not only the first time.
			if( Visible )
			{
				InitAllControls();
			}
		}
		#endregion

		#endregion

		#region Properties

		public bool DisplayMoreDetails
		{
			set { mDisplayMoreDetails = value; }
		}

		#endregion

		#region Methods and event handlers
		#region InitAllControls
		private void InitAllControls()
		{
			// Walks as many sequence entries as there are attached outputs; entries of 255 are
			// skipped, so the letter string can be shorter than the output count.
			Matrox.PowerDesk.Escapes.DisplaySetup currentSetup = mAdapterSettings.DisplaySetup;
			string outputLetters = "";
			for( int index = 0; index < mPDDisplay.AttachedOutputs.Length; index++ )
			{
				//If output is NOT in Stretched mode
				if( currentSetup.oLayouts[0].aiOutputSequence[index] != 255 )
				{
					// Reverse lookup from the output Index stored in the sequence to its position;
					// an Index with no match yields position 0.
					IDictionaryEnumerator iterator = mIndexTranslator.GetEnumerator();
					int dpIndex = 0;
					while( iterator.MoveNext() )
					{
						if( (int)iterator.Value == currentSetup.oLayouts[0].aiOutputSequence[index] )
						{
							dpIndex = (int)iterator.Key;
						}
					}

					outputLetters += Conversions.IntIndexToChar( dpIndex ).ToString();
				}
			}

			// Each arrangement the enumerator yields is an array of letters joined into one list
			// item; the list is Sorted, so items appear in alphabetical order rather than
			// generation order.
			Combinatorial.Permutations permutate = new Combinatorial.Permutations( outputLetters.GetEnumerator() );
			while( permutate.MoveNext() )
			{
				Array subOutputs = (Array)permutate.Current;
				string newMergeOutputsLayout = "";
                for( int index = 0; index < subOutputs.Length; index++ )
                {
                    newMergeOutputsLayout += subOutputs.GetValue( index ).ToString();
                }
                ListBoxMergeOutputsLayout.Items.Add( newMergeOutputsLayout );
			}

            if( mDisplayMoreDetails )
			{
                // Appended to the designer text, not replacing it.
                LabelMergeOutputsLayoutDescription.Text += 
					StaticManagers.StringManager.GetString( "FormMergeOutputsLayout.Description.MoreDetails" );
            }

            // Nothing is selected yet, so OK starts disabled.
            UpdateAllControls();
        }
		#endregion

		#region UpdateAllControls
		private void UpdateAllControls()
		{
			// Keeping OK disabled with no selection is what lets the click handler read
			// SelectedItem directly.
			ImageLinkOK.Enabled = ( ListBoxMergeOutputsLayout.SelectedItems.Count == 0 )? false : true;
		}
		#endregion

		#region DisplayChanged
		/// <summary>
		/// Any display change closes the dialog, since its list was built from the setup read
		/// earlier.
		/// </summary>
		private void DisplayChanged(object sender, System.EventArgs e)
		{
            Close();
		}
		#endregion

        #region ListBoxMergeOutputsLayout_SelectedIndexChanged
        private void ListBoxMergeOutputsLayout_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			UpdateAllControls();
		}
        #endregion
        #region ImageLinkOK_Click
        private void ImageLinkOK_Click(object sender, System.EventArgs e)
		{
			Matrox.PowerDesk.Escapes.DisplaySetup abutSetup = mAdapterSettings.DisplaySetup;

			string targetOutputsLayout = ListBoxMergeOutputsLayout.SelectedItem.ToString();

			// Character i of the chosen string sets sequence entry i: the character becomes a
			// position and the table turns that into an output Index. With a table of 0 → 1 and 1
			// → 3 and a first character mapping to position 1, entry 0 becomes 3. Entries past the
			// string's length stay as they were.
			for( int index = 0; index < targetOutputsLayout.Length; ++index )
			{
				char currentChar = targetOutputsLayout.ToCharArray()[index];
				int currentIndex = Conversions.CharIndexToInt( currentChar );

				//Make sure it is an aiOutputSequence index
				abutSetup.oLayouts[0].aiOutputSequence[index] = Convert.ToByte( mIndexTranslator[currentIndex] );
			}

			// Written back before Test and Apply read the settings.
			mAdapterSettings.DisplaySetup = abutSetup;

			//To determine if we need to save the DesktopMode or not (no need to save if verification detected an error)
            if (Applier.Test( mAdapterSettings, /*showResult=*/false ))
			{
                FormMergeOutputsLayout.SaveDesktopMode( mAdapterSettings );
			}

			// Applied even when Test failed; only saving depends on the test.
			Applier.Apply( this, mAdapterSettings );
			Close();
		}
        #endregion
        #region ImageLinkCancel_Click
        private void ImageLinkCancel_Click(object sender, System.EventArgs e)
		{
			Close();
		}
		#endregion
        #region SaveDesktopMode
        public static void SaveDesktopMode( IPowerDeskCompatibleAdapterSettings settings )
        {
            // Only three desktop modes are stored, each under a TV or a monitor key; any other
            // mode writes nothing.
            ISettingsEditor editor = UserSharedSettings.GetSettingsEditor();

            DesktopMode currentDesktopMode = settings.DesktopMode;
            // One television on any of the adapter's outputs selects the TV keys.
            if( IsTVAttached( settings.Adapter ) )
            {
                if( currentDesktopMode == DesktopMode.Merge2Secondary )
                    editor.SetSetting( "DesktopMode.Merge2TV", settings.DisplaySetup );
                else if( currentDesktopMode == DesktopMode.Merge2FeatureOnThirdDevice )
                    editor.SetSetting( "DesktopMode.Merge2FeatureOnThirdTV", settings.DisplaySetup );
                else if( currentDesktopMode == DesktopMode.Merge3 )
                    editor.SetSetting( "DesktopMode.Merge3TV", settings.DisplaySetup );
            }
            else
            {
                if( currentDesktopMode == DesktopMode.Merge2Secondary )
                    editor.SetSetting( "DesktopMode.Merge2Monitor", settings.DisplaySetup );
                else if( currentDesktopMode == DesktopMode.Merge2FeatureOnThirdDevice )
                    editor.SetSetting( "DesktopMode.Merge2FeatureOnThirdMonitor", settings.DisplaySetup );
                else if( currentDesktopMode == DesktopMode.Merge3 )
                    editor.SetSetting( "DesktopMode.Merge3Monitor", settings.DisplaySetup );
            }
        }
        #endregion
        #region IsTVAttached
        private static bool
		IsTVAttached( IPowerDeskCompatibleAdapter adapter )
		{
			try
			{
				foreach( IOutput output in adapter.Outputs )
				{
					IPowerDeskCompatibleMonitor monitor = PowerDeskCompatibleMonitor.FromOutput( output );
					if( monitor.Type == MonitorType.Television )
						return true;
				}
			}
			catch( Exception e )
			{
				// A failure while inspecting outputs is logged and counts as no television
				// attached.
				Log.WriteException( e );
			}

			return false;
        }
        #endregion
        #endregion
	}
	#endregion
}
