namespace TALRETRA.EditorX.Controller
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    using Automation.Common;
    using TALRETRA.CustomControls;
    using Automation.Util;

    public partial class frmAddVariable : AAForm
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAddVariable));

            this.lblToolTip = new TALRETRA.CustomControls.AALabel();
            this.pnlMain = new TALRETRA.CustomControls.AAPanel();
            this.tabControlPanel1 = new System.Windows.Forms.Panel();
            this.chkUseAsSPParameter = new TALRETRA.CustomControls.AACheckBox();
            this.lblEditConnectionString = new TALRETRA.CustomControls.AALabel();
            this.lblWriteback = new TALRETRA.CustomControls.AALabel();
            this.browsefile = new TALRETRA.CustomControls.AABrowseControl();
            this.testbutton = new TALRETRA.CustomControls.AACommandButton();
            this.lblWriteBack = new TALRETRA.CustomControls.AALabel();
            this.lblFilePath = new TALRETRA.CustomControls.AALabel();
            this.txtQueryArr = new TALRETRA.CustomControls.AATextBox();
            this.rdbnew = new TALRETRA.CustomControls.AARadioButton();
            this.pnlnewTypeselect = new System.Windows.Forms.Panel();
            this.lbllblnewtypeselect = new TALRETRA.CustomControls.AALabel();
            this.newtypebell = new TALRETRA.CustomControls.AARadioButton();
            this.lblnewLookupDefault = new TALRETRA.CustomControls.AALabel();
            this.txtnewLookupTag = new TALRETRA.CustomControls.AATextBox();
            this.txtString = new TALRETRA.CustomControls.AATextBox();
            this.txtnewLookupDefault = new TALRETRA.CustomControls.AATextBox();
            this.lblnewDefaultValue = new TALRETRA.CustomControls.AALabel();
            this.lblnewListType = new TALRETRA.CustomControls.AALabel();
            this.lblDepDefaultValue = new TALRETRA.CustomControls.AALabel();
            this.txtTimeDep = new TALRETRA.CustomControls.AATextBox();
            this.cboVariableDataType = new TALRETRA.CustomControls.AACombobox();
            this.pnlListSelect = new System.Windows.Forms.Panel();
            this.lsvListData = new TALRETRA.CustomControls.AAListView();
            this.clmIndex = new System.Windows.Forms.ColumnHeader();
            this.clmBell = new System.Windows.Forms.ColumnHeader();
            this.clmNew = new System.Windows.Forms.ColumnHeader();
            this.clmValue = new System.Windows.Forms.ColumnHeader();
            this.lblListLimits = new TALRETRA.CustomControls.AALabel();
            this.chkIgnoreList = new TALRETRA.CustomControls.AACheckBox();
            this.pnlConstantList = new System.Windows.Forms.Panel();
            this.txtvariables = new TALRETRA.CustomControls.AATextBox();
            this.lstVariables = new TALRETRA.CustomControls.AAListBox();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.cmdConstListCancel = new TALRETRA.CustomControls.AACommandButton();
            this.commandButton2 = new TALRETRA.CustomControls.AACommandButton();
            this.commandButton1 = new TALRETRA.CustomControls.AACommandButton();
            this.lblConstantListValue = new TALRETRA.CustomControls.AALabel();
            this.pnlvariableconfig = new System.Windows.Forms.Panel();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.lblnewtomodeonly = new TALRETRA.CustomControls.AALabel();
            this.rdbnewmode = new System.Windows.Forms.RadioButton();
            this.lbltolisttype = new TALRETRA.CustomControls.AALabel();
            this.comDCSName = new TALRETRA.CustomControls.AABrowseControl();
            this.cmdCalcnewDefaultValue = new TALRETRA.CustomControls.AACommandButton();
            this.lblnewMode = new TALRETRA.CustomControls.AALabel();
            this.rdbnewSelection = new TALRETRA.CustomControls.AARadioButton();
            this.chkNewVariable = new TALRETRA.CustomControls.AACheckBox();
            this.pnlDCSName = new System.Windows.Forms.Panel();
            this.pnlMultiple = new System.Windows.Forms.Panel();
            this.lblMultipleUnit = new TALRETRA.CustomControls.AALabel();
            this.txtMultipleDefault = new TALRETRA.CustomControls.AATextBox();
            this.lblMultiple = new TALRETRA.CustomControls.AALabel();
            this.pnlFilterBy = new System.Windows.Forms.Panel();
            this.lblUniqueIdDefault = new TALRETRA.CustomControls.AALabel();
            this.txtFilterByDefault = new TALRETRA.CustomControls.AATextBox();
            this.lblnewEditable = new TALRETRA.CustomControls.AALabel();
            this.cmbFilterBy = new TALRETRA.CustomControls.AACombobox();
            this.cmdColumnsAdd = new TALRETRA.CustomControls.AACommandButton();
            this.lblSelectedItems = new TALRETRA.CustomControls.AALabel();
            this.lblFilterOption = new TALRETRA.CustomControls.AALabel();
            this.labelusetohistory = new TALRETRA.CustomControls.AALabel();
            this.chknewEditable = new TALRETRA.CustomControls.AACheckBox();
            this.lblModificationOnly = new TALRETRA.CustomControls.AALabel();
            this.cmdnewBrwsDefaultValue = new TALRETRA.CustomControls.AACommandButton();
            this.txtnewLookupDefaultValue = new TALRETRA.CustomControls.AATextBox();
            this.lbltolistvalue = new TALRETRA.CustomControls.AALabel();
            this.pnlLogged = new System.Windows.Forms.Panel();
            this.lblTimeDep = new TALRETRA.CustomControls.AALabel();
            this.lblTimeIndep = new TALRETRA.CustomControls.AALabel();
            this.txtUniqueSymbolDefault = new TALRETRA.CustomControls.AATextBox();
            this.lblFilterDefaultBy = new TALRETRA.CustomControls.AALabel();
            this.txtTimeIndep = new TALRETRA.CustomControls.AATextBox();
            this.lblUniqueId = new TALRETRA.CustomControls.AALabel();
            this.txtUniqueSymbol = new TALRETRA.CustomControls.AATextBox();
            this.brwPathColumn = new TALRETRA.CustomControls.AABrowseControl();
            this.pnlFileParameters = new System.Windows.Forms.Panel();
            this.txtFileName = new TALRETRA.CustomControls.AATextBox();
            this.cmdBrwsPath = new TALRETRA.CustomControls.AACommandButton();
            this.txtPath = new TALRETRA.CustomControls.AATextBox();
            this.lblLoggerPath = new TALRETRA.CustomControls.AALabel();
            this.lblLoggerFileName = new TALRETRA.CustomControls.AALabel();
            this.cmdColumnsRemove = new TALRETRA.CustomControls.AALabel();
            this.rdbHistorian = new TALRETRA.CustomControls.AARadioButton();
            this.panelNew = new TALRETRA.CustomControls.AAPanel();
            this.lineControl1 = new TALRETRA.CustomControls.AALineControl();
            this.rdbCompute = new TALRETRA.CustomControls.AARadioButton();
            this.lblnewTypeSelection = new TALRETRA.CustomControls.AALabel();
            this.pnlFooter = new TALRETRA.CustomControls.AAFooterPanel();
            this.pnlHeader = new TALRETRA.CustomControls.AAHeaderPanel();
            this.pnlMain.SuspendLayout();
            this.tabControlPanel1.SuspendLayout();
            this.pnlnewTypeselect.SuspendLayout();
            this.pnlListSelect.SuspendLayout();
            this.pnlConstantList.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.pnlvariableconfig.SuspendLayout();
            this.pnlDCSName.SuspendLayout();
            this.pnlMultiple.SuspendLayout();
            this.pnlFilterBy.SuspendLayout();
            this.pnlLogged.SuspendLayout();
            this.pnlFileParameters.SuspendLayout();
            this.panelNew.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblToolTip
            // 
            this.lblToolTip.AutoSize = true;
            this.lblToolTip.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.lblToolTip.DoNotChangeFont = false;
            this.lblToolTip.Font = new System.Drawing.Font(FontConfig.FontFamily, 8F);
            this.lblToolTip.ForeColor = System.Drawing.Color.Black;
            this.lblToolTip.IsUnicodeSupportOn = false;
            this.lblToolTip.Location = new System.Drawing.Point(59, 23);
            this.lblToolTip.Name = "lblToolTip";
            this.lblToolTip.Size = new System.Drawing.Size(34, 14);
            this.lblToolTip.TabIndex = 232;
            this.lblToolTip.Text = "aalabel";
            this.lblToolTip.Visible = false;
            // 
            // pnlMain
            // 
            this.pnlMain.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(190)))));
            this.pnlMain.Controls.Add(this.pnlDCSName);
            this.pnlMain.Controls.Add(this.pnlvariableconfig);
            this.pnlMain.Controls.Add(this.pnlConstantList);
            this.pnlMain.Controls.Add(this.pnlListSelect);
            this.pnlMain.Controls.Add(this.cboVariableDataType);
            this.pnlMain.Controls.Add(this.txtTimeDep);
            this.pnlMain.Controls.Add(this.lblDepDefaultValue);
            this.pnlMain.Controls.Add(this.lblnewListType);
            this.pnlMain.Controls.Add(this.pnlnewTypeselect);
            this.pnlMain.Controls.Add(this.tabControlPanel1);
            this.pnlMain.Controls.Add(this.lblToolTip);
            this.pnlMain.Font = new System.Drawing.Font(FontConfig.FontFamily, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlMain.InnerPanelColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.pnlMain.IsFixed3D = false;
            this.pnlMain.IsRoundedPanel = true;
            this.pnlMain.Location = new System.Drawing.Point(4, 108);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.OuterBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(190)))), ((int)(((byte)(160)))));
            this.pnlMain.Radius = 20;
            this.pnlMain.Size = new System.Drawing.Size(1069, 443);
            this.pnlMain.TabIndex = 1;
            this.pnlMain.XPosition = 3;
            this.pnlMain.YPosition = 3;
            // 
            // tabControlPanel1
            // 
            this.tabControlPanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.tabControlPanel1.Controls.Add(this.chkUseAsSPParameter);
            this.tabControlPanel1.Controls.Add(this.lblEditConnectionString);
            this.tabControlPanel1.Controls.Add(this.lblWriteback);
            this.tabControlPanel1.Controls.Add(this.browsefile);
            this.tabControlPanel1.Controls.Add(this.testbutton);
            this.tabControlPanel1.Controls.Add(this.lblWriteBack);
            this.tabControlPanel1.Controls.Add(this.lblFilePath);
            this.tabControlPanel1.Controls.Add(this.txtQueryArr);
            this.tabControlPanel1.Controls.Add(this.rdbnew);
            this.tabControlPanel1.Location = new System.Drawing.Point(526, 176);
            this.tabControlPanel1.Name = "tabControlPanel1";
            this.tabControlPanel1.Size = new System.Drawing.Size(506, 131);
            this.tabControlPanel1.TabIndex = 5;
            // 
            // chkUseAsSPParameter
            // 
            this.chkUseAsSPParameter.AutoSize = true;
            this.chkUseAsSPParameter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.chkUseAsSPParameter.Font = new System.Drawing.Font(FontConfig.FontFamily, 8F);
            this.chkUseAsSPParameter.Location = new System.Drawing.Point(90, 3);
            this.chkUseAsSPParameter.Name = "chkUseAsSPParameter";
            this.chkUseAsSPParameter.Size = new System.Drawing.Size(117, 17);
            this.chkUseAsSPParameter.TabIndex = 79;
            this.chkUseAsSPParameter.Text = "Use as SP Parameter";
            this.chkUseAsSPParameter.UseVisualStyleBackColor = false;
            // 
            // lblEditConnectionString
            // 
            this.lblEditConnectionString.AutoSize = true;
            this.lblEditConnectionString.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.lblEditConnectionString.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblEditConnectionString.DoNotChangeFont = true;
            this.lblEditConnectionString.Font = new System.Drawing.Font(FontConfig.FontFamily, 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEditConnectionString.ForeColor = System.Drawing.Color.Blue;
            this.lblEditConnectionString.IsUnicodeSupportOn = false;
            this.lblEditConnectionString.Location = new System.Drawing.Point(429, 82);
            this.lblEditConnectionString.Name = "lblEditConnectionString";
            this.lblEditConnectionString.Size = new System.Drawing.Size(64, 13);
            this.lblEditConnectionString.TabIndex = 78;
            this.lblEditConnectionString.Text = "Add Filter";
            this.lblEditConnectionString.Visible = false;
            // 
            // lblWriteback
            // 
            this.lblWriteback.AutoSize = true;
            this.lblWriteback.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.lblWriteback.DoNotChangeFont = true;
            this.lblWriteback.Font = new System.Drawing.Font(FontConfig.FontFamily, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWriteback.ForeColor = System.Drawing.Color.Black;
            this.lblWriteback.IsUnicodeSupportOn = false;
            this.lblWriteback.Location = new System.Drawing.Point(5, 52);
            this.lblWriteback.Name = "lblWriteback";
            this.lblWriteback.Size = new System.Drawing.Size(65, 13);
            this.lblWriteback.TabIndex = 75;
            this.lblWriteback.Text = "WriteBack To";
            this.lblWriteback.Visible = false;
            // 
            // browsefile
            // 
            this.browsefile.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.browsefile.ButtonFont = new System.Drawing.Font(FontConfig.FontFamily, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.browsefile.ButtonText = "Browse";
            this.browsefile.ButtonWidth = 65;
            this.browsefile.DefaultDirectory = null;
            this.browsefile.DialogType = AABrowseControl.BrowseOption.AnyFileType;
            this.browsefile.FileFilter = "Spread Sheets (*.xls)|*.xls|Delimited By , (*.csv)|*.csv";
            this.browsefile.Font = new System.Drawing.Font(FontConfig.FontFamily, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.browsefile.IsButtonEnable = true;
            this.browsefile.IsTextBoxEnable = AABrowseControl.ManualEntry.Disable;
            this.browsefile.IsToAllowNonExistFile = false;
            this.browsefile.Location = new System.Drawing.Point(90, 49);
            this.browsefile.MousePointer = AABrowseControl.MouseSymbol.Arrow;
            this.browsefile.MultiSelect = false;
            this.browsefile.Name = "browsefile";
            this.browsefile.SelectedPath = null;
            this.browsefile.Size = new System.Drawing.Size(400, 27);
            this.browsefile.TabIndex = 1;
            this.browsefile.TextFont = null;
            this.browsefile.ToolTip = "";
            this.browsefile.Visible = false;
            // 
            // testbutton
            // 
            this.testbutton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.testbutton.BackColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.testbutton.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(182)))));
            this.testbutton.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(152)))), ((int)(((byte)(152)))));
            this.testbutton.ButtonBackGroundImage = null;
            this.testbutton.ButtonDisableImage = null;
            this.testbutton.ButtonEnabled = true;
            this.testbutton.ButtonText = "Test";
            this.testbutton.ButtonTextFont = new System.Drawing.Font(FontConfig.FontFamily, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.testbutton.Cursor = System.Windows.Forms.Cursors.Default;
            this.testbutton.Font = new System.Drawing.Font(FontConfig.FontFamily, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.testbutton.IsDefault = false;
            this.testbutton.Location = new System.Drawing.Point(90, 80);
            this.testbutton.MousePointer = AACommandButton.MouseSymbol.Arrow;
            this.testbutton.Name = "testbutton";
            this.testbutton.Size = new System.Drawing.Size(79, 20);
            this.testbutton.TabIndex = 2;
            this.testbutton.Text = "Export Data";
            this.testbutton.ToolTip = "";
            this.testbutton.UseVisualStyleBackColor = false;
            this.testbutton.Visible = false;
            // 
            // lblWriteBack
            // 
            this.lblWriteBack.AutoSize = true;
            this.lblWriteBack.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.lblWriteBack.DoNotChangeFont = true;
            this.lblWriteBack.Font = new System.Drawing.Font(FontConfig.FontFamily, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWriteBack.ForeColor = System.Drawing.Color.Black;
            this.lblWriteBack.IsUnicodeSupportOn = false;
            this.lblWriteBack.Location = new System.Drawing.Point(5, 26);
            this.lblWriteBack.Name = "lblWriteBack";
            this.lblWriteBack.Size = new System.Drawing.Size(43, 13);
            this.lblWriteBack.TabIndex = 44;
            this.lblWriteBack.Text = "Select";
            // 
            // lblFilePath
            // 
            this.lblFilePath.AutoSize = true;
            this.lblFilePath.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.lblFilePath.DoNotChangeFont = true;
            this.lblFilePath.Font = new System.Drawing.Font(FontConfig.FontFamily, 8.25F);
            this.lblFilePath.ForeColor = System.Drawing.Color.Black;
            this.lblFilePath.IsUnicodeSupportOn = false;
            this.lblFilePath.Location = new System.Drawing.Point(5, 51);
            this.lblFilePath.Name = "lblFilePath";
            this.lblFilePath.Size = new System.Drawing.Size(40, 13);
            this.lblFilePath.TabIndex = 45;
            this.lblFilePath.Text = "Source";
            // 
            // txtQueryArr
            // 
            this.txtQueryArr.ApplyWaterMark = false;
            this.txtQueryArr.BackColor = System.Drawing.Color.White;
            this.txtQueryArr.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtQueryArr.DefaultText = null;
            this.txtQueryArr.DoNotChangeFont = true;
            this.txtQueryArr.EnableF2Support = true;
            this.txtQueryArr.F2Form = null;
            this.txtQueryArr.Font = new System.Drawing.Font(FontConfig.FontFamily, 8.25F);
            this.txtQueryArr.ForeColor = System.Drawing.Color.Black;
            this.txtQueryArr.IsUnicodeSupportOn = false;
            this.txtQueryArr.Location = new System.Drawing.Point(90, 50);
            this.txtQueryArr.MaxLength = 0;
            this.txtQueryArr.Multiline = true;
            this.txtQueryArr.Name = "txtQueryArr";
            this.txtQueryArr.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtQueryArr.Size = new System.Drawing.Size(281, 70);
            this.txtQueryArr.TabIndex = 2;
            this.txtQueryArr.ToolTip = "";
            this.txtQueryArr.WordWrap = false;
            // 
            // rdbnew
            // 
            this.rdbnew.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.rdbnew.Font = new System.Drawing.Font(FontConfig.FontFamily, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdbnew.Location = new System.Drawing.Point(87, 22);
            this.rdbnew.Name = "rdbnew";
            this.rdbnew.RadioButtonFont = new System.Drawing.Font(FontConfig.FontFamily, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdbnew.SelectedItem = "";
            this.rdbnew.SelectedItemIndex = 1;
            this.rdbnew.SelectedValue = "1";
            this.rdbnew.SetRadioCaption = new string[] {
        "Dynamic",
        "Static"};
            this.rdbnew.SetTotalColumns = 2;
            this.rdbnew.Size = new System.Drawing.Size(240, 22);
            this.rdbnew.TabIndex = 0;
            this.rdbnew.TotalRadioButtons = 2;
            // 
            // pnlnewTypeselect
            // 
            this.pnlnewTypeselect.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.pnlnewTypeselect.Controls.Add(this.lbllblnewtypeselect);
            this.pnlnewTypeselect.Controls.Add(this.newtypebell);
            this.pnlnewTypeselect.Controls.Add(this.lblnewLookupDefault);
            this.pnlnewTypeselect.Controls.Add(this.txtnewLookupTag);
            this.pnlnewTypeselect.Controls.Add(this.txtString);
            this.pnlnewTypeselect.Controls.Add(this.txtnewLookupDefault);
            this.pnlnewTypeselect.Controls.Add(this.lblnewDefaultValue);
            this.pnlnewTypeselect.Location = new System.Drawing.Point(19, 245);
            this.pnlnewTypeselect.Name = "pnlnewTypeselect";
            this.pnlnewTypeselect.Size = new System.Drawing.Size(379, 93);
            this.pnlnewTypeselect.TabIndex = 4;
            // 
            // lbllblnewtypeselect
            // 
            this.lbllblnewtypeselect.AutoSize = true;
            this.lbllblnewtypeselect.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.lbllblnewtypeselect.DoNotChangeFont = true;
            this.lbllblnewtypeselect.Enabled = false;
            this.lbllblnewtypeselect.Font = new System.Drawing.Font(FontConfig.FontFamily, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbllblnewtypeselect.ForeColor = System.Drawing.Color.Black;
            this.lbllblnewtypeselect.IsUnicodeSupportOn = false;
            this.lbllblnewtypeselect.Location = new System.Drawing.Point(192, 69);
            this.lbllblnewtypeselect.Name = "lbllblnewtypeselect";
            this.lbllblnewtypeselect.Size = new System.Drawing.Size(26, 13);
            this.lbllblnewtypeselect.TabIndex = 70;
            this.lbllblnewtypeselect.Text = "aalabel";
            // 
            // newtypebell
            // 
            this.newtypebell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.newtypebell.Font = new System.Drawing.Font(FontConfig.FontFamily, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.newtypebell.Location = new System.Drawing.Point(19, 4);
            this.newtypebell.Name = "newtypebell";
            this.newtypebell.RadioButtonFont = null;
            this.newtypebell.SelectedItem = "";
            this.newtypebell.SelectedItemIndex = 1;
            this.newtypebell.SelectedValue = "2";
            this.newtypebell.SetRadioCaption = new string[] {
        "On New",
        "On Change"};
            this.newtypebell.SetTotalColumns = 2;
            this.newtypebell.Size = new System.Drawing.Size(345, 27);
            this.newtypebell.TabIndex = 0;
            this.newtypebell.TotalRadioButtons = 2;
            // 
            // lblnewLookupDefault
            // 
            this.lblnewLookupDefault.AutoSize = true;
            this.lblnewLookupDefault.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.lblnewLookupDefault.DoNotChangeFont = true;
            this.lblnewLookupDefault.Enabled = false;
            this.lblnewLookupDefault.Font = new System.Drawing.Font(FontConfig.FontFamily, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblnewLookupDefault.ForeColor = System.Drawing.Color.Black;
            this.lblnewLookupDefault.IsUnicodeSupportOn = false;
            this.lblnewLookupDefault.Location = new System.Drawing.Point(192, 37);
            this.lblnewLookupDefault.Name = "lblnewLookupDefault";
            this.lblnewLookupDefault.Size = new System.Drawing.Size(36, 13);
            this.lblnewLookupDefault.TabIndex = 68;
            this.lblnewLookupDefault.Text = "aalabel";
            // 
            // txtnewLookupTag
            // 
            this.txtnewLookupTag.ApplyWaterMark = false;
            this.txtnewLookupTag.BackColor = System.Drawing.Color.White;
            this.txtnewLookupTag.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtnewLookupTag.DefaultText = null;
            this.txtnewLookupTag.DoNotChangeFont = true;
            this.txtnewLookupTag.Enabled = false;
            this.txtnewLookupTag.EnableF2Support = true;
            this.txtnewLookupTag.F2Form = null;
            this.txtnewLookupTag.Font = new System.Drawing.Font(FontConfig.FontFamily, 8.25F);
            this.txtnewLookupTag.ForeColor = System.Drawing.Color.Black;
            this.txtnewLookupTag.IsUnicodeSupportOn = false;
            this.txtnewLookupTag.Location = new System.Drawing.Point(243, 66);
            this.txtnewLookupTag.MaxLength = 14;
            this.txtnewLookupTag.Name = "txtnewLookupTag";
            this.txtnewLookupTag.Size = new System.Drawing.Size(91, 20);
            this.txtnewLookupTag.TabIndex = 3;
            this.txtnewLookupTag.ToolTip = "";
            // 
            // txtString
            // 
            this.txtString.ApplyWaterMark = false;
            this.txtString.BackColor = System.Drawing.Color.White;
            this.txtString.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtString.DefaultText = null;
            this.txtString.DoNotChangeFont = true;
            this.txtString.EnableF2Support = true;
            this.txtString.F2Form = null;
            this.txtString.Font = new System.Drawing.Font(FontConfig.FontFamily, 8.25F);
            this.txtString.ForeColor = System.Drawing.Color.Black;
            this.txtString.IsUnicodeSupportOn = false;
            this.txtString.Location = new System.Drawing.Point(109, 34);
            this.txtString.MaxLength = 3;
            this.txtString.Name = "txtString";
            this.txtString.Size = new System.Drawing.Size(71, 20);
            this.txtString.TabIndex = 1;
            this.txtString.ToolTip = "";
            // 
            // txtnewLookupDefault
            // 
            this.txtnewLookupDefault.ApplyWaterMark = false;
            this.txtnewLookupDefault.BackColor = System.Drawing.Color.White;
            this.txtnewLookupDefault.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtnewLookupDefault.DefaultText = null;
            this.txtnewLookupDefault.DoNotChangeFont = true;
            this.txtnewLookupDefault.Enabled = false;
            this.txtnewLookupDefault.EnableF2Support = true;
            this.txtnewLookupDefault.F2Form = null;
            this.txtnewLookupDefault.Font = new System.Drawing.Font(FontConfig.FontFamily, 8.25F);
            this.txtnewLookupDefault.ForeColor = System.Drawing.Color.Black;
            this.txtnewLookupDefault.IsUnicodeSupportOn = false;
            this.txtnewLookupDefault.Location = new System.Drawing.Point(243, 34);
            this.txtnewLookupDefault.MaxLength = 14;
            this.txtnewLookupDefault.Name = "txtnewLookupDefault";
            this.txtnewLookupDefault.Size = new System.Drawing.Size(91, 20);
            this.txtnewLookupDefault.TabIndex = 2;
            this.txtnewLookupDefault.ToolTip = "";
            // 
            // lblnewDefaultValue
            // 
            this.lblnewDefaultValue.AutoSize = true;
            this.lblnewDefaultValue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.lblnewDefaultValue.DoNotChangeFont = true;
            this.lblnewDefaultValue.Font = new System.Drawing.Font(FontConfig.FontFamily, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblnewDefaultValue.ForeColor = System.Drawing.Color.Black;
            this.lblnewDefaultValue.IsUnicodeSupportOn = false;
            this.lblnewDefaultValue.Location = new System.Drawing.Point(21, 37);
            this.lblnewDefaultValue.Name = "lblnewDefaultValue";
            this.lblnewDefaultValue.Size = new System.Drawing.Size(76, 13);
            this.lblnewDefaultValue.TabIndex = 66;
            this.lblnewDefaultValue.Text = "Default Value";
            // 
            // lblnewListType
            // 
            this.lblnewListType.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.lblnewListType.DoNotChangeFont = true;
            this.lblnewListType.Font = new System.Drawing.Font(FontConfig.FontFamily, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblnewListType.ForeColor = System.Drawing.Color.Black;
            this.lblnewListType.IsUnicodeSupportOn = false;
            this.lblnewListType.Location = new System.Drawing.Point(15, 21);
            this.lblnewListType.Name = "lblnewListType";
            this.lblnewListType.Size = new System.Drawing.Size(40, 14);
            this.lblnewListType.TabIndex = 229;
            this.lblnewListType.Text = "Type";
            // 
            // lblDepDefaultValue
            // 
            this.lblDepDefaultValue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.lblDepDefaultValue.DoNotChangeFont = true;
            this.lblDepDefaultValue.Font = new System.Drawing.Font(FontConfig.FontFamily, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDepDefaultValue.ForeColor = System.Drawing.Color.Black;
            this.lblDepDefaultValue.IsUnicodeSupportOn = false;
            this.lblDepDefaultValue.Location = new System.Drawing.Point(15, 49);
            this.lblDepDefaultValue.Name = "lblDepDefaultValue";
            this.lblDepDefaultValue.Size = new System.Drawing.Size(57, 14);
            this.lblDepDefaultValue.TabIndex = 230;
            this.lblDepDefaultValue.Text = "From Field";
            // 
            // txtTimeDep
            // 
            this.txtTimeDep.ApplyWaterMark = false;
            this.txtTimeDep.BackColor = System.Drawing.Color.White;
            this.txtTimeDep.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTimeDep.DefaultText = null;
            this.txtTimeDep.DoNotChangeFont = true;
            this.txtTimeDep.EnableF2Support = true;
            this.txtTimeDep.F2Form = null;
            this.txtTimeDep.Font = new System.Drawing.Font(FontConfig.FontFamily, 8.25F);
            this.txtTimeDep.ForeColor = System.Drawing.Color.Black;
            this.txtTimeDep.IsUnicodeSupportOn = false;
            this.txtTimeDep.Location = new System.Drawing.Point(100, 47);
            this.txtTimeDep.MaxLength = 100;
            this.txtTimeDep.Name = "txtTimeDep";
            this.txtTimeDep.Size = new System.Drawing.Size(156, 20);
            this.txtTimeDep.TabIndex = 1;
            this.txtTimeDep.ToolTip = "";
            // 
            // cboVariableDataType
            // 
            this.cboVariableDataType.DoNotChangeFont = true;
            this.cboVariableDataType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboVariableDataType.EnableF2Support = true;
            this.cboVariableDataType.F2Form = null;
            this.cboVariableDataType.Font = new System.Drawing.Font(FontConfig.FontFamily, 8F);
            this.cboVariableDataType.FormattingEnabled = true;
            this.cboVariableDataType.IntegralHeight = false;
            this.cboVariableDataType.IsUnicodeSupportOn = false;
            this.cboVariableDataType.Location = new System.Drawing.Point(100, 18);
            this.cboVariableDataType.Name = "cboVariableDataType";
            this.cboVariableDataType.Size = new System.Drawing.Size(156, 21);
            this.cboVariableDataType.TabIndex = 0;
            this.cboVariableDataType.ToolTip = "";
            this.cboVariableDataType.SelectedIndexChanged += new System.EventHandler(this.cboVarType_SelectedIndexChanged);
            // 
            // pnlListSelect
            // 
            this.pnlListSelect.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.pnlListSelect.Controls.Add(this.lsvListData);
            this.pnlListSelect.Controls.Add(this.lblListLimits);
            this.pnlListSelect.Controls.Add(this.chkIgnoreList);
            this.pnlListSelect.Location = new System.Drawing.Point(440, 223);
            this.pnlListSelect.Name = "pnlListSelect";
            this.pnlListSelect.Size = new System.Drawing.Size(57, 175);
            this.pnlListSelect.TabIndex = 7;
            this.pnlListSelect.Visible = false;
            // 
            // lsvListData
            // 
            this.lsvListData.CheckBoxes = true;
            this.lsvListData.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.clmIndex,
            this.clmBell,
            this.clmNew,
            this.clmValue});
            this.lsvListData.Font = new System.Drawing.Font(FontConfig.FontFamily, 8.25F);
            this.lsvListData.FullRowSelect = true;
            this.lsvListData.HideSelection = false;
            this.lsvListData.IsUnicodeSupportOn = false;
            this.lsvListData.Location = new System.Drawing.Point(6, 46);
            this.lsvListData.MultiSelect = false;
            this.lsvListData.Name = "lsvListData";
            this.lsvListData.Size = new System.Drawing.Size(538, 124);
            this.lsvListData.TabIndex = 1;
            this.lsvListData.UseCompatibleStateImageBehavior = false;
            this.lsvListData.View = System.Windows.Forms.View.Details;
            // 
            // clmIndex
            // 
            this.clmIndex.Text = "A";
            this.clmIndex.Width = 25;
            // 
            // clmBell
            // 
            this.clmBell.Text = "X";
            this.clmBell.Width = 25;
            // 
            // clmNew
            // 
            this.clmNew.Text = "N";
            this.clmNew.Width = 25;
            // 
            // clmValue
            // 
            this.clmValue.Text = "Value";
            this.clmValue.Width = 459;
            // 
            // lblListLimits
            // 
            this.lblListLimits.AutoSize = true;
            this.lblListLimits.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.lblListLimits.DoNotChangeFont = true;
            this.lblListLimits.Font = new System.Drawing.Font(FontConfig.FontFamily, 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblListLimits.ForeColor = System.Drawing.Color.Black;
            this.lblListLimits.IsUnicodeSupportOn = false;
            this.lblListLimits.Location = new System.Drawing.Point(6, 5);
            this.lblListLimits.Name = "lblListLimits";
            this.lblListLimits.Size = new System.Drawing.Size(273, 13);
            this.lblListLimits.TabIndex = 70;
            this.lblListLimits.Text = "Variable Value. Selected item can be modified.(Max 10)";
            // 
            // chkIgnoreList
            // 
            this.chkIgnoreList.AutoSize = true;
            this.chkIgnoreList.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.chkIgnoreList.Font = new System.Drawing.Font(FontConfig.FontFamily, 8F);
            this.chkIgnoreList.Location = new System.Drawing.Point(6, 22);
            this.chkIgnoreList.Name = "chkIgnoreList";
            this.chkIgnoreList.Size = new System.Drawing.Size(164, 17);
            this.chkIgnoreList.TabIndex = 0;
            this.chkIgnoreList.Text = "List Has Fixed Set Of Values";
            this.chkIgnoreList.UseVisualStyleBackColor = false;
            // 
            // pnlConstantList
            // 
            this.pnlConstantList.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pnlConstantList.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.pnlConstantList.Controls.Add(this.txtvariables);
            this.pnlConstantList.Controls.Add(this.lstVariables);
            this.pnlConstantList.Controls.Add(this.pnlButtons);
            this.pnlConstantList.Controls.Add(this.lblConstantListValue);
            this.pnlConstantList.Location = new System.Drawing.Point(262, 12);
            this.pnlConstantList.Name = "pnlConstantList";
            this.pnlConstantList.Size = new System.Drawing.Size(262, 148);
            this.pnlConstantList.TabIndex = 3;
            this.pnlConstantList.Visible = false;
            // 
            // txtvariables
            // 
            this.txtvariables.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtvariables.ApplyWaterMark = false;
            this.txtvariables.BackColor = System.Drawing.Color.White;
            this.txtvariables.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtvariables.DefaultText = null;
            this.txtvariables.DoNotChangeFont = true;
            this.txtvariables.EnableF2Support = true;
            this.txtvariables.F2Form = null;
            this.txtvariables.Font = new System.Drawing.Font(FontConfig.FontFamily, 8.25F);
            this.txtvariables.ForeColor = System.Drawing.Color.Black;
            this.txtvariables.IsUnicodeSupportOn = false;
            this.txtvariables.Location = new System.Drawing.Point(76, 9);
            this.txtvariables.Name = "txtvariables";
            this.txtvariables.Size = new System.Drawing.Size(181, 20);
            this.txtvariables.TabIndex = 3;
            this.txtvariables.ToolTip = "";
            // 
            // lstVariables
            // 
            this.lstVariables.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lstVariables.BackColor = System.Drawing.Color.White;
            this.lstVariables.Font = new System.Drawing.Font(FontConfig.FontFamily, 8F);
            this.lstVariables.FormattingEnabled = true;
            this.lstVariables.IsUnicodeSupportOn = false;
            this.lstVariables.ItemHeight = 14;
            this.lstVariables.Location = new System.Drawing.Point(76, 28);
            this.lstVariables.Name = "lstVariables";
            this.lstVariables.Size = new System.Drawing.Size(181, 74);
            this.lstVariables.TabIndex = 4;
            this.lstVariables.TabStop = false;
            this.lstVariables.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listBox1_KeyDown);
            this.lstVariables.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listBox1_MouseDoubleClick);
            // 
            // pnlButtons
            // 
            this.pnlButtons.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pnlButtons.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.pnlButtons.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlButtons.Controls.Add(this.cmdConstListCancel);
            this.pnlButtons.Controls.Add(this.commandButton2);
            this.pnlButtons.Controls.Add(this.commandButton1);
            this.pnlButtons.Location = new System.Drawing.Point(76, 115);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(181, 27);
            this.pnlButtons.TabIndex = 83;
            // 
            // cmdConstListCancel
            // 
            this.cmdConstListCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.cmdConstListCancel.BackColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.cmdConstListCancel.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(182)))));
            this.cmdConstListCancel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(152)))), ((int)(((byte)(152)))));
            this.cmdConstListCancel.ButtonBackGroundImage = null;
            this.cmdConstListCancel.ButtonDisableImage = null;
            this.cmdConstListCancel.ButtonEnabled = true;
            this.cmdConstListCancel.ButtonText = "Cancel";
            this.cmdConstListCancel.ButtonTextFont = null;
            this.cmdConstListCancel.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdConstListCancel.Font = new System.Drawing.Font(FontConfig.FontFamily, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdConstListCancel.IsDefault = false;
            this.cmdConstListCancel.Location = new System.Drawing.Point(123, 2);
            this.cmdConstListCancel.MousePointer = AACommandButton.MouseSymbol.Arrow;
            this.cmdConstListCancel.Name = "cmdConstListCancel";
            this.cmdConstListCancel.Size = new System.Drawing.Size(52, 20);
            this.cmdConstListCancel.TabIndex = 2;
            this.cmdConstListCancel.Text = "Cancel";
            this.cmdConstListCancel.ToolTip = "";
            this.cmdConstListCancel.UseVisualStyleBackColor = false;
            // 
            // commandButton2
            // 
            this.commandButton2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.commandButton2.BackColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.commandButton2.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(182)))));
            this.commandButton2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(152)))), ((int)(((byte)(152)))));
            this.commandButton2.ButtonBackGroundImage = null;
            this.commandButton2.ButtonDisableImage = null;
            this.commandButton2.ButtonEnabled = true;
            this.commandButton2.ButtonText = "Update";
            this.commandButton2.ButtonTextFont = new System.Drawing.Font(FontConfig.FontFamily, 8.25F);
            this.commandButton2.Cursor = System.Windows.Forms.Cursors.Default;
            this.commandButton2.Font = new System.Drawing.Font(FontConfig.FontFamily, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.commandButton2.IsDefault = false;
            this.commandButton2.Location = new System.Drawing.Point(76, 2);
            this.commandButton2.MousePointer = AACommandButton.MouseSymbol.Arrow;
            this.commandButton2.Name = "commandButton2";
            this.commandButton2.Size = new System.Drawing.Size(42, 20);
            this.commandButton2.TabIndex = 1;
            this.commandButton2.Text = "Pick";
            this.commandButton2.ToolTip = "";
            this.commandButton2.UseVisualStyleBackColor = false;
            // 
            // commandButton1
            // 
            this.commandButton1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.commandButton1.BackColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.commandButton1.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(182)))));
            this.commandButton1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(152)))), ((int)(((byte)(152)))));
            this.commandButton1.ButtonBackGroundImage = null;
            this.commandButton1.ButtonDisableImage = null;
            this.commandButton1.ButtonEnabled = true;
            this.commandButton1.ButtonText = "New";
            this.commandButton1.ButtonTextFont = null;
            this.commandButton1.Cursor = System.Windows.Forms.Cursors.Default;
            this.commandButton1.Font = new System.Drawing.Font(FontConfig.FontFamily, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.commandButton1.IsDefault = false;
            this.commandButton1.Location = new System.Drawing.Point(3, 2);
            this.commandButton1.MousePointer = AACommandButton.MouseSymbol.Arrow;
            this.commandButton1.Name = "commandButton1";
            this.commandButton1.Size = new System.Drawing.Size(68, 20);
            this.commandButton1.TabIndex = 0;
            this.commandButton1.Text = "Add New";
            this.commandButton1.ToolTip = "";
            this.commandButton1.UseVisualStyleBackColor = false;
            this.commandButton1.OnButtonClick += new System.EventHandler(this.btnRight_Click);
            // 
            // lblConstantListValue
            // 
            this.lblConstantListValue.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblConstantListValue.AutoSize = true;
            this.lblConstantListValue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.lblConstantListValue.DoNotChangeFont = true;
            this.lblConstantListValue.Font = new System.Drawing.Font(FontConfig.FontFamily, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblConstantListValue.ForeColor = System.Drawing.Color.Black;
            this.lblConstantListValue.IsUnicodeSupportOn = false;
            this.lblConstantListValue.Location = new System.Drawing.Point(4, 9);
            this.lblConstantListValue.Name = "lblConstantListValue";
            this.lblConstantListValue.Size = new System.Drawing.Size(59, 13);
            this.lblConstantListValue.TabIndex = 79;
            this.lblConstantListValue.Text = "Value";
            // 
            // pnlvariableconfig
            // 
            this.pnlvariableconfig.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.pnlvariableconfig.Controls.Add(this.radioButton1);
            this.pnlvariableconfig.Controls.Add(this.lblnewtomodeonly);
            this.pnlvariableconfig.Controls.Add(this.rdbnewmode);
            this.pnlvariableconfig.Controls.Add(this.lbltolisttype);
            this.pnlvariableconfig.Controls.Add(this.comDCSName);
            this.pnlvariableconfig.Controls.Add(this.cmdCalcnewDefaultValue);
            this.pnlvariableconfig.Controls.Add(this.lblnewMode);
            this.pnlvariableconfig.Controls.Add(this.rdbnewSelection);
            this.pnlvariableconfig.Controls.Add(this.chkNewVariable);
            this.pnlvariableconfig.Location = new System.Drawing.Point(10, 75);
            this.pnlvariableconfig.Name = "pnlvariableconfig";
            this.pnlvariableconfig.Size = new System.Drawing.Size(501, 110);
            this.pnlvariableconfig.TabIndex = 2;
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Location = new System.Drawing.Point(233, 39);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(110, 17);
            this.radioButton1.TabIndex = 3;
            this.radioButton1.Text = "Process Variable";
            this.radioButton1.UseVisualStyleBackColor = true;
            // 
            // lblnewtomodeonly
            // 
            this.lblnewtomodeonly.AutoSize = true;
            this.lblnewtomodeonly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.lblnewtomodeonly.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblnewtomodeonly.DoNotChangeFont = true;
            this.lblnewtomodeonly.Font = new System.Drawing.Font(FontConfig.FontFamily, 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblnewtomodeonly.ForeColor = System.Drawing.Color.Blue;
            this.lblnewtomodeonly.IsUnicodeSupportOn = false;
            this.lblnewtomodeonly.Location = new System.Drawing.Point(376, 90);
            this.lblnewtomodeonly.Name = "lblnewtomodeonly";
            this.lblnewtomodeonly.Size = new System.Drawing.Size(64, 13);
            this.lblnewtomodeonly.TabIndex = 6;
            this.lblnewtomodeonly.Text = "Add Lookup";
            this.lblnewtomodeonly.Visible = false;
            // 
            // rdbnewmode
            // 
            this.rdbnewmode.AutoSize = true;
            this.rdbnewmode.Checked = true;
            this.rdbnewmode.Location = new System.Drawing.Point(90, 39);
            this.rdbnewmode.Name = "rdbnewmode";
            this.rdbnewmode.Size = new System.Drawing.Size(52, 17);
            this.rdbnewmode.TabIndex = 2;
            this.rdbnewmode.TabStop = true;
            this.rdbnewmode.Text = "Basic";
            this.rdbnewmode.UseVisualStyleBackColor = true;
            // 
            // lbltolisttype
            // 
            this.lbltolisttype.AutoSize = true;
            this.lbltolisttype.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.lbltolisttype.DoNotChangeFont = true;
            this.lbltolisttype.Font = new System.Drawing.Font(FontConfig.FontFamily, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbltolisttype.ForeColor = System.Drawing.Color.Black;
            this.lbltolisttype.IsUnicodeSupportOn = false;
            this.lbltolisttype.Location = new System.Drawing.Point(5, 62);
            this.lbltolisttype.Name = "lbltolisttype";
            this.lbltolisttype.Size = new System.Drawing.Size(65, 13);
            this.lbltolisttype.TabIndex = 79;
            this.lbltolisttype.Text = "List Type";
            this.lbltolisttype.Visible = false;
            // 
            // comDCSName
            // 
            this.comDCSName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.comDCSName.ButtonFont = new System.Drawing.Font(FontConfig.FontFamily, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comDCSName.ButtonText = "Browse";
            this.comDCSName.ButtonWidth = 65;
            this.comDCSName.DefaultDirectory = null;
            this.comDCSName.DialogType = AABrowseControl.BrowseOption.AnyFileType;
            this.comDCSName.FileFilter = "Spread Sheets (*.xls)|*.xls|Delimited By , (*.csv)|*.csv";
            this.comDCSName.Font = new System.Drawing.Font(FontConfig.FontFamily, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comDCSName.IsButtonEnable = true;
            this.comDCSName.IsTextBoxEnable = AABrowseControl.ManualEntry.Disable;
            this.comDCSName.IsToAllowNonExistFile = false;
            this.comDCSName.Location = new System.Drawing.Point(90, 56);
            this.comDCSName.MousePointer = AABrowseControl.MouseSymbol.Arrow;
            this.comDCSName.MultiSelect = false;
            this.comDCSName.Name = "comDCSName";
            this.comDCSName.SelectedPath = null;
            this.comDCSName.Size = new System.Drawing.Size(350, 27);
            this.comDCSName.TabIndex = 4;
            this.comDCSName.TextFont = null;
            this.comDCSName.ToolTip = "";
            this.comDCSName.Visible = false;
            // 
            // cmdCalcnewDefaultValue
            // 
            this.cmdCalcnewDefaultValue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.cmdCalcnewDefaultValue.BackColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.cmdCalcnewDefaultValue.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(182)))));
            this.cmdCalcnewDefaultValue.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(152)))), ((int)(((byte)(152)))));
            this.cmdCalcnewDefaultValue.ButtonBackGroundImage = null;
            this.cmdCalcnewDefaultValue.ButtonDisableImage = null;
            this.cmdCalcnewDefaultValue.ButtonEnabled = true;
            this.cmdCalcnewDefaultValue.ButtonText = "Calculate";
            this.cmdCalcnewDefaultValue.ButtonTextFont = new System.Drawing.Font(FontConfig.FontFamily, 8.25F);
            this.cmdCalcnewDefaultValue.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdCalcnewDefaultValue.Font = new System.Drawing.Font(FontConfig.FontFamily, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdCalcnewDefaultValue.IsDefault = false;
            this.cmdCalcnewDefaultValue.Location = new System.Drawing.Point(90, 86);
            this.cmdCalcnewDefaultValue.MousePointer = AACommandButton.MouseSymbol.Arrow;
            this.cmdCalcnewDefaultValue.Name = "cmdCalcnewDefaultValue";
            this.cmdCalcnewDefaultValue.Size = new System.Drawing.Size(79, 20);
            this.cmdCalcnewDefaultValue.TabIndex = 5;
            this.cmdCalcnewDefaultValue.Text = "Calculate";
            this.cmdCalcnewDefaultValue.ToolTip = "";
            this.cmdCalcnewDefaultValue.UseVisualStyleBackColor = false;
            this.cmdCalcnewDefaultValue.Visible = false;
            // 
            // lblnewMode
            // 
            this.lblnewMode.AutoSize = true;
            this.lblnewMode.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.lblnewMode.DoNotChangeFont = true;
            this.lblnewMode.Font = new System.Drawing.Font(FontConfig.FontFamily, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblnewMode.ForeColor = System.Drawing.Color.Black;
            this.lblnewMode.IsUnicodeSupportOn = false;
            this.lblnewMode.Location = new System.Drawing.Point(5, 33);
            this.lblnewMode.Name = "lblnewMode";
            this.lblnewMode.Size = new System.Drawing.Size(43, 13);
            this.lblnewMode.TabIndex = 71;
            this.lblnewMode.Text = "Mode";
            // 
            // rdbnewSelection
            // 
            this.rdbnewSelection.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.rdbnewSelection.Font = new System.Drawing.Font(FontConfig.FontFamily, 8.25F);
            this.rdbnewSelection.Location = new System.Drawing.Point(87, 29);
            this.rdbnewSelection.Name = "rdbnewSelection";
            this.rdbnewSelection.RadioButtonFont = new System.Drawing.Font(FontConfig.FontFamily, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdbnewSelection.SelectedItem = "";
            this.rdbnewSelection.SelectedItemIndex = 1;
            this.rdbnewSelection.SelectedValue = "1";
            this.rdbnewSelection.SetRadioCaption = new string[] {
        "Option 1",
        "Option 2"};
            this.rdbnewSelection.SetTotalColumns = 1;
            this.rdbnewSelection.Size = new System.Drawing.Size(286, 22);
            this.rdbnewSelection.TabIndex = 1;
            this.rdbnewSelection.TotalRadioButtons = 2;
            this.rdbnewSelection.Visible = false;
            // 
            // chkNewVariable
            // 
            this.chkNewVariable.AutoSize = true;
            this.chkNewVariable.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.chkNewVariable.Font = new System.Drawing.Font(FontConfig.FontFamily, 8F);
            this.chkNewVariable.Location = new System.Drawing.Point(90, 4);
            this.chkNewVariable.Name = "chkNewVariable";
            this.chkNewVariable.Size = new System.Drawing.Size(96, 17);
            this.chkNewVariable.TabIndex = 0;
            this.chkNewVariable.Text = "New Variable";
            this.chkNewVariable.UseVisualStyleBackColor = false;
            // 
            // pnlDCSName
            // 
            this.pnlDCSName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.pnlDCSName.Controls.Add(this.pnlMultiple);
            this.pnlDCSName.Controls.Add(this.pnlFilterBy);
            this.pnlDCSName.Controls.Add(this.cmbFilterBy);
            this.pnlDCSName.Controls.Add(this.cmdColumnsAdd);
            this.pnlDCSName.Controls.Add(this.lblSelectedItems);
            this.pnlDCSName.Controls.Add(this.lblFilterOption);
            this.pnlDCSName.Controls.Add(this.labelusetohistory);
            this.pnlDCSName.Controls.Add(this.chknewEditable);
            this.pnlDCSName.Controls.Add(this.lblModificationOnly);
            this.pnlDCSName.Controls.Add(this.cmdnewBrwsDefaultValue);
            this.pnlDCSName.Controls.Add(this.txtnewLookupDefaultValue);
            this.pnlDCSName.Controls.Add(this.lbltolistvalue);
            this.pnlDCSName.Controls.Add(this.pnlLogged);
            this.pnlDCSName.Controls.Add(this.txtUniqueSymbol);
            this.pnlDCSName.Controls.Add(this.brwPathColumn);
            this.pnlDCSName.Controls.Add(this.pnlFileParameters);
            this.pnlDCSName.Controls.Add(this.rdbHistorian);
            this.pnlDCSName.Location = new System.Drawing.Point(526, 18);
            this.pnlDCSName.Name = "pnlDCSName";
            this.pnlDCSName.Size = new System.Drawing.Size(503, 152);
            this.pnlDCSName.TabIndex = 6;
            // 
            // pnlMultiple
            // 
            this.pnlMultiple.BackColor = System.Drawing.Color.Transparent;
            this.pnlMultiple.Controls.Add(this.lblMultipleUnit);
            this.pnlMultiple.Controls.Add(this.txtMultipleDefault);
            this.pnlMultiple.Controls.Add(this.lblMultiple);
            this.pnlMultiple.Location = new System.Drawing.Point(256, 102);
            this.pnlMultiple.Name = "pnlMultiple";
            this.pnlMultiple.Size = new System.Drawing.Size(222, 31);
            this.pnlMultiple.TabIndex = 5;
            this.pnlMultiple.Visible = false;
            // 
            // lblMultipleUnit
            // 
            this.lblMultipleUnit.AutoSize = true;
            this.lblMultipleUnit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.lblMultipleUnit.DoNotChangeFont = true;
            this.lblMultipleUnit.Font = new System.Drawing.Font(FontConfig.FontFamily, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMultipleUnit.ForeColor = System.Drawing.Color.Black;
            this.lblMultipleUnit.IsUnicodeSupportOn = false;
            this.lblMultipleUnit.Location = new System.Drawing.Point(160, 6);
            this.lblMultipleUnit.Name = "lblMultipleUnit";
            this.lblMultipleUnit.Size = new System.Drawing.Size(35, 13);
            this.lblMultipleUnit.TabIndex = 5;
            this.lblMultipleUnit.Text = "aalabel";
            // 
            // txtMultipleDefault
            // 
            this.txtMultipleDefault.ApplyWaterMark = false;
            this.txtMultipleDefault.BackColor = System.Drawing.Color.White;
            this.txtMultipleDefault.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMultipleDefault.DefaultText = null;
            this.txtMultipleDefault.DoNotChangeFont = false;
            this.txtMultipleDefault.EnableF2Support = true;
            this.txtMultipleDefault.F2Form = null;
            this.txtMultipleDefault.Font = new System.Drawing.Font(FontConfig.FontFamily, 8F);
            this.txtMultipleDefault.ForeColor = System.Drawing.Color.Black;
            this.txtMultipleDefault.IsUnicodeSupportOn = false;
            this.txtMultipleDefault.Location = new System.Drawing.Point(90, 4);
            this.txtMultipleDefault.MaxLength = 3;
            this.txtMultipleDefault.Name = "txtMultipleDefault";
            this.txtMultipleDefault.Size = new System.Drawing.Size(60, 20);
            this.txtMultipleDefault.TabIndex = 0;
            this.txtMultipleDefault.ToolTip = "";
            // 
            // lblMultiple
            // 
            this.lblMultiple.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.lblMultiple.DoNotChangeFont = true;
            this.lblMultiple.Font = new System.Drawing.Font(FontConfig.FontFamily, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMultiple.ForeColor = System.Drawing.Color.Black;
            this.lblMultiple.IsUnicodeSupportOn = false;
            this.lblMultiple.Location = new System.Drawing.Point(5, 8);
            this.lblMultiple.Name = "lblMultiple";
            this.lblMultiple.Size = new System.Drawing.Size(79, 13);
            this.lblMultiple.TabIndex = 3;
            this.lblMultiple.Text = "Multiple Values";
            // 
            // pnlFilterBy
            // 
            this.pnlFilterBy.BackColor = System.Drawing.Color.Transparent;
            this.pnlFilterBy.Controls.Add(this.lblUniqueIdDefault);
            this.pnlFilterBy.Controls.Add(this.txtFilterByDefault);
            this.pnlFilterBy.Controls.Add(this.lblnewEditable);
            this.pnlFilterBy.Location = new System.Drawing.Point(0, 102);
            this.pnlFilterBy.Name = "pnlFilterBy";
            this.pnlFilterBy.Size = new System.Drawing.Size(217, 29);
            this.pnlFilterBy.TabIndex = 4;
            this.pnlFilterBy.Visible = false;
            // 
            // lblUniqueIdDefault
            // 
            this.lblUniqueIdDefault.AutoSize = true;
            this.lblUniqueIdDefault.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.lblUniqueIdDefault.DoNotChangeFont = true;
            this.lblUniqueIdDefault.Font = new System.Drawing.Font(FontConfig.FontFamily, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUniqueIdDefault.ForeColor = System.Drawing.Color.Black;
            this.lblUniqueIdDefault.IsUnicodeSupportOn = false;
            this.lblUniqueIdDefault.Location = new System.Drawing.Point(160, 7);
            this.lblUniqueIdDefault.Name = "lblUniqueIdDefault";
            this.lblUniqueIdDefault.Size = new System.Drawing.Size(34, 13);
            this.lblUniqueIdDefault.TabIndex = 2;
            this.lblUniqueIdDefault.Text = "aalabel";
            // 
            // txtFilterByDefault
            // 
            this.txtFilterByDefault.ApplyWaterMark = false;
            this.txtFilterByDefault.BackColor = System.Drawing.Color.White;
            this.txtFilterByDefault.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFilterByDefault.DefaultText = null;
            this.txtFilterByDefault.DoNotChangeFont = false;
            this.txtFilterByDefault.EnableF2Support = true;
            this.txtFilterByDefault.F2Form = null;
            this.txtFilterByDefault.Font = new System.Drawing.Font(FontConfig.FontFamily, 8F);
            this.txtFilterByDefault.ForeColor = System.Drawing.Color.Black;
            this.txtFilterByDefault.IsUnicodeSupportOn = false;
            this.txtFilterByDefault.Location = new System.Drawing.Point(90, 4);
            this.txtFilterByDefault.MaxLength = 7;
            this.txtFilterByDefault.Name = "txtFilterByDefault";
            this.txtFilterByDefault.Size = new System.Drawing.Size(60, 20);
            this.txtFilterByDefault.TabIndex = 0;
            this.txtFilterByDefault.ToolTip = "";
            // 
            // lblnewEditable
            // 
            this.lblnewEditable.AutoSize = true;
            this.lblnewEditable.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.lblnewEditable.DoNotChangeFont = true;
            this.lblnewEditable.Font = new System.Drawing.Font(FontConfig.FontFamily, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblnewEditable.ForeColor = System.Drawing.Color.Black;
            this.lblnewEditable.IsUnicodeSupportOn = false;
            this.lblnewEditable.Location = new System.Drawing.Point(4, 7);
            this.lblnewEditable.Name = "lblnewEditable";
            this.lblnewEditable.Size = new System.Drawing.Size(66, 13);
            this.lblnewEditable.TabIndex = 0;
            this.lblnewEditable.Text = "Time Format";
            // 
            // cmbFilterBy
            // 
            this.cmbFilterBy.DoNotChangeFont = false;
            this.cmbFilterBy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFilterBy.EnableF2Support = true;
            this.cmbFilterBy.F2Form = null;
            this.cmbFilterBy.Font = new System.Drawing.Font(FontConfig.FontFamily, 8F);
            this.cmbFilterBy.FormattingEnabled = true;
            this.cmbFilterBy.IntegralHeight = false;
            this.cmbFilterBy.IsUnicodeSupportOn = false;
            this.cmbFilterBy.Items.AddRange(new object[] {
            "Boolean",
            "Integer",
            "Double",
            "String"});
            this.cmbFilterBy.Location = new System.Drawing.Point(90, 5);
            this.cmbFilterBy.Name = "cmbFilterBy";
            this.cmbFilterBy.Size = new System.Drawing.Size(156, 21);
            this.cmbFilterBy.TabIndex = 0;
            this.cmbFilterBy.ToolTip = "";
            // 
            // cmdColumnsAdd
            // 
            this.cmdColumnsAdd.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.cmdColumnsAdd.BackColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.cmdColumnsAdd.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(182)))));
            this.cmdColumnsAdd.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(152)))), ((int)(((byte)(152)))));
            this.cmdColumnsAdd.ButtonBackGroundImage = null;
            this.cmdColumnsAdd.ButtonDisableImage = null;
            this.cmdColumnsAdd.ButtonEnabled = true;
            this.cmdColumnsAdd.ButtonText = "Add";
            this.cmdColumnsAdd.ButtonTextFont = new System.Drawing.Font(FontConfig.FontFamily, 8.25F);
            this.cmdColumnsAdd.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdColumnsAdd.Font = new System.Drawing.Font(FontConfig.FontFamily, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdColumnsAdd.IsDefault = false;
            this.cmdColumnsAdd.Location = new System.Drawing.Point(305, 34);
            this.cmdColumnsAdd.MousePointer = AACommandButton.MouseSymbol.Arrow;
            this.cmdColumnsAdd.Name = "cmdColumnsAdd";
            this.cmdColumnsAdd.Size = new System.Drawing.Size(110, 24);
            this.cmdColumnsAdd.TabIndex = 4;
            this.cmdColumnsAdd.Text = "Add to ||";
            this.cmdColumnsAdd.ToolTip = "";
            this.cmdColumnsAdd.UseVisualStyleBackColor = false;
            // 
            // lblSelectedItems
            // 
            this.lblSelectedItems.AutoSize = true;
            this.lblSelectedItems.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.lblSelectedItems.DoNotChangeFont = true;
            this.lblSelectedItems.Font = new System.Drawing.Font(FontConfig.FontFamily, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSelectedItems.ForeColor = System.Drawing.Color.Black;
            this.lblSelectedItems.IsUnicodeSupportOn = false;
            this.lblSelectedItems.Location = new System.Drawing.Point(165, 38);
            this.lblSelectedItems.Name = "lblSelectedItems";
            this.lblSelectedItems.Size = new System.Drawing.Size(59, 13);
            this.lblSelectedItems.TabIndex = 226;
            this.lblSelectedItems.Text = "aalabel";
            // 
            // lblFilterOption
            // 
            this.lblFilterOption.AutoSize = true;
            this.lblFilterOption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.lblFilterOption.DoNotChangeFont = true;
            this.lblFilterOption.Font = new System.Drawing.Font(FontConfig.FontFamily, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFilterOption.ForeColor = System.Drawing.Color.Black;
            this.lblFilterOption.IsUnicodeSupportOn = false;
            this.lblFilterOption.Location = new System.Drawing.Point(5, 38);
            this.lblFilterOption.Name = "lblFilterOption";
            this.lblFilterOption.Size = new System.Drawing.Size(46, 13);
            this.lblFilterOption.TabIndex = 225;
            this.lblFilterOption.Text = "Filter By:";
            // 
            // labelusetohistory
            // 
            this.labelusetohistory.AutoSize = true;
            this.labelusetohistory.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.labelusetohistory.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelusetohistory.DoNotChangeFont = true;
            this.labelusetohistory.Font = new System.Drawing.Font(FontConfig.FontFamily, 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelusetohistory.ForeColor = System.Drawing.Color.Blue;
            this.labelusetohistory.IsUnicodeSupportOn = false;
            this.labelusetohistory.Location = new System.Drawing.Point(421, 55);
            this.labelusetohistory.Name = "labelusetohistory";
            this.labelusetohistory.Size = new System.Drawing.Size(64, 13);
            this.labelusetohistory.TabIndex = 74;
            this.labelusetohistory.Text = "Add Lookup";
            this.labelusetohistory.Visible = false;
            // 
            // chknewEditable
            // 
            this.chknewEditable.AutoSize = true;
            this.chknewEditable.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.chknewEditable.Font = new System.Drawing.Font(FontConfig.FontFamily, 8F);
            this.chknewEditable.Location = new System.Drawing.Point(90, 78);
            this.chknewEditable.Name = "chknewEditable";
            this.chknewEditable.Size = new System.Drawing.Size(96, 17);
            this.chknewEditable.TabIndex = 0;
            this.chknewEditable.Text = "Tolerence Value";
            this.chknewEditable.UseVisualStyleBackColor = false;
            this.chknewEditable.Visible = false;
            // 
            // lblModificationOnly
            // 
            this.lblModificationOnly.AutoSize = true;
            this.lblModificationOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.lblModificationOnly.DoNotChangeFont = true;
            this.lblModificationOnly.Font = new System.Drawing.Font(FontConfig.FontFamily, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblModificationOnly.ForeColor = System.Drawing.Color.Black;
            this.lblModificationOnly.IsUnicodeSupportOn = false;
            this.lblModificationOnly.Location = new System.Drawing.Point(5, 8);
            this.lblModificationOnly.Name = "lblModificationOnly";
            this.lblModificationOnly.Size = new System.Drawing.Size(43, 13);
            this.lblModificationOnly.TabIndex = 49;
            this.lblModificationOnly.Text = "Source";
            // 
            // cmdnewBrwsDefaultValue
            // 
            this.cmdnewBrwsDefaultValue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.cmdnewBrwsDefaultValue.BackColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.cmdnewBrwsDefaultValue.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(182)))));
            this.cmdnewBrwsDefaultValue.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(152)))), ((int)(((byte)(152)))));
            this.cmdnewBrwsDefaultValue.ButtonBackGroundImage = null;
            this.cmdnewBrwsDefaultValue.ButtonDisableImage = null;
            this.cmdnewBrwsDefaultValue.ButtonEnabled = true;
            this.cmdnewBrwsDefaultValue.ButtonText = "Create List";
            this.cmdnewBrwsDefaultValue.ButtonTextFont = new System.Drawing.Font(FontConfig.FontFamily, 8.25F);
            this.cmdnewBrwsDefaultValue.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdnewBrwsDefaultValue.Font = new System.Drawing.Font(FontConfig.FontFamily, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdnewBrwsDefaultValue.IsDefault = false;
            this.cmdnewBrwsDefaultValue.Location = new System.Drawing.Point(90, 62);
            this.cmdnewBrwsDefaultValue.MousePointer = AACommandButton.MouseSymbol.Arrow;
            this.cmdnewBrwsDefaultValue.Name = "cmdnewBrwsDefaultValue";
            this.cmdnewBrwsDefaultValue.Size = new System.Drawing.Size(79, 20);
            this.cmdnewBrwsDefaultValue.TabIndex = 2;
            this.cmdnewBrwsDefaultValue.Text = "Create List";
            this.cmdnewBrwsDefaultValue.ToolTip = "";
            this.cmdnewBrwsDefaultValue.UseVisualStyleBackColor = false;
            this.cmdnewBrwsDefaultValue.Visible = false;
            // 
            // txtnewLookupDefaultValue
            // 
            this.txtnewLookupDefaultValue.ApplyWaterMark = false;
            this.txtnewLookupDefaultValue.BackColor = System.Drawing.Color.White;
            this.txtnewLookupDefaultValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtnewLookupDefaultValue.DefaultText = null;
            this.txtnewLookupDefaultValue.DoNotChangeFont = false;
            this.txtnewLookupDefaultValue.EnableF2Support = true;
            this.txtnewLookupDefaultValue.F2Form = null;
            this.txtnewLookupDefaultValue.Font = new System.Drawing.Font(FontConfig.FontFamily, 8F);
            this.txtnewLookupDefaultValue.ForeColor = System.Drawing.Color.Black;
            this.txtnewLookupDefaultValue.IsUnicodeSupportOn = false;
            this.txtnewLookupDefaultValue.Location = new System.Drawing.Point(90, 36);
            this.txtnewLookupDefaultValue.MaxLength = 300;
            this.txtnewLookupDefaultValue.Name = "txtnewLookupDefaultValue";
            this.txtnewLookupDefaultValue.Size = new System.Drawing.Size(42, 20);
            this.txtnewLookupDefaultValue.TabIndex = 2;
            this.txtnewLookupDefaultValue.Text = "0";
            this.txtnewLookupDefaultValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtnewLookupDefaultValue.ToolTip = "";
            // 
            // lbltolistvalue
            // 
            this.lbltolistvalue.AutoSize = true;
            this.lbltolistvalue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.lbltolistvalue.DoNotChangeFont = true;
            this.lbltolistvalue.Font = new System.Drawing.Font(FontConfig.FontFamily, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbltolistvalue.ForeColor = System.Drawing.Color.Black;
            this.lbltolistvalue.IsUnicodeSupportOn = false;
            this.lbltolistvalue.Location = new System.Drawing.Point(4, 37);
            this.lbltolistvalue.Name = "lbltolistvalue";
            this.lbltolistvalue.Size = new System.Drawing.Size(65, 13);
            this.lbltolistvalue.TabIndex = 71;
            this.lbltolistvalue.Text = "List of Values";
            this.lbltolistvalue.Visible = false;
            // 
            // pnlLogged
            // 
            this.pnlLogged.BackColor = System.Drawing.Color.Transparent;
            this.pnlLogged.Controls.Add(this.lblTimeDep);
            this.pnlLogged.Controls.Add(this.lblTimeIndep);
            this.pnlLogged.Controls.Add(this.txtUniqueSymbolDefault);
            this.pnlLogged.Controls.Add(this.lblFilterDefaultBy);
            this.pnlLogged.Controls.Add(this.txtTimeIndep);
            this.pnlLogged.Controls.Add(this.lblUniqueId);
            this.pnlLogged.Location = new System.Drawing.Point(0, 80);
            this.pnlLogged.Name = "pnlLogged";
            this.pnlLogged.Size = new System.Drawing.Size(362, 31);
            this.pnlLogged.TabIndex = 6;
            this.pnlLogged.Visible = false;
            // 
            // lblTimeDep
            // 
            this.lblTimeDep.AutoSize = true;
            this.lblTimeDep.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.lblTimeDep.DoNotChangeFont = true;
            this.lblTimeDep.Font = new System.Drawing.Font(FontConfig.FontFamily, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTimeDep.ForeColor = System.Drawing.Color.Black;
            this.lblTimeDep.IsUnicodeSupportOn = false;
            this.lblTimeDep.Location = new System.Drawing.Point(160, 6);
            this.lblTimeDep.Name = "lblTimeDep";
            this.lblTimeDep.Size = new System.Drawing.Size(41, 13);
            this.lblTimeDep.TabIndex = 5;
            this.lblTimeDep.Text = "aalabel";
            // 
            // lblTimeIndep
            // 
            this.lblTimeIndep.AutoSize = true;
            this.lblTimeIndep.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.lblTimeIndep.DoNotChangeFont = true;
            this.lblTimeIndep.Font = new System.Drawing.Font(FontConfig.FontFamily, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTimeIndep.ForeColor = System.Drawing.Color.Black;
            this.lblTimeIndep.IsUnicodeSupportOn = false;
            this.lblTimeIndep.Location = new System.Drawing.Point(311, 6);
            this.lblTimeIndep.Name = "lblTimeIndep";
            this.lblTimeIndep.Size = new System.Drawing.Size(41, 13);
            this.lblTimeIndep.TabIndex = 8;
            this.lblTimeIndep.Text = "aalabel";
            // 
            // txtUniqueSymbolDefault
            // 
            this.txtUniqueSymbolDefault.ApplyWaterMark = false;
            this.txtUniqueSymbolDefault.BackColor = System.Drawing.Color.White;
            this.txtUniqueSymbolDefault.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtUniqueSymbolDefault.DefaultText = null;
            this.txtUniqueSymbolDefault.DoNotChangeFont = false;
            this.txtUniqueSymbolDefault.EnableF2Support = true;
            this.txtUniqueSymbolDefault.F2Form = null;
            this.txtUniqueSymbolDefault.Font = new System.Drawing.Font(FontConfig.FontFamily, 8F);
            this.txtUniqueSymbolDefault.ForeColor = System.Drawing.Color.Black;
            this.txtUniqueSymbolDefault.IsUnicodeSupportOn = false;
            this.txtUniqueSymbolDefault.Location = new System.Drawing.Point(244, 4);
            this.txtUniqueSymbolDefault.MaxLength = 10;
            this.txtUniqueSymbolDefault.Name = "txtUniqueSymbolDefault";
            this.txtUniqueSymbolDefault.Size = new System.Drawing.Size(60, 20);
            this.txtUniqueSymbolDefault.TabIndex = 2;
            this.txtUniqueSymbolDefault.ToolTip = "";
            // 
            // lblFilterDefaultBy
            // 
            this.lblFilterDefaultBy.AutoSize = true;
            this.lblFilterDefaultBy.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.lblFilterDefaultBy.DoNotChangeFont = true;
            this.lblFilterDefaultBy.Font = new System.Drawing.Font(FontConfig.FontFamily, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFilterDefaultBy.ForeColor = System.Drawing.Color.Black;
            this.lblFilterDefaultBy.IsUnicodeSupportOn = false;
            this.lblFilterDefaultBy.Location = new System.Drawing.Point(216, 6);
            this.lblFilterDefaultBy.Name = "lblFilterDefaultBy";
            this.lblFilterDefaultBy.Size = new System.Drawing.Size(26, 13);
            this.lblFilterDefaultBy.TabIndex = 6;
            this.lblFilterDefaultBy.Text = "aalabel";
            // 
            // txtTimeIndep
            // 
            this.txtTimeIndep.ApplyWaterMark = false;
            this.txtTimeIndep.BackColor = System.Drawing.Color.White;
            this.txtTimeIndep.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTimeIndep.DefaultText = null;
            this.txtTimeIndep.DoNotChangeFont = false;
            this.txtTimeIndep.EnableF2Support = true;
            this.txtTimeIndep.F2Form = null;
            this.txtTimeIndep.Font = new System.Drawing.Font(FontConfig.FontFamily, 8F);
            this.txtTimeIndep.ForeColor = System.Drawing.Color.Black;
            this.txtTimeIndep.IsUnicodeSupportOn = false;
            this.txtTimeIndep.Location = new System.Drawing.Point(90, 4);
            this.txtTimeIndep.MaxLength = 10;
            this.txtTimeIndep.Name = "txtTimeIndep";
            this.txtTimeIndep.Size = new System.Drawing.Size(60, 20);
            this.txtTimeIndep.TabIndex = 1;
            this.txtTimeIndep.ToolTip = "";
            // 
            // lblUniqueId
            // 
            this.lblUniqueId.AutoSize = true;
            this.lblUniqueId.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.lblUniqueId.DoNotChangeFont = true;
            this.lblUniqueId.Font = new System.Drawing.Font(FontConfig.FontFamily, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUniqueId.ForeColor = System.Drawing.Color.Black;
            this.lblUniqueId.IsUnicodeSupportOn = false;
            this.lblUniqueId.Location = new System.Drawing.Point(5, 6);
            this.lblUniqueId.Name = "lblUniqueId";
            this.lblUniqueId.Size = new System.Drawing.Size(39, 13);
            this.lblUniqueId.TabIndex = 3;
            this.lblUniqueId.Text = "aalabel";
            // 
            // txtUniqueSymbol
            // 
            this.txtUniqueSymbol.ApplyWaterMark = false;
            this.txtUniqueSymbol.BackColor = System.Drawing.Color.White;
            this.txtUniqueSymbol.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtUniqueSymbol.DefaultText = null;
            this.txtUniqueSymbol.DoNotChangeFont = false;
            this.txtUniqueSymbol.EnableF2Support = true;
            this.txtUniqueSymbol.F2Form = null;
            this.txtUniqueSymbol.Font = new System.Drawing.Font(FontConfig.FontFamily, 8F);
            this.txtUniqueSymbol.ForeColor = System.Drawing.Color.Black;
            this.txtUniqueSymbol.IsUnicodeSupportOn = false;
            this.txtUniqueSymbol.Location = new System.Drawing.Point(233, 36);
            this.txtUniqueSymbol.MaxLength = 300;
            this.txtUniqueSymbol.Name = "txtUniqueSymbol";
            this.txtUniqueSymbol.Size = new System.Drawing.Size(42, 20);
            this.txtUniqueSymbol.TabIndex = 3;
            this.txtUniqueSymbol.Text = "|";
            this.txtUniqueSymbol.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtUniqueSymbol.ToolTip = "";
            // 
            // brwPathColumn
            // 
            this.brwPathColumn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.brwPathColumn.ButtonFont = new System.Drawing.Font(FontConfig.FontFamily, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.brwPathColumn.ButtonText = "Browse";
            this.brwPathColumn.ButtonWidth = 65;
            this.brwPathColumn.DefaultDirectory = null;
            this.brwPathColumn.DialogType = AABrowseControl.BrowseOption.AnyFileType;
            this.brwPathColumn.FileFilter = "Spread Sheets (*.xls)|*.xls|Delimited By , (*.csv)|*.csv";
            this.brwPathColumn.Font = new System.Drawing.Font(FontConfig.FontFamily, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.brwPathColumn.IsButtonEnable = true;
            this.brwPathColumn.IsTextBoxEnable = AABrowseControl.ManualEntry.Disable;
            this.brwPathColumn.IsToAllowNonExistFile = false;
            this.brwPathColumn.Location = new System.Drawing.Point(90, 31);
            this.brwPathColumn.MousePointer = AABrowseControl.MouseSymbol.Arrow;
            this.brwPathColumn.MultiSelect = false;
            this.brwPathColumn.Name = "brwPathColumn";
            this.brwPathColumn.SelectedPath = null;
            this.brwPathColumn.Size = new System.Drawing.Size(395, 27);
            this.brwPathColumn.TabIndex = 1;
            this.brwPathColumn.TextFont = null;
            this.brwPathColumn.ToolTip = "";
            this.brwPathColumn.Visible = false;
            // 
            // pnlFileParameters
            // 
            this.pnlFileParameters.BackColor = System.Drawing.Color.Transparent;
            this.pnlFileParameters.Controls.Add(this.txtFileName);
            this.pnlFileParameters.Controls.Add(this.cmdBrwsPath);
            this.pnlFileParameters.Controls.Add(this.txtPath);
            this.pnlFileParameters.Controls.Add(this.lblLoggerPath);
            this.pnlFileParameters.Controls.Add(this.lblLoggerFileName);
            this.pnlFileParameters.Controls.Add(this.cmdColumnsRemove);
            this.pnlFileParameters.Location = new System.Drawing.Point(0, 82);
            this.pnlFileParameters.Name = "pnlFileParameters";
            this.pnlFileParameters.Size = new System.Drawing.Size(415, 65);
            this.pnlFileParameters.TabIndex = 9;
            this.pnlFileParameters.Visible = false;
            // 
            // txtFileName
            // 
            this.txtFileName.ApplyWaterMark = false;
            this.txtFileName.BackColor = System.Drawing.Color.White;
            this.txtFileName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFileName.DefaultText = null;
            this.txtFileName.DoNotChangeFont = false;
            this.txtFileName.EnableF2Support = true;
            this.txtFileName.F2Form = null;
            this.txtFileName.Font = new System.Drawing.Font(FontConfig.FontFamily, 8F);
            this.txtFileName.ForeColor = System.Drawing.Color.Black;
            this.txtFileName.IsUnicodeSupportOn = false;
            this.txtFileName.Location = new System.Drawing.Point(90, 34);
            this.txtFileName.MaxLength = 300;
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.Size = new System.Drawing.Size(238, 20);
            this.txtFileName.TabIndex = 85;
            this.txtFileName.ToolTip = "";
            // 
            // cmdBrwsPath
            // 
            this.cmdBrwsPath.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.cmdBrwsPath.BackColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.cmdBrwsPath.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(182)))));
            this.cmdBrwsPath.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(152)))), ((int)(((byte)(152)))));
            this.cmdBrwsPath.ButtonBackGroundImage = null;
            this.cmdBrwsPath.ButtonDisableImage = null;
            this.cmdBrwsPath.ButtonEnabled = true;
            this.cmdBrwsPath.ButtonText = "Browse";
            this.cmdBrwsPath.ButtonTextFont = new System.Drawing.Font(FontConfig.FontFamily, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdBrwsPath.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdBrwsPath.Font = new System.Drawing.Font(FontConfig.FontFamily, 8.25F);
            this.cmdBrwsPath.IsDefault = false;
            this.cmdBrwsPath.Location = new System.Drawing.Point(334, 4);
            this.cmdBrwsPath.MousePointer = AACommandButton.MouseSymbol.Arrow;
            this.cmdBrwsPath.Name = "cmdBrwsPath";
            this.cmdBrwsPath.Size = new System.Drawing.Size(61, 24);
            this.cmdBrwsPath.TabIndex = 84;
            this.cmdBrwsPath.Text = "Browse";
            this.cmdBrwsPath.ToolTip = "";
            this.cmdBrwsPath.UseVisualStyleBackColor = false;
            // 
            // txtPath
            // 
            this.txtPath.ApplyWaterMark = false;
            this.txtPath.BackColor = System.Drawing.Color.White;
            this.txtPath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPath.DefaultText = null;
            this.txtPath.DoNotChangeFont = false;
            this.txtPath.EnableF2Support = true;
            this.txtPath.F2Form = null;
            this.txtPath.Font = new System.Drawing.Font(FontConfig.FontFamily, 8F);
            this.txtPath.ForeColor = System.Drawing.Color.Black;
            this.txtPath.IsUnicodeSupportOn = false;
            this.txtPath.Location = new System.Drawing.Point(90, 4);
            this.txtPath.MaxLength = 1024;
            this.txtPath.Name = "txtPath";
            this.txtPath.Size = new System.Drawing.Size(238, 20);
            this.txtPath.TabIndex = 0;
            this.txtPath.ToolTip = "";
            // 
            // lblLoggerPath
            // 
            this.lblLoggerPath.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.lblLoggerPath.DoNotChangeFont = true;
            this.lblLoggerPath.Font = new System.Drawing.Font(FontConfig.FontFamily, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLoggerPath.ForeColor = System.Drawing.Color.Black;
            this.lblLoggerPath.IsUnicodeSupportOn = false;
            this.lblLoggerPath.Location = new System.Drawing.Point(5, 2);
            this.lblLoggerPath.Name = "lblLoggerPath";
            this.lblLoggerPath.Size = new System.Drawing.Size(74, 29);
            this.lblLoggerPath.TabIndex = 81;
            this.lblLoggerPath.Text = "Path";
            // 
            // lblLoggerFileName
            // 
            this.lblLoggerFileName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.lblLoggerFileName.DoNotChangeFont = true;
            this.lblLoggerFileName.Font = new System.Drawing.Font(FontConfig.FontFamily, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLoggerFileName.ForeColor = System.Drawing.Color.Black;
            this.lblLoggerFileName.IsUnicodeSupportOn = false;
            this.lblLoggerFileName.Location = new System.Drawing.Point(5, 34);
            this.lblLoggerFileName.Name = "lblLoggerFileName";
            this.lblLoggerFileName.Size = new System.Drawing.Size(75, 28);
            this.lblLoggerFileName.TabIndex = 82;
            this.lblLoggerFileName.Text = "File Name";
            // 
            // cmdColumnsRemove
            // 
            this.cmdColumnsRemove.AutoSize = true;
            this.cmdColumnsRemove.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.cmdColumnsRemove.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmdColumnsRemove.DoNotChangeFont = true;
            this.cmdColumnsRemove.Font = new System.Drawing.Font(FontConfig.FontFamily, 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdColumnsRemove.ForeColor = System.Drawing.Color.Blue;
            this.cmdColumnsRemove.IsUnicodeSupportOn = false;
            this.cmdColumnsRemove.Location = new System.Drawing.Point(334, 39);
            this.cmdColumnsRemove.Name = "cmdColumnsRemove";
            this.cmdColumnsRemove.Size = new System.Drawing.Size(64, 13);
            this.cmdColumnsRemove.TabIndex = 0;
            this.cmdColumnsRemove.Text = "Remove";
            // 
            // rdbHistorian
            // 
            this.rdbHistorian.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.rdbHistorian.Font = new System.Drawing.Font(FontConfig.FontFamily, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdbHistorian.Location = new System.Drawing.Point(87, 36);
            this.rdbHistorian.Name = "rdbHistorian";
            this.rdbHistorian.RadioButtonFont = null;
            this.rdbHistorian.SelectedItem = "";
            this.rdbHistorian.SelectedItemIndex = 1;
            this.rdbHistorian.SelectedValue = "1";
            this.rdbHistorian.SetRadioCaption = new string[] {
        "Option 1",
        "Option 2",
        "Option 3",
        "Option 4"};
            this.rdbHistorian.SetTotalColumns = 4;
            this.rdbHistorian.Size = new System.Drawing.Size(391, 27);
            this.rdbHistorian.TabIndex = 3;
            this.rdbHistorian.TotalRadioButtons = 4;
            this.rdbHistorian.Visible = false;
            // 
            // panelNew
            // 
            this.panelNew.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(190)))));
            this.panelNew.Controls.Add(this.lblnewTypeSelection);
            this.panelNew.Controls.Add(this.rdbCompute);
            this.panelNew.Controls.Add(this.lineControl1);
            this.panelNew.Font = new System.Drawing.Font(FontConfig.FontFamily, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panelNew.InnerPanelColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.panelNew.IsFixed3D = false;
            this.panelNew.IsRoundedPanel = true;
            this.panelNew.Location = new System.Drawing.Point(4, 33);
            this.panelNew.Name = "labelpanelnew";
            this.panelNew.OuterBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(190)))), ((int)(((byte)(160)))));
            this.panelNew.Radius = 20;
            this.panelNew.Size = new System.Drawing.Size(568, 71);
            this.panelNew.TabIndex = 0;
            this.panelNew.XPosition = 3;
            this.panelNew.YPosition = 3;
            // 
            // lineControl1
            // 
            this.lineControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.lineControl1.Font = new System.Drawing.Font(FontConfig.FontFamily, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lineControl1.Location = new System.Drawing.Point(13, 31);
            this.lineControl1.Name = "lineControl1";
            this.lineControl1.Size = new System.Drawing.Size(540, 2);
            this.lineControl1.TabIndex = 39;
            // 
            // rdbCompute
            // 
            this.rdbCompute.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.rdbCompute.Font = new System.Drawing.Font(FontConfig.FontFamily, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdbCompute.Location = new System.Drawing.Point(15, 36);
            this.rdbCompute.Name = "rdbCompute";
            this.rdbCompute.RadioButtonFont = null;
            this.rdbCompute.SelectedItem = "Compute";
            this.rdbCompute.SelectedItemIndex = 2;
            this.rdbCompute.SelectedValue = "3";
            this.rdbCompute.SetRadioCaption = new string[] {
        "Local",
        "SCAN"};
            this.rdbCompute.SetTotalColumns = 2;
            this.rdbCompute.Size = new System.Drawing.Size(358, 30);
            this.rdbCompute.TabIndex = 0;
            this.rdbCompute.TotalRadioButtons = 2;
            // 
            // lblnewTypeSelection
            // 
            this.lblnewTypeSelection.AutoSize = true;
            this.lblnewTypeSelection.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.lblnewTypeSelection.DoNotChangeFont = true;
            this.lblnewTypeSelection.Font = new System.Drawing.Font(FontConfig.FontFamily, 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblnewTypeSelection.ForeColor = System.Drawing.Color.Black;
            this.lblnewTypeSelection.IsUnicodeSupportOn = false;
            this.lblnewTypeSelection.Location = new System.Drawing.Point(14, 10);
            this.lblnewTypeSelection.Name = "labelnewTypeSelection";
            this.lblnewTypeSelection.Size = new System.Drawing.Size(85, 14);
            this.lblnewTypeSelection.TabIndex = 37;
            this.lblnewTypeSelection.Text = "Select Source:";
            // 
            // pnlFooter
            // 
            this.pnlFooter.CancelTabIndex = 1;
            this.pnlFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlFooter.Font = new System.Drawing.Font(FontConfig.FontFamily, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlFooter.Location = new System.Drawing.Point(0, 545);
            this.pnlFooter.MousePointer = AAFooterPanel.MouseSymbol.Arrow;
            this.pnlFooter.Name = "pnlFooter";
            this.pnlFooter.SaveTabIndex = 0;
            this.pnlFooter.Size = new System.Drawing.Size(1078, 43);
            this.pnlFooter.TabIndex = 2;
            this.pnlFooter.OnSaveClick += new System.EventHandler(this.btnAdd_Click);
            this.pnlFooter.OnCancelClick += new System.EventHandler(this.btnCancel_Click);
            // 
            // pnlHeader
            // 
            this.pnlHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(190)))));
            this.pnlHeader.CausesValidation = false;
            this.pnlHeader.ChatContext = null;
            this.pnlHeader.ChatVisible = true;
            this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlHeader.ExampleVisible = false;
            this.pnlHeader.HeaderText = "Add Static Variabl";
            this.pnlHeader.HelpIndexExample = 0;
            this.pnlHeader.HelpIndexHowToUse = 86;
            this.pnlHeader.HelpIndexRounded = 0;
            this.pnlHeader.HowToUseVisible = true;
            this.pnlHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.RoundedHelp = false;
            this.pnlHeader.Size = new System.Drawing.Size(1078, 588);
            this.pnlHeader.TabIndex = 3;
            this.pnlHeader.VersionText = null;
            this.pnlHeader.VersionTextVisible = false;
            // 
            // frmAddVariable
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1078, 588);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.panelNew);
            this.Controls.Add(this.pnlFooter);
            this.Controls.Add(this.pnlHeader);
            this.Font = new System.Drawing.Font(FontConfig.FontFamily, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAddVariable";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Add Variable";
            this.Load += new System.EventHandler(this.frmAddVariable_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmAddVariable_KeyDown);
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            this.tabControlPanel1.ResumeLayout(false);
            this.tabControlPanel1.PerformLayout();
            this.pnlnewTypeselect.ResumeLayout(false);
            this.pnlnewTypeselect.PerformLayout();
            this.pnlListSelect.ResumeLayout(false);
            this.pnlListSelect.PerformLayout();
            this.pnlConstantList.ResumeLayout(false);
            this.pnlConstantList.PerformLayout();
            this.pnlButtons.ResumeLayout(false);
            this.pnlvariableconfig.ResumeLayout(false);
            this.pnlvariableconfig.PerformLayout();
            this.pnlDCSName.ResumeLayout(false);
            this.pnlDCSName.PerformLayout();
            this.pnlMultiple.ResumeLayout(false);
            this.pnlMultiple.PerformLayout();
            this.pnlFilterBy.ResumeLayout(false);
            this.pnlFilterBy.PerformLayout();
            this.pnlLogged.ResumeLayout(false);
            this.pnlLogged.PerformLayout();
            this.pnlFileParameters.ResumeLayout(false);
            this.pnlFileParameters.PerformLayout();
            this.panelNew.ResumeLayout(false);
            this.panelNew.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private TALRETRA.CustomControls.AALabel lblToolTip;
        private System.Windows.Forms.Panel tabControlPanel1;
        private TALRETRA.CustomControls.AACheckBox chkUseAsSPParameter;
        private TALRETRA.CustomControls.AALabel lblEditConnectionString;
        private TALRETRA.CustomControls.AALabel lblWriteback;
        private TALRETRA.CustomControls.AACommandButton testbutton;
        private TALRETRA.CustomControls.AALabel lblWriteBack;
        private TALRETRA.CustomControls.AALabel lblFilePath;
        private TALRETRA.CustomControls.AATextBox txtQueryArr;
        private TALRETRA.CustomControls.AARadioButton rdbnew;
        private System.Windows.Forms.Panel pnlnewTypeselect;
        private TALRETRA.CustomControls.AALabel lbllblnewtypeselect;
        private TALRETRA.CustomControls.AARadioButton newtypebell;
        private TALRETRA.CustomControls.AALabel lblnewLookupDefault;
        private TALRETRA.CustomControls.AATextBox txtnewLookupTag;
        private TALRETRA.CustomControls.AATextBox txtString;
        private TALRETRA.CustomControls.AATextBox txtnewLookupDefault;
        private TALRETRA.CustomControls.AALabel lblnewDefaultValue;
        private TALRETRA.CustomControls.AALabel lblnewListType;
        private TALRETRA.CustomControls.AALabel lblDepDefaultValue;
        private TALRETRA.CustomControls.AATextBox txtTimeDep;
        private System.Windows.Forms.Panel pnlListSelect;
        private TALRETRA.CustomControls.AAListView lsvListData;
        private System.Windows.Forms.ColumnHeader clmIndex;
        private System.Windows.Forms.ColumnHeader clmBell;
        private System.Windows.Forms.ColumnHeader clmNew;
        private System.Windows.Forms.ColumnHeader clmValue;
        private TALRETRA.CustomControls.AALabel lblListLimits;
        private TALRETRA.CustomControls.AACheckBox chkIgnoreList;
        private System.Windows.Forms.Panel pnlConstantList;
        private System.Windows.Forms.Panel pnlButtons;
        private TALRETRA.CustomControls.AACommandButton cmdConstListCancel;
        private TALRETRA.CustomControls.AALabel lblConstantListValue;
        private System.Windows.Forms.Panel pnlvariableconfig;
        private System.Windows.Forms.RadioButton radioButton1;
        private TALRETRA.CustomControls.AALabel lblnewtomodeonly;
        private System.Windows.Forms.RadioButton rdbnewmode;
        private TALRETRA.CustomControls.AALabel lbltolisttype;
        private TALRETRA.CustomControls.AABrowseControl comDCSName;
        private TALRETRA.CustomControls.AACommandButton cmdCalcnewDefaultValue;
        private TALRETRA.CustomControls.AALabel lblnewMode;
        private TALRETRA.CustomControls.AARadioButton rdbnewSelection;
        private TALRETRA.CustomControls.AACheckBox chkNewVariable;
        private System.Windows.Forms.Panel pnlDCSName;
        private System.Windows.Forms.Panel pnlMultiple;
        private TALRETRA.CustomControls.AALabel lblMultipleUnit;
        private TALRETRA.CustomControls.AATextBox txtMultipleDefault;
        private TALRETRA.CustomControls.AALabel lblMultiple;
        private System.Windows.Forms.Panel pnlFilterBy;
        private TALRETRA.CustomControls.AALabel lblUniqueIdDefault;
        private TALRETRA.CustomControls.AATextBox txtFilterByDefault;
        private TALRETRA.CustomControls.AALabel lblnewEditable;
        private TALRETRA.CustomControls.AACombobox cmbFilterBy;
        private TALRETRA.CustomControls.AACommandButton cmdColumnsAdd;
        private TALRETRA.CustomControls.AALabel lblSelectedItems;
        private TALRETRA.CustomControls.AALabel lblFilterOption;
        private TALRETRA.CustomControls.AALabel labelusetohistory;
        private TALRETRA.CustomControls.AACheckBox chknewEditable;
        private TALRETRA.CustomControls.AALabel lblModificationOnly;
        private TALRETRA.CustomControls.AACommandButton cmdnewBrwsDefaultValue;
        private TALRETRA.CustomControls.AATextBox txtnewLookupDefaultValue;
        private TALRETRA.CustomControls.AALabel lbltolistvalue;
        private System.Windows.Forms.Panel pnlLogged;
        private TALRETRA.CustomControls.AALabel lblTimeDep;
        private TALRETRA.CustomControls.AALabel lblTimeIndep;
        private TALRETRA.CustomControls.AATextBox txtUniqueSymbolDefault;
        private TALRETRA.CustomControls.AALabel lblFilterDefaultBy;
        private TALRETRA.CustomControls.AATextBox txtTimeIndep;
        private TALRETRA.CustomControls.AALabel lblUniqueId;
        private TALRETRA.CustomControls.AATextBox txtUniqueSymbol;
        private TALRETRA.CustomControls.AABrowseControl brwPathColumn;
        private System.Windows.Forms.Panel pnlFileParameters;
        private TALRETRA.CustomControls.AATextBox txtFileName;
        private TALRETRA.CustomControls.AACommandButton cmdBrwsPath;
        private TALRETRA.CustomControls.AATextBox txtPath;
        private TALRETRA.CustomControls.AALabel lblLoggerPath;
        private TALRETRA.CustomControls.AALabel lblLoggerFileName;
        private TALRETRA.CustomControls.AALabel cmdColumnsRemove;
        private TALRETRA.CustomControls.AARadioButton rdbHistorian;
        private TALRETRA.CustomControls.AAPanel panelNew;
        private TALRETRA.CustomControls.AALineControl lineControl1;
        private TALRETRA.CustomControls.AARadioButton rdbCompute;
        private TALRETRA.CustomControls.AALabel lblnewTypeSelection;

    }
}
