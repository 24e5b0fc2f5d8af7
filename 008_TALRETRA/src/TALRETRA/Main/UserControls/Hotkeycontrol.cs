/*
 * A Windows Forms user control that captures a hotkey into a text box, either from a key press
 * while the box has focus or from a picker dialog opened by the button. Key presses become strings
 * such as "Ctrl+Alt+K" or "F5". Each one is checked against CommonMethods.GetAssignedHotKeys and
 * then against IsRegisteredHotkey. A clash shows a message and restores OldHotKey, which is
 * captured when the box gains focus or the button is clicked. Hosts subscribe to OnTextChanged and
 * OnTextBoxLostFocus, and the lost-focus notice is held back while a key press is processed.
 * MainButton is a Button that draws no focus cues.
 */
namespace TALRETRA.Main.UserControls
{
    using TALRETRA.CustomControls;
    using Automation;
    using Automation.Common;
    using Automation.EventWatcherLibrary.Triggers;
    using Automation.Resources;
    using Automation.Theme;
    using Constants = TALRETRA.Main.Constants;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using static TALRETRA.Main.CommonMethods;

    public class HotkeyControl : UserControl
    {
        public string TaskFilePath;
        #region :: Constructors And Utility Methods ::
        public HotkeyControl()
        {
            // Set before InitializeComponent and handed to the frmHotkey constructor on every
            // button click; DefaultHotKey can replace it.
            _defaultHotKey = "F2";
            InitializeComponent();
            _trgCollection = new TriggerCollection();
            // The handlers are wired after InitializeComponent because txtSelectedKey is created
            // there; Enter saves OldHotKey and KeyDown builds the hotkey string.
            txtSelectedKey.Enter += new EventHandler(SelectedKey_Enter);
            txtSelectedKey.KeyDown += new KeyEventHandler(SelectedKey_KeyDown);
            txtSelectedKey.KeyUp += new KeyEventHandler(SelectedKey_KeyUp);
            txtSelectedKey.LostFocus += new EventHandler(SelectedKey_LostFocus);
            txtSelectedKey.TextChanged += SelectedKey_TextChanged;
            // Runs after InitializeComponent, so it overrides the false that method sets.
            txtSelectedKey.ShortcutsEnabled = true;
        }


        #region New handlers for #7285050
        /// <summary>
        /// raises the text changed notification - added for #7285050
        /// </summary>
        /// <param name="inObject">sender</param>
        /// <param name="inArgs">event arguments</param>
        private void SelectedKey_TextChanged(object inObject, EventArgs inArgs)
        {
            // The private delegate stays null until a host subscribes through OnTextChanged, so
            // the check avoids a NullReferenceException.
            if (TextBoxTextChanged != null)
            {
                TextBoxTextChanged();
            }
        }



        /// <summary>
        /// Saves the current text as OldHotKey, shows frmHotkey modally with it preselected, and
        /// copies the dialog's choice back, which raises the text-changed notice through the box.
        /// It then disposes the dialog, raises the lost-focus notice itself and returns focus to
        /// the box.
        /// </summary>
        private void btnHotKey_OnButtonClick(object inObject, EventArgs inArgs)
        {
            OldHotKey = txtSelectedKey.Text;
            frmHotkey frmhotkey = new frmHotkey(_defaultHotKey);
            frmhotkey.SelectedHotKey = OldHotKey;
            frmhotkey.ShowDialog();
            txtSelectedKey.Text = frmhotkey.SelectedHotKey;
            frmhotkey.Dispose();
            if (TextBoxLostFocus != null)
            {
                TextBoxLostFocus();
            }

            txtSelectedKey.Focus();

        }
        /// <summary>
        /// holds actual hotkey in order to be able to revert back when hotkey is already assgined to task or launch bar - added to be able to fix #7230212
        /// </summary>
        /// <param name="inObject"></param>
        /// <param name="inArgs"></param>
        private void SelectedKey_Enter(object inObject, EventArgs inArgs)
        {
            OldHotKey = txtSelectedKey.Text;
        }

