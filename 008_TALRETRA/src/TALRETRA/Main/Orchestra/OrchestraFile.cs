/*
 * A tile control that shows a task image, with the file name below it and, when a path is set, a
 * close button near the top-right corner. Set drives each update: storing the path sets the label
 * text, ArrangeControls gives the picture the whole tile or the space above the label depending on
 * whether that text is empty, and the close button and tooltips follow the path. Clicking the
 * close button raises OnClose with the tile's Id. An empty path marks the tile as an empty slot.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace TALRETRA.Main.Orchestra
{
    public class OrchestraFile : UserControl
    {
        public delegate void OnCloseHandler(int Id);
        public event OnCloseHandler OnClose;
        /// <summary>
        /// Inside this class this constant hides the inherited Left property, so a bare Left in
        /// ArrangeControls means 0 while this.Left is still the control's position.
        /// </summary>
        const int Left = 0;
        private int Id_Value;
        private string ATMXFilePath_Value;
        private PictureBox CloseButton;
        private ToolTip toolTip1;
        private ToolTip toolTip2;
        private IContainer components;
        private PictureBox pbImage;
        private TALRETRA.CustomControls.AALabel label1;

        public int Id
        {
            get
            {
                return this.Id_Value;
            }
            set
            {
                this.Id_Value = value;
            }
        }

        public Image ATMXImage
        {
            get
            {
                return this.pbImage.Image;
            }
            set
            {
                this.pbImage.Image = value;
                this.pbImage.Refresh();
            }
        }

        public string ATMXFilePath
        {
            get
            {
                return this.ATMXFilePath_Value;
            }
            set
            {
                this.ATMXFilePath_Value = value;
                // Only the bare file name is shown, so C:\Tasks\Backup.atmx displays as Backup. An
                // empty path gives empty text, which ArrangeControls reads to hide the label.
                this.label1.Text = Path.GetFileNameWithoutExtension(value);
                this.label1.Refresh();
            }
        }

        /// <summary>
        /// CloseButton, components and both tooltips are created before InitializeComponent and
        /// Clear because Clear calls Set, which uses them through Add_Close_Button and
        /// Init_ToolTips; pbImage and label1 come from InitializeComponent.
        /// </summary>
        public OrchestraFile()
        {
            this.CloseButton = new PictureBox();
            this.components = new Container();
            this.toolTip1 = new ToolTip(this.components);
            this.toolTip2 = new ToolTip(this.components);
            this.InitializeComponent();
            this.Clear();
            this.Resize += this.OrchestraFile_Resize;
            this.pbImage.SizeMode = PictureBoxSizeMode.Zoom;
            this.Add_Close_Button();
            this.Init_ToolTips(string.Empty);
        }

        private void OrchestraFile_Resize(object sender, EventArgs e)
        {
            this.ArrangeControls();
        }

        /// <summary>
        /// The order matters: the path must be stored before ArrangeControls reads the label text
        /// and before Add_Close_Button checks ATMXFilePath_Value.
        /// </summary>
        public void Set(Image image, string label)
        {
            this.ATMXImage = image;
            this.ATMXFilePath = label;
            this.ArrangeControls();
            this.Add_Close_Button();
            this.Init_ToolTips(this.ATMXFilePath_Value);
        }

        public void Clear()
        {
            this.Set(Automation.Common.Routines.GetImage("Automation.OrchestraDefaultMTP"), string.Empty);
            this.Init_ToolTips(string.Empty);
        }

        public void ArrangeControls()
        {
            try
            {
                this.SuspendLayout();
                if (string.IsNullOrEmpty(this.label1.Text))
                {
                    this.label1.Visible = false;
                    this.pbImage.Top = Left;
                    this.pbImage.Left = Left;
                    this.pbImage.Width = this.Width;
                    this.pbImage.Height = this.Height;
                    return;
                }

                this.label1.Visible = true;
                this.pbImage.Top = Left;
                this.pbImage.Left = Left;
                this.pbImage.Width = this.Width;
                // For example, a 52x54 tile with a 13-pixel label gets a 52x41 picture, and the
                // label starts at y=41.
                this.pbImage.Height = this.Height - this.label1.Height;
                this.label1.Top = this.pbImage.Height;
                this.label1.Left = Left;
                this.label1.Width = this.Width;
                this.label1.TextAlign = ContentAlignment.MiddleCenter;
            }
            finally
            {
                // Layout resumes in finally, so the early return for an empty label still resumes
                // it.
                this.ResumeLayout();
            }
        }

        private void Add_Close_Button()
        {
            if (!string.IsNullOrEmpty(this.ATMXFilePath_Value))
            {
                Image image = Automation.Common.Routines.GetImage("Automation.OrchestraMTPClose");
                this.CloseButton.Image = image;
                this.CloseButton.Width = image.Width;
                this.CloseButton.Height = image.Height;
                // The button sits 12 pixels in from the right edge at the width the tile has now.
                // Top is never set and stays at 0. Resize does not move it, only another Set does.
                this.CloseButton.Left = this.Width - this.CloseButton.Width - 12;
                this.CloseButton.Visible = true;
                this.toolTip2.SetToolTip(this.CloseButton, "Remove Task From Orchestra");
                this.Controls.Add(this.CloseButton);
                this.CloseButton.Cursor = Cursors.Hand;
                // Unsubscribing first keeps a single handler although Set can run many times, so
                // one click raises OnClose once.
                this.CloseButton.Click -= this.CloseButton_Click;
                this.CloseButton.Click += this.CloseButton_Click;
                this.CloseButton.BringToFront();
                return;
            }
            this.CloseButton.Visible = false;
        }

        private void CloseButton_Click(object sender, EventArgs e)
        {
            if (this.OnClose != null)
            {
                this.OnClose(this.Id);
            }
            this.Init_ToolTips(string.Empty);
        }

        /// <summary>
        /// The tile, picture and label share one text, so hovering over any of them shows the full
        /// path. The close button keeps its own tooltip on toolTip2.
        /// </summary>
        private void Init_ToolTips(string toolTipText)
        {
            this.toolTip1.SetToolTip(this, toolTipText);
            this.toolTip1.SetToolTip(this.label1, toolTipText);
            this.toolTip1.SetToolTip(this.pbImage, toolTipText);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pbImage = new PictureBox();
            this.label1 = new TALRETRA.CustomControls.AALabel();
            ((ISupportInitialize)this.pbImage).BeginInit();
            this.SuspendLayout();
            this.pbImage.Location = new Point(4, 3);
            this.pbImage.Name = "pbImage";
            this.pbImage.Size = new Size(32, 32);
            this.pbImage.TabIndex = 0;
            this.pbImage.TabStop = false;
            this.label1.BackColor = Color.Transparent;
            this.label1.DoNotChangeFont = false;
            this.label1.Font = new Font(FontFamily.GenericSansSerif, 8f);
            this.label1.ForeColor = Color.Black;
            this.label1.IsUnicodeSupportOn = false;
            this.label1.Location = new Point(3, 38);
            this.label1.Name = "label1";
            this.label1.Size = new Size(35, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = string.Empty;
            this.label1.TextAlign = ContentAlignment.MiddleCenter;
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pbImage);
            this.Name = "OrchestraFile";
            this.Size = new Size(42, 60);
            ((ISupportInitialize)this.pbImage).EndInit();
            this.ResumeLayout(false);
        }
    }
}
