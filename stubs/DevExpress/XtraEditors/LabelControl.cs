// Stands in for DevExpress.XtraEditors.LabelControl (DevExpress WinForms, served by no registry here): a Label
// that takes its font, colour, image and horizontal alignment from its Appearance.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    public enum ImageAlignToText { None, LeftTop, LeftCenter, LeftBottom, RightTop, RightCenter, RightBottom, TopLeft, TopCenter, TopRight, BottomLeft, BottomCenter, BottomRight }

    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }

    public class LabelControl : Label
    {
        private readonly AppearanceObject appearance = new AppearanceObject();
        private LabelAutoSizeMode autoSizeMode = LabelAutoSizeMode.Default;
        private ImageAlignToText imageAlignToText;

        public LabelControl()
        {
            AutoSize = true;
            appearance.Changed += (s, e) => AppearanceToLabel();
        }

        public AppearanceObject Appearance { get { return appearance; } }
        public bool AllowHtmlString { get; set; }
        public Color LineColor { get; set; }

        public LabelAutoSizeMode AutoSizeMode
        {
            get { return autoSizeMode; }
            set { autoSizeMode = value; AutoSize = value == LabelAutoSizeMode.Default || value == LabelAutoSizeMode.Horizontal; }
        }

        public ImageAlignToText ImageAlignToText
        {
            get { return imageAlignToText; }
            set
            {
                imageAlignToText = value;
                string name = value.ToString();
                ImageAlign = name.StartsWith("Right") ? ContentAlignment.MiddleRight : name.StartsWith("Top") ? ContentAlignment.TopCenter
                    : name.StartsWith("Bottom") ? ContentAlignment.BottomCenter : ContentAlignment.MiddleLeft;
            }
        }

        private void AppearanceToLabel()
        {
            if (appearance.Font != null) Font = appearance.Font;
            if (!appearance.ForeColor.IsEmpty) ForeColor = appearance.ForeColor;
            if (!appearance.BackColor.IsEmpty) BackColor = appearance.BackColor;
            Image = appearance.Image;
            if (appearance.Image != null && AutoSize) Padding = new Padding(appearance.Image.Width + 2, 0, 0, 0);
            TextAlign = appearance.TextOptions.HAlignment == HorzAlignment.Far ? ContentAlignment.MiddleRight
                : appearance.TextOptions.HAlignment == HorzAlignment.Center ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleLeft;
        }
    }
}
