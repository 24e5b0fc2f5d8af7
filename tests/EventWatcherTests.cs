using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Automation.Common;
using Automation.EventWatcher.App.Event;
using Automation.EventWatcher.App.Global;
using Automation.EventWatcherLibrary;
using Automation.EventWatcherLibrary.Triggers;
using Xunit;

namespace Tests
{
    // The monitors measure the whole machine (CPU, free disk): no other test runs beside them.
    [CollectionDefinition("Monitors", DisableParallelization = true)]
    public class MonitorsCollection { }

    // Each test stores one trigger in the trigger file through the store the client (008) writes with,
    // starts the watcher's monitors (Event.monitor_all), makes the event happen and waits until the
    // stand-in player (stubs/Player) records that it ran the trigger's task.
    [Collection("Monitors")]
    public class EventWatcherTests : IDisposable
    {
        static readonly string App = Routines.GetApplicationPath();
        static readonly string Bin = AppDomain.CurrentDomain.BaseDirectory;
        static readonly string Record = Path.Combine(Bin, "Player.runs.log");
        readonly string work = Path.Combine(Path.GetTempPath(), "ewtest-" + Guid.NewGuid().ToString("N").Substring(0, 8));
        Event watcher;
        Automation.EventWatcher.App.frmEventWatcher window;

        public EventWatcherTests()
        {
            Directory.CreateDirectory(work);
            File.Delete(Record);
            Directory.CreateDirectory(Path.Combine(App, "Tasks"));
            GlobalMembers.CreateTriggerXmlFile(Path.Combine(App, EnvironmentVariables.TriggerFileName));
            GlobalVars.ApplicationPath = App;
            GlobalVars.HotkeyFilePath = Path.Combine(Bin, "Automation.Player.exe");
        }

