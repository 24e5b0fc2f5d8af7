/*
 * A ListView that switches to a product font when its handle is created and can paint its column
 * headers in a chosen colour. Setting HeaderBackColor turns owner drawing on. After that, this
 * class paints only the headers, and items and sub-items fall back to default drawing. The Unicode
 * flag is copied from CustomControlCommon at construction, so later changes to that static field
 * do not reach existing instances.
 */
using TALRETRA.CustomControls;

namespace TALRETRA.PlayerControls
{
    using TALRETRA.PlayerControls.Properties;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    [LicenseProvider(typeof(Licensing.ActivatingLicenseProvider))]
    public class AAListView : ListView
    {
        private bool isUnicodeSupportOn;
        private bool doNotChangeFont;
        private IContainer components;

        public AAListView()
        {
            this.isUnicodeSupportOn = CustomControlCommon.TURN_ON_UNICODE_SUPPORT;
            this.InitializeComponent();
            // Double buffering reduces flicker. EnableNotifyMessage is required for
            // OnNotifyMessage below to be called at all.
            base.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            base.SetStyle(ControlStyles.EnableNotifyMessage, true);
        }

        [Category("Zentrix Properties"), Description("Set false for the TALRETRA Default font else true..")]
        public bool DoNotChangeFont
        {
            get
            {
                return this.doNotChangeFont;
            }
            set
            {
                this.doNotChangeFont = value;
            }
        }

        public bool IsUnicodeSupportOn
        {
            get
            {
                return this.isUnicodeSupportOn;
            }
            set
            {
                this.isUnicodeSupportOn = value;
            }
        }

        private Color headerBackColor = Color.Empty;

        [Category("Zentrix Properties"), Description("Set the back colour of the column headers..")]
        public Color HeaderBackColor
        {
            get { return this.headerBackColor; }
            set
            {
                this.headerBackColor = value;
                // An empty colour switches owner drawing off again, which returns the whole list,
                // headers included, to native painting.
                this.OwnerDraw = !value.IsEmpty;
                this.Invalidate();
            }
        }

        protected override void OnDrawColumnHeader(DrawListViewColumnHeaderEventArgs e)
        {
            // The header cell is filled first, then its text is drawn over it: vertically centred,
            // left aligned, with an ellipsis when the column is too narrow.
            using (SolidBrush brush = new SolidBrush(this.headerBackColor))
            {
                e.Graphics.FillRectangle(brush, e.Bounds);
            }
            TextRenderer.DrawText(e.Graphics, e.Header.Text, this.Font, e.Bounds, this.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
            base.OnDrawColumnHeader(e);
        }

        protected override void OnDrawItem(DrawListViewItemEventArgs e)
        {
            // Items and sub-items keep native drawing even while OwnerDraw is on for the headers.
            e.DrawDefault = true;
            base.OnDrawItem(e);
        }

        protected override void OnDrawSubItem(DrawListViewSubItemEventArgs e)
        {
            e.DrawDefault = true;
            base.OnDrawSubItem(e);
        }

        protected override void OnCreateControl()
        {
            string name = string.Empty;
            if (this.IsUnicodeSupportOn)
            {
                name = "Arial Unicode MS";
            }
            else
            {
                name = FontConfig.FontFamily;
            }
            // Only the bold flag survives the swap; the size becomes 8 points and other styles are
            // dropped. Example: with Unicode off the name is Verdana, which matches the 8.25-point
            // font from InitializeComponent, so nothing changes. With Unicode on, the font becomes
            // 8-point Arial Unicode MS.
            if (!this.doNotChangeFont && (this.Font.Name != name))
            {
                if (this.Font.Bold)
                {
                    this.Font = new Font(name, 8f, FontStyle.Bold);
                }
                else
                {
                    this.Font = new Font(name, 8f);
                }
            }
            base.OnCreateControl();
        }

        protected override void OnNotifyMessage(Message m)
        {
            // Notifications with message id 20 stop here; all other messages reach the base
            // handler.
            if (m.Msg != 20)
            {
                base.OnNotifyMessage(m);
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
            this.Font = new Font(FontConfig.FontFamily, 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Validates the type against its declared license provider on first use. A failed
        /// validation surfaces as an exception from the type initializer.
        /// </summary>
        static AAListView()
        {
            LicenseManager.Validate(typeof(AAListView));
        }
    }
}
