/*
 * Wraps a combobox, a refresh button and a tip image into one WinForms control, forwarding the
 * inner combobox's key, leave and selection events through its own public events. Layout is
 * recomputed by InitilizeControlPosition whenever the control resizes or IsToProvideF2 changes; F2
 * mode leaves room for the tip image and uses an editable drop-down, otherwise the list is fixed.
 * Clicking refresh empties the list before raising OnRefreshClick, so subscribers are expected to
 * repopulate it through one of the FillCombo overloads, each of which then selects the first item.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Automation.Util;
using Localization;

namespace TALRETRA.CustomControls
{
    public class AAComboRefresh : UserControl
    {
        #region Fields

        private Font buttonFont;
        /// <summary>
        /// Zero means no caller-set minimum, in which case the resize handler applies a 250-pixel
        /// floor instead.
        /// </summary>
        private int controlMinWidth;
        private MouseSymbol mousePointer;
        private bool isButtonEnable = true;
        private int buttonWidth;
        private comboboxStyle comboStyle;
        private System.Windows.Forms.ToolTip ttToolTip = new System.Windows.Forms.ToolTip();
        private string sTooltip = string.Empty;
        /// <summary>
        /// Starts true while InitializeComponent sets the combobox's EnableF2Support to false; the
        /// two only agree once the IsToProvideF2 setter has run.
        /// </summary>
        private bool isToProvideF2 = true;
        private IContainer components = null;
        private AACommandButton btnRefresh;
        private PictureBox pbTipImage;
        public AACombobox aaCombobox1;
        /// <summary>
        /// Only stored and returned by SelectedValue; nothing in this control reads or updates it
        /// from the combobox.
        /// </summary>
        private string sSelectedValue;

        #endregion

        #region Declare Events

        /// <summary>
        /// Raised after the item list has been cleared, with the refresh button as sender.
        /// </summary>
        [
        Category("Contoso Events"),
        Description("Click of Refresh..")
        ]
        public event EventHandler OnRefreshClick;

        [
        Category("Contoso Events"),
        Description("ComboBox Leave event..")
        ]
        public event EventHandler OnLeaveComboBox;

        [
        Category("Contoso Events"),
        Description("ComboBox KeyDown event..")
        ]
        public event KeyEventHandler OnComboBoxKeyDown;

        [
        Category("Contoso Events"),
        Description("ComboBox Selected Index event..")
        ]
        public event EventHandler OnSelectedIndexChanged;

        #endregion

        #region property ToolTip

        [
        Category("Contoso Properties"),
        Description("Set control's Tool Tip Text.")
        ]
        public string ToolTip
        {
            get { return sTooltip; }
            set
            {
                sTooltip = value;
                // Both the user control and the inner combobox get the text so hovering over
                // either part shows it; an empty string clears it on both.
                if (sTooltip != string.Empty)
                {
                    ttToolTip.SetToolTip(this, sTooltip);
                    ttToolTip.SetToolTip(aaCombobox1, sTooltip);
                }
                else
                {
                    ttToolTip.SetToolTip(this, string.Empty);
                    ttToolTip.SetToolTip(aaCombobox1, string.Empty);
                }
            }
        }
        #endregion

        #region Properties

        public bool IsToProvideF2
        {
            get { return isToProvideF2; }
            set
            {
                isToProvideF2 = value;
                aaCombobox1.EnableF2Support = value;
                // Re-laying out is needed because F2 mode changes the combobox width, shows or
                // hides the tip image and switches the drop-down style.
                InitilizeControlPosition();
            }
        }

        [
        Category("Contoso Properties"),
        Description("Set button font..")
        ]
        public Font ButtonFont
        {
            get { return buttonFont; }
            set
            {
                // A null value falls back to the button's current font, so after any set
                // buttonFont is the font the button actually uses.
                if (value != null)
                {
                    buttonFont = value;
                }
                else
                {
                    buttonFont = btnRefresh.ButtonTextFont;
                }
                btnRefresh.ButtonTextFont = buttonFont;
            }
        }

        [
        Category("Contoso Properties"),
        Description("Set True if button is enable else set false..")
        ]
        public bool IsButtonEnable
        {
            get { return isButtonEnable; }
            set
            {
                isButtonEnable = value;
                btnRefresh.ButtonEnabled = isButtonEnable;
            }
        }

        [
        Category("Contoso Properties"),
        Description("Set Mouse Over symbol.."),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)
        ]
        public MouseSymbol MousePointer
        {
            get { return mousePointer; }
            set
            {
                mousePointer = value;
                // Translates this control's enum into the button's own enum; both have the same
                // two members, so each value has a case.
                switch (mousePointer)
                {
                    case MouseSymbol.Hand:
                        btnRefresh.MousePointer = AACommandButton.MouseSymbol.Hand;
                        break;
                    case MouseSymbol.Normal:
                        btnRefresh.MousePointer = AACommandButton.MouseSymbol.Normal;
                        break;
                }
            }
        }

        [
        Category("Contoso Properties"),
        Description("Combo Box Drop Down Style..")
        ]
        public comboboxStyle ComboStyle
        {
            get { return comboStyle; }
            set
            {
                comboStyle = value;
                // Mapped by name rather than cast because these enum values are numbered
                // differently from WinForms ComboBoxStyle. InitilizeControlPosition overwrites
                // this setting on every resize or IsToProvideF2 change.
                if (comboStyle == comboboxStyle.Simple)
                {
                    aaCombobox1.DropDownStyle = ComboBoxStyle.Simple;
                }
                else if (comboStyle == comboboxStyle.DropDown)
                {
                    aaCombobox1.DropDownStyle = ComboBoxStyle.DropDown;
                }
                else if (comboStyle == comboboxStyle.DropDownList)
                {
                    aaCombobox1.DropDownStyle = ComboBoxStyle.DropDownList;
                }
            }
        }

        [
        Category("Contoso Properties"),
        Description("Set the control's minimum width..")
        ]
        public int ContolMinWidth
        {
            get { return controlMinWidth; }
            // Only read by the resize handler, so a new minimum takes effect on the next resize.
            set { controlMinWidth = value; }
        }

        [
        Category("Contoso Properties"),
        Description("Set the button's width..")
        ]
        public int ButtonWidth
        {
            get { return buttonWidth; }
            set
            {
                buttonWidth = value;
                btnRefresh.Width = buttonWidth;
                // Uses a 4-pixel gap. With Width 314 and ButtonWidth 72 the combobox becomes 238
                // wide and the button moves to X 242. The next resize replaces this with
                // InitilizeControlPosition's layout.
                aaCombobox1.Width = this.Width - btnRefresh.Width - 4;
                btnRefresh.Location = new Point(aaCombobox1.Width + 4, btnRefresh.Location.Y);
            }
        }

        [
        Category("Contoso Properties"),
        Description("Get and Set combobox text return in string..")
        ]
        public string SelectedText
        {
            get { return aaCombobox1.Text; }
            set { aaCombobox1.Text = value; }
        }

        [
        Category("Contoso Properties"),
        Description("Get and Set combobox text return in string..")
        ]
        public string SelectedValue
        {
            get { return sSelectedValue; }
            set { sSelectedValue = value; }
        }

        [
        Category("Contoso Properties"),
        Description("Get and Set combobox selected index return in integer..")
        ]
        public int SelectedIndex
        {
            get { return aaCombobox1.SelectedIndex; }
            set { aaCombobox1.SelectedIndex = value; }
        }

        #endregion

        #region Constructor

        public AAComboRefresh()
        {
            InitializeComponent();
            // Replaces the image assigned in InitializeComponent with one looked up through the
            // localization resources.
            pbTipImage.Image = Localization.CommonMethods.GetImage(Resources2.GetString(310));
        }

        #endregion

        #region Events

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            // Fits the control's height to the combobox plus a 3-pixel margin, for example 21 + 3
            // = 24.
            this.Height = aaCombobox1.Height + 3;
        }

        void AAComboRefresh_Resize(object sender, EventArgs e)
        {
            // Setting Width here raises Resize again; on that second pass the width meets the
            // minimum, so the handler just lays out. For example, with no minimum set and width
            // 200, the width becomes 250.
            if (ContolMinWidth != 0 && this.Size.Width < ContolMinWidth)
            {
                this.Width = ContolMinWidth;
            }
            else if (ContolMinWidth == 0 && this.Size.Width < 250)
            {
                this.Width = 250;
            }
            InitilizeControlPosition();
        }

		/// <summary>
		/// Called where [on refresh click].
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		void AAComboRefresh_OnRefreshClick(object sender, EventArgs e)
        {
			try
			{
				// Exceptions from clearing are swallowed so that subscribers are still notified.
				// Handlers therefore always see an empty list and are responsible for refilling
				// it.
				aaCombobox1.Items.Clear();
			}
			catch (Exception)
			{
			}
			if (OnRefreshClick!=null)
			{
				OnRefreshClick(sender, e);
			}
		}

        /// <summary>
        /// Called where [leave combobox].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        void AAComboRefresh_OnLeaveComboBox(object sender, EventArgs e)
        {
            if (OnLeaveComboBox != null)
            {
                OnLeaveComboBox(sender, e);
            }
        }

        /// <summary>
        /// Called where [combo box key down].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.KeyEventArgs"/> instance containing the event data.</param>
        void AAComboRefresh_OnComboBoxKeyDown(object sender, KeyEventArgs e)
        {
            if (OnComboBoxKeyDown != null)
            {
                OnComboBoxKeyDown(sender, e);
            }
            
        }

        /// <summary>
        /// Forwarded with the combobox as sender; FillCombo's selection of index 0 also arrives
        /// here.
        /// </summary>
        void aaCombobox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (OnSelectedIndexChanged != null)
            {
                OnSelectedIndexChanged(sender, e);
            }
        }
        #endregion

        #region Custom Methods

        /// <summary>
        /// Appends to any existing items rather than replacing them, then selects index 0, which
        /// raises OnSelectedIndexChanged. An empty array leaves the selection unchanged.
        /// </summary>
        public void FillCombo(string[] Lst)
        {
            foreach (string item in Lst)
            {
                aaCombobox1.Items.Add(item);
            }
            if (aaCombobox1.Items.Count > 0)
            {
                aaCombobox1.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Each item displays its string through ComboItem.ToString, while the integer key is kept
        /// inside the item. Items appear in the dictionary's enumeration order.
        /// </summary>
        public void FillCombo(Dictionary<int, string> dictionary)
        {
            foreach (KeyValuePair<int, string> pair in dictionary)
            {
                aaCombobox1.Items.Add(new ComboItem(pair.Key, pair.Value));
            }
            if (aaCombobox1.Items.Count > 0)
            {
                aaCombobox1.SelectedIndex = 0;
            }
        }

        public void FillCombo(List<string> lst)
        {
            foreach (string item in lst)
            {
                aaCombobox1.Items.Add(item);
            }
            if (aaCombobox1.Items.Count > 0)
            {
                aaCombobox1.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Unlike the refresh button, this does not raise OnRefreshClick.
        /// </summary>
        public void ClearCombo()
        {
            aaCombobox1.Items.Clear();
        }
		
		/// <summary>
		/// Find the first item in the combobox, starting at the specified location, that begins with specified string.
		/// </summary>
		/// <param name="TextToFind">Text to find</param>
		/// <returns>The zero-based index of the first item found
		/// or -1 if no match was found.</returns>
		public int FindString(string TextToFind)
		{
			return aaCombobox1.FindString(TextToFind);
		}
		/// <summary>
		/// Find the first item in the combobox, starting at the specified location, that begins with specified string.
		/// </summary>
		/// <param name="Startindex">Start Index</param>
		/// <param name="TextToFind">Text to find</param>
		/// <returns>The zero-based index of the first item found
		/// or -1 if no match was found.</returns>
		public int FindString(string TextToFind, int Startindex)
		{
			return aaCombobox1.FindString(TextToFind,Startindex);
		}

		/// <summary>
		/// With the default size 314 and button width 72, F2 mode gives a combobox width of 222,
		/// puts the button at X 228 and the tip image at X 301. Otherwise the combobox width is 234
		/// and the button sits at X 240.
		/// </summary>
		private void InitilizeControlPosition()
        {
            if (IsToProvideF2)
            {
                pbTipImage.Visible = true;
                aaCombobox1.Width = this.Size.Width - btnRefresh.Width - 20;
                btnRefresh.Location = new System.Drawing.Point(aaCombobox1.Width + 6, btnRefresh.Location.Y);
                pbTipImage.Left = btnRefresh.Location.X + btnRefresh.Width + 1;
                // Assigning through the property also sets the combobox's DropDownStyle, so F2
                // mode always ends up editable.
                ComboStyle = comboboxStyle.DropDown;
            }
            else
            {
                pbTipImage.Visible = false;
                aaCombobox1.Width = this.Size.Width - btnRefresh.Width - 8;
                btnRefresh.Location = new System.Drawing.Point(aaCombobox1.Width + 6, btnRefresh.Location.Y);
                aaCombobox1.DropDownStyle = ComboBoxStyle.DropDownList;
                ComboStyle = comboboxStyle.DropDownList;
            }
        }
#endregion

        #region Component Designer generated code

        /// <summary>
        /// The tooltip is created in a field initializer rather than registered with components, so
        /// it has to be disposed separately.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                ttToolTip.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pbTipImage = new System.Windows.Forms.PictureBox();
            this.btnRefresh = new AACommandButton();
            this.aaCombobox1 = new AACombobox();
            ((System.ComponentModel.ISupportInitialize)(this.pbTipImage)).BeginInit();
            this.SuspendLayout();
            // 
            // pbTipImage
            // 
            this.pbTipImage.Image = global::TALRETRA.CustomControls.Properties.Resources.tips;
            this.pbTipImage.Location = new System.Drawing.Point(298, 2);
            this.pbTipImage.Name = Resources2.GetString(328);
            this.pbTipImage.Size = new System.Drawing.Size(16, 17);
            this.pbTipImage.TabIndex = 3;
            this.pbTipImage.TabStop = false;
            // 
            // btnRefresh
            // 
            this.btnRefresh.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.btnRefresh.ButtonBackGroundImage = null;
            this.btnRefresh.ButtonDisableImage = null;
            this.btnRefresh.ButtonEnabled = true;
            this.btnRefresh.ButtonText = Resources2.GetString(346);
            this.btnRefresh.ButtonTextFont = new System.Drawing.Font(FontConfig.FontFamily, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRefresh.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnRefresh.Font = new System.Drawing.Font(FontConfig.FontFamily, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRefresh.IsDefault = false;
            this.btnRefresh.Location = new System.Drawing.Point(226, 0);
            this.btnRefresh.MousePointer = AACommandButton.MouseSymbol.Normal;
            this.btnRefresh.Name = Resources2.GetString(364);
            this.btnRefresh.Size = new System.Drawing.Size(72, 21);
            this.btnRefresh.TabIndex = 1;
            this.btnRefresh.Text = Resources2.GetString(388);
            this.btnRefresh.ToolTip = "";
            this.btnRefresh.UseVisualStyleBackColor = false;
            this.btnRefresh.OnButtonClick += new System.EventHandler(this.AAComboRefresh_OnRefreshClick);
            // 
            // aaCombobox1
            // 
            this.aaCombobox1.DoNotChangeFont = false;
            this.aaCombobox1.EnableF2Support = false;
            this.aaCombobox1.F2Form = null;
            this.aaCombobox1.FormattingEnabled = true;
            this.aaCombobox1.IntegralHeight = false;
            this.aaCombobox1.Location = new System.Drawing.Point(1, 0);
            this.aaCombobox1.Name = Resources2.GetString(406);
            this.aaCombobox1.Size = new System.Drawing.Size(215, 21);
            this.aaCombobox1.TabIndex = 0;
            this.aaCombobox1.ToolTip = "";
            this.aaCombobox1.SelectedIndexChanged += new System.EventHandler(this.aaCombobox1_SelectedIndexChanged);
            this.aaCombobox1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.AAComboRefresh_OnComboBoxKeyDown);
            this.aaCombobox1.Leave += new System.EventHandler(this.AAComboRefresh_OnLeaveComboBox);
            // 
            // AAComboRefresh
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.Controls.Add(this.pbTipImage);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.aaCombobox1);
            this.Name = Resources2.GetString(432);
            this.Size = new System.Drawing.Size(314, 22);
            this.Resize += new System.EventHandler(this.AAComboRefresh_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.pbTipImage)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        #region Nested Types

        /// <summary>
        /// Combobox entry whose display text is the name, carrying the integer key from the
        /// dictionary overload of FillCombo.
        /// </summary>
        public class ComboItem
        {
            protected string m_Name;
            protected int m_Value;

            public ComboItem(int in_value, string name)
            {
                m_Name = name;
                m_Value = in_value;
            }

            public override string ToString()
            {
                return m_Name;
            }
        }

        public enum MouseSymbol
        {
            Normal = 0,
            Hand = 1
        }

        /// <summary>
        /// Numbering differs from WinForms ComboBoxStyle (Simple 0, DropDown 1, DropDownList 2),
        /// which is why the ComboStyle setter compares by name.
        /// </summary>
        public enum comboboxStyle
        {
            DropDownList = 0,
            Simple = 1,
            DropDown = 2
        }

        #endregion
    }
}
