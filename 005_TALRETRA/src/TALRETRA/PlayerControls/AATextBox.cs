/*
 * A TextBox that can open an assigned form on F2, show a grey watermark while empty and unfocused,
 * carry a tooltip, and switch to a product font when its handle is created. The watermark is real
 * text. ShowWaterMark saves the fore colour and writes DefaultText into Text, so while the
 * watermark shows, Text returns it. HideWaterMark clears it on enter and restores the colour, and
 * OnLeave shows it again when the box has been left empty.
 */
using TALRETRA.CustomControls;

namespace TALRETRA.PlayerControls
{
    using TALRETRA.PlayerControls.Properties;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    [LicenseProvider(typeof(Licensing.ActivatingLicenseProvider))]
    public class AATextBox : TextBox
    {
        private bool enableF2Support;
        private bool doNotChangeFont;
        /// <summary>
        /// Holds the form opened on F2; it is typed as object but cast to Form when used.
        /// </summary>
        private object f2Form;
        private ToolTip toolTipProvider;
        private string toolTipText;
        private bool isUnicodeSupportOn;
        private IContainer components;

        public AATextBox()
        {
            this.enableF2Support = true;
            this.toolTipProvider = new ToolTip();
            this.toolTipText = string.Empty;
            this.isUnicodeSupportOn = CustomControlCommon.TURN_ON_UNICODE_SUPPORT;
            this.InitializeComponent();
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
            // Only the bold flag survives the swap, and the size becomes 8 points. With Unicode
            // off the name is Verdana, which matches the 8.25-point default, so the font stays as
            // it is.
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
        }

        private void TextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.F2)
            {
                return;
            }
            if (!this.EnableF2Support)
            {
                return;
            }
            // F2Form must hold a Form, because any other object makes the cast throw
            // InvalidCastException. A disposed form is not shown.
            if (this.f2Form != null)
            {
                Form form = new Form();
                form = (Form) this.f2Form;
                if (!form.IsDisposed && !string.IsNullOrEmpty(form.ToString()))
                {
                    form.Show();
                }
            }
        }

        protected override void OnEnter(EventArgs e)
        {
            // The watermark is removed before the caret is placed, so the caret lands at the end
            // of the real text with nothing selected.
            this.HideWaterMark();
            base.Select(base.Text.Length, 0);
            base.OnEnter(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            // The ToolTip created in the constructor is not part of components, so it is disposed
            // separately here.
            if (disposing && (this.toolTipProvider != null))
            {
                this.toolTipProvider.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.BackColor = Color.White;
            this.BorderStyle = BorderStyle.FixedSingle;
            this.Font = new Font(FontConfig.FontFamily, 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.ForeColor = Color.Black;
            this.Size = new Size(0x8d, 20);
            this.KeyDown += new KeyEventHandler(this.TextBox_KeyDown);
            this.ResumeLayout(false);
        }

        private bool applyWaterMark;
        private string defaultText;
        private bool showingWaterMark;
        private Color textForeColor;

        [Description("Set True to show DefaultText in grey while the box is empty .."), Category("Zentrix Properties")]
        public bool ApplyWaterMark
        {
            get { return this.applyWaterMark; }
            // Turning the flag off does not remove a watermark that is already shown; it only
            // stops new ones.
            set { this.applyWaterMark = value; this.ShowWaterMark(); }
        }

        [Description("Set the water mark text .."), Category("Zentrix Properties")]
        public string DefaultText
        {
            get { return this.defaultText; }
            set { this.defaultText = value; this.ShowWaterMark(); }
        }

        private void ShowWaterMark()
        {
            // All conditions must hold: the box is empty, unfocused and not already showing the
            // mark, and DefaultText is non-empty.
            if (this.applyWaterMark && !this.showingWaterMark && !this.Focused && string.IsNullOrEmpty(this.Text) && !string.IsNullOrEmpty(this.defaultText))
            {
                this.showingWaterMark = true;
                // The colour is saved before the text turns grey so that HideWaterMark can restore
                // it.
                this.textForeColor = this.ForeColor;
                this.ForeColor = Color.Gray;
                this.Text = this.defaultText;
            }
        }

        private void HideWaterMark()
        {
            if (this.showingWaterMark)
            {
                this.showingWaterMark = false;
                // Removing the placeholder text means typing starts in an empty box.
                this.Text = string.Empty;
                this.ForeColor = this.textForeColor;
            }
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            this.ShowWaterMark();
        }

        [Description("Set True if it support F2 else set False .."), Category("Zentrix Properties")]
        public bool EnableF2Support
        {
            get
            {
                return this.enableF2Support;
            }
            set
            {
                this.enableF2Support = value;
            }
        }

        [Description("Set Form Name to show on F2 press .."), Category("Zentrix Properties")]
        public object F2Form
        {
            get
            {
                return this.f2Form;
            }
            set
            {
                this.f2Form = value;
            }
        }

        [Category("Zentrix Properties"), Description("Set control's Tool Tip Text.")]
        public string ToolTip
        {
            get
            {
                return this.toolTipText;
            }
            set
            {
                this.toolTipText = value;
                if (this.toolTipText != string.Empty)
                {
                    this.toolTipProvider.SetToolTip(this, this.toolTipText);
                }
                else
                {
                    this.toolTipProvider.SetToolTip(this, string.Empty);
                }
            }
        }

        [Description("Set false for the TALRETRA Default font else true.."), Category("Zentrix Properties")]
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

        /// <summary>
        /// Validates the type against its declared license provider the first time it is used.
        /// </summary>
        static AATextBox()
        {
            LicenseManager.Validate(typeof(AATextBox));
        }
    }
}
