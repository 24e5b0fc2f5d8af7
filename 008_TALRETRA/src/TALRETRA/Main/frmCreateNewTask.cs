/*
 * Shows a fixed-size chooser dialog where each choice button stores a mode string in buttonText
 * and closes the form, so the caller reads ButtonText once the dialog returns. On load it assigns
 * button images and shows the cancel button only for certificate types other than NONE and
 * LEARNER. It then resizes the panels and the form around the lowest visible button through
 * CompressTops. The chat button's image and the id later passed to ChatViewer depend on whether
 * Routines reports a trial version.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Automation.Common;
using Automation.Util;
using TALRETRA.CustomControls;
using Automation.Util.Chat;

namespace TALRETRA.Main
{
    public class frmCreateNewTask : AAForm
    {
        /// <summary>
        /// Result read through ButtonText after the form closes; it is null unless a choice button
        /// or the property setter assigned it.
        /// </summary>
        private string buttonText;
        /// <summary>
        /// Set by SetChatButton during Load and read by ContactButtonClick.
        /// </summary>
        private string chatId;

        #region Windows Form Designer generated code
        private IContainer components;
        private Panel panel2;
        private AACommandButton cancelButton;
        private AACommandButton createButton;
        private AACommandButton openTaskButton;
        private AACommandButton createAndRunButton;
        private AALabel yourCommandWillLabel;
        private AALabel openedTaskLabel;
        private AATextBox textBoxHidden;
        private AALabel createTaskLabel;
        private PictureBox pictureBoxHelp;
        private Panel chatPanel;
        private AACommandButton contactButton;
        private AALineControl line2;
        private AALineControl line1;
        private AALabel question;

        public frmCreateNewTask()
        {
            InitializeComponent();
            Icon = Routines.GetWindowIcon();
        }

        #endregion

        public string ButtonText
        {
	        get { return buttonText;}
	        set { buttonText = value;}
        }
        /// <summary>
        /// Records "WebRecorder" as the choice; this button is visible only for certificate types
        /// other than NONE and LEARNER.
        /// </summary>
        private void CancelButtonClick( object sender, EventArgs e)
        {
            buttonText = "WebRecorder";
            Close();
        }

        private void FrmCreateNewTaskKeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set in InitializeComponent, so Escape reaches this handler even when a
            // child control has focus; closing here leaves buttonText as it was.
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        private void CreateButtonClick(object sender, System.EventArgs e)
        {
            buttonText = "Editor";
            Close();
        }

        private void OpenTaskButtonClick(object sender, System.EventArgs e)
        {
            buttonText = "Recorder";
            Close();
        }

        private void CreateAndRunButtonClick(object sender, System.EventArgs e)
        {
            buttonText = "Smart Recorder";
            Close();
        }

        private void FrmCreateNewTask_Load(object sender, System.EventArgs e)
        {
            createAndRunButton.ButtonBackGroundImage = Routines.GetImage("Img.RestFul.btnCreateRunTask.png");
            createButton.ButtonBackGroundImage = Routines.GetImage("Img.RestFul.btnCreateTask.png");
            openTaskButton.ButtonBackGroundImage = Routines.GetImage("Img.RestFul.btnOpen.png");
            pictureBoxHelp.Image = Routines.GetImage("Img.RestFul.question.png");

            if (Routines.GetCertificateType() != Routines.CertificateTypes.NONE && Routines.GetCertificateType() != Routines.CertificateTypes.LEARNER)
            {
                this.cancelButton.Visible = true;
                this.cancelButton.ButtonBackGroundImage = Routines.GetImage("Img.RestFul.btnCancel.png");
                // createAndRunButton keeps Top 239, so panel2 becomes 239 + 40 + 15 = 294 high and
                // the form 294 + 80 + 45 = 419.
                CompressTops(createAndRunButton);
            }
            else
            {
                // cancelButton keeps Visible false from the designer, so createAndRunButton moves
                // into its slot at Top 193; panel2 then becomes 193 + 40 + 15 = 248 high and the
                // form 248 + 80 + 45 = 373.
                this.createAndRunButton.Top = this.cancelButton.Top;
                CompressTops(createAndRunButton);
            }

            SetChatButton();
        }

        private void SetChatButton()
        {
            if (Routines.IsTrialVersion())
            {
                contactButton.ButtonBackGroundImage = Routines.GetImage("Img.RestFul.btnChatAvailable_US.png");
                chatId = "YOUR_TRIAL_CHAT_ID";
            }
            else
            {
                contactButton.ButtonBackGroundImage = Routines.GetImage("Img.RestFul.btnChatApply_US.png");
                chatId = "YOUR_CHAT_ID";
            }
        }

        /// <summary>
        /// Ends panel2 15 pixels below the given control, places chatPanel directly under panel2,
        /// and sizes the form to both panels plus 45 pixels; control.Top is in its parent's
        /// coordinates, so the control should sit in panel2.
        /// </summary>
        private void CompressTops(Control control)
        {
            this.panel2.Height = control.Top + control.Height + 15;
            this.chatPanel.Top = this.panel2.Height;
            this.Height = this.panel2.Height + this.chatPanel.Height + 45;
        }

        private void QuestionClick(object sender, System.EventArgs e)
        {
            Routines.ShowHelp( 1002, false, Routines.HelpSourceFile.Help_ACC,  "concepts_Editor_Interface.htm#appear_in_Editor");
        }

        private void ContactButtonClick(object sender, System.EventArgs e)
        {
            // Uses the id chosen by SetChatButton at load; closing afterwards leaves buttonText
            // unchanged.
            ChatViewer.StartChat(this.chatId);
            this.Close();
        }

        /// <summary>
        /// Disposes the designer's component container only on explicit disposal, before the base
        /// form releases its own resources.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCreateNewTask));
            this.panel2 = new System.Windows.Forms.Panel();
            this.pictureBoxHelp = new System.Windows.Forms.PictureBox();
            this.createTaskLabel = new TALRETRA.CustomControls.AALabel();
            this.yourCommandWillLabel = new TALRETRA.CustomControls.AALabel();
            this.openedTaskLabel = new TALRETRA.CustomControls.AALabel();
            this.createAndRunButton = new TALRETRA.CustomControls.AACommandButton();
            this.cancelButton = new TALRETRA.CustomControls.AACommandButton();
            this.openTaskButton = new TALRETRA.CustomControls.AACommandButton();
            this.createButton = new TALRETRA.CustomControls.AACommandButton();
            this.chatPanel = new System.Windows.Forms.Panel();
            this.line2 = new TALRETRA.CustomControls.AALineControl();
            this.line1 = new TALRETRA.CustomControls.AALineControl();
            this.question = new TALRETRA.CustomControls.AALabel();
            this.contactButton = new TALRETRA.CustomControls.AACommandButton();
            this.textBoxHidden = new TALRETRA.CustomControls.AATextBox();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHelp)).BeginInit();
            this.chatPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.pictureBoxHelp);
            this.panel2.Controls.Add(this.createTaskLabel);
            this.panel2.Controls.Add(this.yourCommandWillLabel);
            this.panel2.Controls.Add(this.openedTaskLabel);
            this.panel2.Controls.Add(this.createAndRunButton);
            this.panel2.Controls.Add(this.cancelButton);
            this.panel2.Controls.Add(this.openTaskButton);
            this.panel2.Controls.Add(this.createButton);
            this.panel2.Location = new System.Drawing.Point(1, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(273, 287);
            this.panel2.TabIndex = 43;
            // 
            // pictureBoxHelp
            // 
            this.pictureBoxHelp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxHelp.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxHelp.Image")));
            this.pictureBoxHelp.Location = new System.Drawing.Point(230, 8);
            this.pictureBoxHelp.Name = "pictureBoxHelp";
            this.pictureBoxHelp.Size = new System.Drawing.Size(28, 27);
            this.pictureBoxHelp.TabIndex = 61;
            this.pictureBoxHelp.TabStop = false;
            this.pictureBoxHelp.Click += new System.EventHandler(this.QuestionClick);
            // 
            // createTaskLabel
            // 
            this.createTaskLabel.AutoSize = true;
            this.createTaskLabel.BackColor = System.Drawing.Color.Transparent;
            this.createTaskLabel.DoNotChangeFont = false;
            this.createTaskLabel.Font = new System.Drawing.Font("Source Sans Pro", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.createTaskLabel.ForeColor = System.Drawing.Color.DimGray;
            this.createTaskLabel.IsUnicodeSupportOn = false;
            this.createTaskLabel.Location = new System.Drawing.Point(3, 8);
            this.createTaskLabel.Name = "createTaskLabel";
            this.createTaskLabel.Size = new System.Drawing.Size(201, 27);
            this.createTaskLabel.TabIndex = 49;
            this.createTaskLabel.Text = "Create a New Task";
            // 
            // yourCommandWillLabel
            // 
            this.yourCommandWillLabel.AutoSize = true;
            this.yourCommandWillLabel.BackColor = System.Drawing.Color.Transparent;
            this.yourCommandWillLabel.DoNotChangeFont = false;
            this.yourCommandWillLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.yourCommandWillLabel.ForeColor = System.Drawing.Color.DimGray;
            this.yourCommandWillLabel.IsUnicodeSupportOn = false;
            this.yourCommandWillLabel.Location = new System.Drawing.Point(7, 121);
            this.yourCommandWillLabel.Name = "yourCommandWillLabel";
            this.yourCommandWillLabel.Size = new System.Drawing.Size(78, 18);
            this.yourCommandWillLabel.TabIndex = 48;
            this.yourCommandWillLabel.Text = "Run a Task";
            // 
            // openedTaskLabel
            // 
            this.openedTaskLabel.AutoSize = true;
            this.openedTaskLabel.BackColor = System.Drawing.Color.Transparent;
            this.openedTaskLabel.DoNotChangeFont = false;
            this.openedTaskLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.openedTaskLabel.ForeColor = System.Drawing.Color.DimGray;
            this.openedTaskLabel.IsUnicodeSupportOn = false;
            this.openedTaskLabel.Location = new System.Drawing.Point(7, 49);
            this.openedTaskLabel.Name = "openedTaskLabel";
            this.openedTaskLabel.Size = new System.Drawing.Size(41, 18);
            this.openedTaskLabel.TabIndex = 47;
            this.openedTaskLabel.Text = "Open";
            // 
            // createAndRunButton
            // 
            this.createAndRunButton.BackColor = System.Drawing.Color.White;
            this.createAndRunButton.BorderColor = System.Drawing.Color.LightGray;
            this.createAndRunButton.BorderInnerColor = System.Drawing.Color.White;
            this.createAndRunButton.BorderRadius = 0;
            this.createAndRunButton.BorderSize = 1;
            this.createAndRunButton.ButtonBackGroundImage = null;
            this.createAndRunButton.ButtonDisableImage = null;
            this.createAndRunButton.ButtonEnabled = true;
            this.createAndRunButton.ButtonText = "";
            this.createAndRunButton.ButtonTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.createAndRunButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.createAndRunButton.DialogResult = System.Windows.Forms.DialogResult.None;
            this.createAndRunButton.Font = new System.Drawing.Font(FontConfig.FontFamily, 8.25F);
            this.createAndRunButton.IsDefault = false;
            this.createAndRunButton.ListConfigurationName = null;
            this.createAndRunButton.Location = new System.Drawing.Point(18, 239);
            this.createAndRunButton.MousePointer = TALRETRA.CustomControls.AACommandButton.MouseSymbol.Hand;
            this.createAndRunButton.Name = "createAndRunButton";
            this.createAndRunButton.Size = new System.Drawing.Size(238, 40);
            this.createAndRunButton.TabIndex = 45;
            this.createAndRunButton.ToolTip = "";
            this.createAndRunButton.UseVisualStyleBackColor = false;
            this.createAndRunButton.OnButtonClick += new System.EventHandler(this.CreateAndRunButtonClick);
            // 
            // cancelButton
            // 
            this.cancelButton.BackColor = System.Drawing.Color.White;
            this.cancelButton.BorderColor = System.Drawing.Color.LightGray;
            this.cancelButton.BorderInnerColor = System.Drawing.Color.White;
            this.cancelButton.BorderRadius = 0;
            this.cancelButton.BorderSize = 1;
            this.cancelButton.ButtonBackGroundImage = null;
            this.cancelButton.ButtonDisableImage = null;
            this.cancelButton.ButtonEnabled = true;
            this.cancelButton.ButtonText = "";
            this.cancelButton.ButtonTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cancelButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.None;
            this.cancelButton.Font = new System.Drawing.Font(FontConfig.FontFamily, 8.25F);
            this.cancelButton.IsDefault = false;
            this.cancelButton.ListConfigurationName = null;
            this.cancelButton.Location = new System.Drawing.Point(18, 193);
            this.cancelButton.MousePointer = TALRETRA.CustomControls.AACommandButton.MouseSymbol.Hand;
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(238, 40);
            this.cancelButton.TabIndex = 44;
            this.cancelButton.ToolTip = "";
            this.cancelButton.UseVisualStyleBackColor = false;
            this.cancelButton.Visible = false;
            this.cancelButton.OnButtonClick += new System.EventHandler(this.CancelButtonClick);
            // 
            // openTaskButton
            // 
            this.openTaskButton.BackColor = System.Drawing.Color.White;
            this.openTaskButton.BorderColor = System.Drawing.Color.LightGray;
            this.openTaskButton.BorderInnerColor = System.Drawing.Color.White;
            this.openTaskButton.BorderRadius = 0;
            this.openTaskButton.BorderSize = 1;
            this.openTaskButton.ButtonBackGroundImage = null;
            this.openTaskButton.ButtonDisableImage = null;
            this.openTaskButton.ButtonEnabled = true;
            this.openTaskButton.ButtonText = "";
            this.openTaskButton.ButtonTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.openTaskButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.openTaskButton.DialogResult = System.Windows.Forms.DialogResult.None;
            this.openTaskButton.Font = new System.Drawing.Font(FontConfig.FontFamily, 8.25F);
            this.openTaskButton.IsDefault = false;
            this.openTaskButton.ListConfigurationName = null;
            this.openTaskButton.Location = new System.Drawing.Point(18, 147);
            this.openTaskButton.MousePointer = TALRETRA.CustomControls.AACommandButton.MouseSymbol.Hand;
            this.openTaskButton.Name = "openTaskButton";
            this.openTaskButton.Size = new System.Drawing.Size(238, 40);
            this.openTaskButton.TabIndex = 43;
            this.openTaskButton.ToolTip = "";
            this.openTaskButton.UseVisualStyleBackColor = false;
            this.openTaskButton.OnButtonClick += new System.EventHandler(this.OpenTaskButtonClick);
            // 
            // createButton
            // 
            this.createButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.createButton.BorderColor = System.Drawing.Color.LightGray;
            this.createButton.BorderInnerColor = System.Drawing.Color.White;
            this.createButton.BorderRadius = 0;
            this.createButton.BorderSize = 1;
            this.createButton.ButtonBackGroundImage = null;
            this.createButton.ButtonDisableImage = null;
            this.createButton.ButtonEnabled = true;
            this.createButton.ButtonText = "";
            this.createButton.ButtonTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.createButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.createButton.DialogResult = System.Windows.Forms.DialogResult.None;
            this.createButton.Font = new System.Drawing.Font(FontConfig.FontFamily, 8.25F);
            this.createButton.IsDefault = false;
            this.createButton.ListConfigurationName = null;
            this.createButton.Location = new System.Drawing.Point(18, 74);
            this.createButton.MousePointer = TALRETRA.CustomControls.AACommandButton.MouseSymbol.Hand;
            this.createButton.Name = "createButton";
            this.createButton.Size = new System.Drawing.Size(238, 40);
            this.createButton.TabIndex = 42;
            this.createButton.ToolTip = "";
            this.createButton.UseVisualStyleBackColor = false;
            this.createButton.OnButtonClick += new System.EventHandler(this.CreateButtonClick);
            // 
            // chatPanel
            // 
            this.chatPanel.Controls.Add(this.line2);
            this.chatPanel.Controls.Add(this.line1);
            this.chatPanel.Controls.Add(this.question);
            this.chatPanel.Controls.Add(this.contactButton);
            this.chatPanel.Location = new System.Drawing.Point(0, 288);
            this.chatPanel.Name = "chatPanel";
            this.chatPanel.Size = new System.Drawing.Size(273, 80);
            this.chatPanel.TabIndex = 46;
            this.chatPanel.TabStop = true;
            // 
            // line2
            // 
            this.line2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.line2.Location = new System.Drawing.Point(149, 5);
            this.line2.Name = "line2";
            this.line2.Size = new System.Drawing.Size(105, 2);
            this.line2.TabIndex = 53;
            // 
            // line1
            // 
            this.line1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.line1.Location = new System.Drawing.Point(19, 5);
            this.line1.Name = "line1";
            this.line1.Size = new System.Drawing.Size(105, 2);
            this.line1.TabIndex = 52;
            // 
            // question
            // 
            this.question.AutoSize = true;
            this.question.BackColor = System.Drawing.Color.White;
            this.question.DoNotChangeFont = false;
            this.question.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.question.ForeColor = System.Drawing.Color.DarkGray;
            this.question.IsUnicodeSupportOn = false;
            this.question.Location = new System.Drawing.Point(125, -1);
            this.question.Name = "question";
            this.question.Size = new System.Drawing.Size(22, 14);
            this.question.TabIndex = 51;
            this.question.Text = "Or";
            // 
            // contactButton
            // 
            this.contactButton.BackColor = System.Drawing.Color.White;
            this.contactButton.BorderColor = System.Drawing.Color.White;
            this.contactButton.BorderInnerColor = System.Drawing.Color.White;
            this.contactButton.BorderRadius = 0;
            this.contactButton.BorderSize = 1;
            this.contactButton.ButtonBackGroundImage = null;
            this.contactButton.ButtonDisableImage = null;
            this.contactButton.ButtonEnabled = true;
            this.contactButton.ButtonText = null;
            this.contactButton.ButtonTextFont = null;
            this.contactButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.contactButton.DialogResult = System.Windows.Forms.DialogResult.None;
            this.contactButton.IsDefault = false;
            this.contactButton.ListConfigurationName = null;
            this.contactButton.Location = new System.Drawing.Point(42, 20);
            this.contactButton.MousePointer = TALRETRA.CustomControls.AACommandButton.MouseSymbol.Hand;
            this.contactButton.Name = "contactButton";
            this.contactButton.Size = new System.Drawing.Size(192, 49);
            this.contactButton.TabIndex = 0;
            this.contactButton.ToolTip = "";
            this.contactButton.UseVisualStyleBackColor = false;
            this.contactButton.OnButtonClick += new System.EventHandler(this.ContactButtonClick);
            // 
            // textBoxHidden
            // 
            this.textBoxHidden.ApplyWaterMark = false;
            this.textBoxHidden.BackColor = System.Drawing.Color.White;
            this.textBoxHidden.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxHidden.DefaultText = null;
            this.textBoxHidden.DoNotChangeFont = false;
            this.textBoxHidden.EnableF2Support = true;
            this.textBoxHidden.F2Form = null;
            this.textBoxHidden.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.textBoxHidden.ForeColor = System.Drawing.Color.Black;
            this.textBoxHidden.IsUnicodeSupportOn = false;
            this.textBoxHidden.Location = new System.Drawing.Point(-25, 370);
            this.textBoxHidden.Name = "textBoxHidden";
            this.textBoxHidden.Size = new System.Drawing.Size(10, 20);
            this.textBoxHidden.TabIndex = 1;
            this.textBoxHidden.ToolTip = "";
            // 
            // frmCreateNewTask
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(275, 369);
            this.Controls.Add(this.chatPanel);
            this.Controls.Add(this.textBoxHidden);
            this.Controls.Add(this.panel2);
            this.Font = new System.Drawing.Font(FontConfig.FontFamily, 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCreateNewTask";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Create New Task";
            this.Load += new System.EventHandler(this.FrmCreateNewTask_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmCreateNewTaskKeyDown);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHelp)).EndInit();
            this.chatPanel.ResumeLayout(false);
            this.chatPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
