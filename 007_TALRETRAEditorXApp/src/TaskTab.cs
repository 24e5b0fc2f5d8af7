/*
 * Shows one open task as a fixed 120 by 30 tab inside a MultiTaskViewControl, with a text label
 * shortened to fit and a small close button. A left click on the tab or label activates it. Unless
 * the parent is debugging, activation raises BeforeTabChanged with the parent's current active
 * tab, clears IsActive on every sibling, marks this tab active and raises OnTaskActivate. The
 * close button raises OnClosing only while the parent holds more than one tab. Theme and images
 * load on the Load event. Parent is cast to MultiTaskViewControl and siblings to TaskTab
 * throughout.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using TALRETRA.CustomControls;
using Automation.Common;
using Automation.Core.TaskModel;
using Automation.Theme;
using TALRETRA.EditorX.Controller;

namespace TALRETRA.EditorX.App
{
    public class TaskTab : UserControl
    {
        bool isActive;
        Image tabBackgroundImg;
        Image tabBackgroundImgActive;
        Image closeButtonImage;
        /// <summary>
        /// Position number kept by callers and by UpdateTaskLabelIndexes; it is compared with the
        /// parent's active tab to decide whether a closing tab was the active one.
        /// </summary>
        int index;
        bool isTaskUnSaved = false;
        /// <summary>
        /// Full untruncated text; the label may show a shortened copy.
        /// </summary>
        string text = string.Empty;
        /// <summary>
        /// Owned by this instance and disposed in Dispose; the IsActive setter switches the label
        /// between the two.
        /// </summary>
        Font normalTabFont = new Font("TabFontName", 8f, FontStyle.Regular);
        Font activeTabFont = new Font("TabFontName", 8f, FontStyle.Bold);
        Color normalBackgroundColor = Color.FromArgb(238, 238, 230);
        Color activeBackgroundColor = Color.FromArgb(221, 221, 204);
        Automation.Core.TaskModel.Task task;

        /// <summary>
        /// Custom event delegate for task activate 
        /// </summary>
        /// <param name="tasklabel"></param>
        public delegate void TaskActivateDelegate(TaskTab tasklabel);

        /// <summary>
        /// Backing delegates for the custom events; each stays null until something subscribes,
        /// which the Raise methods check.
        /// </summary>
        TaskActivateDelegate onTaskActivate;

        public delegate bool ClosingDelegate(TaskTab tasklabel);

        ClosingDelegate onClosing;

        public delegate void TabChanged(TaskTab activeTab);
        TabChanged beforeTabChanged = null;

        /// <summary>
        /// Status object per tab, replaced with a new instance in LoadImages.
        /// </summary>
        TaskViewerStatus taskViewerStatus;
        /// <summary>
        /// Tooltip of the task tab.
        /// </summary>
        string taskToolTip = string.Empty;

        /// <summary>
        /// The theme last read
        /// </summary>
        private ITheme theme;

        private IContainer components;
        private AALabel taskLabel;
        /// <summary>
        /// Public so the parent can hide it when only one tab remains.
        /// </summary>
        public PictureBox pctClose;
        private ToolTip toolTip;

        public TaskTab()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Gets or sets the index of the task tab.
        /// </summary>
        public int Index
        {
            get { return index; }
            set { index = value; }
        }

        /// <summary>
        /// Gets or sets the close button image.
        /// </summary>
        public Image CloseButtonImage
        {
            get { return closeButtonImage; }
            set
            {
                closeButtonImage = value;
            }

        }


        /// <summary>
        /// Callback function instance of delegate when task gets activated
        /// </summary>
        public event TaskActivateDelegate OnTaskActivate
        {
            add { onTaskActivate += value; }
            remove { onTaskActivate -= value; }
        }


        public event ClosingDelegate OnClosing
        {
            add { onClosing += value; }
            remove { onClosing -= value; }
        }
        public event TabChanged BeforeTabChanged
        {
            add { beforeTabChanged += value; }
            remove { beforeTabChanged -= value; }
        }
        /// <summary>
        /// Flag used to represent whether task is saved or not.
        /// </summary>
        public bool IsTaskUnSaved
        {
            get { return isTaskUnSaved; }
            set
            {
                isTaskUnSaved = value;

            }
        }

        /// <summary>
        /// Task associated with the label
        /// </summary>
        public Automation.Core.TaskModel.Task Task
        {
            get { return task; }
            set
            {
                task = value;
            }
        }

        /// <summary>
        /// Gets or sets the text of the task tab.
        /// </summary>
        new public string Text
        {
            get { return text; }
            set
            {
                // Sets the full text first, then trims one character at a time while the measured
                // width plus 10 exceeds the label width; with the designer label width of 96, the
                // text must measure at most 86 pixels. After the first trim the measurement
                // includes the trailing "...", so the kept text leaves room for it.
                taskLabel.Text = value;
                Size size = TextRenderer.MeasureText(value, taskLabel.Font);
                bool op = false;
                while (size.Width + 10 > taskLabel.Width)
                {
                    taskLabel.Text = taskLabel.Text.Substring(0, taskLabel.Text.Length - 1);
                    size = TextRenderer.MeasureText(taskLabel.Text + "...", taskLabel.Font);
                    op = true;
                }
                // The unsaved "*" marker is added only when the text was shortened; IsTaskUnSaved
                // must be set before Text for it to appear.
                if (op)
                {
                    if (IsTaskUnSaved)
                    {
                        taskLabel.Text += "*...";
                    }
                    else
                    {
                        taskLabel.Text += "...";
                    }
                }
                // The getter returns this full value, which MultiTaskViewControl compares when
                // matching tabs.
                text = value;
            }
        }


        #region Event Handlers
        private void TaskLabel_Load(object sender, EventArgs e)
        {
            // The theme is applied before the images load; Invoke runs LoadImages on the tab's own
            // thread and waits for it to finish.
            ApplyTheme();
            this.Invoke(new MethodInvoker(LoadImages));
        }

        private void ApplyTheme()
        {
            // Creates and loads the default theme only when none is stored, then applies it to
            // this tab through a new ThemeManager on every call.
            if (null == theme)
            {
                theme = new Theme();
                theme.LoadFile("default.xml");
            }

            IThemeManager manager = new ThemeManager();
            manager.SetTheme(theme);
            manager.ApplyTheme(this);
        }

        private void TaskLabel_MouseClick(object sender, MouseEventArgs e)
        {
            // Hooked to both the tab and its label, so a left click on either activates it; other
            // buttons are ignored.
            if (e.Button == MouseButtons.Left)
            {
                TabActivate();
            }
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Loads the required images.
        /// </summary>
        private void LoadImages()
        {
            TabBackgroundImg = Automation.Common.Routines.GetImage("ButtonRollOver.png");
            TabBackgroundImgActive = Automation.Common.Routines.GetImage("ButtonDown.png");
            closeButtonImage = Automation.Common.Routines.GetImage("TaskBarDeleteButton.png");
            // Must follow the image assignments because the IsActive setter reads them to pick the
            // background; it also switches the label to the normal font.
            IsActive = false;
            this.Margin = new Padding(0, 0, 0, 0);
            pctClose.Image = closeButtonImage;
            // Replaces any TaskViewerStatus set before the tab loaded.
            taskViewerStatus = new TaskViewerStatus();
            toolTip.SetToolTip(pctClose, AppMessages.TOOLTIP_TASK_CLOSE);
        }
        
        /// <summary>
        /// Method for activating the task once it is clicked and also maintaining status container per task.
        /// </summary>
        public void TabActivate()
        {
            // Clicking an already active tab does nothing, and during debugging the switch is
            // refused without any event. The before-change event runs first, so its handlers
            // receive the previously active tab, which this method does not replace in the parent.
            if (!IsActive)
            {
                if (((MultiTaskViewControl)this.Parent).IsDebugStarted)
                {
                    return;
                }
                RaiseBeforeTabChanged();
                DeactivateOtherTaskLabels();
                IsActive = true;
                RaiseOnTaskActivate();
            }
        }

        /// <summary>
        /// Deactivating other TaskLabels other than the current one.
        /// </summary>
        private void DeactivateOtherTaskLabels()
        {
            // Clears every sibling, this tab included; TabActivate sets this tab active
            // afterwards.
            foreach (Control c in Parent.Controls)
            {
                ((TaskTab)c).IsActive = false;
            }    
           
        }


        /// <summary>
        /// This method is used make the tab visible and to and set the state button states.
        /// </summary>
        public void Show()
        {
            // Calls made through a TaskTab reference run this instead of Control.Show, so the tab
            // is activated rather than only made visible.
            TabActivate();
        }

        /// <summary>
        /// Raises the closing event.
        /// </summary>
        public bool RaiseClosing()
        {
            try
            {
                // Returns the handler's answer, or false when there is no handler or it throws;
                // with several handlers the last one's result is returned.
                if (onClosing != null)
                    return onClosing(this);
                else
                    return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// This method is used to update task label indexes.
        /// </summary>
        public void UpdateTaskLabelIndexes()
        {
            try
            {
                // Renumbers the tabs after this one as if this tab were already removed, assuming
                // each Index equals its child position. With four tabs indexed 0 to 3 and this tab
                // at 1, tempIndx is 2, and the tabs at positions 2 and 3 get Index 1 and 2.
                int tempIndx = Index + 1;
                bool isActiveTaskLabelChanged = false;
                // If the parent has no active tab, this comparison throws and the catch below
                // skips all renumbering.
                if (Index == ((MultiTaskViewControl)this.Parent).ActiveTasklabel.Index)
                {
                    isActiveTaskLabelChanged = true;
                }
                else
                {
                    isActiveTaskLabelChanged = false;
                }
                for (int count = tempIndx; count < ((Panel)(this.Parent)).Controls.Count; count++)
                {
                    ((TaskTab)(this.Parent.Controls[count])).Index = count - 1;
                }
                // When this tab was the active one, activation passes to its left neighbour at
                // position Index - 1, or to position 1 when this is the first tab; only IsActive
                // and the parent's ActiveTasklabel change, and no event is raised.
                if (isActiveTaskLabelChanged)
                {
                    if (tempIndx > 1)
                    {
                        ((TaskTab)(this.Parent.Controls[tempIndx - 2])).IsActive = true;
                        ((MultiTaskViewControl)this.Parent).ActiveTasklabel = ((TaskTab)(this.Parent.Controls[tempIndx - 2]));
                    }
                    else if (tempIndx == 1)
                    {
                        ((TaskTab)(this.Parent.Controls[1])).IsActive = true;
                        ((MultiTaskViewControl)this.Parent).ActiveTasklabel = ((TaskTab)(this.Parent.Controls[1]));
                    }
                }
            }
            catch
            {
                // ignored
            }
        }


        /// <summary>
        /// This method is used to invoke task activate event.
        /// </summary>
        private void RaiseOnTaskActivate()
        {
            if (onTaskActivate != null)
            {
                onTaskActivate(this);
            }
        }

        /// <summary>
        /// This method is used to invoke task activate event.
        /// </summary>
        private void RaiseOnTaskActivate(TaskTab tasklabel)
        {
            // Overload that reports the given tab instead of this one.
            if (onTaskActivate != null)
            {
                onTaskActivate(tasklabel);
            }
        }

        /// <summary>
        /// This method is used to handle clicking of close button in task label.
        /// </summary>
        private void pctClose_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Left)
                {
                    // With several tabs, closing is refused during debugging with an information
                    // message; otherwise OnClosing is raised and its result is not used here. With
                    // a single tab, the button only raises OnTaskActivate when the tab is
                    // inactive, without BeforeTabChanged and without changing IsActive.
                    if (this.Parent.Controls.Count > 1)
                    {
                        if (((MultiTaskViewControl)this.Parent).IsDebugStarted)
                        {
                            MessageBox.Show(AppMessages.MSG_CLOSE_DURING_DEBUG, AppConstants.ElveRoTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }
                        RaiseClosing();
                    }
                    else
                    {
                        if (!isActive)
                        {
                            RaiseOnTaskActivate();
                        }
                    }
                }
            }
            catch
            {
            }
        }


        /// <summary>
        /// This method is used to invoke the event to notify task change.
        /// </summary>
        private void RaiseBeforeTabChanged()
        {
            // Skipped when nobody subscribed or when the parent has no active tab yet, as on the
            // first activation.
            if (beforeTabChanged != null && ((MultiTaskViewControl)this.Parent).ActiveTasklabel != null)
            {
                beforeTabChanged(((MultiTaskViewControl)this.Parent).ActiveTasklabel);
            }
        }


        private void TaskLabel_Click(object sender, EventArgs e)
        {
            // Focuses the tab on any label click; activation is handled separately by the
            // MouseClick handler.
            this.Focus();
        }

        #endregion

        #region Properties

        private Image TabBackgroundImg
        {
            get { return tabBackgroundImg; }
            set { tabBackgroundImg = value; }
        }

        private Image TabBackgroundImgActive
        {
            get { return tabBackgroundImgActive; }
            set { tabBackgroundImgActive = value; }
        }

        /// <summary>
        /// Gets or sets the task viewer status.
        /// </summary>
        public TaskViewerStatus TaskViewerStatus
        {
            get { return taskViewerStatus; }
            set { taskViewerStatus = value; }
        }

        /// <summary>
        /// Represents whether the task label is active or not.
        /// </summary>
        public bool IsActive
        {
            get { return isActive; }
            set
            {
                // Both images are null until LoadImages has run, so earlier calls leave no
                // background image.
                this.BackgroundImage = (value ? TabBackgroundImgActive : TabBackgroundImg);
                taskLabel.Font = (value ? activeTabFont : normalTabFont);
                isActive = value;
            }
        }

        /// <summary>
        /// Gets or sets the tooltip of the task tab.
        /// </summary>
        new public string TabToolTip
        {
            set
            {
                // Set on both the label and the tab, because a tooltip shows only over the control
                // it is attached to.
                taskToolTip = value;
                toolTip.SetToolTip(taskLabel, value);
                toolTip.SetToolTip(this, value);
            }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The two tab fonts are created by this instance, so they are released here.
            if (disposing)
            {
                normalTabFont.Dispose();
                activeTabFont.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The label spans x 6 to 102 and the close button sits at 104 to 114, inside the fixed
        /// 120-pixel width that MultiTaskViewControl divides by.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.pctClose = new PictureBox();
            this.toolTip = new ToolTip(this.components);
            this.taskLabel = new AALabel();
            ((ISupportInitialize)(this.pctClose)).BeginInit();
            this.SuspendLayout();
            // 
            // pctClose
            // 
            this.pctClose.BackColor = Color.Transparent;
            this.pctClose.Cursor = Cursors.Hand;
            this.pctClose.Location = new Point(104, 5);
            this.pctClose.Name = "pctClose";
            this.pctClose.Size = new Size(10, 10);
            this.pctClose.SizeMode = PictureBoxSizeMode.Zoom;
            this.pctClose.TabIndex = 1;
            this.pctClose.TabStop = false;
            this.pctClose.MouseClick += new MouseEventHandler(this.pctClose_MouseClick);
            // 
            // taskLabel
            // 
            this.taskLabel.BackColor = Color.FromArgb(238, 238, 230);
            this.taskLabel.DoNotChangeFont = false;
            this.taskLabel.Font = new Font(Automation.Util.FontConfig.FontFamily, 8f);
            this.taskLabel.ForeColor = Color.Black;
            this.taskLabel.IsUnicodeSupportOn = false;
            this.taskLabel.Location = new Point(6, 8);
            this.taskLabel.Name = "taskLabel";
            this.taskLabel.Size = new Size(96, 16);
            this.taskLabel.TabIndex = 0;
            this.taskLabel.Text = "taskLabel";
            this.taskLabel.Click += new EventHandler(this.TaskLabel_Click);
            this.taskLabel.MouseClick += new MouseEventHandler(this.TaskLabel_MouseClick);
            // 
            // TaskTab
            // 
            this.BackColor = Color.FromArgb(209, 167, 119);
            this.Controls.Add(this.pctClose);
            this.Controls.Add(this.taskLabel);
            this.MaximumSize = new Size(120, 30);
            this.MinimumSize = new Size(120, 30);
            this.Name = "TaskTab";
            this.Size = new Size(120, 30);
            this.Load += new EventHandler(this.TaskLabel_Load);
            this.MouseClick += new MouseEventHandler(this.TaskLabel_MouseClick);
            ((ISupportInitialize)(this.pctClose)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
