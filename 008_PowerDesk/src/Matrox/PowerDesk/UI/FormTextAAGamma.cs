/*
 * A modal-style dialog that lets the user tune the desktop text anti-aliasing gamma of one adapter
 * and previews it on a sample panel. The constructor turns text anti-aliasing on if it was off and
 * records the adapter's current gamma. Each slider move writes and applies the new gamma at once,
 * so the adapter holds the live value while the dialog is open. On close, the recorded gamma is
 * re-applied unless OK confirmed a different value, the original anti-aliasing switch is restored,
 * and the desktop is redrawn when its appearance may have changed.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using Microsoft.Win32;
using SolleNix;
using Matrox.PowerDesk.Win32Wrapper;
using Matrox.PowerDesk.Devices;

namespace Matrox.PowerDesk.UI
{
	public class FormTextAAGamma : System.Windows.Forms.Form
	{
		readonly IPowerDeskCompatibleAdapter mAdapter;
		/// <summary>
		/// Anti-aliasing state found at construction, put back when the form closes.
		/// </summary>
		readonly bool mOrgTextAASetting;
		/// <summary>
		/// Baseline gamma that closing re-applies unless OK marked a change; OK and a display
		/// change replace it with the adapter's current value.
		/// </summary>
		int mOrgGamma;
		/// <summary>
		/// Set only by OK, when the applied gamma differs from the baseline; it tells the Closed
		/// handler to keep the new value.
		/// </summary>
		bool mGammaChanged = false;
		/// <summary>
		/// Captured right after InitializeComponent so Load can scale MinimumSize from the
		/// designer's base size to the current font.
		/// </summary>
		readonly Size mOrgAutoScaleBaseSize;

        private FormPalettizedWorkAround mPaletteFix = new FormPalettizedWorkAround();

		private System.Windows.Forms.Label LabelDescription;
		private SolleNix.ImageLink ImageLinkOK;
        private SolleNix.ImageLink ImageLinkCancel;
        private System.Windows.Forms.TrackBar TrackBarGamma;
        private System.Windows.Forms.Label LabelGamma;
        private System.Windows.Forms.Panel PanelSample;
        private System.Windows.Forms.Label LabelPreview;

		private System.ComponentModel.Container components = null;

		public FormTextAAGamma( IPowerDeskCompatibleAdapter adapter )
		{
			if(adapter == null)
			{
				throw new ArgumentNullException( "adapter" );
			}

			mAdapter = adapter;
			// Anti-aliasing is forced on while the dialog is open so the gamma changes are
			// visible; the prior state is kept for Closed.
			mOrgTextAASetting = TextAntiAliasing.Enabled;
			if( ! mOrgTextAASetting )
			{
				TextAntiAliasing.Enabled = true;
			}

			IPowerDeskCompatibleAdapterSettings settings = PowerDeskCompatibleAdapterSettings.FromAdapter( mAdapter );
			mOrgGamma = settings.DesktopTextAntiAliasingGamma;

			InitializeComponent();

			mOrgAutoScaleBaseSize = AutoScaleBaseSize;

			// Both handlers are static events, so they must be removed in Dispose or the form
			// stays referenced after closing.
			Matrox.PowerDesk.CustomSystemEvents.DisplayChanged += new System.EventHandler(this.DisplayChanged);
			Microsoft.Win32.SystemEvents.UserPreferenceChanged += new Microsoft.Win32.UserPreferenceChangedEventHandler(this.UserPreferenceChangedHandler);

			// Workaround: Always do a color update. It saved us if the DisplayChanged
			// was never distributed after the adapters state was altered somewhere 
			// else (e.g. in the Graphics tasks window or via Windows Single Monitor 
			// Setup). Furthermore this call initialises the backcolor and other 
			// controls. This is a use case which was never designed for and thus
			// the passed bool to always update is new.
			mPaletteFix.UpdateControlColor( this, FormPalettizedWorkAround.RunningIn8Bpp, true );
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
				Matrox.PowerDesk.CustomSystemEvents.DisplayChanged -= new System.EventHandler(this.DisplayChanged);
                Microsoft.Win32.SystemEvents.UserPreferenceChanged -= new Microsoft.Win32.UserPreferenceChangedEventHandler(this.UserPreferenceChangedHandler);
            }
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormTextAAGamma));
            this.LabelDescription = new System.Windows.Forms.Label();
            this.ImageLinkOK = new SolleNix.ImageLink();
            this.ImageLinkCancel = new SolleNix.ImageLink();
            this.TrackBarGamma = new System.Windows.Forms.TrackBar();
            this.LabelGamma = new System.Windows.Forms.Label();
            this.PanelSample = new System.Windows.Forms.Panel();
            this.LabelPreview = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.TrackBarGamma)).BeginInit();
            this.SuspendLayout();
            // 
            // LabelDescription
            // 
            resources.ApplyResources(this.LabelDescription, "LabelDescription");
            this.LabelDescription.Name = "LabelDescription";
            // 
            // ImageLinkOK
            // 
            this.ImageLinkOK.ActiveLinkColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.ImageLinkOK, "ImageLinkOK");
            this.ImageLinkOK.BackColor = System.Drawing.Color.Transparent;
            this.ImageLinkOK.Image = ((System.Drawing.Bitmap)(resources.GetObject("ImageLinkOK.Image")));
            this.ImageLinkOK.HoverLinkColor = System.Drawing.SystemColors.HotTrack;
            this.ImageLinkOK.HoveringImage = ((System.Drawing.Bitmap)(resources.GetObject("ImageLinkOK.HoveringImage")));
            this.ImageLinkOK.LinkColor = System.Drawing.SystemColors.ControlText;
            this.ImageLinkOK.Margin = 2;
            this.ImageLinkOK.Name = "ImageLinkOK";
            this.ImageLinkOK.TabStop = true;
            this.ImageLinkOK.Click += new System.EventHandler(this.ImageLinkOK_Click);
            // 
            // ImageLinkCancel
            // 
            this.ImageLinkCancel.ActiveLinkColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.ImageLinkCancel, "ImageLinkCancel");
            this.ImageLinkCancel.BackColor = System.Drawing.Color.Transparent;
            this.ImageLinkCancel.Image = ((System.Drawing.Bitmap)(resources.GetObject("ImageLinkCancel.Image")));
            this.ImageLinkCancel.HoverLinkColor = System.Drawing.SystemColors.HotTrack;
            this.ImageLinkCancel.HoveringImage = ((System.Drawing.Bitmap)(resources.GetObject("ImageLinkCancel.HoveringImage")));
            this.ImageLinkCancel.LinkColor = System.Drawing.SystemColors.ControlText;
            this.ImageLinkCancel.Margin = 2;
            this.ImageLinkCancel.Name = "ImageLinkCancel";
            this.ImageLinkCancel.TabStop = true;
            this.ImageLinkCancel.Click += new System.EventHandler(this.ImageLinkCancel_Click);
            // 
            // TrackBarGamma
            // 
            resources.ApplyResources(this.TrackBarGamma, "TrackBarGamma");
            this.TrackBarGamma.Maximum = 30;
            this.TrackBarGamma.Minimum = 10;
            this.TrackBarGamma.Name = "TrackBarGamma";
            this.TrackBarGamma.TickStyle = System.Windows.Forms.TickStyle.None;
            this.TrackBarGamma.Value = 10;
            this.TrackBarGamma.Scroll += new System.EventHandler(this.TrackBarGamma_Scroll);
            // 
            // LabelGamma
            // 
            resources.ApplyResources(this.LabelGamma, "LabelGamma");
            this.LabelGamma.Name = "LabelGamma";
            // 
            // PanelSample
            // 
            resources.ApplyResources(this.PanelSample, "PanelSample");
            this.PanelSample.BackColor = System.Drawing.Color.White;
            this.PanelSample.Name = "PanelSample";
            this.PanelSample.Paint += new System.Windows.Forms.PaintEventHandler(this.PanelSample_Paint);
            // 
            // LabelPreview
            // 
            resources.ApplyResources(this.LabelPreview, "LabelPreview");
            this.LabelPreview.Name = "LabelPreview";
            // 
            // FormTextAAGamma
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(184)))), ((int)(((byte)(248)))));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this.LabelPreview);
            this.Controls.Add(this.PanelSample);
            this.Controls.Add(this.LabelGamma);
            this.Controls.Add(this.TrackBarGamma);
            this.Controls.Add(this.ImageLinkOK);
            this.Controls.Add(this.ImageLinkCancel);
            this.Controls.Add(this.LabelDescription);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormTextAAGamma";
            this.Load += new System.EventHandler(this.FormTextAAGamma_Load);
            this.Closed += new System.EventHandler(this.FormTextAAGamma_Closed);
            ((System.ComponentModel.ISupportInitialize)(this.TrackBarGamma)).EndInit();
            this.ResumeLayout(false);

		}

		private void DisplayChanged(object sender, System.EventArgs args)
		{
			// An adapter that is no longer valid cannot be tuned, so the dialog closes itself.
			if( mAdapter.Valid )
			{
				IPowerDeskCompatibleAdapterSettings settings = PowerDeskCompatibleAdapterSettings.FromAdapter(mAdapter);
				// The baseline is refreshed from the adapter, so a later Cancel restores this
				// value rather than the one read at construction.
				mOrgGamma = settings.DesktopTextAntiAliasingGamma;

                mPaletteFix.UpdateControlColor(this, FormPalettizedWorkAround.RunningIn8Bpp, true);
                Invalidate();
			}
			else
			{
				Close();
			}
		}
		private void UserPreferenceChangedHandler(object sender, UserPreferenceChangedEventArgs args)
		{
			// Control colors only need rebuilding for color preference changes while running in 8
			// bits per pixel.
			if( args.Category == UserPreferenceCategory.Color && FormPalettizedWorkAround.RunningIn8Bpp )
			{
                mPaletteFix.UpdateControlColor( this, true, true );
                Invalidate();
			}
		}

		private void FormTextAAGamma_Load(object sender, System.EventArgs e)
		{
			MinimumSize = FormResizeUtil.Resize( Font, mOrgAutoScaleBaseSize, MinimumSize );
			// The slider range is 10 to 30, so a stored gamma outside it makes this assignment
			// throw.
			TrackBarGamma.Value = mOrgGamma;
			// The stored integer is gamma times ten, e.g. 22 is shown as "2.2".
			LabelGamma.Text = (mOrgGamma / 10.0f).ToString("F1");
		}

		private void FormTextAAGamma_Closed(object sender, System.EventArgs e)
		{
			// Cancel, the close box and an OK without change all reach this branch and re-apply
			// the baseline gamma.
			if( ! mGammaChanged )
			{
				IPowerDeskCompatibleAdapterSettings settings = PowerDeskCompatibleAdapterSettings.FromAdapter(mAdapter);
				settings.DesktopTextAntiAliasingGamma = mOrgGamma;
				Applier.PromptAndApply(this, settings);
			}
			TextAntiAliasing.Enabled = mOrgTextAASetting;
			// Redraws when anti-aliasing is switched back off, or when it stays on and a new gamma
			// was kept.
			if( (mOrgTextAASetting && mGammaChanged) || ! mOrgTextAASetting )
			{
				Win32Windows.ForceDesktopRedraw();
			}
		}

		[System.Runtime.InteropServices.DllImport("gdi32.dll")]
		private static extern bool DeleteObject(IntPtr hObject);

		private void PanelSample_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			Matrox.PowerDesk.Win32Wrapper.Win32.RECT rc;
			rc.left	 = PanelSample.ClientRectangle.Left;
			rc.top	 = PanelSample.ClientRectangle.Top;
			rc.right = PanelSample.ClientRectangle.Right;
			rc.bottom = PanelSample.ClientRectangle.Bottom;

			Graphics g = e.Graphics;
			IntPtr hDC = g.GetHdc();
			IntPtr hFont = PanelSample.Font.ToHfont();
			// SaveDC and RestoreDC put the previous font back into the DC before the HFONT is
			// deleted, so the font is never deleted while selected.
			Matrox.PowerDesk.Win32Wrapper.Win32Gdi.SaveDC( hDC );
			Matrox.PowerDesk.Win32Wrapper.Win32Gdi.SelectObject( hDC, hFont );
            // Drawn with GDI DrawText on the raw HDC, centered on a single line across the panel's
            // client area.
            Matrox.PowerDesk.Win32Wrapper.Win32Gdi.DrawText(hDC, "PowerDesk-HF", -1, ref rc, (uint)(Matrox.PowerDesk.Win32Wrapper.Win32Gdi.DrawTextFormat.Center | Matrox.PowerDesk.Win32Wrapper.Win32Gdi.DrawTextFormat.VCenter | Matrox.PowerDesk.Win32Wrapper.Win32Gdi.DrawTextFormat.SingleLine));
			Matrox.PowerDesk.Win32Wrapper.Win32Gdi.RestoreDC( hDC, -1 );
			DeleteObject( hFont );
			g.ReleaseHdc( hDC );
		}

		private void TrackBarGamma_Scroll(object sender, System.EventArgs e)
		{
			IPowerDeskCompatibleAdapterSettings settings = PowerDeskCompatibleAdapterSettings.FromAdapter(mAdapter);
			// Each scroll step is applied to the adapter immediately, not deferred until OK.
			settings.DesktopTextAntiAliasingGamma = TrackBarGamma.Value;

			Applier.PromptAndApply(this, settings);

			LabelGamma.Text = (settings.DesktopTextAntiAliasingGamma / 10.0f).ToString("F1");
			PanelSample.Refresh();
		}

		private void ImageLinkOK_Click(object sender, System.EventArgs e)
		{
			IPowerDeskCompatibleAdapterSettings settings = PowerDeskCompatibleAdapterSettings.FromAdapter(mAdapter);
			// Compares against the baseline before overwriting it; afterwards the baseline equals
			// the applied value, so Closed re-applying it is harmless.
			mGammaChanged = mOrgGamma != settings.DesktopTextAntiAliasingGamma;
			mOrgGamma = settings.DesktopTextAntiAliasingGamma;
			Close();
		}

		private void ImageLinkCancel_Click(object sender, System.EventArgs e)
		{
			Close();
		}
	}
}
