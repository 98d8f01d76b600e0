/*
 * Saves a form's window state and normal-state bounds under a current-user registry subkey, and
 * restores them the next time the form loads. The constructor hooks Load, LocationChanged,
 * SizeChanged and Closing. The move and resize handlers keep the last Normal-state bounds in
 * mFormBounds, and Closing writes them out. The bounds are stored relative to their display's
 * Area, together with that display's name. On Load they are turned back into desktop coordinates
 * on that display, or on the primary display if it is gone, and then clamped into its work area.
 * The manager must be constructed before the form's Load event fires, because restoring happens
 * only there.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using Matrox.PowerDesk.Devices;

namespace Matrox.PowerDesk.UI
{
	internal class FormPositionManager
    {
		private const string StateRegName = "FormState";
		private const string BoundsRegName = "Bounds";
        private const string DisplayRegName = "Display";

        private string mRegSubKey;
        private Form mForm;
        /// <summary>
        /// Desktop bounds from the last time the form was in Normal state. While the form is
        /// maximized or minimized this is not updated, so the saved size is the restore size.
        /// </summary>
        private Rectangle mFormBounds;
        private FormWindowState mState;

        ///<exception cref="ArgumentNullException">form is null</exception>
		///<exception cref="ArgumentNullException">registrySubKey is null</exception>
		///<exception cref="ArgumentOutOfRangeException">registrySubKey is empty</exception>
		public FormPositionManager(Form form, string registrySubKey)
		{
		    if (null == form)
		    {
		        throw new ArgumentNullException("form");
		    }
		    if (null == registrySubKey)
			{
				throw new ArgumentNullException("registrySubKey");
			}
			if (registrySubKey.Length <= 0)
			{
				throw new ArgumentOutOfRangeException("registrySubKey", registrySubKey.Length, "String must contain a meaningful registry path");
			}
						
			mForm = form;
			mRegSubKey = registrySubKey;
			
			//Register handlers
			mForm.Closing += new CancelEventHandler(this.ClosingHandler);
			mForm.LocationChanged += new EventHandler(this.LocationChangedHandler);
			mForm.SizeChanged += new EventHandler(this.SizeChangedHandler);
			
			mForm.Load += new EventHandler(this.LoadHandler);
		}

		/// <summary>
		/// Restores only when the state, bounds and display values all exist. A failed cast, a
		/// wrong byte length or any other exception is logged, and the form's current state and
		/// bounds are kept instead.
		/// </summary>
		private void LoadHandler(object sender, EventArgs args)
		{
            bool loadSuccessful = false;

			RegistryKey key = Registry.CurrentUser.OpenSubKey(mRegSubKey);
			if (null != key)
			{
				string[] keyNames = key.GetValueNames();
				if (-1 != Array.IndexOf(keyNames, StateRegName)
					&& -1 != Array.IndexOf(keyNames, BoundsRegName)
                    && -1 != Array.IndexOf(keyNames, DisplayRegName))
				{
                    loadSuccessful = true;
					try
					{
						mState = (FormWindowState)key.GetValue(StateRegName);
						Byte[] boundsBytes = (Byte[])key.GetValue(BoundsRegName);
                        // The value must be exactly 16 bytes: four Int32 values written by
                        // ClosingHandler in the order X, Y, Width, Height.
                        if (boundsBytes.Length != 4 * sizeof(int))
                        {
                            throw new InvalidDataException("Unexpected bounds format");
                        }
						MemoryStream ms = new MemoryStream(boundsBytes);
						BinaryReader br = new BinaryReader(ms);
                        Rectangle displayBounds = new Rectangle(br.ReadInt32(), br.ReadInt32(), br.ReadInt32(), br.ReadInt32());

                        string displayName = (string)key.GetValue(DisplayRegName);
                        IAttachedDisplay display;
                        // Uses the saved display only when its name is still valid and it is
                        // attached to the desktop. Otherwise it falls back to the primary display,
                        // still with the saved display-relative offsets.
                        if (Display.IsValid(displayName) && Display.FromName(displayName).AttachedToDesktop)
                        {
                            display = AttachedDisplay.FromDisplay(Display.FromName(displayName));
                        }
                        else
                        {
                            display = AttachedDisplay.PrimaryDisplay;
                        }
                        FormBounds formBounds = FormBounds.FromDisplayBounds(display, displayBounds);
                        Rectangle desktopBounds = formBounds.DesktopBounds;

                        IAttachedDisplay primaryDisplay = AttachedDisplay.PrimaryDisplay;
                        // Shifts the work area by the primary display's Area minus its WorkArea.
                        // This is the opposite of the shift in FormBounds.FromDesktopBounds, so
                        // the clipping rectangle is in the same frame as desktopBounds.
                        Rectangle actualWorkArea = display.WorkArea;
                        actualWorkArea.Offset(
                            primaryDisplay.Area.Left - primaryDisplay.WorkArea.Left,
                            primaryDisplay.Area.Top - primaryDisplay.WorkArea.Top);
                        ValidateBounds(ref desktopBounds, actualWorkArea);
                        mFormBounds = desktopBounds;
					}
					catch (Exception e)
					{
						Log.WriteException(e);
                        loadSuccessful = false;
					}
				}
				// Runs on both the success path and the failure path, because the catch sits
				// inside this block.
				key.Close();
			}
			
			//Display default
            if (loadSuccessful)
			{
				//We don't need "form.DesktopLocation = mLocation;"
				//because the bounds are superior to the location.
				//Setting both caused minor visual artifacts.
				mForm.DesktopBounds = mFormBounds;
				mForm.WindowState = mState;
			}
			else
			{
				// On failure the current values are taken, so ClosingHandler always has a state
				// and bounds to save.
				mState = mForm.WindowState;
				mFormBounds = mForm.DesktopBounds;
			}
		}

		private void LocationChangedHandler(object sender, EventArgs args)
		{
			// The state is refreshed on every move, but the bounds only in Normal state.
			mState = mForm.WindowState;
			//Remember the normal and maximized locations.
			if (mState == FormWindowState.Normal)
			{
				mFormBounds = mForm.DesktopBounds;
			}
		}

		private void SizeChangedHandler(object sender, EventArgs args)
		{
			mState = mForm.WindowState;
			//Remember the normal size.
			if (mState == FormWindowState.Normal)
			{
				mFormBounds = mForm.DesktopBounds;
			}
		}

		/// <summary>
		/// CreateSubKey opens or creates the subkey. Any failure is logged, and the close is never
		/// cancelled.
		/// </summary>
		private void ClosingHandler(object sender, CancelEventArgs args)
		{
			try
			{
				mState = mForm.WindowState;
				//Remember the normal size.
                if (mForm.WindowState == FormWindowState.Normal)
				{
					mFormBounds = mForm.DesktopBounds;
				}
				//Save handling
				RegistryKey key = Registry.CurrentUser.CreateSubKey(mRegSubKey);
				if (null != key)
				{
                    FormBounds formBounds = FormBounds.FromDesktopBounds(mFormBounds);
                    // Stored as an int. LoadHandler casts the boxed value straight back to
                    // FormWindowState, so the value must stay an Int32.
                    key.SetValue(StateRegName, (int)mState);
                    key.SetValue(DisplayRegName, formBounds.Display.Name);
                    MemoryStream ms = new MemoryStream();
                    BinaryWriter bw = new BinaryWriter(ms);
                    Rectangle displayBounds = formBounds.DisplayBounds;
                    bw.Write(displayBounds.X);
                    bw.Write(displayBounds.Y);
                    bw.Write(displayBounds.Width);
                    bw.Write(displayBounds.Height);
                    bw.Flush();
					key.SetValue(BoundsRegName, ms.ToArray());
					key.Close();
				}
			}
			catch (Exception e)
			{
				Log.WriteException(e);
			}
        }

        /// <summary>
        /// Pairs a display with the form rectangle in two frames: relative to that display's Area,
        /// and in desktop coordinates. The two rectangles differ only by the display Area's
        /// location.
        /// </summary>
        private class FormBounds
        {
            IAttachedDisplay mDisplay;
            Rectangle mDisplayBounds;
            Rectangle mDesktopBounds;

            public static FormBounds FromDesktopBounds(Rectangle desktopBounds)
            {
                IAttachedDisplay primaryDisplay = AttachedDisplay.PrimaryDisplay;
                FormBounds bounds = new FormBounds();
                bounds.mDesktopBounds = desktopBounds;
                Rectangle actualDesktopBounds = desktopBounds;
                // The rectangle is shifted by the primary display's WorkArea minus its Area only
                // to pick the nearest display. The stored display bounds use the unshifted
                // rectangle. For example, with a primary Area at (0,0) and a WorkArea top of 40,
                // desktop bounds at (100,0) are looked up at (100,40) and saved as (100,0)
                // relative to a display Area at (0,0).
                actualDesktopBounds.Offset(
                    primaryDisplay.WorkArea.Left - primaryDisplay.Area.Left,
                    primaryDisplay.WorkArea.Top - primaryDisplay.Area.Top);
                bounds.mDisplay = AttachedDisplay.FromRectNearest(actualDesktopBounds); //Get the most likely display from the actual bounds
                bounds.mDisplayBounds = bounds.mDesktopBounds;
                bounds.mDisplayBounds.Offset(-bounds.mDisplay.Area.Left, -bounds.mDisplay.Area.Top);
                return bounds;
            }

            public static FormBounds FromDisplayBounds(IAttachedDisplay display, Rectangle displayBounds)
            {
                if (null == display)
                {
                    throw new ArgumentNullException("display");
                }

                FormBounds bounds = new FormBounds();
                bounds.mDisplay = display;
                bounds.mDisplayBounds = displayBounds;
                bounds.mDesktopBounds = displayBounds;
                // The inverse of the save path. Adding the display Area's location undoes the
                // subtraction in FromDesktopBounds, so a save followed by a load on the same
                // display gives back the same desktop bounds.
                bounds.mDesktopBounds.Offset(display.Area.Location);
                return bounds;
            }

            public IAttachedDisplay Display
            {
                get { return mDisplay; }
            }

            public Rectangle DisplayBounds
            {
                get { return mDisplayBounds; }
            }

            public Rectangle DesktopBounds
            {
                get { return mDesktopBounds; }
            }
        }

		/// <summary>
		/// Moves the rectangle inside clippingBounds, then shrinks it if it is larger. For example,
		/// with a clip of (0,0,1000,800), bounds of (900,100,300,200) have a Right of 1200, so X
		/// becomes max(0, 900-200) = 700 and the result is (700,100,300,200).
		/// </summary>
		private void ValidateBounds(ref Rectangle bounds, Rectangle clippingBounds)
		{
			//If smaller, keep it.
			if (clippingBounds.Contains(bounds))
			{
				return;
			}

			//At least one side is out of bounds.
			Point location = bounds.Location;

            if (bounds.Right > clippingBounds.Right)
		    {
				location.X = Math.Max(clippingBounds.Left, bounds.Left - (bounds.Right - clippingBounds.Right));
				bounds.Location = location;
			}

            if (bounds.Bottom > clippingBounds.Bottom)
		    {
				location.Y = Math.Max(clippingBounds.Top, bounds.Top - (bounds.Bottom - clippingBounds.Bottom));
				bounds.Location = location;
			}

            // Runs after the right and bottom pushes and pulls the left and top edges back inside.
            // A form wider than the clip ends up at the clip's left edge: (-50,0,1200,h) becomes X
            // 0.
            location.X = Math.Max(bounds.Left, clippingBounds.Left);
            location.Y = Math.Max(bounds.Top, clippingBounds.Top);
			bounds.Location = location;

            //Form larger than display must be resized to fit
            bounds.Width = Math.Min(bounds.Width, clippingBounds.Width);
            bounds.Height = Math.Min(bounds.Height, clippingBounds.Height);
		}
	}
}
