/*
 * A panel that paints an inset rectangle, rounded or square, filled with InnerPanelColor and
 * outlined with OuterBorderColor. OnPaint clears the background, then passes DrawRoundedRectangle
 * an inner rectangle offset by XPosition and YPosition on every side. It uses Radius when
 * IsRoundedPanel is true and zero otherwise. Resizing invalidates the panel so the shape follows
 * the new size, and each added child is brought to the front of the z-order above its siblings.
 */
namespace TALRETRA.PlayerControls
{
    using TALRETRA.PlayerControls.Properties;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    [LicenseProvider(typeof(Licensing.ActivatingLicenseProvider))]
    public class AAPanel : Panel
    {
        private bool isRoundedPanel;
        private Color innerPanelColor;
        private Color outerBorderColor;
        private int xPosition;
        private int yPosition;
        private IContainer components;

        public AAPanel()
        {
            this.isRoundedPanel = true;
            this.innerPanelColor = Color.FromArgb(0xee, 0xee, 230);
            this.outerBorderColor = Color.FromArgb(190, 190, 160);
            this.xPosition = 3;
            this.yPosition = 3;
            this.InitializeComponent();
            base.SendToBack();
        }

        /// <summary>
        /// Public entry point that lets outside code run the same add handling, which brings
        /// e.Control to the front.
        /// </summary>
        public void CallOnControlAdded(ControlEventArgs e)
        {
            this.OnControlAdded(e);
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            this.BringControlToFront(e.Control);
        }

        private void BringControlToFront(Control cont)
        {
            cont.BringToFront();
        }

        private void Panel_Resize(object sender, EventArgs e)
        {
            base.Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics graphics = e.Graphics;
            try
            {
                // A back colour of exactly 210,210,210 is painted as 210,210,190, the default set
                // in InitializeComponent; any other colour is used as is.
                if (!this.BackColor.Equals(Color.FromArgb(210, 210, 210)))
                {
                    graphics.Clear(this.BackColor);
                }
                else
                {
                    graphics.Clear(Color.FromArgb(210, 210, 190));
                }
                graphics.SmoothingMode = SmoothingMode.HighQuality;
                Pen p = new Pen(this.outerBorderColor, 1f);
                if (this.isRoundedPanel)
                {
                    // The rectangle shrinks by the offset on both sides. Example: a 200×100 panel
                    // with positions 3 and 3 gives the rectangle (3, 3, 194, 94).
                    this.DrawRoundedRectangle(graphics, new Rectangle(this.xPosition, this.yPosition, this.Width - (this.xPosition * 2), this.Height - (this.yPosition * 2)), this.radius, p);
                }
                else
                {
                    this.DrawRoundedRectangle(graphics, new Rectangle(this.xPosition, this.yPosition, this.Width - (this.xPosition * 2), this.Height - (this.yPosition * 2)), 0, p);
                }
            }
            catch
            {
                // Any exception thrown while drawing is swallowed, and the panel is refreshed
                // instead.
                base.Refresh();
            }
        }

        /// <summary>
        /// A radius of zero draws a plain filled and outlined rectangle. Otherwise radius is the
        /// side of each corner arc's bounding square, so the visible curve has a radius of
        /// radius/2.
        /// </summary>
        public void DrawRoundedRectangle(Graphics g, Rectangle r, int radius, Pen p)
        {
            SolidBrush brush = new SolidBrush(this.innerPanelColor);
            if (radius == 0)
            {
                g.FillRectangle(brush, r);
                g.DrawRectangle(p, r);
            }
            else
            {
                GraphicsPath path = new GraphicsPath();
                // The arcs run clockwise from the top-left corner. GraphicsPath joins each arc to
                // the previous one with a straight edge, and the final line draws the left edge
                // back up. Example: r = (3, 3, 194, 94) with radius 20 puts the arc squares at x 3
                // and 177 and y 3 and 77, and the left edge runs from (3, 77) to (3, 13).
                path.AddArc(r.X, r.Y, radius, radius, 180f, 90f);
                path.AddArc(r.X + (r.Width - radius), r.Y, radius, radius, 270f, 90f);
                path.AddArc(r.X + (r.Width - radius), r.Y + (r.Height - radius), radius, radius, 0f, 90f);
                path.AddArc(r.X, r.Y + (r.Height - radius), radius, radius, 90f, 90f);
                path.AddLine(r.X, (r.Y + r.Height) - radius, r.X, r.Y + (radius / 2));
                // Flatten replaces the arcs with line segments before the path is filled and
                // outlined.
                path.Flatten();
                g.FillPath(brush, path);
                g.DrawPath(p, path);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            base.SuspendLayout();
            this.BackColor = Color.FromArgb(210, 210, 190);
            base.Resize += new EventHandler(this.Panel_Resize);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Corner arc size used by OnPaint when IsRoundedPanel is true; default 20.
        /// </summary>
        [Category("Zentrix Properties"), Description("Set True for rounded panel else false..")]
        private int radius = 20;

        [Category("Zentrix Properties"), Description("Set the corner radius of a rounded panel..")]
        public int Radius
        {
            get { return this.radius; }
            // Only Radius repaints on change; the colour, position and rounding setters take
            // effect at the next repaint.
            set { this.radius = value; base.Invalidate(); }
        }

        [Category("Zentrix Properties"), Description("Set true for a sunken 3D border..")]
        public bool IsFixed3D
        {
            get { return base.BorderStyle == BorderStyle.Fixed3D; }
            // False always sets None, so any earlier border style is lost, and the getter reports
            // true only for Fixed3D.
            set { base.BorderStyle = value ? BorderStyle.Fixed3D : BorderStyle.None; }
        }

        public bool IsRoundedPanel
        {
            get
            {
                return this.isRoundedPanel;
            }
            set
            {
                this.isRoundedPanel = value;
            }
        }

        [Description("Set color of inner panel.."), Category("Zentrix Properties")]
        public Color InnerPanelColor
        {
            get
            {
                return this.innerPanelColor;
            }
            set
            {
                this.innerPanelColor = value;
            }
        }

        [Description("Set border color.."), Category("Zentrix Properties")]
        public Color OuterBorderColor
        {
            get
            {
                return this.outerBorderColor;
            }
            set
            {
                this.outerBorderColor = value;
            }
        }

        [Description("Set Rounded Rectangle's X Point.."), Category("Zentrix Properties")]
        public int XPosition
        {
            get
            {
                return this.xPosition;
            }
            set
            {
                this.xPosition = value;
            }
        }

        [Category("Zentrix Properties"), Description("Set Rounded Rectangle's Y Point..")]
        public int YPosition
        {
            get
            {
                return this.yPosition;
            }
            set
            {
                this.yPosition = value;
            }
        }

        static AAPanel()
        {
            LicenseManager.Validate(typeof(AAPanel));
        }
    }
}
