using System.Drawing;
using System.Windows.Forms;

namespace TALRETRA.CustomControls
{
    /// <summary>The product's list box, drawn in the Unicode font when Unicode support is on.</summary>
    public class AAListBox : ListBox
    {
        private bool isUnicodeSupportOn = CustomControlCommon.TURN_ON_UNICODE_SUPPORT;

        public bool IsUnicodeSupportOn
        {
            get { return isUnicodeSupportOn; }
            set { isUnicodeSupportOn = value; }
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            if (isUnicodeSupportOn)
            {
                Font = new Font("Arial Unicode MS", Font.Size, Font.Style);
            }
        }
    }
}
