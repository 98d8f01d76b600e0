/*
 * Captures screen pixels and delivers them to an image file or the clipboard. GetImage copies a
 * rectangle from the desktop window's device context into a new bitmap with BitBlt. The
 * interactive entry points instead show a region-selection dialog and take its SelectedImage.
 * SaveToFile remembers the last chosen file type and folder in user settings and maps the chosen
 * filter to an image format. SaveToClipBoard hands the image to a helper object whose Capture
 * method is run through STA.Invoke.
 */
namespace Matrox.PowerDesk
{
	using System;
	using System.Drawing;
	using System.Drawing.Imaging;
	using System.Windows.Forms;
	using System.Threading;
	using Matrox.PowerDesk.Win32Wrapper;
	using Matrox.PowerDesk;
	using DesktopAreaSelection = Matrox.PowerDesk.FormDesktopAreaSelection;

	public class ScreenCapture
	{
		/// <summary>
		/// Returns an Image object containing the screen image for a given region
		/// </summary>
		/// <param name="rect">A rectangle describing the coordinates to copy</param>
		/// <returns>An Image object containing the screen image for a given region, or null if something wrong happened </returns>
		public static Image GetImage(Rectangle rect)
		{
			// Stays null for an empty rectangle, so callers must handle a null result.
			Image image = null;
			if (!rect.IsEmpty)
			{
				Graphics desktopGraphics = Graphics.FromHwnd(Win32.GetDesktopWindow());
				// The bitmap is sized to the rectangle and created compatible with the desktop
				// Graphics.
				image = new Bitmap(rect.Width, rect.Height, desktopGraphics);

				Graphics imgGraphics = Graphics.FromImage(image);
				IntPtr screenDC = desktopGraphics.GetHdc();
				// Each HDC is held until its matching ReleaseHdc call below, and the Graphics
				// objects must not be drawn on before then.
				IntPtr imgDC = imgGraphics.GetHdc();

				// SRCCOPY
				Win32.BitBlt(imgDC, 0, 0, rect.Width, rect.Height, screenDC, rect.X, rect.Y, 0x00CC0020);
		
				desktopGraphics.ReleaseHdc(screenDC);
				imgGraphics.ReleaseHdc(imgDC);
			}
			return image;
		}

		public static void SaveImageToFile(string fileName, Image image, ImageFormat format)
		{
			// A null image, such as GetImage returns for an empty rectangle, is ignored without
			// writing a file.
			if (image != null)
			{
				image.Save(fileName, format);
			}
		}

		public static void SaveToFile()
		{
			Matrox.PowerDesk.Settings.ISettingsEditor editor = Matrox.PowerDesk.Settings.UserSettings.GetSettingsEditor();

			DesktopAreaSelection selector = new DesktopAreaSelection(Desktop.Area, 1.0f, true);	
			selector.ShowDialog();
			Image image = selector.SelectedImage;
			// A null selection means there is nothing to save, so no dialog is shown.
			if (image != null)
			{
				SaveFileDialog dlg = new SaveFileDialog();
				dlg.AddExtension = true;
				// Five filter entries; FilterIndex is 1-based and matches the switch cases below.
				dlg.Filter = "Windows Bitmap (*.bmp)|*.bmp|JPEG (*.jpg)|*.jpg|Gif (*.gif)|*.gif|Tiff (*.tiff)|*.tiff|PNG (*.png)|*.png";

				object ofi = editor.GetSetting("ScreenCapture.SaveDialog.FilterIndex");
				if (ofi != null)
				{
					// The cast relies on the setting holding a boxed int, as written back after a
					// successful save.
					dlg.FilterIndex = (int)ofi;
				}

				object odir = editor.GetSetting("ScreenCapture.InitialDirectory");
				if (odir != null)
				{
					dlg.InitialDirectory =(string)odir;
				}

				if (dlg.ShowDialog() == DialogResult.OK)
				{
					editor.SetSetting("ScreenCapture.SaveDialog.FilterIndex", dlg.FilterIndex);
					// Only the folder is stored, so the next save dialog opens in the same place.
					editor.SetSetting("ScreenCapture.InitialDirectory", System.IO.Path.GetDirectoryName(dlg.FileName));

					// Bmp also covers any index outside 1 to 5. The format follows the chosen
					// filter, not the typed extension: for example, index 4 saves Tiff even if the
					// name ends in .png.
					ImageFormat format = ImageFormat.Bmp;
					switch(dlg.FilterIndex)
					{
					case 1: // bmp
						format = ImageFormat.Bmp;
						break; 
					case 2:	// jpg
						format = ImageFormat.Jpeg;
						break; 
					case 3: // gif
						format = ImageFormat.Gif; 
						break ;

					case 4:	// Tiff
						format = ImageFormat.Tiff; 
						break ;
					case 5:	// Png
						format = ImageFormat.Png; 
						break ;
					}
					SaveImageToFile(dlg.FileName, image, format);
				}
			}
		}

		public static void SaveImageToClipBoard(Image image)
		{
			// Clipboard calls need a single-threaded apartment thread, so the image is bound into
			// a ThreadStart and passed to STA.Invoke.
			STA.Invoke(new ThreadStart(new CaptureIntoClip(image).Capture));
		}


		private class CaptureIntoClip
		{
			private Image _image;

			public CaptureIntoClip(Image image)	
			{
				_image = image;
			}

			public void Capture()
			{
				// Passing true keeps the data on the clipboard after the application exits.
				Clipboard.SetDataObject(_image, true);
			}
		}

		public static void SaveToClipBoard()
		{
			// Same selection dialog as SaveToFile, but no settings are read or written.
			DesktopAreaSelection selector = new DesktopAreaSelection(Desktop.Area, 1.0f, true);	
			selector.ShowDialog();
			Image image = selector.SelectedImage;
			if (image != null)
			{
				SaveImageToClipBoard(image);
			}
		}
	}
}
