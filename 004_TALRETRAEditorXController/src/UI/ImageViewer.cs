using System.Drawing;
using System.Windows.Forms;

namespace TALRETRA.EditorX.UI
{
    /// <summary>
    /// Shows one image, stretched to the control (as a thumbnail when IsThumbnail is set).
    /// </summary>
    public class ImageViewer : UserControl
    {
        private Image _image;
        private string _imageLocation;

        public Image Image
        {
            get { return _image; }
            set { _image = value; Invalidate(); }
        }

        /// <summary>File the image is loaded from.</summary>
        public string ImageLocation
        {
            get { return _imageLocation; }
            set
            {
                _imageLocation = value;
                if (!string.IsNullOrEmpty(value) && System.IO.File.Exists(value))
                    Image = Image.FromFile(value);
            }
        }

        public bool IsActive { get; set; }
        public bool IsThumbnail { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (_image == null)
                return;
            if (IsThumbnail)
                e.Graphics.DrawImage(_image, ClientRectangle);
            else
                e.Graphics.DrawImage(_image, 0, 0, _image.Width, _image.Height);
        }
    }
}