        /// <summary>
        /// parses pressed key and sets it in textbox - will revert hotkey to oldkey if hotkey is already assigned - added for #7230212
        /// </summary>
        /// <param name="inObject">sender</param>
        /// <param name="inArgs">key event arguments</param>
        private void SelectedKey_KeyDown(object inObject, KeyEventArgs inArgs)
        {
            try
            {

                // This return leaves the method before the lines after the catch, so a key pressed
                // while hidden is neither marked handled nor suppressed.
                if (!Visible)
                {
                    return;
                }

                // The message box below can take focus; while this flag is true
                // SelectedKey_LostFocus does not raise the host's notice.
                _isOldLeaveProcess = true; ;
                string _AssignedHotkey = string.Empty;
                // Keys is a flags enum, so a modified key formats as e.g. "K, Control, Alt", a
                // lone F5 as "F5", and a bare Ctrl as "ControlKey, Control".
                string pressedKey = inArgs.KeyData.ToString();
                // For letters and digits the Keys value equals the uppercase character code, e.g.
                // Keys.K is 75, 'K'.
                char key = (char)inArgs.KeyCode;
                bool _isAssigned = false;
                // Cleared first, so an unaccepted combination leaves the box empty.
                txtSelectedKey.Text = "";

                if (pressedKey.Length > 0)
                {
                    // Only these keys are accepted with no modifier.
                    string[] hotKeys = new string[] { "F1", "F2", "F3", "F4", "F5", "F6", "F7", "F8", "F9", "F10", "F11", "F12" };

                    if (pressedKey.Contains("ControlKey") || pressedKey.Contains("Menu"))
                    {
                        isFnKeyPressed = false;
                    }
                    else if(pressedKey.Contains(','))
                    {
                        // Modifier prefixes are always built in the order Ctrl, Alt, Fn, Shift.
                        _AssignedHotkey = inArgs.Control ? "Ctrl+" : String.Empty;
                        _AssignedHotkey = _AssignedHotkey + (inArgs.Alt ? "Alt+" : String.Empty);
                        if (_AssignedHotkey == String.Empty && isFnKeyPressed)
                        {
                            //Do nothing
                        }
                        else
                        {
                            _AssignedHotkey = _AssignedHotkey + (isFnKeyPressed ? "Fn+" : String.Empty);
                            _AssignedHotkey = _AssignedHotkey + (inArgs.Shift ? "Shift+" : String.Empty);
                            if (_AssignedHotkey.Contains("Ctrl+Ctrl") || _AssignedHotkey.Contains("Alt+Alt"))
                            {
                                _AssignedHotkey = string.Empty;
                            }

                            // The main key is the text before the first comma. For example, "K,
                            // Control, Alt" gives "K" and builds "Ctrl+Alt+K", while "F5, Shift"
                            // builds "Shift+F5".
                            string SpecialKeyPressed = pressedKey.Substring(0, pressedKey.IndexOf(','));
                            if (hotKeys.Contains(SpecialKeyPressed))
                            {
                                _AssignedHotkey += SpecialKeyPressed;
                            }
                            else if (_AssignedHotkey != String.Empty && Char.IsLetterOrDigit(key))
                            {
                                // Letter and digit codes are 48 to 90. NumPad1 to NumPad9 are 97
                                // to 105, which cast to 'a' to 'i' and pass IsLetterOrDigit, so
                                // this test sends them to the clear branch.
                                if (inArgs.KeyValue < 97)
                                {
                                    _AssignedHotkey += key;
                                }
                                else
                                {
                                    _AssignedHotkey = String.Empty;
                                }
                            }
                            else
                            {
                                _AssignedHotkey = String.Empty;
                            }
                        }
                    }
                    else if(hotKeys.Contains(pressedKey))
                    {
                        // An unmodified F1 to F12 is taken as is.
                        _AssignedHotkey = pressedKey;
                    }

                    if (_AssignedHotkey != String.Empty )
                    {
                        assignedHotKeys = null;
                        // Reloaded on every key press, so the check sees assignments made since
                        // the control opened; Contains is an exact, case-sensitive string match.
                        assignedHotKeys = CommonMethods.GetAssignedHotKeys();
                        if (assignedHotKeys.Contains(_AssignedHotkey))
                        {
                            _isAssigned = true;
                            txtSelectedKey.Text = _AssignedHotkey;
                            if (_AssignedHotkey == "Ctrl+N")
                            {
                                // For Ctrl+N, pending window messages are pumped twice and the
                                // text is set again before the message box is shown.
                                System.Windows.Forms.Application.DoEvents();
                                // added to fix 7292443 - (dirty flag set, again set of new text in textboxes)
                                System.Windows.Forms.Application.DoEvents();
                                txtSelectedKey.Text = _AssignedHotkey;
                            }
                            MessageBox.Show(string.Format(Constants.HOT_KEY_IN_USED_BRIKET, _AssignedHotkey), UiStrings.ProductTitle);
                            // Reverts to the text captured on Enter or on the button click.
                            txtSelectedKey.Text = OldHotKey;
                        }
                    }
                }
                if (_isAssigned == false)
                {
                    // Also runs when no combination was built, passing an empty string; the text
                    // is shown only when IsRegisteredHotkey returns false, otherwise the box stays
                    // empty.
                    if (!CommonMethods.IsRegisteredHotkey(this.Handle, _AssignedHotkey))
                    {
                        txtSelectedKey.Text = _AssignedHotkey;
                    }

                }
            }
            catch (Exception exc)
            {
                // Errors are only logged; the box may be left empty, and the lines below still
                // clear the flag and suppress the key.
                Log.Write(Log.Modules.HOTKEYCONTROL, Log.LogTypes.ERROR, Constants.HOTKEY_SETTING_ERROR, string.Empty, exc);
            }
            _isOldLeaveProcess = false;
            // Marking the key handled and suppressed keeps it from being typed into the box, so
            // only the built string appears.
            inArgs.Handled = true;
            inArgs.SuppressKeyPress = true;
        }


