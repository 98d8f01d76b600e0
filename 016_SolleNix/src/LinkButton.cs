using System;
using System.Drawing;
using System.Windows.Forms;

namespace SolleNix {
    /// <summary>
    /// Image button: shows NormalImage, HighlightedImage while the mouse is over it and a faded
    /// NormalImage while disabled; a click raises Click.
    /// </summary>
    public class LinkButton : System.Windows.Forms.PictureBox
    {
        private Image m_normalImage = null;
        private Image m_disabledImage = null;
        private Image m_highlightedImage = null;
        private bool m_isHovering = false;

        public LinkButton()
        {
            Cursor = Cursors.Hand;
            SizeMode = PictureBoxSizeMode.CenterImage;
        }

        public Image NormalImage
        {
            get { return m_normalImage; }
            set
            {
                m_normalImage = value;
                m_disabledImage = ImageLink.CreateDisabledImage(value);
                Image = UpdateImage();
            }
        }

        public Image HighlightedImage
        {
            get { return m_highlightedImage; }
            set
            {
                m_highlightedImage = value;
                Image = UpdateImage();
            }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            m_isHovering = true;
            Image = UpdateImage();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            m_isHovering = false;
            Image = UpdateImage();
            base.OnMouseLeave(e);
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            Image = UpdateImage();
            base.OnEnabledChanged(e);
        }

        /// <summary>
        /// Disabled wins, then the highlighted image while hovering if one is set, then the normal
        /// image.
        /// </summary>
        private Image UpdateImage()
        {
            if (!Enabled)
                return m_disabledImage;
            if (m_isHovering && m_highlightedImage != null)
                return m_highlightedImage;
            return m_normalImage;
        }
    }
}