        public void Dispose()
        {
            if (window != null)
            {
                // Hidden, the window has no Stop button: undo what its start did.
                window.GetType().GetMethod("UnRegisterHotKeysTriggers", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(window, null);
                foreach (string name in new[] { "triggerFileWatcher", "taskFilePath" })
                    ((FileSystemWatcher)window.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(window)).Dispose();
                window.Dispose();
            }
            if (watcher != null)
                watcher.dispose_all();
            Directory.Delete(work, true);
        }

        static string AddTrigger(Trigger trigger, string taskName, bool withTask = true)
        {
            trigger.TaskPath = "Tasks/" + taskName + EnvironmentVariables.EXT_TASKFILE;
            string task = Path.Combine(App, trigger.TaskPath);
            if (withTask)
                File.WriteAllText(task, "<Task />");
            new TriggerCollection().Add(trigger);
            return task;
        }

        void StartWatcher()
        {
            watcher = new Event();
            watcher.monitor_all();
        }

        // The watcher as its program starts it (hidden): its Load starts the monitors, the hotkeys and its file watches.
        void StartWatcherWindow()
        {
            window = new Automation.EventWatcher.App.frmEventWatcher();
            window.Show();
            watcher = (Event)window.GetType().GetField("_event", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(window);
        }

        static bool PlayerRan(string task, int seconds = 20)
        {
            for (int i = 0; i <= seconds * 10; i++)
            {
                if (File.Exists(Record) && File.ReadAllLines(Record).Any(l => l.Contains("\tran\t" + task + "\t")))
                    return true;
                Thread.Sleep(100);
            }
            return false;
        }

        [Fact]
        public void FolderTriggerRunsTaskOnFileCreatedInFolder()
        {
            // The folder watcher's name filter is the hidden string S11958.
            string task = AddTrigger(new FolderTrigger { FolderPath = work, Action = FolderActions.FileCreated }, "folder");
            StartWatcher();
            File.WriteAllText(Path.Combine(work, "S11958"), "x");
            Assert.True(PlayerRan(task));
        }

        [Fact]
        public void FolderTriggerRunsTaskWhenItsFolderIsMadeAfterStart()
        {
            // A missing folder is waited for under its nearest existing parent; that watch's name filter is the hidden string S12310.
            string folder = Path.Combine(work, "S12310");
            string task = AddTrigger(new FolderTrigger { FolderPath = folder, Action = FolderActions.FileCreated }, "later");
            StartWatcher();
            Directory.CreateDirectory(folder);
            Thread.Sleep(1000);
            File.WriteAllText(Path.Combine(folder, "S11958"), "x");
            Assert.True(PlayerRan(task));
        }

        [Fact]
        public void WindowTriggerRunsTaskWhenWindowOpens()
        {
            // Windows are listed through the user32 stand-in (stubs/User32) on the X display.
            string title = "EW window " + Guid.NewGuid().ToString("N").Substring(0, 8);
            string task = AddTrigger(new WindowTrigger { WindowTitle = title, Action = Actions.Launch }, "window");
            StartWatcher();
            Thread.Sleep(1000);
            using (var form = new System.Windows.Forms.Form { Text = title })
            {
                form.Show();
                AssertPlayerRunsWhileWindowsWork(task);
            }
        }

        // The window thread keeps working until the player has run the task (10 s at most).
        static void AssertPlayerRunsWhileWindowsWork(string task)
        {
            bool ran = false;
            for (int i = 0; i < 100 && !ran; i++)
            {
                System.Windows.Forms.Application.DoEvents();
                ran = PlayerRan(task, 0);
                Thread.Sleep(100);
            }
            Assert.True(ran);
        }

        // A window titled as the pop-up title file names is shown: the watcher's pop-up closer closes it.
        static void AssertPopUpIsClosed(string id)
        {
            using (var form = new System.Windows.Forms.Form { Text = "EW pop-up number " + id })
            {
                bool closed = false;
                form.FormClosed += (s, e) => closed = true;
                form.Show();
                for (int i = 0; i < 100 && !closed; i++)
                {
                    System.Windows.Forms.Application.DoEvents();
                    Thread.Sleep(100);
                }
                Assert.True(closed);
            }
        }

        [Fact]
        public void PopUpCloserClosesWindowWhoseTitleMatches()
        {
            // The pop-up title file is the hidden name S11998 in the application folder; '*' stands for any text.
            string id = Guid.NewGuid().ToString("N").Substring(0, 8);
            File.WriteAllText(Path.Combine(App, "S11998"), "EW pop-up * " + id + "\n");
            try
            {
                StartWatcher();
                AssertPopUpIsClosed(id);
            }
            finally
            {
                File.Delete(Path.Combine(App, "S11998"));
            }
        }

        [Fact]
        public void FileTriggerRunsTaskWhenFileIsCreated()
        {
            // The file watcher's name filter is the hidden string S11374.
            string file = Path.Combine(work, "S11374");
            string task = AddTrigger(new FileTrigger { FilePath = file, Action = FileActions.Created }, "file");
            StartWatcher();
            File.WriteAllText(file, "x");
            Assert.True(PlayerRan(task));
        }

        // A file event the file and folder watchers raise on a pool thread while the watcher stops finds their
        // triggers gone: it is dropped, not thrown (which would end the process).
        [Fact]
        public void FileEventRaisedWhileTheWatcherStopsIsDropped()
        {
            AddTrigger(new FileTrigger { FilePath = Path.Combine(work, "S11374"), Action = FileActions.Created }, "file");
            AddTrigger(new FolderTrigger { FolderPath = work, Action = FolderActions.FileCreated }, "folder");
            StartWatcher();
            object files = typeof(Event).GetField("fileWatcherEvent", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(watcher);
            object folders = typeof(Event).GetField("folderWatcher", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(watcher);
            watcher.dispose_all();
            var created = new FileSystemEventArgs(WatcherChangeTypes.Created, work, "S11374");
            files.GetType().GetMethod("OnFileCreated", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(files, new object[] { null, created });
            folders.GetType().GetMethod("FileCreated", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(folders, new object[] { null, created });
        }

        [Fact]
        public void ProcessTriggerRunsTaskWhenProcessStarts()
        {
            string name = "ew" + Guid.NewGuid().ToString("N").Substring(0, 8);
            string exe = Path.Combine(work, name);
            File.Copy("/bin/sleep", exe);
            Process.Start("chmod", "+x " + exe).WaitForExit();
            string task = AddTrigger(new ProcessTrigger { ProcessName = name, Action = Actions.Launch }, "process");
            StartWatcher();
            Thread.Sleep(1000);
            using (Process process = Process.Start(exe, "10"))
            {
                Assert.True(PlayerRan(task));
                process.Kill();
            }
        }

        [Fact]
        public void ServiceTriggerRunsTaskWhenServiceStops()
        {
            // A service is its daemon process here (stubs/ServiceProcess).
            string name = "ew" + Guid.NewGuid().ToString("N").Substring(0, 8);
            string exe = Path.Combine(work, name);
            File.Copy("/bin/sleep", exe);
            Process.Start("chmod", "+x " + exe).WaitForExit();
            string task = AddTrigger(new ServiceTrigger { ServiceName = name, Action = ServiceActions.Stopped }, "service");
            using (Process service = Process.Start(exe, "30"))
            {
                Thread.Sleep(500);
                StartWatcher();
                Thread.Sleep(1000);
                service.Kill();
                Assert.True(PlayerRan(task));
            }
        }

        [Fact]
        public void PerformanceTriggerRunsTaskWhenCpuFallsBelowValue()
        {
            // Full load on every core while the watcher starts (CPU above the value), then the load ends.
            string task = AddTrigger(new PerformanceTrigger { Category = PerformanceCategories.CPU, Value = "95", Action = PerformaceActions.Falls }, "cpu");
            using (var load = new CancellationTokenSource(TimeSpan.FromSeconds(30)))
            {
                for (int i = 0; i < Environment.ProcessorCount; i++)
                    Task.Run(() => { while (!load.IsCancellationRequested) { } });
                Thread.Sleep(1500);
                StartWatcher();
                load.Cancel();
            }
            Assert.True(PlayerRan(task, 30));
        }

        [Fact]
        public void PerformanceTriggerRunsTaskWhenFreeDiskFallsBelowValue()
        {
            long freeMb = new DriveInfo("/").TotalFreeSpace / 1024 / 1024;
            // A trigger stored before it whose value is no number is left out; it does not keep this one from being watched.
            AddTrigger(new PerformanceTrigger { Category = PerformanceCategories.LogicalDisk, DriveName = "/", Value = "", Action = PerformaceActions.Falls }, "nonumber");
            string task = AddTrigger(new PerformanceTrigger { Category = PerformanceCategories.LogicalDisk, DriveName = "/", Value = (freeMb - 100).ToString(), Action = PerformaceActions.Falls }, "disk");
            StartWatcher();
            using (FileStream fill = File.Create(Path.Combine(work, "fill")))
            {
                byte[] block = new byte[1 << 20];
                for (int i = 0; i < 400; i++)
                    fill.Write(block, 0, block.Length);
                fill.Flush(true);
            }
            Assert.True(PlayerRan(task));
        }

        [Fact]
        public void EmailTriggersRunTasksOnNewMailOverPop3AndImap()
        {
            using (var mail = new MailServer())
            {
                string pop3 = AddTrigger(new EmailTrigger { HostName = "127.0.0.1", PortNo = MailServer.Pop3Port, Protocol = Protocol.POP3, UserName = "ew", Password = "secret", PollMins = "0" }, "pop3");
                string imap = AddTrigger(new EmailTrigger { HostName = "127.0.0.1", PortNo = MailServer.ImapPort, Protocol = Protocol.IMAP, UserName = "ew", Password = "secret", PollMins = "0" }, "imap");
                StartWatcher();
                mail.Deliver();
                // The monitor polls on a 60-second timer; run its poll now instead of waiting for the tick.
                object monitor = typeof(Event).GetField("emailMonitorEvent", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(watcher);
                monitor.GetType().GetMethod("OnTimerElapsed", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(monitor, new object[] { null, null });
                Assert.True(PlayerRan(pop3));
                Assert.True(PlayerRan(imap));
                // The IMAP client reads each reply to its tagged end, and counts all and the unread mail of the inbox.
                var client = new IMAPClass();
                Assert.Equal("", client.Connect("127.0.0.1", MailServer.ImapPort, false));
                Assert.Equal("", client.AuthenticateUser("ew", "secret"));
                Assert.Equal("", client.SelectInbox());
                int total, unread, read;
                client.GetTotalMail(out total);
                client.GetTotalUnreadMail(out unread);
                client.GetTotalReadMail(out read);
                // A message deleted by its index leaves the inbox.
                string deleted = client.DeleteMail(1);
                int left;
                client.GetTotalMail(out left);
                client.Disconnect();
                client.CleanSocket();
                Assert.Equal(new[] { 1, 1, 0 }, new[] { total, unread, read });
                Assert.Equal("", deleted);
                Assert.Equal(0, left);
                // A server that closes the connection while a reply is awaited gives an error, not an exception or a success.
                var listener = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
                listener.Start();
                Task.Run(() =>
                {
                    using (var peer = listener.AcceptTcpClient())
                    {
                        new StreamWriter(peer.GetStream()) { AutoFlush = true }.WriteLine("* OK ready");
                        new StreamReader(peer.GetStream()).ReadLine();
                    }
                });
                var closing = new IMAPClass();
                Assert.Equal("", closing.Connect("127.0.0.1", ((System.Net.IPEndPoint)listener.LocalEndpoint).Port, false));
                Assert.NotEqual("", closing.GetTotalMail(out left));
                closing.CleanSocket();
                listener.Stop();
            }
        }

        [Fact]
        public void HotkeyTriggerRunsTaskWhenItsKeyIsPressedInTheWatcher()
        {
            // The hotkey registry joins a task path that starts with the hidden string S33802 to the data folder as it is.
            string task = Path.Combine(App, "S33802hotkey" + EnvironmentVariables.EXT_TASKFILE);
            File.WriteAllText(task, "<Task />");
            // A hotkey stored before it on a named key (Alt+Home) does not keep F8 from being registered.
            new TriggerCollection().Add(new HotKeyTrigger { Key = "Alt+Home", TaskPath = Path.GetFileName(task) });
            new TriggerCollection().Add(new HotKeyTrigger { Key = "F8", TaskPath = Path.GetFileName(task) });
            StartWatcherWindow();
            // The watcher has a process of its own: the client's windows of other tests, which take every WM_HOTKEY
            // in this one, filter no message meanwhile.
            var filters = (System.Collections.ArrayList)typeof(System.Windows.Forms.Application).GetField("message_filters", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            object[] others = filters.Cast<object>().Where(f => f.GetType().Assembly != window.GetType().Assembly).ToArray();
            others.ToList().ForEach(filters.Remove);
            try
            {
                // The key goes into the window's queue as Mono posts a key pressed in it (System.Windows.Forms.XplatUI).
                Type xplatUI = typeof(System.Windows.Forms.Control).Assembly.GetType("System.Windows.Forms.XplatUI");
                Type msg = typeof(System.Windows.Forms.Control).Assembly.GetType("System.Windows.Forms.Msg");
                xplatUI.GetMethod("PostMessage", BindingFlags.Static | BindingFlags.NonPublic, null, new[] { typeof(IntPtr), msg, typeof(IntPtr), typeof(IntPtr) }, null)
                    .Invoke(null, new object[] { window.Handle, Enum.ToObject(msg, 0x100), new IntPtr((int)System.Windows.Forms.Keys.F8), IntPtr.Zero });
                AssertPlayerRunsWhileWindowsWork(task);
            }
            finally
            {
                filters.InsertRange(0, others);
            }
        }

        [Fact]
        public void PopUpTitlesAreReadAgainWhenTheClientsTaskFolderChanges()
        {
            // The client keeps its tasks in <data>/<product>/Tasks; the pop-up title file is the hidden name S11998.
            string id = Guid.NewGuid().ToString("N").Substring(0, 8);
            string tasks = Path.Combine(App, Routines.GetProductName(false), "Tasks");
            Directory.CreateDirectory(tasks);
            StartWatcherWindow();
            File.WriteAllText(Path.Combine(App, "S11998"), "EW pop-up * " + id + "\n");
            try
            {
                File.WriteAllText(Path.Combine(tasks, "popup" + id + EnvironmentVariables.EXT_TASKFILE), "<Task />");
                AssertPopUpIsClosed(id);
            }
            finally
            {
                File.Delete(Path.Combine(App, "S11998"));
                File.Delete(Path.Combine(tasks, "popup" + id + EnvironmentVariables.EXT_TASKFILE));
            }
        }

        // The watcher started as Program.Main starts it (its settings, then its window), the window shown (the
        // console's hidden setting S22206/S22224) and the product's certificate ESL: with no licence file, and with a
        // made-up one, its Load shows the restriction dialog and closes the window, and no task runs.
        [Fact]
        public void WatcherWithEslCertificateAndNoValidLicenceShowsRestrictionDialogAndCloses()
        {
            string file = Path.Combine(work, "S11374");
            string task = AddTrigger(new FileTrigger { FilePath = file, Action = FileActions.Created }, "esl");
            string licence = Path.Combine(System.Windows.Forms.Application.StartupPath, Routines.GetLicenseName());
            var seen = new System.Collections.Generic.List<string>();
            string log = Log.LogFilePath;
            var closer = new System.Windows.Forms.Timer { Interval = 200 };
            closer.Tick += delegate
            {
                foreach (var form in System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().Where(f => f.Modal && f.Visible).ToArray())
                {
                    seen.Add(form.GetType().Name);
                    form.Close();
                }
            };
            Automation.Common.Configuration.ProductConfiguration.SetValue(Automation.Common.Configuration.ProductComponents.Common, "Product", "CertificateType", "ESL");
            Automation.Common.Configuration.ProductConfiguration.SetValue(Automation.Common.Configuration.ProductComponents.EventWatcherConsole, "S22206", "S22224", "true");
            try
            {
                closer.Start();
                foreach (bool madeUp in new[] { false, true })
                {
                    if (madeUp)
                        File.WriteAllText(licence, "made up");
                    GlobalVars.Initialize();
                    using (var watcher = new Automation.EventWatcher.App.frmEventWatcher())
                    {
                        watcher.Show();
                        Assert.True(watcher.IsDisposed);
                    }
                }
                File.WriteAllText(file, "x");
                Assert.Equal(new[] { "frmOSRestrictionDialog", "frmOSRestrictionDialog" }, seen);
                Assert.False(PlayerRan(task, 3));
            }
            finally
            {
                closer.Dispose();
                File.Delete(licence);
                GlobalVars.ShowEventLog = false;
                Log.LogFilePath = log;
                Automation.Common.Configuration.ProductConfiguration.SetValue(Automation.Common.Configuration.ProductComponents.Common, "Product", "CertificateType", "None");
                Automation.Common.Configuration.ProductConfiguration.SetValue(Automation.Common.Configuration.ProductComponents.EventWatcherConsole, "S22206", "S22224", "false");
            }
        }

        [Fact]
        public void TriggerWhoseTaskIsMissingIsRemovedAndNeverRuns()
        {
            string task = AddTrigger(new FolderTrigger { FolderPath = work, Action = FolderActions.FileCreated }, "missing", false);
            StartWatcher();
            Assert.Empty(new TriggerCollection().GetCollection(TriggerType.Folder));
            File.WriteAllText(Path.Combine(work, "S11958"), "x");
            Assert.False(PlayerRan(task, 3));
        }

        // A dovecot (Debian packages dovecot-pop3d, dovecot-imapd) on 127.0.0.1 with one mailbox, ew/secret.
        sealed class MailServer : IDisposable
        {
            public const int Pop3Port = 11110, ImapPort = 11143;
            readonly string dir = Path.Combine(Path.GetTempPath(), "ewmail-" + Guid.NewGuid().ToString("N").Substring(0, 8));
            readonly string conf;

            public MailServer()
            {
                conf = Path.Combine(dir, "dovecot.conf");
                Directory.CreateDirectory(Path.Combine(dir, "home/ew/Maildir/new"));
                File.WriteAllText(Path.Combine(dir, "passwd"), "ew:{PLAIN}secret\n");
                File.WriteAllText(conf, string.Join("\n",
                    "protocols = pop3 imap", "listen = 127.0.0.1", "ssl = no", "disable_plaintext_auth = no",
                    "base_dir = " + dir + "/run", "state_dir = " + dir + "/state", "log_path = " + dir + "/dovecot.log",
                    "default_login_user = dovenull", "default_internal_user = dovecot", "first_valid_uid = 1",
                    "mail_location = maildir:" + dir + "/home/%u/Maildir",
                    "passdb {", "driver = passwd-file", "args = " + dir + "/passwd", "}",
                    "userdb {", "driver = static", "args = uid=nobody gid=nogroup home=" + dir + "/home/%u", "}",
                    "service pop3-login {", "inet_listener pop3 {", "port = " + Pop3Port, "}", "}",
                    "service imap-login {", "inet_listener imap {", "port = " + ImapPort, "}", "inet_listener imaps {", "port = 0", "}", "}") + "\n");
                Process.Start("chown", "-R nobody:nogroup " + dir + "/home").WaitForExit();
                Process.Start("dovecot", "-c " + conf).WaitForExit();
                Thread.Sleep(1000);
            }

            public void Deliver()
            {
                string message = Path.Combine(dir, "home/ew/Maildir/new", DateTime.Now.Ticks + ".ew");
                File.WriteAllText(message, "From: a@example.org\r\nTo: ew@example.org\r\nSubject: run\r\n\r\nrun the task\r\n");
                Process.Start("chown", "nobody:nogroup " + message).WaitForExit();
            }

            public void Dispose()
            {
                Process.Start("dovecot", "-c " + conf + " stop").WaitForExit();
            }
        }
    }
}
