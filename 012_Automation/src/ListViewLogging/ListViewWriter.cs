/*
 * Writes event log lines into a two-column ListView on the thread that owns it, saves the list to
 * a text file, and appends to a plain log file instead when the event log window is switched off.
 * Write stores the target, message and image index in fields and then invokes WriteEntry
 * synchronously through the control, so WriteEntry reads those fields rather than parameters.
 * GlobalVars supplies the settings: ShowEventLog chooses between list view and file, and
 * LogFileName and HeaderSetting name the file and fill its header.
 */
using System;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Runtime.Remoting.Messaging;
using Automation.EventWatcher.App.Global;
using LocalizedStrings;

namespace ListViewLogging
{
    class ListViewWriter
    {
        /// <summary>
        /// Set by Write or the second constructor; Clear and Save use whichever list was last
        /// written to, so they need an earlier Write.
        /// </summary>
        ListView listView;
        String logMessage;
        private int imgIndex;
        public ListViewWriter() 
        { }
        public ListViewWriter(ListView view, String message, int imageIndex)
        {
            this.listView = view;
            this.logMessage = message;
            this.imgIndex = imageIndex;
        }
        /// <summary>
        /// This Method will call internal method to write to event log window that is visible to the 
        /// user who has started the Event Watcher application
        /// </summary>
        public void Write(ListView view, String message, int imageIndex)
        {
            listView = view;
            logMessage = message;
            imgIndex = imageIndex;
            // Invoke blocks until WriteEntry finishes on the control's thread.
            listView.Invoke(new UpdateHandler(WriteEntry));
        }
        /// <summary>
        /// This method helps to clear the event log window
        /// </summary>
        public void Clear()
        {
            listView.Items.Clear();
        }
        /// <summary>
        /// This method helps to save the event log data to a log file
        /// </summary>
        public string Save(String filePath)
        {
            try
            {
                // Ten header lines come first, followed by one line per row at index i + 10; e.g.
                // 3 rows fill slots 10 to 12 of a 14-slot array.
                String[] outPut = new String[listView.Items.Count + 11];
                outPut[0] = StringTable.GetString(22642);
                outPut[1] = StringTable.GetString(22840);
                outPut[2] = StringTable.GetString(22922);
                outPut[3] = StringTable.GetString(22978) + DateTime.Now.ToString();
                outPut[4] = StringTable.GetString(23020) + Environment.OSVersion.Platform.ToString() + StringTable.GetString(23060) + Environment.OSVersion.Version.Build.ToString();
                outPut[5] = StringTable.GetString(23066) + Environment.Version.Major.ToString();
                outPut[6] = "";
                outPut[7] = StringTable.GetString(23094);
                outPut[8] = StringTable.GetString(23324);
                outPut[9] = StringTable.GetString(23558);

                for (int i = 0; i <= listView.Items.Count - 1; i++)
                    outPut[i + 10] = String.Format(StringTable.GetString(23758), listView.Items[i].Text, listView.Items[i].SubItems[1].Text);

                // Overwrites any existing file; the empty return means success, and the catch
                // returns the exception message, which Logger.saveLog passes on.
                System.IO.File.WriteAllLines(filePath, outPut);
                return "";
            }
            catch (Exception ex)
            {
                Automation.Common.Log.Write(Automation.Common.Log.Modules.EventWatcher, Automation.Common.Log.LogTypes.Debug, StringTable.GetString(23776), string.Empty, ex);
                return ex.Message;
            }
        }
        private delegate void UpdateHandler();
        private void WriteEntry()
        {
            // locked records whether the monitor is held, so the catch releases it only when it
            // was taken.
            bool locked = false;
            try
            {
                Monitor.Enter(this);
                locked = true;
                if (global::Automation.EventWatcher.App.Global.GlobalVars.ShowEventLog == true)
                {

                    // Columns are built once, on the first entry to a list without columns; e.g. a
                    // 500-pixel list gets widths 89 and 396.
                    if (listView.Columns.Count <= 0)
                    {
                        listView.View = View.Details;
                        listView.FullRowSelect = true;
                        listView.MultiSelect = false;
                        listView.HideSelection = false;
                        listView.Columns.Clear();
                        listView.Columns.Add(StringTable.GetString(23794));
                        listView.Columns.Add(StringTable.GetString(23816));

                        listView.Columns[0].Width = Convert.ToInt32(listView.Width * 0.1789);
                        listView.Columns[1].Width = Convert.ToInt32(listView.Width * 0.7927); 
                    }
                    // Row text is the current time with the caller's image index; rows with index
                    // 0 are red and all others black.
                    System.Windows.Forms.ListViewItem item = listView.Items.Add(DateTime.Now.ToString(), imgIndex);
                    if (imgIndex == 0)
                    {
                        item.ForeColor = Color.Red;
                    }
                    else
                    {
                        item.ForeColor = Color.Black;
                    }
                    item.SubItems.Add(logMessage);
                    // Selecting, focusing and scrolling to the new row keeps the latest entry in
                    // view.
                    item.Selected = true;
                    item.Focused = true;
                    item.EnsureVisible();
                }
                else
                {
                    // The path is the startup folder plus a separator string plus LogFileName; a
                    // missing file is created and given a header block first.
                    if (File.Exists(Application.StartupPath + StringTable.GetString(23854) + Automation.EventWatcher.App.Global.GlobalVars.LogFileName) == false)
                    {
                        using (FileStream fs =
        System.IO.File.Create(Application.StartupPath + StringTable.GetString(23860) + Automation.EventWatcher.App.Global.GlobalVars.LogFileName))
                        using (StreamWriter sw = new StreamWriter(fs))
                        {

                        sw.WriteLine(StringTable.GetString(23866));
                        sw.WriteLine(StringTable.GetString(24064) + global::Automation.EventWatcher.App.Global.GlobalVars.HeaderSetting);
                        sw.WriteLine(StringTable.GetString(24096));
                        sw.WriteLine(StringTable.GetString(24152) + DateTime.Now.ToString());
                        sw.WriteLine(StringTable.GetString(24194) + Environment.OSVersion.Platform.ToString() + StringTable.GetString(24234) + Environment.OSVersion.Version.Build.ToString());
                        sw.WriteLine(StringTable.GetString(24240) + Environment.Version.Major.ToString());
                        sw.WriteLine("");
                        sw.WriteLine(StringTable.GetString(24268));
                        sw.WriteLine(StringTable.GetString(24498));
                        sw.WriteLine(StringTable.GetString(24732));
                        sw.Close();
                        fs.Close();
                        }

                    }
                    // Every entry is appended as a timestamped line, whether the file was just
                    // created or already existed.
                    using (StreamWriter sw1 = System.IO.File.AppendText(System.Windows.Forms.Application.StartupPath + StringTable.GetString(24932) + Automation.EventWatcher.App.Global.GlobalVars.LogFileName))
                    {
                    sw1.WriteLine(DateTime.Now.ToString() + StringTable.GetString(24938) + logMessage);
                    sw1.Close();
                    }
                }
                locked = false;
                Monitor.Exit(this);
                // The sleep runs after the lock is released but still on the control's thread,
                // pausing that thread 100 ms per entry.
                System.Threading.Thread.Sleep(100);
            }
            catch (Exception ex)
            {
                if (locked) Monitor.Exit(this);
                Automation.Common.Log.Write(Automation.Common.Log.Modules.EventWatcher, Automation.Common.Log.LogTypes.Debug, StringTable.GetString(24954), string.Empty, ex);
            }
        }
    }
}
