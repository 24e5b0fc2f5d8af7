/*
 * Draws a Windows Forms button itself instead of using the standard look: a rounded gradient body
 * or a stretched background image, then the text, the Image and a focus rectangle. Each colour has
 * an enabled and a disabled copy, and the painting helpers pick one by the Enabled state. The
 * background image instead follows ButtonEnabled. The text is placed inside the part of the button
 * the Image does not cover: GetImageRect positions the image, GetExcludeRect takes the space
 * beside it, and PointAt aligns content inside a rectangle. The Click and mouse events are
 * forwarded to the class's own events.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Automation.Theme;
using Automation.Util;
namespace TALRETRA.CustomControls
{
    [LicenseProvider(typeof(Licensing.CipherLicenseProvider))]
    [DefaultEvent("OnButtonClick")]
    public class AACommandButton : Button
    {
        /// <summary>
        /// Runs once per type, before the first instance is built. LicenseManager.Validate throws a
        /// LicenseException when the provider grants no license. A throw from a static constructor
        /// leaves the type unusable for the rest of the process.
        /// </summary>
        static AACommandButton()
        {
            LicenseManager.Validate(typeof(AACommandButton));
        }

        private string _buttonText;
        [Category("Fabrikam Events")]
        [Description("Click of button..")]
        public event EventHandler OnButtonClick;
        /// <summary>
        /// Owned by whoever sets ButtonTextFont. DrawString never disposes it, and only disposes
        /// the fallback font it creates itself.
        /// </summary>
        private Font _buttonTextFont;
        private Image _buttonBackGroundImage, _buttonDisableImage;
        private Boolean _buttonEnabled = false;
        private MouseSymbol _mousePointer;
        private System.Windows.Forms.ToolTip toolTip;
        private System.ComponentModel.IContainer components;
        public event MouseEventHandler OnMouseDown;
        public event MouseEventHandler OnMouseUp;
        public event EventHandler OnMouseClick;
        private string _toolTip;
        public string ToolTip
        {
            get { return _toolTip; }
            // A null value is not equal to String.Empty, so it takes the first branch. An empty
            // string clears the tip. The toolTip field must already exist, which the constructor
            // guarantees before any property is set.
            set
            {
                _toolTip = value;
                if (_toolTip != String.Empty)
                {
                    toolTip.SetToolTip(this, _toolTip);
                }
                else
                {
                    toolTip.SetToolTip(this, String.Empty);
                }
            }
        }


        private DialogResult _buttonDiaboxResult = DialogResult.None;

        /// <summary>
        /// The enabled colours use lower-case names (_backcolor1, _backcolor2, _bordercolor). The
        /// disabled copies further down differ only in capital letters (_backColor1, _backColor2,
        /// _borderColor), so check the case when editing.
        /// </summary>
        private Color _backcolor1 = Color.White;
        [Description("Set Button BackColor1")]
        [Category("Fabrikam Properties")]
        public Color BackColor1
        {
            get { return _backcolor1; }
            set { _backcolor1 = value; }
        }

        private Color _backcolor2 = Color.Gray;
        [Category("Fabrikam Properties")]
        [Description("Set Button BackColor2")]
        public Color BackColor2
        {
            get { return _backcolor2; }
            set { _backcolor2 = value; }
        }

        private Color _bordercolor = Color.White;
        [Description("Set Button Border Color")]
        [Category("Fabrikam Properties")]
        public Color BorderColor
        {
            get { return _bordercolor; }
            set { _bordercolor = value; }
        }

        [Category("Fabrikam Properties")]
        [Description("Set Button Text..")]
        public string ButtonText
        {
            // Painting reads Text, not _buttonText. Setting Text directly still draws the new
            // text, but ButtonText keeps returning the old value.
            set { _buttonText = value; Text = _buttonText; }
            get { return _buttonText; }
        }
        [Category("Fabrikam Properties")]
        [Description("Set Button Text Font..")]
        public Font ButtonTextFont
        {
            // Also copied into Font. DrawString still prefers this value and falls back to its own
            // font only when it is null.
            set { _buttonTextFont = value; Font = _buttonTextFont; Invalidate(); }
            get { return _buttonTextFont; }
        }
        [Category("Fabrikam Properties")]
        [Description("Set Button Background Image..")]
        public Image ButtonBackGroundImage
        {
            set { _buttonBackGroundImage = value; this.Invalidate(); }
            get { return _buttonBackGroundImage; }
        }
        [Category("Fabrikam Properties")]
        [Description("Set Button Disable Background Image..")]
        public Image ButtonDisableImage
        {
            set { _buttonDisableImage = value; this.Invalidate(); }
            get { return _buttonDisableImage; }
        }
        [Category("Fabrikam Properties")]
        [Description("Set True if button is enable else disable..")]
        public Boolean ButtonEnabled
        {
            // Writes through to Enabled, which DrawButton and DrawString read. DrawBackground
            // reads ButtonEnabled instead. Because _buttonEnabled starts false,
            // ButtonDisableImage, if set, is drawn until this property is set to true, whatever
            // Enabled says.
            set { _buttonEnabled = value; this.Enabled = _buttonEnabled; this.Invalidate(); }
            get { return _buttonEnabled; }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Description("Set Mouse Over Symbol..")]
        [Category("Fabrikam Properties")]
        public MouseSymbol MousePointer
        {
            // The enum aliases share the underlying values of Normal and Hand. So HAND, HandCursor
            // and HandPointed all pass this equality test and give the hand cursor, and every
            // other value gives the default cursor.
            set { _mousePointer = value; this.Cursor = (_mousePointer == MouseSymbol.Hand ? Cursors.Hand : Cursors.Default); }
            get { return _mousePointer; }
        }


        private Color _foreColor1 = Color.White;
        [Category("Fabrikam Properties")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Description("Set Disable Font ForeColor..")]
        public Color DisableForeColor
        {
            get { return _foreColor1; }
            set { _foreColor1 = value; }
        }

        private Color _backColor1 = Color.White;
        [Description("Set Disable BackColor1..")]
        [Category("Fabrikam Properties")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Color DisableBackColor1
        {
            get { return _backColor1; }
            set { _backColor1 = value; }
        }

        private Color _backColor2 = Color.Gray;
        [Description("Set Disable BackColor2..")]
        [Category("Fabrikam Properties")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Color DisableBackColor2
        {
            get { return _backColor2; }
            set { _backColor2 = value; }
        }

        private Color _borderColor = Color.White;
        [Description("Set Disable BorderColor..")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Category("Fabrikam Properties")]
        public Color DisableBorderColor
        {
            get { return _borderColor; }
            set { _borderColor = value; }
        }

        private Color _borderInnerColor = Color.Empty;
        [Description("Set Button Inner Border Color")]
        [Category("Fabrikam Properties")]
        public Color BorderInnerColor
        {
            get { return _borderInnerColor; }
            set { _borderInnerColor = value; Invalidate(); }
        }

        private int _borderRadius = 6;
        [Description("Set Button Corner Radius")]
        [Category("Fabrikam Properties")]
        public int BorderRadius
        {
            get { return _borderRadius; }
            set { _borderRadius = value; Invalidate(); }
        }

        private int _borderSize = 0;
        /// <summary>
        /// Read by DrawButton: a positive value becomes the pen width, and 0 or a negative value
        /// falls back to 1.5 pixels. The same width also sets how far the inner border is inset.
        /// </summary>
        [Description("Set Button Border Width; 0 draws the default border")]
        [Category("Fabrikam Properties")]
        public int BorderSize
        {
            get { return _borderSize; }
            set { _borderSize = value; Invalidate(); }
        }

        [Description("Name of the list configuration the button belongs to")]
        [Category("Fabrikam Properties")]
        public string ListConfigurationName { get; set; }

        public AACommandButton()
        {
            // Created before InitializeComponent and before any designer property assignment,
            // because the ToolTip setter and Dispose use it without a null check.
            toolTip = new System.Windows.Forms.ToolTip();
            InitializeComponent();
            this.BackColor = Color.FromArgb(210, 210, 190);
        }

        private void OnButtonClick1(object sender, EventArgs e)
        {
            // Wired to Click in InitializeComponent. The sender passed on is the button itself.
            if (OnButtonClick != null)
                OnButtonClick(sender, e);
        }

        private void OnMouseDown1(object sender, MouseEventArgs e)
        {
            if (OnMouseDown != null)
                OnMouseDown(sender, e);
        }

        private void OnMouseClick1(object sender, MouseEventArgs e)
        {
            if (OnMouseClick != null)
                OnMouseClick(sender, e);
        }

        private void OnMouseUp1(object sender, MouseEventArgs e)
        {
            if (OnMouseUp != null)
                OnMouseUp(sender, e);
        }


        private bool _isDefaultButton = false;
        public bool IsDefault
        {
            get
            {
                return _isDefaultButton;
            }
            set
            {
                _isDefaultButton = value;
            }
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            Graphics graphic = pevent.Graphics;
            try
            {
                // Clearing with BackColor fills the corners that fall outside the rounded path.
                // The steps run in order: body, then text, then Image, then focus rectangle, so
                // the Image is drawn over any overlapping text.
                graphic.Clear(BackColor);
                if (ButtonBackGroundImage != null)
                {
                    DrawBackground(graphic);
                }
                else
                {
                    DrawButton(graphic);
                }
                if (!string.IsNullOrEmpty(Text))
                {
                    DrawString(graphic);
                }
                if (Image != null)
                {
                    DrawImage(graphic);
                }
                if (ContainsFocus)
                {
                    // The focus rectangle is inset 3 pixels left and right and 1 pixel top and
                    // bottom. With the default 68x29 size it covers (3,1) to (65,28).
                    ControlPaint.DrawFocusRectangle(graphic, new Rectangle(this.ClientRectangle.X + 3, this.ClientRectangle.Y + 1, this.ClientRectangle.Width - 6, this.ClientRectangle.Height - 2), Color.Gray, Color.Gray);
                }
            }
            catch
            {
            }
        }

        private void DrawButton(Graphics graphic)
        {
            Rectangle rect = this.ClientRectangle;
            // Width and height are reduced by 1 so that the right and bottom edges of the border
            // path fall inside the client area instead of one pixel past it.
            rect = new Rectangle(rect.X, this.ClientRectangle.Y, this.ClientRectangle.Width - 1, this.ClientRectangle.Height - 1);

            Pen borderPen;
            graphic.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            float borderWidth = _borderSize > 0 ? _borderSize : 1.5f;
            if (this.Enabled)
                borderPen = new Pen(_bordercolor, borderWidth);
            else
                borderPen = new Pen(_borderColor, borderWidth);
            // The radius is used as the width and height of each corner arc, so it acts as a
            // diameter. With the default 6, each corner is a 6x6 quarter ellipse. Math.Max keeps
            // the arc size at least 1, so a zero or negative radius gives square-looking corners
            // instead of an invalid arc.
            int adjust = Math.Max(1, _borderRadius);
            System.Drawing.Drawing2D.GraphicsPath rectGraph = new System.Drawing.Drawing2D.GraphicsPath();
            // The four arcs go clockwise from the top-left. GraphicsPath joins consecutive arcs
            // with straight segments, which form the top, right and bottom edges. The AddLine then
            // draws the left edge back up towards the first arc.
            rectGraph.AddArc(rect.X, rect.Y, adjust, adjust, 180, 90);
            rectGraph.AddArc(rect.X + rect.Width - adjust, rect.Y, adjust, adjust, 270, 90);
            rectGraph.AddArc(rect.X + rect.Width - adjust, rect.Y + rect.Height - adjust, adjust, adjust, 0, 90);
            rectGraph.AddArc(rect.X, rect.Y + rect.Height - adjust, adjust, adjust, 90, 90);
            rectGraph.AddLine(rect.X, rect.Y + rect.Height - adjust, rect.X, rect.Y + adjust / 2);
            rectGraph.Flatten();
            System.Drawing.Drawing2D.LinearGradientBrush lgb;
            // The gradient runs vertically from y = 0 to the control height, BackColor1 at the top
            // and BackColor2 at the bottom. When disabled, the Disable pair is used instead.
            if (this.Enabled)
                lgb = new System.Drawing.Drawing2D.LinearGradientBrush(new Point(0, 0), new Point(0, this.Height), _backcolor1, _backcolor2);
            else
                lgb = new System.Drawing.Drawing2D.LinearGradientBrush(new Point(0, 0), new Point(0, this.Height), _backColor1, _backColor2);

            graphic.FillPath(lgb, rectGraph);
            graphic.DrawPath(borderPen, rectGraph);
            // Color.Empty, the default, turns the inner border off. Otherwise a 1-pixel rectangle
            // is drawn inset by the border width. For example, with BorderSize 0 and a 67x28 rect,
            // the inset is 1.5, giving a 64x25 rectangle at (1.5, 1.5).
            if (!_borderInnerColor.IsEmpty)
            {
                using (Pen innerPen = new Pen(_borderInnerColor, 1f))
                    graphic.DrawRectangle(innerPen, rect.X + borderWidth, rect.Y + borderWidth, rect.Width - 2 * borderWidth, rect.Height - 2 * borderWidth);
            }
        }

        private void DrawBackground(Graphics graphic)
        {
            Rectangle rect = this.ClientRectangle;
            rect = new Rectangle(rect.X, this.ClientRectangle.Y, this.ClientRectangle.Width, this.ClientRectangle.Height);
            // The image is stretched over the whole client area. The disabled image is used only
            // when ButtonEnabled is false and one is set. In every other case the normal
            // background image is drawn, even when the control is disabled.
            if (!ButtonEnabled && ButtonDisableImage != null)
            {
                graphic.DrawImage(ButtonDisableImage, rect);
                return;
            }
            graphic.DrawImage(ButtonBackGroundImage, rect);
        }

        private void DrawString(Graphics graphic)
        {
            Font titleFont = ButtonTextFont ?? new Font(FontConfig.FontFamily, 8.25F);
            Color textcolor;
            if (this.Enabled)
                textcolor = this.ForeColor;
            else
                textcolor = _foreColor1;

            SolidBrush brush = new SolidBrush(textcolor);
            // Example with the default 68x29 size, no Image and the default MiddleCenter
            // alignments: the exclude rect is (0,0,68,29). Text measuring 40x13 lands at
            // ((68-40)/2, (29-13)/2) = (14, 8).
            SizeF titleSize = graphic.MeasureString(this.Text, titleFont);

            Rectangle imageRect = GetExcludeRect();
            Point textPoint = PointAt(this.TextAlign, imageRect, (int)titleSize.Width, (int)titleSize.Height);
            graphic.DrawString(this.Text, titleFont, brush, textPoint);
            brush.Dispose();
            // Only the fallback font created above is disposed here. A font assigned through
            // ButtonTextFont stays with its owner.
            if (titleFont != ButtonTextFont)
                titleFont.Dispose();
        }

        private void DrawImage(Graphics graphic)
        {
            Rectangle imageRect = GetImageRect();
            graphic.DrawImage(this.Image, imageRect);
        }

        private Rectangle GetImageRect()
        {
            // With no Image this stays an empty rectangle at (0,0). GetExcludeRect then yields the
            // whole button for top and middle alignments.
            Rectangle imageRect = new Rectangle(0, 0, 0, 0);
            Image titleImage = this.Image;

            if (titleImage != null)
            {
                imageRect.Width = titleImage.Width;
                imageRect.Height = titleImage.Height;
                Rectangle rect = new Rectangle(0, 0, this.Width, this.Height);
                // The image keeps its natural size and is aligned within the whole control. For
                // example, a 16x16 MiddleCenter image in 68x29 is placed at ((68-16)/2, (29-16)/2)
                // = (26, 6), so its Bottom is 22.
                Point imagePoint = PointAt(this.ImageAlign, rect, titleImage.Width, titleImage.Height);
                imageRect.Offset(imagePoint);
            }
            return imageRect;
        }

        /// <summary>
        /// Returns the top-left corner at which a width x height box sits in rect under the given
        /// alignment. Offsets are first computed relative to rect and then shifted by rect.Left and
        /// rect.Top. Integer division drops the odd pixel, so centred content leans up and left.
        /// Content larger than rect gives negative offsets, so it overhangs the rectangle instead
        /// of being clipped.
        /// </summary>
        private Point PointAt(ContentAlignment align, Rectangle rect, int width, int height)
        {
            Point point;
            point = new Point(0, 0);
            switch (align)
            {
                case ContentAlignment.BottomCenter:
                    point.X = (rect.Width - width) / 2;
                    point.Y = rect.Height - height;
                    break;
                case ContentAlignment.BottomLeft:
                    point.X = 0;
                    point.Y = rect.Height - height;
                    break;
                case ContentAlignment.BottomRight:
                    point.X = rect.Width - width;
                    point.Y = rect.Height - height;
                    break;
                case ContentAlignment.MiddleCenter:
                    point.X = (rect.Width - width) / 2;
                    point.Y = (rect.Height - height) / 2;
                    break;
                case ContentAlignment.MiddleLeft:
                    point.X = 0;
                    point.Y = (rect.Height - height) / 2;
                    break;
                case ContentAlignment.MiddleRight:
                    point.X = rect.Width - width;
                    point.Y = (rect.Height - height) / 2;
                    break;
                case ContentAlignment.TopCenter:
                    point.X = (rect.Width - width) / 2;
                    point.Y = 0;
                    break;
                case ContentAlignment.TopLeft:
                    point.X = 0;
                    point.Y = 0;
                    break;
                case ContentAlignment.TopRight:
                    point.X = rect.Width - width;
                    point.Y = 0;
                    break;
            }
            point.X += rect.Left;
            point.Y += rect.Top;
            return point;
        }

        /// <summary>
        /// Returns the free space that text is aligned within, on the side away from the Image. For
        /// bottom alignments it is the area above the image. For MiddleLeft it is the area to the
        /// right, and for MiddleRight the area to the left. For the centre and top alignments it is
        /// the area below the image. Continuing the 16x16 example, MiddleCenter gives (0, 22, 68,
        /// 7). A 13-pixel-high text then gets Y = 22 + (7-13)/2 = 19, overlapping the image.
        /// </summary>
        private Rectangle GetExcludeRect()
        {
            Rectangle titleRect = GetImageRect();
            Rectangle imageRect = new Rectangle(0, 0, 0, 0);
            switch (this.ImageAlign)
            {
                case ContentAlignment.BottomCenter:
                    imageRect = new Rectangle(0, 0, this.Width, titleRect.Top);
                    break;
                case ContentAlignment.BottomLeft:
                    imageRect = new Rectangle(0, 0, this.Width, titleRect.Top);
                    break;
                case ContentAlignment.BottomRight:
                    imageRect = new Rectangle(0, 0, this.Width, titleRect.Top);
                    break;
                case ContentAlignment.MiddleCenter:
                    imageRect = new Rectangle(0, titleRect.Bottom, this.Width, this.Height - titleRect.Bottom);
                    break;
                case ContentAlignment.MiddleLeft:
                    imageRect = new Rectangle(titleRect.Right, 0, this.Width - titleRect.Right, this.Height);
                    break;
                case ContentAlignment.MiddleRight:
                    imageRect = new Rectangle(0, 0, titleRect.Left, this.Height);
                    break;
                case ContentAlignment.TopCenter:
                    imageRect = new Rectangle(0, titleRect.Bottom, this.Width, this.Height - titleRect.Bottom);
                    break;
                case ContentAlignment.TopLeft:
                    imageRect = new Rectangle(0, titleRect.Bottom, this.Width, this.Height - titleRect.Bottom);
                    break;
                case ContentAlignment.TopRight:
                    imageRect = new Rectangle(0, titleRect.Bottom, this.Width, this.Height - titleRect.Bottom);
                    break;
            }
            return imageRect;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // AACommandButton
            // 
            this.BackColor = System.Drawing.Color.FromArgb(210, 210, 190);
            this.Name = "AACommandButton";
            this.Size = new System.Drawing.Size(68, 29);
            this.Click += new System.EventHandler(this.OnButtonClick1);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.OnMouseClick1);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnMouseDown1);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnMouseUp1);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Only disposes components when it was assigned. The tooltip is always disposed on the
        /// disposing path, because the constructor always creates it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                toolTip.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Mouse Symbol Enumeration
        /// <summary>
        /// Mouse Symbol Enumeration
        /// Enumeration with options of normal mouse and hand mouse
        /// </summary>
        public enum MouseSymbol
        {
            //This option is for normal mouse
            Normal,
            //This option is for hand pointer when mouse is over the button
            Hand,
            //Names callers use for the same two pointers
            Default = Normal,
            Arrow = Normal,
            HAND = Hand,
            HandCursor = Hand,
            HandPointed = Hand
        }
        #endregion

    }
}
