namespace Matrox.PowerDesk
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;

	/// <summary>
	/// Borderless window over the given bounds showing a copy of the screen, on which the user drags a
	/// rectangle; Escape cancels. The capture code knows it as DesktopAreaSelection.
	/// </summary>
	public class FormDesktopAreaSelection : Form
	{
		private Bitmap _screen;
		private float _aspectRatio;
		private bool _captureImage;
		private Point _start;
		private Rectangle _area = Rectangle.Empty;
		private Image _image = null;

		public FormDesktopAreaSelection(Rectangle bounds, float aspectRatio, bool captureImage)
		{
			_aspectRatio = aspectRatio;
			_captureImage = captureImage;

			// The screen is copied before this window covers it.
			_screen = new Bitmap(bounds.Width, bounds.Height);
			using (Graphics graphics = Graphics.FromImage(_screen))
			{
				graphics.CopyFromScreen(bounds.Location, Point.Empty, bounds.Size);
			}

			FormBorderStyle = FormBorderStyle.None;
			StartPosition = FormStartPosition.Manual;
			Bounds = bounds;
			BackgroundImage = _screen;
			ShowInTaskbar = false;
			TopMost = true;
			DoubleBuffered = true;
			Cursor = Cursors.Cross;
		}

		/// <summary>
		/// The chosen rectangle, relative to the bounds; Rectangle.Empty when cancelled.
		/// </summary>
		public Rectangle SelectedArea
		{
			get { return _area; }
		}

		/// <summary>
		/// A picture of the chosen rectangle when the form was asked to capture one; otherwise or when
		/// cancelled, null.
		/// </summary>
		public Image SelectedImage
		{
			get { return _image; }
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			_start = e.Location;
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (e.Button == MouseButtons.Left)
			{
				_area = Span(e.Location);
				Invalidate();
			}
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			_area = Rectangle.Intersect(Span(e.Location), ClientRectangle);
			// A click without a drag chooses no area: it cancels, as Escape does.
			if (_area.Width == 0 || _area.Height == 0)
			{
				_area = Rectangle.Empty;
			}
			if (_captureImage && !_area.IsEmpty)
			{
				_image = _screen.Clone(_area, _screen.PixelFormat);
			}
			DialogResult = _area.IsEmpty ? DialogResult.Cancel : DialogResult.OK;
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			if (e.KeyCode == Keys.Escape)
			{
				_area = Rectangle.Empty;
				DialogResult = DialogResult.Cancel;
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (!_area.IsEmpty)
			{
				e.Graphics.DrawRectangle(Pens.Red, _area);
			}
		}

		/// <summary>
		/// The rectangle from the drag start to the given point, its height held to the aspect ratio
		/// when that is not 1.
		/// </summary>
		private Rectangle Span(Point end)
		{
			int width = Math.Abs(end.X - _start.X);
			int height = (_aspectRatio != 1.0f) ? (int)(width / _aspectRatio) : Math.Abs(end.Y - _start.Y);
			int left = Math.Min(_start.X, end.X);
			int top = (end.Y < _start.Y) ? _start.Y - height : _start.Y;
			return new Rectangle(left, top, width, height);
		}
	}
}
