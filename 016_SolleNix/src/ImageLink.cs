/*
 * A clickable link made of an image and text: a panel holds a picture box on the left and a link
 * label docked to the right, and the two act as one link. Clicks on either child, the Space key on
 * the label and the label's mnemonic all end up as this panel's Click event. Mouse enter and leave
 * on the children are passed on to the panel. The panel's handlers set the hover flag, then pick
 * the image through UpdateImage and set the label's underline or colour. A resize, a new image or
 * a new margin runs UpdateLocation, which works out the label width that the label's SizeChanged
 * handler then holds it to.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.ComponentModel;

namespace SolleNix {
    [DefaultProperty("LinkText"), DefaultEvent("Click")]
    public class ImageLink : Panel {
        /// <summary>
        /// This is both the picture box's starting size and the control's starting height. Once an
        /// image is set, the autosized picture box takes the image's size instead.
        /// </summary>
        private const int ImageHeight = 32;
        /// <summary>
        /// Default gap in pixels between the picture box's right edge and the label. ResetMargin
        /// restores it.
        /// </summary>
        private const int DefaultLinkMargin = 16;

        /// <summary>
        /// Both children are created in InitializeComponent. UpdateLocation checks them for null
        /// because it is reached through OnResize.
        /// </summary>
        private System.Windows.Forms.PictureBox PictureBoxInternal;
        private InternalLinkLabel LinkLabelInternal;
        /// <summary>
        /// Images given to the Image and HoveringImage setters belong to this control from then on.
        /// They are disposed when replaced, when reset and in Dispose, along with the
        /// half-transparent copy made from m_image.
        /// </summary>
        private Image m_image = null;
        private Image m_imageDisabled = null;
        private Image m_hoveringImage = null;
        /// <summary>
        /// Set by the panel's MouseEnter and MouseLeave handlers, and read by UpdateImage and
        /// LinkColorProperty.
        /// </summary>
        private bool m_isHovering = false;

        private Color m_hoverLinkColor = Color.Blue;
        /// <summary>
        /// Both colours are only stored here. The label's own LinkColor is refreshed from
        /// LinkColorProperty when either colour changes, and on hover changes while underlining is
        /// off.
        /// </summary>
        private Color m_linkColor = Color.Blue;

        /// <summary>
        /// The cursor the Cursor property reports. The cursor actually shown can differ while the
        /// link is disabled; see UpdateCursor.
        /// </summary>
        private Cursor m_cursor = System.Windows.Forms.Cursors.Hand;

        /// <summary>
        /// When true, hovering underlines the label. When false, hovering switches the label's
        /// colour to HoverLinkColor.
        /// </summary>
        private bool m_showLikHoveringByUnderline = true;

        /// <summary>
        /// Width set by UpdateLocation. The label's SizeChanged handler forces the label back to it
        /// whenever its width changes.
        /// </summary>
        private int m_linkLabelWidth = 0;
        private int m_margin = DefaultLinkMargin;

        private System.ComponentModel.Container components = null;

        public ImageLink()
        {
            InitializeComponent();
            // Repaints the whole control on every resize, not only the newly exposed area.
            SetStyle(ControlStyles.ResizeRedraw, true);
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
            }
            // The owned images and the disabled copy made from m_image are released here.
            if (m_image != null)
                m_image.Dispose();
            if (m_imageDisabled != null)
                m_imageDisabled.Dispose();
            if (m_hoveringImage != null)
                m_hoveringImage.Dispose();

            base.Dispose( disposing );
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.PictureBoxInternal = new System.Windows.Forms.PictureBox();
            this.LinkLabelInternal = new SolleNix.InternalLinkLabel();
            this.SuspendLayout();
            // 
            // PictureBoxInternal
            // 
            this.PictureBoxInternal.BackColor = System.Drawing.Color.Transparent;
            this.PictureBoxInternal.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PictureBoxInternal.Location = new System.Drawing.Point(17, 17);
            this.PictureBoxInternal.Name = "PictureBoxInternal";
            this.PictureBoxInternal.Size = new System.Drawing.Size(ImageHeight, ImageHeight);
            this.PictureBoxInternal.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.PictureBoxInternal.TabIndex = 2;
            this.PictureBoxInternal.TabStop = false;
            this.PictureBoxInternal.Click += new System.EventHandler(PictureBoxInternal_Click);
            this.PictureBoxInternal.MouseEnter += new EventHandler(PictureBoxInternal_MouseEnter);
            this.PictureBoxInternal.MouseLeave +=new EventHandler(PictureBoxInternal_MouseLeave);
            // 
            // LinkLabelInternal
            // 
            this.LinkLabelInternal.BackColor = System.Drawing.Color.Transparent;
            this.LinkLabelInternal.Cursor = System.Windows.Forms.Cursors.Hand;
            this.LinkLabelInternal.Dock = System.Windows.Forms.DockStyle.Right;
            this.LinkLabelInternal.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.LinkLabelInternal.LinkColor = System.Drawing.Color.Blue;
            this.LinkLabelInternal.Location = new System.Drawing.Point(17, 17);
            this.LinkLabelInternal.Name = "LinkLabelInternal";
            this.LinkLabelInternal.Size = new System.Drawing.Size(168, 32);
            this.LinkLabelInternal.TabIndex = 1;
            this.LinkLabelInternal.TabStop = true;
            this.LinkLabelInternal.Text = "LinkLabel";
            this.LinkLabelInternal.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.LinkLabelInternal.VisitedLinkColor = System.Drawing.Color.Purple;
            this.LinkLabelInternal.Click += new System.EventHandler(PictureBoxInternal_Click);
            this.LinkLabelInternal.EnabledChanged += new System.EventHandler(LinkLabelInternal_EnabledChanged);
            this.LinkLabelInternal.MouseEnter += new EventHandler(PictureBoxInternal_MouseEnter);
            this.LinkLabelInternal.MouseLeave += new EventHandler(PictureBoxInternal_MouseLeave);
            this.LinkLabelInternal.KeyDown += new KeyEventHandler(LinkLabelInternal_KeyDown);
            this.LinkLabelInternal.SizeChanged += new EventHandler(LinkLabelInternal_SizeChanged);
            // 
            // ImageLink
            // 
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.AddRange(new System.Windows.Forms.Control[] {this.LinkLabelInternal,
                                                                           this.PictureBoxInternal});
            this.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Size = new System.Drawing.Size(216, ImageHeight);
            this.MouseEnter += new EventHandler(ImageLink_MouseEnter);
            this.MouseLeave += new EventHandler(ImageLink_MouseLeave);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Both children's Click events use this handler, so a click on the image or on the label
        /// raises this panel's Click.
        /// </summary>
        private void PictureBoxInternal_Click(object sender, System.EventArgs e)
        {
            OnClick(new EventArgs());
        }

        private void LinkLabelInternal_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // KeyData includes modifier keys, so only a bare Space matches; Shift+Space or
            // Ctrl+Space does not.
            if (e.KeyData == Keys.Space)
                OnClick(new EventArgs());
        }

        private void PictureBoxInternal_MouseEnter(object sender, System.EventArgs e)
        {
            // Both children send mouse enter and leave here, and they are raised again as the
            // panel's own events. Moving from the panel onto a child gives a panel leave followed
            // by a passed-on enter, so the hover state ends up set.
            OnMouseEnter(e);
        }

        private void PictureBoxInternal_MouseLeave(object sender, System.EventArgs e)
        {
            OnMouseLeave(e);
        }

        private void ImageLink_MouseEnter(object sender, System.EventArgs e)
        {
            // The flag must be set first. UpdateImage and LinkColorProperty both read it, so the
            // hover image and HoverLinkColor are chosen on the next lines.
            m_isHovering = true;
            PictureBoxInternal.Image = UpdateImage();
            // update the way the LinkLable looks
            if (m_showLikHoveringByUnderline)
                LinkLabelInternal.LinkBehavior = LinkBehavior.AlwaysUnderline;
            else
                LinkLabelInternal.LinkColor = LinkColorProperty;
        }

        private void ImageLink_MouseLeave(object sender, System.EventArgs e)
        {
            // Clearing the flag first makes UpdateImage return the normal image and
            // LinkColorProperty return LinkColor.
            m_isHovering = false;
            PictureBoxInternal.Image = UpdateImage();
            // update the way the LinkLable looks
            if (m_showLikHoveringByUnderline)
                LinkLabelInternal.LinkBehavior = LinkBehavior.NeverUnderline;
            else
                LinkLabelInternal.LinkColor = LinkColorProperty;
        }

        private void LinkLabelInternal_EnabledChanged(object sender, System.EventArgs e)
        {
            // When the panel's Enabled changes, the label's effective Enabled changes with it and
            // this handler runs, switching between the normal and half-transparent image.
            // UpdateImage reads the panel's Enabled, not the label's.
            PictureBoxInternal.Image = UpdateImage();
        }

        /// <summary>
        /// align the label on the image when the control size is changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LinkLabelInternal_SizeChanged(object sender, EventArgs e)
        {
            // Setting Width raises SizeChanged again, but the widths then match, so the handler
            // stops after one correction.
            if (LinkLabelInternal.Width != m_linkLabelWidth)
                LinkLabelInternal.Width = m_linkLabelWidth;
        }
        #endregion

        #region Accesor Methods
        protected override void OnResize(System.EventArgs args)
        {
            base.OnResize (args);
            // A new client size moves the image's vertical centre and changes the label's width,
            // so the layout is redone after the base handling.
            UpdateLocation();
        }

        public void PerformClick()
        {
            // Raises Click from code, the same way a mouse click on either child does.
            OnClick(new EventArgs());
        }

        [Category("Appearance"), Description("Determines the color of the link when the user clicks on the control.")] 
        public Color ActiveLinkColor
        {
            get {return LinkLabelInternal.ActiveLinkColor;}
            set 
            {
                LinkLabelInternal.ActiveLinkColor = value;
                Invalidate();
            }
        }
        public void ResetActiveLinkColor()
        {
            LinkLabelInternal.ActiveLinkColor = Color.Red;
        }
        public bool ShoudSerializeActiveLinkColor()
        {
            return !LinkLabelInternal.ActiveLinkColor.Equals(Color.Red);
        }

        [Category("Appearance"), Description("Determines the color of the link when the user hovers on the control.")] 
        public Color HoverLinkColor
        {
            get {return m_hoverLinkColor;}
            set 
            {
                m_hoverLinkColor =value;
                LinkLabelInternal.LinkColor = LinkColorProperty;
            }
        }
        public void ResetHoverLinkColor()
        {
            m_hoverLinkColor = Color.Blue;
            LinkLabelInternal.ActiveLinkColor = LinkColorProperty;
        }
        public bool ShoudSerializeHoverLinkColor()
        {
            return !LinkLabelInternal.ActiveLinkColor.Equals(Color.Blue);
        }
        /// <summary>
        /// The colour the label should show right now: HoverLinkColor while hovering, otherwise
        /// LinkColor. Changing HoverLinkColor while not hovering leaves the label's colour as it
        /// is.
        /// </summary>
        private Color LinkColorProperty
        {
            get
            {
                if (m_isHovering)
                    return HoverLinkColor;
                else
                    return LinkColor;
            }
        }

        [Category("Appearance"), Description("Enables or disables the link in the control.")] 
        public bool LinkEnabled
        {
            get {return LinkLabelInternal.Enabled;}
            set
            {
                LinkLabelInternal.Enabled = value;
                // The cursor depends on whether the link is enabled, so it is applied again to the
                // panel and both children.
                UpdateCursor();
            }
        }
        public void ResetLinkEnabled()
        {
            LinkLabelInternal.Enabled = true;
        }
        /// <summary>
        /// The designer finds ShouldSerializeX and ResetX methods by property name. Returning true
        /// means the value differs from its default and is written into the generated code.
        /// </summary>
        public bool ShouldSerializeLinkEnabled()
        {
            bool myDefault = true;
            return !(LinkLabelInternal.Enabled == myDefault);
        }

        [Category("Appearance"), Description("Determines the color of the link in its default state.")] 
        public Color LinkColor
        {
            get {return m_linkColor;}
            set 
            {
                m_linkColor =value;
                LinkLabelInternal.LinkColor = LinkColorProperty;
            }
        }
        public void ResetLinkColor()
        {
            m_linkColor = Color.Blue;
            LinkLabelInternal.LinkColor = LinkColorProperty;
        }
        public bool ShoudSerializeLinkColor()
        {
            return !m_linkColor.Equals(Color.Blue);
        }

        [Category("Appearance"), Description("Determines the color of the link when the LinkVisited property is set to true.")]
        public Color VisitedLinkColor 
        {
            get {return LinkLabelInternal.VisitedLinkColor;}
            set 
            {
                LinkLabelInternal.VisitedLinkColor = value;
                Invalidate();
            }
        }
        public void ResetVisitedLinkColor()
        {
            LinkLabelInternal.VisitedLinkColor = Color.Purple;
        }
        public bool ShouldSerializeVisitedLinkColor()
        {
            return !LinkLabelInternal.VisitedLinkColor.Equals(Color.Purple);
        }

        [Category("Appearance"), Description("Determines if the link should be rendered as visited.")]
        public bool LinkVisited 
        {
            get {return LinkLabelInternal.LinkVisited;}
            set 
            {
                LinkLabelInternal.LinkVisited = value;
                Invalidate();
            }
        }
        public void ResetLinkVisited()
        {
            LinkLabelInternal.LinkVisited = false;
        }

        [Category("Appearance"), Description("The text contained in the control."), Localizable(true), Browsable(true)]
        public override string Text
        {
            // The text is stored only in the label; the panel's own inherited Text is not used.
            get {return LinkLabelInternal.Text;}
            set
            {
                LinkLabelInternal.Text = value;
                Invalidate();
            }
        }
        public void ResetLinkText()
        {
            LinkLabelInternal.Text = "LinkLabelInternal";
        }
        public bool ShouldSerializeLinkText()
        {
            return !LinkLabelInternal.Text.Equals("LinkLabelInternal");
        }

        [Category("Appearance"), Description("Determines the position of the text in the link section of the control.")]
        public ContentAlignment TextAlign 
        {
            get {return LinkLabelInternal.TextAlign;}
            set 
            {
                LinkLabelInternal.TextAlign = value;
                Invalidate();
            }
        }
        public void ResetTextAlign()
        {
            LinkLabelInternal.TextAlign = ContentAlignment.MiddleLeft;
        }
        public bool ShouldSerializeTextAlign()
        {
            return !LinkLabelInternal.TextAlign.Equals(ContentAlignment.MiddleLeft);
        }



        [Category("Appearance"), Description("If true, the first character preceded by an ampersand (&) will be used as the mnemonic key.")]
        public bool UseMnemonic 
        {
            get { return LinkLabelInternal.UseMnemonic; }
            set 
            {
                LinkLabelInternal.UseMnemonic = value;
                Invalidate();
            }
        }
        public void ResetUseMnemonic()
        {
            LinkLabelInternal.UseMnemonic = true;
        }
        public bool ShouldSerializeUseMnemonic()
        {
            bool myDefault = true;
            return !(LinkLabelInternal.UseMnemonic == myDefault);
        }

        [Category("Behavior"), Description("Controls the appearance of the link when the mouse hovers on the control.  It is either underlined ort displayed using the HoverLinkColor color.")]
        public bool ShowHoveredLinkAsUnderlined
        {
            get { return m_showLikHoveringByUnderline; }
            set 
            {
                m_showLikHoveringByUnderline = value;
                Invalidate();
            }
        }
        public void ResetShowHoveredLinkAsUnderlined()
        {
            m_showLikHoveringByUnderline = true;
        }
        public bool ShouldSerializeShowHoveredLinkAsUnderlined()
        {
            return !m_showLikHoveringByUnderline;
        }

        [Category("Appearance"), Description("The image displayed in the PictureBox section of the control.")]
        public Image Image 
        {
            get {return m_image;}
            set 
            {
                // First disposes the previous image and its disabled copy, then takes ownership of
                // the new image. The disabled copy is rebuilt and the shown image chosen again.
                // The layout is redone because the autosized picture box may now have a different
                // size.
                ResetImage();
                m_image = value;
                m_imageDisabled = CreateDisabledImage(m_image);
                PictureBoxInternal.Image = UpdateImage();
                UpdateLocation();
                Invalidate();
            }
        }
        public void ResetImage()
        {
            if (m_image != null)
                m_image.Dispose();
            if (m_imageDisabled != null)
                m_imageDisabled.Dispose();
            m_image = null;
            m_imageDisabled = null;
            // With both images null, UpdateImage gives null unless a hovering image is set and the
            // mouse is over the control.
            PictureBoxInternal.Image = UpdateImage();        
        }
        public bool ShouldSerializeImage()
        {
            return !(m_image == null);
        }

        [Category("Appearance"), Description("The image displayed in the PictureBox section of the control when the mouse cursor is inside the control.")]
        public Image HoveringImage 
        {
            get { return m_hoveringImage; }
            set 
            {
                // No disabled copy is made for the hovering image, and UpdateImage never shows it
                // while the panel is disabled.
                ResetHoveringImage();
                m_hoveringImage = value;
                PictureBoxInternal.Image = UpdateImage();
                UpdateLocation();
                Invalidate();
            }
        }
        public void ResetHoveringImage()
        {
            if (m_hoveringImage != null)
                m_hoveringImage.Dispose();
            m_hoveringImage = null;
            PictureBoxInternal.Image = UpdateImage();
        }
        public bool ShouldSerializeHoveringImage()
        {
            return !(m_hoveringImage == null);
        }

        [Category("Appearance"), Description("Determines spacing in pixels between the PictureBox and the LinkLabel sections.")]
        public int Margin
        {
            get {return m_margin;}
            // Example: width 216, picture box right edge 32 and margin 8 give a label width of
            // 176, against 168 with the default margin of 16.
            set {m_margin = value; UpdateLocation();}
        }
        public void ResetMargin()
        {
            m_margin = DefaultLinkMargin;
        }
        public bool ShouldSerializeMargin()
        {
            return !(m_margin == DefaultLinkMargin);
        }

        public override Cursor Cursor
        {
            get {return m_cursor;}
            set
            {
                m_cursor = value;
                UpdateCursor();
            }
        }
        public override void ResetCursor()
        {
            // Goes through the setter, so UpdateCursor applies the hand cursor to all three
            // controls.
            Cursor = System.Windows.Forms.Cursors.Hand;
        }
        public bool ShouldSerializeCursor()
        {
            return !m_cursor.Equals(System.Windows.Forms.Cursors.Hand);
        }
        #endregion

        #region Private functions
        private void UpdateLocation()
        {
            // Returns early if the children are not yet assigned, as when OnResize runs before
            // InitializeComponent has created them.
            if (PictureBoxInternal == null || LinkLabelInternal == null)
                return;
            // Without an image, the picture box keeps its designer location. Example: a client
            // height of 48 and an autosized 32-pixel image give y = 8.
            if (PictureBoxInternal.Image != null)
                PictureBoxInternal.Location = new Point(0, (ClientRectangle.Height - PictureBoxInternal.Height)/2);

            // The label fills the space to the right of the picture box, less the margin: client
            // width 216, picture right edge 32 and margin 16 give 168. The field is stored first
            // so the SizeChanged handler does not undo the new width.
            m_linkLabelWidth = ClientRectangle.Width - PictureBoxInternal.Right - m_margin;
            LinkLabelInternal.Width = m_linkLabelWidth;
            // The label's text is centred vertically by padding the control above the docked label:
            // a link label's own centring or padding is drawn outside its text under Mono.
            Padding = new Padding(0, Math.Max(0, (ClientRectangle.Height - LinkLabelInternal.Font.Height) / 2), 0, 0);

            Invalidate();
        }

        private Image UpdateImage()
        {
            // A disabled panel shows the half-transparent copy, which is null when there is no
            // image. An enabled panel shows the hovering image only if one is set and the mouse is
            // over the control; otherwise it shows the normal image.
            if (Enabled)
            {
                if (m_hoveringImage != null && m_isHovering)
                    return m_hoveringImage;
                else
                    return m_image;
            }
            else
                return m_imageDisabled;
        }

        /// <summary>
        /// Returns a new 32-bit ARGB bitmap of the same size, with each pixel's colour kept and its
        /// alpha halved; the caller owns it. Returns null for a null image.
        /// </summary>
        internal static Image CreateDisabledImage(Image image)
        {
            if (image == null)
                return null;
            Bitmap newImage = new Bitmap(image.Width, image.Height, PixelFormat.Format32bppArgb);

            Graphics graphics = Graphics.FromImage(newImage);

            // An identity matrix except for the 0.5 alpha scale in the fourth row. An opaque pixel
            // (alpha 255) ends up at about 127, and a fully transparent pixel stays transparent.
            float[][] colorMatrixElements =
                {
                    new float[] {1, 0, 0, 0, 0},
                    new float[] {0, 1, 0, 0, 0},
                    new float[] {0, 0, 1, 0, 0},
                    new float[] {0, 0, 0, 0.5f, 0},
                    new float[] {0, 0, 0, 0, 1}
                };

            ColorMatrix colorMatrix = new ColorMatrix(colorMatrixElements);
            ImageAttributes imgAttribute = new ImageAttributes();
            imgAttribute.SetColorMatrix(colorMatrix, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);

            // The target rectangle has the same size as the source, so the image is drawn without
            // scaling.
            graphics.DrawImage(image, new Rectangle(0, 0, newImage.Width, newImage.Height),
                                0, 0, image.Width, image.Height, GraphicsUnit.Pixel, imgAttribute);

            graphics.Dispose();
            return newImage;
        }

        private void UpdateCursor()
        {
            Cursor cursor;
            // While the link is enabled, all three controls show the chosen cursor. While it is
            // disabled they take the parent's cursor, or the default arrow if there is no parent.
            // m_cursor is not changed, so the Cursor property still returns the chosen cursor.
            if (LinkEnabled)
                cursor = this.m_cursor;
            else if (Parent != null)
                cursor = Parent.Cursor;
            else
                cursor = System.Windows.Forms.Cursors.Default;

            base.Cursor = cursor;
            LinkLabelInternal.Cursor = cursor;
            PictureBoxInternal.Cursor = cursor;
        }
        #endregion
    }

    /// <summary>
    /// A link label whose mnemonic (Alt plus the underlined letter) raises Click. ImageLink passes
    /// that Click on to its own Click event.
    /// </summary>
    internal class InternalLinkLabel : LinkLabel
    {
        protected override bool ProcessMnemonic(char charCode) 
        {
            // CanSelect rules out a label that is hidden or disabled. Returning true marks the key
            // as handled.
            if(CanSelect && IsMnemonic(charCode, Text)) {
                OnClick(new EventArgs());
                return true;
            }
            return false;
        }
    }
}
