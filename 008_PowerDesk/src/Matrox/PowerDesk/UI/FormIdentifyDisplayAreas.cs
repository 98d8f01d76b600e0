/*
 * Covers one display with a borderless dark-blue window that labels each attached output with a
 * letter on a white glow, then asks whether the outputs are in the right order. Load sizes the
 * window to the display area, builds the position-to-output-index table and raises each output's
 * desktop to the top. The first paint renders and caches the label image and shows the prompt. A
 * Yes saves the current desktop mode; a No swaps the first two outputs when there are two, or
 * otherwise opens FormMergeOutputsLayout with the same table to pick an order, and the window then
 * closes itself.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms; 

using SolleNix;
using Matrox.PowerDesk.Features;
using Matrox.PowerDesk.Devices;
using Matrox.PowerDesk.Settings;

namespace Matrox.PowerDesk.UI
{
	#region FormIdentifyDisplayAreas Definition
	public class FormIdentifyDisplayAreas : Form
	{
		#region Members
		/// <summary>
		/// Display whose area the window covers and whose attached outputs are labelled and
		/// reordered.
		/// </summary>
		private IPowerDeskCompatibleDisplay mPDDisplay = null;

		/// <summary>
		/// Guards the one-time prompt in OnPaint.
		/// </summary>
		private bool mUserPrompted = false;

		/// <summary>
		/// Only forwarded to FormMergeOutputsLayout.
		/// </summary>
		private bool mDisplayMoreDetails = false;

        /// <summary>
        /// Created only for displays with other than two outputs, and disposed once its dialog
        /// returns.
        /// </summary>
        private FormMergeOutputsLayout mFormMergeLayout = null;

        /// <summary>
        /// Maps each output's position in AttachedOutputs (0, 1, 2, ...) to that output's Index;
        /// built in Load before anything reads it.
        /// </summary>
        private Hashtable mIndexTranslator = null;

		/// <summary>
		/// Labels rendered once at the display size and copied on every later paint; released in
		/// Dispose.
		/// </summary>
		private Bitmap mBackupBitmap = null;

		private System.ComponentModel.Container components = null;
		#endregion
		#region Windows Form Designer generated code
		public FormIdentifyDisplayAreas( IPowerDeskCompatibleDisplay pdDisplay )
		{
			mPDDisplay = pdDisplay;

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

				if( mBackupBitmap != null )
				{
					mBackupBitmap.Dispose();
					mBackupBitmap = null;
				}
			}
			base.Dispose( disposing );
		}

        #region InitializeComponent
        private void InitializeComponent()
        {
            // 
            // FormIdentifyDisplayAreas
            // 
            this.AutoScale = false;
            this.AutoScaleBaseSize = new System.Drawing.Size( 5, 13 );
            this.ClientSize = new System.Drawing.Size( 292, 266 );
            this.ControlBox = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormIdentifyDisplayAreas";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "FormIdentifyDesktopAreas";
            this.Load += new System.EventHandler( this.FormIdentifyDisplayAreas_Load );

        }
        #endregion
        #endregion

        #region Events

        #region FormIdentifyDisplayAreas_Load
        private void FormIdentifyDisplayAreas_Load( object sender, System.EventArgs e )
		{
			// StartPosition is Manual, so this Location is used as set and the window lands
			// exactly over the display.
			Size = mPDDisplay.Area.Size;
			Location = mPDDisplay.Area.Location;
            // Must run here, before the first paint, because DrawBgImage and the merge dialog both
            // read the table.
            CreateIndexTranslator();

            //Now show the desktop and set ontop
            ShowDesktop();
        }
        #endregion        

        #region OnPaintBackground
        protected override void OnPaintBackground( System.Windows.Forms.PaintEventArgs e )
		{
			// Do nothing: we do all painting in OnPaint.
		}
		#endregion
		#region OnPaint
		protected override void OnPaint( System.Windows.Forms.PaintEventArgs e )
		{
			// Rendering happens once; later paints, including those while the prompt is open, only
			// copy the bitmap.
			if( mBackupBitmap == null )
				mBackupBitmap = CreateImage( e.Graphics );

			e.Graphics.DrawImage( mBackupBitmap, 0, 0 );

			if( !mUserPrompted )
			{
				try
				{
					// Set before MessageBox.Show because the modal box keeps dispatching paint
					// messages to this window; without it each repaint would open another prompt.
					mUserPrompted = true;

                    string strBoxTitle = StaticManagers.StringManager.GetString( "FormIdentifyDisplayArea.Prompt.Title" );

                    string strMsg;

                    // Two outputs have only one other order, so they get their own prompt text and
                    // a direct swap instead of a picker.
                    int deviceCount = mPDDisplay.AttachedOutputs.Length;

                    if( deviceCount == 2 )
                        strMsg = StaticManagers.StringManager.GetString( "FormIdentifyDisplayArea.Prompt.TextFor2Displays" );
                    else
                        strMsg = StaticManagers.StringManager.GetString( "FormIdentifyDisplayArea.Prompt.Text" );

                    IPowerDeskCompatibleAdapterSettings settings = PowerDeskCompatibleAdapterSettings.FromAdapter( mPDDisplay.PowerDeskCompatibleAdapter );
                    if( System.Windows.Forms.MessageBox.Show( this, strMsg, strBoxTitle,
															  System.Windows.Forms.MessageBoxButtons.YesNo ) ==
															  System.Windows.Forms.DialogResult.Yes )
					{
                        FormMergeOutputsLayout.SaveDesktopMode( settings );

					}
					else
					{
                        // Answering No with two outputs reverses them: the first two entries of
                        // layout 0's output sequence trade places, so [2, 0] becomes [0, 2].
                        if( deviceCount == 2 )
                        {
                            Matrox.PowerDesk.Escapes.DisplaySetup abutSetup = settings.DisplaySetup;

                            byte tempIndex = abutSetup.oLayouts[0].aiOutputSequence[0];
                            abutSetup.oLayouts[0].aiOutputSequence[0] = abutSetup.oLayouts[0].aiOutputSequence[1];
                            abutSetup.oLayouts[0].aiOutputSequence[1] = tempIndex;
                            // Written back before Test and Apply read the settings.
                            settings.DisplaySetup = abutSetup;

                            // To determine if we need to save the DesktopMode or not (no need to save if verification 
                            // detected an error)
                            bool saveDesktopMode = Applier.Test( settings, /*showResult=*/false );
                            if( saveDesktopMode )
                            {
                                FormMergeOutputsLayout.SaveDesktopMode( settings );
                            }
 							
                            // Applied whether or not Test passed; only saving the desktop mode
                            // depends on it.
                            Applier.Apply( this, settings );
                        }
                        else
                        {
                            mFormMergeLayout = new FormMergeOutputsLayout( mPDDisplay, mIndexTranslator );
                            mFormMergeLayout.DisplayMoreDetails = mDisplayMoreDetails;
                            mFormMergeLayout.ShowDialog();
                            
                            // A form shown with ShowDialog is not disposed when it closes, so it
                            // is disposed here.
                            mFormMergeLayout.Dispose();
                        }
					}
				}
				catch(Exception exp)
				{
					// Failures in the prompt or apply path are only logged; the window still
					// closes below.
					Log.WriteException( exp );
				}

				// Runs after either answer or an exception, so the covering window does not stay
				// up once the prompt has been handled.
				Close();
			}
		}
		#endregion

		#endregion

		#region Properties

		/// <summary>
		/// Write-only; it must be set before the first paint to reach the merge dialog.
		/// </summary>
		public bool DisplayMoreDetails
		{
			set { mDisplayMoreDetails = value; }
		}

		#endregion

		#region Methods and event handlers

		#region CreateImage
		private Bitmap CreateImage( Graphics graphics )
		{
			Size deviceSize = mPDDisplay.Area.Size;
			// The bitmap takes the resolution of the paint Graphics and the size of the display
			// area, which is also the window size set in Load.
			Bitmap image = new Bitmap( deviceSize.Width, deviceSize.Height, graphics );

			Graphics newGraphics = Graphics.FromImage( image );
			DrawBgImage( newGraphics );
			newGraphics.Dispose();

			return image;
		}
		#endregion
		#region DrawBgImage
		private void DrawBgImage( Graphics graphics )
		{
			Brush textBrush = new SolidBrush( Color.DarkBlue );
			Brush backBrush = new SolidBrush( Color.DarkBlue );
			Font textFont = new Font( "Arial", 72 );

			graphics.FillRectangle( backBrush, 0, 0, ClientRectangle.Width, ClientRectangle.Height );

            foreach( IAttachedOutput output in mPDDisplay.AttachedOutputs )
			{
				Rectangle area = output.Area;
                
				// Reverse lookup: finds the position whose table value equals this output's Index;
				// if none matches, dpIndex stays 0.
				IDictionaryEnumerator iterator = mIndexTranslator.GetEnumerator();
				int dpIndex = 0;
				while( iterator.MoveNext() )
				{
					if( (int)iterator.Value == output.Index )
					{
						dpIndex = (int)iterator.Key;
					}
				}

				string text = Conversions.IntIndexToChar( dpIndex ).ToString();

				SizeF textSize = graphics.MeasureString( text, textFont );
				// ToSize truncates, so adding 0.5 rounds to the nearest pixel: 55.6 becomes 56.1
				// and then 56, while 55.4 becomes 55.
				textSize.Width += 0.5f;
				textSize.Height += 0.5f;
				Size size = textSize.ToSize();

				Rectangle background = new Rectangle( area.X, area.Y, size.Width, size.Height );
				// May move the text rectangle right or down so the glow stays inside the output's
				// area; the text is then drawn in the moved rectangle.
				DrawTextBackground( graphics, area, ref background );

				graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
				graphics.DrawString( text, textFont, textBrush, background );
			}

			textFont.Dispose();
			backBrush.Dispose();
			textBrush.Dispose();
		}
		#endregion
		#region DrawTextBackground
		private void DrawTextBackground( Graphics g, Rectangle boundingRectangle, ref Rectangle textRectangle )
		{
			// The glow is a circle around the text's center with half the diagonal as radius, so
			// it encloses all four corners: a 60 by 80 rectangle has a 100-pixel diagonal and a
			// radius of 50.
			Point center = new Point( textRectangle.Left + textRectangle.Width / 2,
									 textRectangle.Top + textRectangle.Height / 2 );

			int radius = (int)Math.Sqrt( textRectangle.Width * textRectangle.Width +
										 textRectangle.Height * textRectangle.Height ) / 2;

			// Only the left and top edges are checked. Example: area left 0, text at x 0 and 60
			// wide gives center 30; 30 - 50 is below 0, so delta is 20, moving the text to x 20
			// and the center to 50, where the circle just touches the edge.
			if( center.X - radius < boundingRectangle.Left )
			{
				int delta = boundingRectangle.Left + radius - center.X;
				textRectangle.Offset( delta, 0 );
				center.X += delta;
			}

			if( center.Y - radius < boundingRectangle.Top )
			{
				int delta = boundingRectangle.Top + radius - center.Y;
				textRectangle.Offset( 0, delta );
				center.Y += delta;
			}

			// The circle is approximated by a closed polygon of 40 points, one every 9 degrees.
			Point[] points = new Point[40];
			byte[] pointTypes = new byte[40];
			Color[] surroundColors = new Color[40];
			for( int i = 0; i < points.Length; i++ )
			{
				points[i].X = center.X + (int)(radius * Math.Cos( 2.0 * Math.PI * i / points.Length ));
				points[i].Y = center.Y + (int)(radius * Math.Sin( 2.0 * Math.PI * i / points.Length ));

				pointTypes[i] = (byte)PathPointType.Line;
				// Edge points are fully transparent white while the center is opaque white, so the
				// gradient fades from solid white out to nothing.
				surroundColors[i] = Color.FromArgb( 0, Color.White );
			}

			// The first point starts the figure; the rest are line segments.
			pointTypes[0] = (byte)PathPointType.Start;

			GraphicsPath path = new GraphicsPath( points, pointTypes );
			PathGradientBrush brush = new PathGradientBrush( path );
			brush.CenterColor = Color.White;
			brush.SurroundColors = surroundColors;

			g.SmoothingMode = SmoothingMode.AntiAlias;
			g.FillPath( brush, path );

			path.Dispose();
			brush.Dispose();
		}
		#endregion
		#region ShowDesktop
		private void ShowDesktop()
		{
			foreach( IAttachedOutput output in mPDDisplay.AttachedOutputs )
			{
				// Each attached output has its own desktop object; OnTop is written only when it
				// is off.
				IDesktop desktop = DesktopSingleton.GetInstance(mPDDisplay.PowerDeskCompatibleAdapter, output);
				if( !desktop.OnTop )
				{
					desktop.OnTop = true;
				}
			}
        }
        #endregion
        
        #region CreateIndexTranslator
        private void CreateIndexTranslator()
        {
            // Positions follow enumeration order: outputs with Index values 1 and 3 give a table
            // of 0 → 1 and 1 → 3.
            mIndexTranslator = new Hashtable( );
            int translateIndex = 0;
            foreach( IAttachedOutput output in mPDDisplay.AttachedOutputs )
            {
                mIndexTranslator.Add( translateIndex, output.Index );
                ++translateIndex;
            }
        }
		#endregion
		#endregion
	}
	#endregion
}
