using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Automation.Util;

namespace TALRETRA.CustomControls
{
    /// <summary>
    /// The product's combo box, the counterpart of AATextBox: the product font (or the Unicode font),
    /// a tool tip, and F2 opening the form set in F2Form.
    /// </summary>
    public class AACombobox : ComboBox
    {
        private readonly ToolTip toolTipProvider = new ToolTip();
        private string toolTipText = string.Empty;
        private bool isUnicodeSupportOn = CustomControlCommon.TURN_ON_UNICODE_SUPPORT;

        public AACombobox()
        {
            EnableF2Support = true;
            Font = new Font(FontConfig.FontFamily, 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
        }

        [Category("Contoso Properties"), Description("Set True if it support F2 else set False ..")]
        public bool EnableF2Support { get; set; }

        [Category("Contoso Properties"), Description("Set Form Name to show on F2 press ..")]
        public object F2Form { get; set; }

        [Category("Contoso Properties"), Description("Set false for the TALRETRA Default font else true..")]
        public bool DoNotChangeFont { get; set; }

        public bool IsUnicodeSupportOn
        {
            get { return isUnicodeSupportOn; }
            set { isUnicodeSupportOn = value; }
        }

        [Category("Contoso Properties"), Description("Set control's Tool Tip Text.")]
        public string ToolTip
        {
            get { return toolTipText; }
            set
            {
                toolTipText = value;
                if (!string.IsNullOrEmpty(toolTipText))
                {
                    toolTipProvider.SetToolTip(this, toolTipText);
                }
                else
                {
                    toolTipProvider.SetToolTip(this, string.Empty);
                }
            }
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            string name = IsUnicodeSupportOn ? "Arial Unicode MS" : FontConfig.FontFamily;
            if (!DoNotChangeFont && Font.Name != name)
            {
                Font = new Font(name, 8f, Font.Bold ? FontStyle.Bold : FontStyle.Regular);
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            Form form = F2Form as Form;
            if (e.KeyCode == Keys.F2 && EnableF2Support && form != null && !form.IsDisposed)
            {
                form.Show();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                toolTipProvider.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
