// Simulates the display adapter and its driver: the surface of the video overlay, a window painted in
// the overlay's colour key over a work area, shown while the video picture is being adjusted.
namespace Matrox.PowerDesk.Devices
{
	using System.Drawing;
	using System.Windows.Forms;

	public class OverlayWindowManager
	{
		readonly Form mWindow = new Surface();

		public OverlayWindowManager(int left, int top, int right, int bottom)
		{
			mWindow.FormBorderStyle = FormBorderStyle.None;
			mWindow.ShowInTaskbar = false;
			mWindow.StartPosition = FormStartPosition.Manual;
			mWindow.Bounds = Rectangle.FromLTRB(left, top, right, bottom);
			mWindow.BackColor = Color.FromArgb(16, 0, 16);
		}

		/// <summary>
		/// Shows the surface beneath the other windows, or hides it.
		/// </summary>
		public void Show(bool show)
		{
			mWindow.Visible = show;
			if (show)
			{
				// X11 does not lower a top-level window: the program's other windows are raised instead.
				foreach (Form form in Application.OpenForms)
				{
					if (form != mWindow)
					{
						form.BringToFront();
					}
				}
			}
		}

		/// <summary>
		/// A window that does not take the focus from the control panel when shown.
		/// </summary>
		class Surface : Form
		{
			protected override bool ShowWithoutActivation
			{
				get { return true; }
			}
		}
	}
}
