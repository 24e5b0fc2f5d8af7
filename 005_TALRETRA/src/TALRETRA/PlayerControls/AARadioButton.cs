/*
 * A user control that lays out a group of radio buttons in a TableLayoutPanel and tracks the
 * chosen one by name, caption and one-based index. Setting TotalRadioButtons rebuilds the whole
 * grid and reads the column count, captions and font at that moment, so those must be set first.
 * Buttons are named rb1, rb2 and so on, and that suffix is the index used by SelectedItemIndex and
 * EnableDisable. Every selection route goes through UpdateSelection, which checks the matching
 * button and fills in the other two values. Clicks raise OnRadioButtonClick.
 */
namespace TALRETRA.PlayerControls
{
    using TALRETRA.PlayerControls.Properties;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Threading;
    using System.Windows.Forms;

    [LicenseProvider(typeof(Licensing.ActivatingLicenseProvider)), DefaultEvent("OnRadioButtonClick")]
    public class AARadioButton : UserControl
    {
        private EventHandler onRadioButtonClick;
        private int totalColumns;
        private int totalRadioButtons;
        private string[] radioCaptions;
        private Font radioButtonFont;
        private string selectedItem;
        private string selectedValue;
        private int selectedItemIndex;
        private IContainer components;

        [Category("Zentrix Events"), Description("Click event of How To Use ? link button..")]
        public event EventHandler OnRadioButtonClick
        {
            // Lock-free add: the combined delegate is stored only if the field still holds the
            // value that was read. If another thread changed the field in the meantime, the loop
            // retries with the new value. Remove works the same way.
            add
            {
                EventHandler handler2;
                EventHandler onRadioButtonClick = this.onRadioButtonClick;
                do
                {
                    handler2 = onRadioButtonClick;
                    EventHandler handler3 = (EventHandler)Delegate.Combine(handler2, value);
                    onRadioButtonClick = Interlocked.CompareExchange<EventHandler>(ref this.onRadioButtonClick, handler3, handler2);
                }
                while (onRadioButtonClick != handler2);
            }
            remove
            {
                EventHandler handler2;
                EventHandler onRadioButtonClick = this.onRadioButtonClick;
                do
                {
                    handler2 = onRadioButtonClick;
                    EventHandler handler3 = (EventHandler)Delegate.Remove(handler2, value);
                    onRadioButtonClick = Interlocked.CompareExchange<EventHandler>(ref this.onRadioButtonClick, handler3, handler2);
                }
                while (onRadioButtonClick != handler2);
            }
        }

        public AARadioButton()
        {
            this.totalColumns = 1;
            this.totalRadioButtons = 1;
            this.radioCaptions = new string[] { string.Empty };
            this.selectedItemIndex = 1;
            this.InitializeComponent();
            // Builds the initial single button, rb1, captioned RadioButton. selectedItem is still
            // null here, so no button is checked yet.
            this.LoadRadioButtons();
        }

