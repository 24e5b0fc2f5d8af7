/*
 * Shows a folder's task files, or any files matching an extension list, as rows in a details-view
 * list, and deletes a chosen file from disk. FillListViewWithItems builds the columns from an XML
 * file on first use. It then opens each task read-only and writes its properties into sub-items,
 * looking up each task's hot key through the shared TriggerCollection. Each row keeps its folder
 * in Tag and its file name in Text, and DeleteTask joins the two to find the file to delete. When
 * Global.runtimeInstance is true, both fill methods and the column setup return at once.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using TALRETRA.CustomControls;
using Automation.Common;
using Automation.Core.TaskModel;
using Automation.EventWatcherLibrary.Triggers;
using Automation.Resources;
using Helpers;

namespace TALRETRA.Main
{
    public class TaskListViewControl : AAListView
    {
        #region Colours
        /// <summary>Back colour of selected rows (drawn when the list draws its rows itself).</summary>
        public Color SelectionColor { get; set; } = SystemColors.Highlight;

        /// <summary>Colour of the rows' text.</summary>
        public Color TextColor
        {
            // TextColor is another name for ForeColor, so setting either one changes both.
            get { return ForeColor; }
            set { ForeColor = value; }
        }

        /// <summary>
        /// A selected cell is painted by hand: it is filled with SelectionColor, and its text is
        /// drawn in TextColor, vertically centred, left-aligned and cut with an ellipsis when too
        /// wide. Unselected cells use the base drawing, so only the selection look changes.
        /// </summary>
        protected override void OnDrawSubItem(DrawListViewSubItemEventArgs e)
        {
            if (e.Item.Selected)
            {
                using (SolidBrush brush = new SolidBrush(SelectionColor))
                    e.Graphics.FillRectangle(brush, e.Bounds);
                TextRenderer.DrawText(e.Graphics, e.SubItem.Text, Font, e.Bounds, TextColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
                return;
            }
            base.OnDrawSubItem(e);
        }
        #endregion

        /// <summary>
        /// In virtual mode the rows come from VirtualListSize, so clearing the list removes its columns only (Mono
        /// refuses Items.Clear on a virtual list).
        /// </summary>
        public new void Clear()
        {
            if (VirtualMode)
                Columns.Clear();
            else
                base.Clear();
        }

        #region Private Data Members
        /// <summary>
        /// Holds the files found by the last fill; each fill replaces the array.
        /// </summary>
        private FileInfo[] mTasks;
        private int colSortIdx;
        #endregion

        #region Private Members

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// GetHotKeyForTask queries this collection, and both constructors create it, so it is set
        /// once the control is built.
        /// </summary>
        TriggerCollection triggerCollection;
        #endregion

        #region Public Constructor

        /// <summary>
        /// Only this constructor sets the Arial font, Details view, full-row single selection and
        /// grid lines; the container overload leaves the base defaults in place.
        /// </summary>
        public TaskListViewControl()
        {
            // This call is required by the Windows.Forms Designer.
            colSortIdx = -1;
            InitializeComponent();
            Font = new System.Drawing.Font("Arial", 8.25F);
            this.View = System.Windows.Forms.View.Details;
            this.FullRowSelect = true;
            this.MultiSelect = false;
            this.GridLines = true;

            triggerCollection = new TriggerCollection();
        }

        public TaskListViewControl(System.ComponentModel.IContainer container)
        {
            // This call is required by the Windows.Forms Designer.
            colSortIdx = -1;
            InitializeComponent();
            triggerCollection = new TriggerCollection();
            // Adding the control to the container ties its disposal to the container's.
            container.Add(this);
        }

        #endregion

        #region Public Method
        /// <summary>
        /// Deletes the selected Task from the ListView on Deletion choice.
        /// </summary>
        public void DeleteTask()
        {
            try
            {
                // With no selection the first row is used, and an empty list makes the index
                // throw, which the catch logs. The path is Tag (the row's folder), then a
                // backslash, then Text (the file name).
                string FilePath = ((this.SelectedIndices.Count > 0) ? this.Items[this.SelectedIndices[0]].Tag.ToString() + @"\" + this.Items[this.SelectedIndices[0]].Text : this.Items[0].Tag.ToString() + @"\" + this.Items[0].Text);
                string fileName = ((this.SelectedIndices.Count > 0) ? this.Items[this.SelectedIndices[0]].Text : this.Items[0].Text);
                DialogResult res;
                res = MessageBox.Show("Are you sure you want to delete the file " + fileName + "? This cannot be undone.", UiStrings.ProductTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (res == DialogResult.Yes)
                {
                    // Only the file on disk is removed; its row stays in the list until the next
                    // fill.
                    File.Delete(FilePath);
                }
            }
            catch (Exception ex)
            {
                // Any failure is logged rather than shown, for example an empty list, a row
                // without a Tag, or a file that cannot be deleted.
                Automation.Common.Log.Write(Automation.Common.Log.Modules.WorkspaceControlBase, Automation.Common.Log.LogTypes.Error, "Unable to delete task.", string.Empty, ex);
            }
        }

        /// <summary>
        /// Fills the TaskListView with Tasks.
        /// </summary>
        /// <param name="path"> Directory Path.</param>
        /// <param name="filter"> Filter string for file search.</param>
        // After creating control it is required to call this function. 
        public void FillListViewWithItems(string path, string filter)
        {
            if (Global.runtimeInstance == true)
                return;
            // Columns are built on the first fill only, and later fills reuse them.
            if (Columns.Count == 0)
            {
                InitializeColumn();
            }
            // A folder that does not exist leaves the current rows untouched.
            if (System.IO.Directory.Exists(path))
            {
                DirectoryInfo dir = new DirectoryInfo(path);
                // Only the top folder is searched, and filter goes straight to GetFiles as a
                // wildcard pattern.
                mTasks = dir.GetFiles(filter, SearchOption.TopDirectoryOnly);
                Items.Clear();
                foreach (FileInfo item in mTasks)
                {
                    Task task = new Task(item.FullName, Automation.Core.Shared.Enums.TaskOpenModes.ReadOnly);
                    // A task that reports an error on opening gets no row.
                    if (string.IsNullOrEmpty(task.LastErrorMessage))
                    {
                        ListViewItem taskItem = new ListViewItem(item.Name.ToString());
                        // When Properties is null, the row carries only the file name and no Tag.
                        if (task.Properties != null)
                        {
                            taskItem.SubItems.Add("Task");
                            // RepeatType values 0–3 map to None, Times, Always and Until; for
                            // example, type 1 with RepeatTimes 5 shows "Times (5)".
                            switch (task.Properties.RepeatType)
                            {
                                case 0:
                                    {
                                        taskItem.SubItems.Add("None");
                                        break;
                                    }
                                case 1:
                                    {
                                        taskItem.SubItems.Add("Times (" + task.Properties.RepeatTimes + ")");
                                        break;
                                    }
                                case 2:
                                    {
                                        taskItem.SubItems.Add("Always");
                                        break;
                                    }
                                case 3:
                                    {
                                        taskItem.SubItems.Add("Until  (" + task.Properties.RepeatTimes + ")");
                                        break;
                                    }
                            }
                            taskItem.SubItems.Add(task.Properties.Status);

                            if (string.IsNullOrEmpty(task.Properties.LastRunTime))
                            {
                                taskItem.SubItems.Add(string.Empty);
                            }
                            else
                            {
                                taskItem.SubItems.Add(task.Properties.LastRunTime);
                            }
                            taskItem.SubItems.Add(task.Properties.Description);
                            if (string.IsNullOrEmpty(task.Properties.Created))
                            {
                                taskItem.SubItems.Add(string.Empty);
                            }
                            else
                            {
                                taskItem.SubItems.Add(task.Properties.Created);
                            }

                            // The hot key shown comes from the trigger collection, not from the
                            // task file, and it overwrites Properties.HotKey before being
                            // displayed.
                            task.Properties.HotKey = GetHotKeyForTask(task.FilePath);
                            taskItem.SubItems.Add(task.Properties.RunDuration);
                            taskItem.SubItems.Add(task.Properties.TotalClicks.ToString());
                            taskItem.SubItems.Add(task.Properties.FileSize.ToString());
                            // ReplaySpeedType values 0, 1 and 2 become Normal Speed, Idle Time
                            // Reduction and Idle Time Removal.
                            switch (task.Properties.ReplaySpeedType)
                            {
                                case 0:
                                    taskItem.SubItems.Add("Normal Speed");
                                    break;
                                case 1:
                                    taskItem.SubItems.Add("Idle Time Reduction");
                                    break;
                                case 2:
                                    taskItem.SubItems.Add("Idle Time Removal");
                                    break;
                            }
                            taskItem.SubItems.Add(task.Properties.HotKey);
                            taskItem.SubItems.Add(task.Properties.Schedule);
                            // DeleteTask later joins this folder with the row text to rebuild the
                            // file path.
                            taskItem.Tag = item.Directory.ToString();
                        }
                        Items.Add(taskItem);
                        // Each task is closed once its values have been copied into the row.
                        task.Close();
                    }
                }
              
            }
        }

        

        /// <summary>
        /// Returns the key of the first hot-key trigger registered for the task, or an empty string
        /// when there is none or the lookup fails.
        /// </summary>
        public string GetHotKeyForTask(String taskFilePath)
        {
            String taskHotKey = String.Empty;
            try
            {       
                string appPath = Routines.GetApplicationPath();//task file path will be always inside application path root
                // Triggers are keyed by the path relative to the application folder, and the +1
                // drops the separator. With application path C:\App and task C:\App\Tasks\a.tsk,
                // the key is Tasks\a.tsk. A path shorter than the application path throws, and the
                // catch leaves the result empty.
                string relativeTaskFilePath = taskFilePath.Substring(appPath.Length + 1);
                ITrigger[] triggers = triggerCollection.GetCollection(TriggerType.HotKeyTrigger, relativeTaskFilePath);
                if ((triggers != null) && (triggers.Length > 0))
                {
                    // When several triggers match, only the first one counts.
                    HotKeyTrigger activeTrigger = (HotKeyTrigger)triggers[0];
                    return activeTrigger.Key;
                }
            }
            catch (Exception e)
            {
                Automation.Common.Log.Write(Automation.Common.Log.Modules.WorkspaceControlBase, Automation.Common.Log.LogTypes.Error, "Unable to get Hotkey of the Task.", string.Empty, e);
            }
            return taskHotKey;
        }
        /// <summary>
        /// Lists every file in the top folder whose extension appears in filter, with its type
        /// description, its last write time and an empty column. Unlike FillListViewWithItems, it
        /// builds no columns and opens no files.
        /// </summary>
        public void FillServerCommListViewItems(string path, string filter)
        {
            if (Global.runtimeInstance == true)
                return;
            DirectoryInfo dir = new DirectoryInfo(path);
            mTasks = dir.GetFiles("*.*", SearchOption.TopDirectoryOnly);
            Items.Clear();
            foreach (FileInfo item in mTasks)
            {
                string extension = Path.GetExtension(item.FullName);
                // filter holds entries written as a backslash, the extension and a semicolon. For
                // example, with filter \.xml;\.txt; the file a.xml gives .xml, which matches
                // \.xml;. An empty filter lets every file through, and the last entry needs its
                // trailing semicolon to match.
                if (filter.Contains(@"\" + extension + ";")||filter==string.Empty)
                {
                    ListViewItem taskItem = new ListViewItem(item.Name.ToString());
                    FileTypeResolver objSection = new FileTypeResolver();
                    string Sectype= objSection.GetFileTypeDescription(item.Name);                   
                    taskItem.SubItems.Add(Sectype);
                    taskItem.SubItems.Add(item.LastWriteTime.ToString());
                    taskItem.SubItems.Add("");
                    // Tag holds the folder here as well, so DeleteTask also works on these rows.
                    taskItem.Tag = item.Directory.ToString();
                    Items.Add(taskItem);
                }
            }
        }

        #endregion

        #region Private Method

        /// <summary>
        /// Initializes the columns for the control from resource xml.
        /// </summary>
        private void InitializeColumn()
        {
            if (Global.runtimeInstance == true)
                return;
            try
            {
                // Column names and widths come from this XML file in the application folder's
                // XMLData directory; if the file is missing, no columns are added.
                String fPath = Routines.GetApplicationPath()+@"\XMLData\.ClassicViewconfigure.xml";//read classic view config xml which is persistent not the UI one
                if (File.Exists(fPath))
                {
                    XmlDocument doc = new XmlDocument();
                    // With no resolver, external DTDs and entities referenced by the file are not
                    // fetched.
                    doc.XmlResolver = null;
                    doc.Load(fPath);
                    // Only the first ColumnHeader element in the document is used. Each of its
                    // children becomes one column, in document order, built from its Name and
                    // Width attributes. A child lacking either attribute throws; the catch logs
                    // it, and the columns added so far are kept.
                    XmlNode node = doc.SelectSingleNode("//ColumnHeader");
                    if (node != null)
                    {
                        foreach (XmlNode column in node.ChildNodes)
                        {
                            XmlAttribute name = column.Attributes["Name"];
                            XmlAttribute width = column.Attributes["Width"];
                            ColumnHeader colHeader;
                            colHeader = new ColumnHeader();
                            colHeader.Text = name.Value;
                            colHeader.Name = colHeader.Text;
                            colHeader.Width = Convert.ToInt32(width.Value);
                            Columns.Add(colHeader);
                        }
                        // Column 0 keeps its XML width, and the other columns share what is left
                        // after 250 pixels. For example, a 1000-pixel list with 6 columns gives
                        // each of columns 1–5 a width of (1000 − 250) / 5 = 150. With a single
                        // column the divisor is zero, and the catch logs the error.
                        int w = (this.Width - 250) / (this.Columns.Count - 1);
                        for (int i = 1; i < this.Columns.Count; i++)
                        {
                            this.Columns[i].Width = w;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Automation.Common.Log.Write(Automation.Common.Log.Modules.WorkspaceControlBase, Automation.Common.Log.LogTypes.Error, "Unable to initialize Task Column.", string.Empty, ex);
            }
        }

        /// <summary>
        /// Draws Task ListView Columns with new colors.
        /// </summary>
        /// <param name="e">A DrawListViewColumnHeaderEventArgs that represents the status of the column. </param>
        /// <param name="color">New Color of Columns.</param>
        private void Draw(DrawListViewColumnHeaderEventArgs e, Color color)
        {
            // The header is filled one pixel short of its right and bottom edges, then its text is
            // drawn in black Arial 9.
            e.Graphics.FillRectangle(new SolidBrush(color), e.Bounds.X, 0, e.Bounds.Width - 1, e.Bounds.Height - 1);
            Font font = new Font("Arial", 9, System.Drawing.FontStyle.Regular);
            try
            {
                e.Graphics.DrawString(e.Header.Text, font, Brushes.Black, e.Bounds);
            }
            finally
            {
                // The font is disposed even if drawing throws.
                if (font != null) ((IDisposable)font).Dispose();
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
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
        }
        #endregion
    }
}