        /// <summary>
        /// on Key up from textbox - resets the Fn key flag to get correct hotkey - 7292443
        /// </summary>
        /// <param name="inObject">sender</param>
        /// <param name="inArgs">key event arguments</param>
        private void SelectedKey_KeyUp(object inObject, KeyEventArgs inArgs)
        {
            // Resets the flag after every key release so it cannot carry over to the next
            // combination.
            isFnKeyPressed = false;
        }

        #endregion


        private void SelectedKey_LostFocus(object inObject, EventArgs inArgs)
        {
            // Skipped while KeyDown is running so a focus change caused by its message box does
            // not notify the host.
            if (!_isOldLeaveProcess)
            {
                if (TextBoxLostFocus != null)
                {
                    TextBoxLostFocus();
                }
            }
        }

        #endregion :: Constructors And Utility Methods ::




        #region :: Properties ::
        /// <summary>
        /// Trims in both directions; setting null throws from Trim.
        /// </summary>
        [Browsable(false)]
        public string SelectedKey
        {
            get
            {
                return txtSelectedKey.Text.Trim();
            }
            set
            {
                txtSelectedKey.Text = value.Trim();
            }
        }

        /// <summary>
        /// Browsable(false) hides these properties from the designer's property grid.
        /// </summary>
        [Browsable(false)]
        public string ButtonText
        {
            get
            {
                return btnHotKey.ButtonText;
            }
            set
            {
                btnHotKey.ButtonText = value;
            }
        }
        [Browsable(false)]
        public bool IsTextBoxFocused
        {
            get
            {
                return txtSelectedKey.Focused;
            }
        }

        /// <summary>
        /// Takes effect on the next button click, when the value is passed to frmHotkey.
        /// </summary>
        [Browsable(false)]
        public string DefaultHotKey
        {
            get
            {
                return _defaultHotKey;
            }
            set
            {
                _defaultHotKey = value;
            }
        }
        #endregion :: Properties ::

        #region :: Events ::
        public event TextBoxLostFocusHandler OnTextBoxLostFocus
        {
            // Custom accessors combine handlers into the private fields, which the handlers above
            // invoke directly.
            add { TextBoxLostFocus = (TextBoxLostFocusHandler)Delegate.Combine(TextBoxLostFocus, value); }
            remove { TextBoxLostFocus = (TextBoxLostFocusHandler)Delegate.Remove(TextBoxLostFocus, value); }
        }
        public event TextChangedHandler OnTextChanged
        {
            add { TextBoxTextChanged = (TextChangedHandler)Delegate.Combine(TextBoxTextChanged, value); }
            remove { TextBoxTextChanged = (TextChangedHandler)Delegate.Remove(TextBoxTextChanged, value); }
        }
        #endregion :: Events ::

