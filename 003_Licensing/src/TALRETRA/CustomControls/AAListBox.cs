using System.Windows.Forms;

namespace TALRETRA.CustomControls
{
    /// <summary>The product's list box; the theme styles it by this name.</summary>
    public class AAListBox : ListBox
    {
        private bool isUnicodeSupportOn = CustomControlCommon.TURN_ON_UNICODE_SUPPORT;

        /// <summary>Draws the items in the Unicode font when set.</summary>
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
                Font = new System.Drawing.Font("Arial Unicode MS", Font.Size, Font.Style);
            }
        }
    }
}
