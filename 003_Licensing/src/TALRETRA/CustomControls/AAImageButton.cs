using System;
using System.ComponentModel;
using System.Drawing;

namespace TALRETRA.CustomControls
{
    /// <summary>A command button drawn with one image while enabled and another while disabled.</summary>
    public class AAImageButton : AACommandButton
    {
        public AAImageButton()
        {
            ButtonEnabled = Enabled;
        }

        [Category("Fabrikam Properties"), Description("Set the image shown while the button is enabled..")]
        public Image EnabledImage
        {
            get { return ButtonBackGroundImage; }
            set { ButtonBackGroundImage = value; }
        }

        [Category("Fabrikam Properties"), Description("Set the image shown while the button is disabled..")]
        public Image DisabledImage
        {
            get { return ButtonDisableImage; }
            set { ButtonDisableImage = value; }
        }

        [Category("Fabrikam Properties"), Description("Set the corner radius..")]
        public int CornerRadius
        {
            get { return BorderRadius; }
            set { BorderRadius = value; }
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            ButtonEnabled = Enabled;
        }
    }
}