        #region :: Delegates ::
        public delegate void TextBoxLostFocusHandler();
        public delegate void TextChangedHandler();
        #endregion :: Delegates ::

        #region Component Designer generated code
        /// <summary>
        /// Refilled from CommonMethods on every accepted key press.
        /// </summary>
        private string[] assignedHotKeys;
        bool _isOldLeaveProcess = false;
        bool isFnKeyPressed = false;
        private TriggerCollection _trgCollection;
        private string _defaultHotKey;
        /// <summary>
        /// Written on Enter and on button click, read back when a clash is found.
        /// </summary>
        public string OldHotKey;
        private TextBoxLostFocusHandler TextBoxLostFocus;
        private TextChangedHandler TextBoxTextChanged;
        private IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container before the base control releases the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private AATextBox txtSelectedKey;
        public AACommandButton btnHotKey;

        #endregion

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnHotKey = new TALRETRA.CustomControls.AACommandButton();
            this.txtSelectedKey = new TALRETRA.CustomControls.AATextBox();
            this.SuspendLayout();
            // 
            // btnHotKey
            // 
            this.btnHotKey.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.btnHotKey.BackColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnHotKey.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(182)))));
            this.btnHotKey.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(152)))), ((int)(((byte)(152)))));
            this.btnHotKey.ButtonBackGroundImage = null;
            this.btnHotKey.ButtonDisableImage = null;
            this.btnHotKey.ButtonEnabled = true;
            this.btnHotKey.ButtonText = "";
            this.btnHotKey.ButtonTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnHotKey.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnHotKey.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.btnHotKey.IsDefault = false;
            this.btnHotKey.Location = new System.Drawing.Point(150, 4);
            this.btnHotKey.MousePointer = TALRETRA.CustomControls.AACommandButton.MouseSymbol.Hand;
            this.btnHotKey.Name = "btnHotKey";
            this.btnHotKey.Size = new System.Drawing.Size(35, 21);
            this.btnHotKey.TabIndex = 5;
            this.btnHotKey.Text = "...";
            this.btnHotKey.ToolTip = "";
            this.btnHotKey.UseVisualStyleBackColor = false;
            this.btnHotKey.OnButtonClick += new System.EventHandler(this.btnHotKey_OnButtonClick);
            // 
            // txtSelectedKey
            // 
            this.txtSelectedKey.ApplyWaterMark = false;
            this.txtSelectedKey.BackColor = System.Drawing.Color.White;
            this.txtSelectedKey.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSelectedKey.DefaultText = null;
            this.txtSelectedKey.DoNotChangeFont = true;
            this.txtSelectedKey.EnableF2Support = true;
            this.txtSelectedKey.F2Form = null;
            this.txtSelectedKey.Font = new System.Drawing.Font("Verdana", 8F);
            this.txtSelectedKey.ForeColor = System.Drawing.Color.Black;
            this.txtSelectedKey.IsUnicodeSupportOn = false;
            this.txtSelectedKey.Location = new System.Drawing.Point(3, 4);
            this.txtSelectedKey.Name = "SelectedKey";
            this.txtSelectedKey.ShortcutsEnabled = false;
            this.txtSelectedKey.Size = new System.Drawing.Size(141, 22);
            this.txtSelectedKey.TabIndex = 4;
            this.txtSelectedKey.ToolTip = "";
            // 
            // HotkeyControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.btnHotKey);
            this.Controls.Add(this.txtSelectedKey);
            this.Name = "HotkeyControl";
            this.Size = new System.Drawing.Size(200, 29);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public void SetSmallButtonImage()
        {
        }
    }


    /// <summary>
    /// Custom button control with customized button look.
    /// </summary>
    public class MainButton : Button
    {
        /// <summary>
        /// Creates the designer component container, which Dispose releases.
        /// </summary>
        public MainButton()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Overridden the ShowFocusCues property.
        /// </summary>
        protected override bool ShowFocusCues
        {
            // Returning false stops the button from drawing a focus rectangle, even under keyboard
            // navigation.
            get { return false; }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">> Dispose the main button.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