        private void LoadRadioButtons()
        {
            // Existing children are removed, so a rebuild drops every earlier button along with
            // its checked and enabled state.
            base.Controls.Clear();
            // Rows are the button count divided by the columns, rounded up: 5 buttons in 2 columns
            // give 3 rows. SetTotalColumns must be at least 1, because zero makes the division
            // throw DivideByZeroException.
            TableLayoutPanel panel = new TableLayoutPanel {
                ColumnCount = this.SetTotalColumns,
                Dock = DockStyle.Fill,
                Location = new Point(0, 0),
                Name = "tlp1",
                RowCount = (int) Math.Ceiling(Convert.ToDecimal(this.TotalRadioButtons) / Convert.ToDecimal(this.SetTotalColumns)),
                Size = new Size(base.Width, base.Height),
                TabIndex = 0
            };
            TableLayoutPanel panel2 = panel;
            panel2.Parent = this;
            int num = 0;
            int num2 = 0;
            for (int num3 = 0; num3 < panel2.RowCount; num3++)
            {
                for (int i = 0; i < this.SetTotalColumns; i++)
                {
                    // Cells fill row by row, so rb1 and rb2 take the first row, and cells in the
                    // last row past TotalRadioButtons stay empty.
                    if (num2 < this.TotalRadioButtons)
                    {
                        RadioButton button = new RadioButton {
                            Name = "rb" + (num2 + 1),
                            AutoSize = true,
                            TabStop = true
                        };
                        RadioButton control = button;
                        // The caption index advances only when a caption is used, so an empty
                        // caption blocks every caption after it. With {"A", "", "B"}, rb1 gets A
                        // and every later button gets RadioButton. Buttons beyond the end of the
                        // array also get RadioButton.
                        if ((num < this.radioCaptions.Length) && (this.radioCaptions[num] != ""))
                        {
                            control.Text = this.radioCaptions[num];
                            num++;
                        }
                        else
                        {
                            control.Text = "RadioButton";
                        }
                        control.Font = this.radioButtonFont;
                        control.UseVisualStyleBackColor = true;
                        control.FlatStyle = FlatStyle.Standard;
                        control.Click += new EventHandler(this.RadioButton_Click);
                        panel2.Controls.Add(control, i, num3);
                        num2++;
                    }
                    // Every row and column style uses the same 50 percent, so the table shares its
                    // space equally.
                    panel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
                }
                panel2.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
            }
            base.Controls.Add(panel2);
            // Reapplies the stored SelectedItem name to the new buttons.
            this.UpdateSelection(true);
        }

        private void RadioButton_Click(object sender, EventArgs e)
        {
            Control control = (Control) sender;
            // Setting SelectedItem runs UpdateSelection, which checks this button and refreshes
            // SelectedValue and SelectedItemIndex before any handler runs. The event fires on
            // every click, even on the button that is already selected.
            if (control.Name != this.SelectedItem)
            {
                this.SelectedItem = control.Name;
            }
            if (this.onRadioButtonClick != null)
            {
                this.onRadioButtonClick(sender, e);
            }
        }

        private void UpdateSelection(bool isname)
        {
            // foreach casts every child of this control to TableLayoutPanel and every child of the
            // panel to RadioButton. Any other control placed here throws InvalidCastException.
            foreach (TableLayoutPanel panel in base.Controls)
            {
                foreach (RadioButton button in panel.Controls)
                {
                    if (isname)
                    {
                        // If no name matches, every button is unchecked, and SelectedValue and the
                        // index keep their old values.
                        if (button.Name == this.SelectedItem)
                        {
                            button.Checked = true;
                            this.selectedValue = button.Text;
                            // The index is the name without its two-letter prefix: rb3 gives 3.
                            this.selectedItemIndex = Convert.ToInt32(button.Name.Remove(0, 2));
                            button.Select();
                        }
                        else
                        {
                            button.Checked = false;
                        }
                    }
                    else if (!isname && (button.Text == this.SelectedValue))
                    {
                        // When matching by caption, SelectedItem follows the checked button. If
                        // several buttons share the caption, the fields end on the last one. With
                        // no match, every button is unchecked and the old name and index remain.
                        button.Checked = true;
                        this.selectedItem = button.Name;
                        this.selectedItemIndex = Convert.ToInt32(button.Name.Remove(0, 2));
                        button.Select();
                    }
                    else
                    {
                        button.Checked = false;
                    }
                }
            }
        }

