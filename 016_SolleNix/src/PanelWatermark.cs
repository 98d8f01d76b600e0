/*
 * Reusable Windows Forms pieces. They are a shared resource manager for localized strings, a text
 * box that takes only digits and reports whether its value lies in a range, a panel that paints
 * its background colour with a placed or tiled watermark, and a panel whose background erasing and
 * double buffering can be switched. The numeric box checks its value on every text change and then
 * raises ValueChanged, so subscribers can read Valid and NumericValue in their handler. The
 * watermark panel does all its drawing in OnPaintBackground and repaints fully on every resize.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace SolleNix {
    public class StaticManagers {
        /// <summary>
        /// Reads strings from the SolleNix.Strings resources in the executing assembly. The one
        /// static instance is shared by all callers.
        /// </summary>
        public static System.Resources.ResourceManager StringManager = new System.Resources.ResourceManager("SolleNix.Strings", System.Reflection.Assembly.GetExecutingAssembly());
    }

    public class NumericTextBox : System.Windows.Forms.TextBox
    {
        public delegate void ProcessValueChanged(object sender, System.EventArgs e);
        /// <summary>
        /// Raised after every text change, once Valid has been worked out again, including when the
        /// new text is empty or out of range.
        /// </summary>
        public event ProcessValueChanged ValueChanged;
        protected void OnValueChanged (System.EventArgs e)
        {
            if (ValueChanged != null)
            {
                ValueChanged(this, e);
            }
        }

        /// <summary>
        /// Worked out again only on TextChanged, so changing MinimumValue or MaximumValue does not
        /// update it until the text next changes.
        /// </summary>
        private bool m_valueIsValid = true;
        /// <summary>
        /// The bounds are inclusive, 30 to 200 by default: "30" and "200" are valid, "29" and "201"
        /// are not.
        /// </summary>
        private int m_maximumValue = 200;
        private int m_minimumValue = 30;
        private System.ComponentModel.Container components = null;

        public NumericTextBox()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            AcceptsTab = true;
            this.BackColor = System.Drawing.Color.White;
            this.Size = new System.Drawing.Size(48, 20);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(NumericTextBox_KeyPress);
            this.TextChanged += new System.EventHandler (NumericTextBox_TextChanged);
        }
        #endregion

        #region Accessor methods
        [Category("Misc"), Description("Determines the maximum value of the numeric edit box.")] 
        public int MaximumValue
        {
            get { return m_maximumValue; }
            set { m_maximumValue = value; }
        }

        [Category("Misc"), Description("Determines the minimum value of the numeric edit box.")] 
        public int MinimumValue
        {
            get { return m_minimumValue; }
            set { m_minimumValue = value;}
        }

        public int NumericValue
        {
            // The text is parsed on every read. Convert.ToInt32 throws FormatException for empty
            // or non-numeric text and OverflowException beyond the int range, so check Valid
            // first.
            get {return Convert.ToInt32(Text);}
        }

        public bool Valid
        {
            get {return m_valueIsValid;}
        }
        #endregion

        #region Private functions
        private void NumericTextBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Digits and control characters such as Backspace get through. Text assigned through
            // the Text property is not filtered here, but the TextChanged check still covers it.
            if (!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar))
            {
                //Cancel the character
                e.Handled = true;
            }
        }

        private void NumericTextBox_TextChanged(object sender, System.EventArgs e)
        {
            int intValue;
            // TryParse rejects empty text and values beyond the int range before the bounds check.
            // Typing 150 passes through 1 and 15, both below the default minimum of 30, so
            // ValueChanged fires twice with Valid false before it is true.
            m_valueIsValid = int.TryParse(Text, out intValue) && Check(intValue);
            OnValueChanged(new EventArgs());
        }

        private bool Check(int value)
        {
            return (value >= m_minimumValue) && (value <= m_maximumValue);
        }
        #endregion
    }

    #region PanelWatermak user control class
    //turning this class into a user control instead because the backcolor 
    //of the container UserControl is set to the form backcolor

    public class PanelWatermark : System.Windows.Forms.UserControl
    {
        private Image m_watermark;
        /// <summary>
        /// The field starts at the enum's first member, BottomRight, which is also the value
        /// ResetWatermarkLocation restores.
        /// </summary>
        private WatermarkImageLocation m_imageLocation;

        #region constructor, dispose
        public PanelWatermark()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            // The panel disposes the watermark it holds, so that image cannot be used elsewhere
            // after this control is disposed.
            if (m_watermark != null)
            {
                m_watermark.Dispose();
                m_watermark = null;
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Accessor methods
        [Category("Appearance"),Description ("Determines the image shown as a watermark.")] 
        public Image Watermark 
        {
            get {return m_watermark;}
            set 
            {
                m_watermark = value;
                Invalidate();
            }
        }
        public void ResetWatermark()
        {
            m_watermark = null;
            Invalidate();
        }
        public bool ShouldSerializeWatermark()
        {
            return !(m_watermark == null);
        }


        [Category("Appearance"), Description("Determines the Location of the watermark in the panel.")]
        public WatermarkImageLocation WatermarkLocation
        {
            get {return m_imageLocation;}
            set {m_imageLocation = value; Invalidate();}
        }
        public void ResetWatermarkLocation()
        {
            m_imageLocation = WatermarkImageLocation.BottomRight;
        }
        public bool ShouldSerializeWatermarkLocation()
        {
            return !(m_imageLocation == WatermarkImageLocation.BottomRight);
        }
        #endregion

        #region paint the background
        protected override void OnPaintBackground(PaintEventArgs args)
        {
            // When the screen cannot show BackColor exactly, only the nearest colour is filled and
            // no watermark is drawn. The colours are compared by value (a named or system colour
            // never equals the unnamed one returned), and an answer with alpha 0 is no answer: a
            // graphics library that does not implement the lookup (Mono's) returns empty black.
            Color nearestColor = args.Graphics.GetNearestColor(BackColor);
            if (nearestColor.A != 0 && nearestColor.ToArgb() != BackColor.ToArgb())
            {
                //Workaround for problem with non-solid backcolors rendered on 8bpp screens that
                //causes the controls to render with flickers and tearing. 
                args.Graphics.Clear(nearestColor);
                return;
            }
            else
            {
                args.Graphics.Clear(BackColor);
            }
            if (m_watermark != null)
            {
                // area is the image's bounds in client coordinates, and TopLeft keeps the starting
                // origin (0, 0). Example: a 300 by 200 client and a 64 by 48 image at BottomRight
                // give (236, 152).
                Rectangle area = new Rectangle(0, 0, m_watermark.Width, m_watermark.Height);

                switch (m_imageLocation)
                {
                    case WatermarkImageLocation.TopRight:
                        area.Location = new Point(ClientRectangle.Right - m_watermark.Width, 0);
                        break;
                    case WatermarkImageLocation.BottomLeft:
                        area.Location = new Point(0, ClientRectangle.Bottom - m_watermark.Height);
                        break;
                    case WatermarkImageLocation.BottomRight:
                        area.Location = new Point(ClientRectangle.Right - m_watermark.Width, 
                                                  ClientRectangle.Bottom - m_watermark.Height);
                        break;
                    case WatermarkImageLocation.Center:
                        area.Location = new Point((ClientRectangle.Width - m_watermark.Width)/2, 
                                                (ClientRectangle.Bottom - m_watermark.Height)/2);
                        break;
                    case WatermarkImageLocation.Tiled:
                        //will convert the area to the the control size
                        area = ClientRectangle;
                        break;
                }

                // Drawing is skipped when the region being repainted does not touch the image. For
                // Tiled, the area is the whole client.
                if (args.ClipRectangle.IntersectsWith(area))
                {
                    switch (m_imageLocation)
                    {
                        case WatermarkImageLocation.TopLeft:
                        case WatermarkImageLocation.TopRight:
                        case WatermarkImageLocation.BottomLeft:
                        case WatermarkImageLocation.BottomRight:
                        case WatermarkImageLocation.Center:
                            args.Graphics.DrawImageUnscaled(m_watermark, area);
                            break;
                        case WatermarkImageLocation.Tiled:
                            DrawTiledWatermark(args.Graphics);
                            break;
                    }
                }
            }
        }

        private void DrawTiledWatermark(Graphics graph)
        {
            // The tile counts round up so partial tiles cover the right and bottom edges, where
            // drawing is clipped. A width of 300 over 64 is 4.69, giving 5 columns; a height of
            // 200 over 48 is 4.17, giving 5 rows. Tiles start at the origin and are drawn
            // unscaled.
            int nbHorizontalImages = (int)Math.Ceiling ((double)(ClientRectangle.Width) / m_watermark.Width);
            int nbVerticalImages = (int)Math.Ceiling ((double)(ClientRectangle.Height) / m_watermark.Height);

            for (int i = 0; i < nbVerticalImages; i++)
            {
                for (int j = 0; j < nbHorizontalImages; j++)
                {
                    graph.DrawImageUnscaled(
                    m_watermark, ((j * m_watermark.Width)), ((i * m_watermark.Height)));
                }
            }
        }
        #endregion

        #region Private functions
        private void InitializeComponent()
        {
            Resize += new EventHandler (PanelWatermak_Resize);
        }

        private void PanelWatermak_Resize(object sender, EventArgs e)
        {
            // Refresh repaints at once and in full, because the watermark's position depends on
            // the client size for every location except TopLeft.
            Refresh();
        }
        #endregion
    }

    public enum WatermarkImageLocation
    {
        /// <summary>
        /// BottomRight comes first, so it is the zero value and therefore the starting location of
        /// a new PanelWatermark.
        /// </summary>
        BottomRight,
        BottomLeft,
        TopLeft,
        TopRight,
        Center,
        Tiled
    }
    #endregion

    /// <summary>
    /// A panel whose background erasing can be turned off and whose double buffering can be
    /// switched on or off.
    /// </summary>
    public class RenderPanel : System.Windows.Forms.Panel 
    {
        #region constructor
        public RenderPanel()
            : base()
        {
        }
        #endregion

        #region Overloaded methods
        protected override void OnPaintBackground(System.Windows.Forms.PaintEventArgs pe)
        {
            // With background painting turned off, nothing is erased before OnPaint, so OnPaint
            // must cover the whole area itself.
            if (allowBackground)
            {
                base.OnPaintBackground(pe);
            }
        }


        #endregion

        #region public accessor methods
        public void AllowBackgroundPaint(bool allow)
        {
            allowBackground = allow;
        }

        public bool DoubleBuffered
        {
            get
            {
                return isDoubleBuffered;
            }
            set
            {
                isDoubleBuffered = value;
                // AllPaintingInWmPaint does the erase as part of the paint message instead of
                // separately, and DoubleBuffer draws into an off-screen buffer first. Both are
                // switched together.
                SetStyle(ControlStyles.AllPaintingInWmPaint, value);
                SetStyle(ControlStyles.DoubleBuffer, value);
            }
        }
        #endregion

        #region Private members

        bool isDoubleBuffered = false;
        /// <summary>
        /// Background painting is on by default, so the panel behaves like a plain Panel until
        /// AllowBackgroundPaint(false) is called.
        /// </summary>
        bool allowBackground = true;
        #endregion
    }
}