        /// <summary>
        /// Sorts the caller's array in place, then makes a single pass over the buttons in creation
        /// order. It moves to the next requested index only when rbN matches the current one, and
        /// stops once all are handled. Example: {3, 1} becomes {1, 3}, which changes rb1, skips rb2
        /// and changes rb3. An index with no button, such as 0, is never passed, so {0, 2} changes
        /// nothing, and a repeated index is applied once.
        /// </summary>
        public void EnableDisable(int[] radioButtonIndex, bool flag)
        {
            int num = 0;
            Array.Sort<int>(radioButtonIndex);
            if (radioButtonIndex.Length > 0)
            {
                foreach (TableLayoutPanel panel in base.Controls)
                {
                    foreach (RadioButton button in panel.Controls)
                    {
                        if (num >= radioButtonIndex.Length)
                        {
                            return;
                        }
                        if (button.Name == ("rb" + radioButtonIndex[num]))
                        {
                            button.Enabled = flag;
                            if (num < radioButtonIndex.Length)
                            {
                                num++;
                            }
                        }
                    }
                }
            }
        }

        public void EnableDisable(bool flag)
        {
            foreach (TableLayoutPanel panel in base.Controls)
            {
                foreach (RadioButton button in panel.Controls)
                {
                    button.Enabled = flag;
                }
            }
        }

        public void EnableDisable(int radioButtonIndex, bool flag)
        {
            int[] items = new int[] { radioButtonIndex };
            this.EnableDisable(items, flag);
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
            base.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.FromArgb(0xee, 0xee, 230);
            this.Font = new Font(FontConfig.FontFamily, 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            base.Name = "RadioButtonsGroup";
            base.Size = new Size(0xa3, 0x15);
            base.ResumeLayout(false);
        }

        [Category("Zentrix Properties"), Description("Set the Font of the radio button(s)..")]
        public Font RadioButtonFont
        {
            get
            {
                return this.radioButtonFont;
            }
            set
            {
                // The direct children are the table panels, so the font is assigned to them.
                // Buttons created by later rebuilds take radioButtonFont directly.
                this.radioButtonFont = value;
                foreach (Control control in base.Controls)
                {
                    control.ResetFont();
                    control.Font = this.radioButtonFont;
                }
            }
        }

        [Category("Zentrix Properties"), Description("Set Name of Radio Button for default Selection..")]
        public string SelectedItem
        {
            get
            {
                return this.selectedItem;
            }
            set
            {
                this.selectedItem = value;
                this.UpdateSelection(true);
            }
        }

        [Category("Zentrix Properties"), Description("Set Index of Radio Button for default Selection. Index start from 1..")]
        public int SelectedItemIndex
        {
            get
            {
                return this.selectedItemIndex;
            }
            set
            {
                this.selectedItemIndex = value;
                // Converts the one-based index to a button name, so 2 gives rb2, then selects by
                // name.
                this.selectedItem = "rb" + this.selectedItemIndex.ToString();
                this.UpdateSelection(true);
            }
        }

        [Description("Set Text of Radio Button for default Selection.."), Category("Zentrix Properties")]
        public string SelectedValue
        {
            get
            {
                return this.selectedValue;
            }
            set
            {
                this.selectedValue = value;
                this.UpdateSelection(false);
            }
        }

        [Description("Set the Caption of the radio button(s).."), Category("Zentrix Properties")]
        public string[] SetRadioCaption
        {
            get
            {
                return this.radioCaptions;
            }
            set
            {
                // Captions are read only when the grid is rebuilt, so assign them before
                // TotalRadioButtons.
                this.radioCaptions = value;
            }
        }

        [Description("Set number of Column(s).."), Category("Zentrix Properties")]
        public int SetTotalColumns
        {
            get
            {
                return this.totalColumns;
            }
            set
            {
                // Does not rebuild the grid; the new count is used at the next TotalRadioButtons
                // assignment.
                this.totalColumns = value;
            }
        }

        [Category("Zentrix Properties"), Description("Set number of Radio Button(s)..")]
        public int TotalRadioButtons
        {
            get
            {
                return this.totalRadioButtons;
            }
            set
            {
                this.totalRadioButtons = value;
                this.LoadRadioButtons();
            }
        }

        static AARadioButton()
        {
            LicenseManager.Validate(typeof(AARadioButton));
        }
    }
}
