using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using System.Windows.Forms;
using Automation.Common.Configuration;
using Routines = Automation.Common.Routines;
using EnvironmentVariables = Automation.Common.EnvironmentVariables;
using TALRETRA.Main;
using TALRETRA.Main.ServerCommunication;
using Xunit;

namespace Tests
{
    // The control-room client of 008 (ServerCommunicationMethods, frmServerCommunication) against the stand-in
    // control room (stubs/ControlRoom) started here on 127.0.0.1; the client's own WCF settings come from 008's App.config.
    [Collection("ProductConfiguration")]
    public class ServerTests : IDisposable
    {
        readonly string root = Path.Combine(Path.GetTempPath(), "crtest" + Guid.NewGuid().ToString("N"));
        readonly string serverData, appPath, product, serverPort;
        readonly ServiceHost host;
        readonly ServerCommunicationMethods client = Global.svrCommunication;
        readonly List<string> messages = new List<string>();
        readonly string settings = ProductConfiguration.AAConfigurationFilePath, clientConfig = Global.ClientConfigurationPath;
        readonly string applicationPath = ApplicationPathValue();

        public ServerTests()
        {
            serverData = Path.Combine(root, "server");
            appPath = Path.Combine(root, "client");
            ProductConfiguration.AAConfigurationFilePath = Path.Combine(root, "AA.Settings.xml");
            PointApplicationPath(appPath);
            product = Routines.GetProductName(false);
            Directory.CreateDirectory(Path.Combine(appPath, product, TALRETRA.Main.Constants.Tasks));
            Global.ClientConfigurationPath = Path.Combine(appPath, "ClientConfig.xml");
            Global.IsOnline = false;
            Global.ClientInfo = null;
            var users = new ControlRoom.ControlRoomService(serverData);
            users.AddUser("bob", "secret", "CULD");
            users.AddUser("eve", "secret", "L");
            int port = FreePort();
            host = ControlRoom.ControlRoomHost.Start(port, serverData);
            serverPort = port.ToString();
            client.ClientStatus += () => { }; // as the main window does
            Unregister();
        }

        public void Dispose()
        {
            host.Close();
            ProductConfiguration.AAConfigurationFilePath = settings;
            Global.ClientConfigurationPath = clientConfig;
            PointApplicationPath(applicationPath);
            // The client as it starts: offline, unregistered, with no channel to this server.
            Global.IsOnline = Global.IsServerUpAndRunning = false;
            Global.ClientInfo = null;
            Global.Proxy = null;
            Global.IsServerChanged = true;
            Global.HostName = Global.Port = string.Empty;
            Unregister();
            try { Directory.Delete(root, true); } catch (IOException) { }
        }

        // The client counts as unregistered. (The flag is cleared through the key, not by deleting the key: Mono keeps
        // keys that are still open, with their values, after their tree is deleted.)
        internal static void Unregister()
        {
            using (var key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(Automation.Common.Constants.REGISTRY_KEY + "\\Registration"))
                key.DeleteValue("Flag", false);
        }

        // The client's data folder as the application-path move leaves it in the registry (null: the default).
        internal static string ApplicationPathValue()
        {
            return (string)Microsoft.Win32.Registry.GetValue("HKEY_CURRENT_USER\\" + Automation.Common.Constants.REGISTRY_KEY + "\\Enterprise", "ApplicationPath", null);
        }

        internal static void PointApplicationPath(string path)
        {
            using (var key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(Automation.Common.Constants.REGISTRY_KEY + "\\Enterprise"))
            {
                if (path == null)
                    key.DeleteValue("ApplicationPath", false);
                else
                    key.SetValue("ApplicationPath", path);
            }
        }

        internal static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        // Runs a call that shows message boxes, answering each with the given result and keeping its text.
        T Answer<T>(Func<T> call, DialogResult answer = DialogResult.OK)
        {
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (form.GetType().Name != "MessageBoxForm") continue;
                    messages.Add((string)form.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(form));
                    form.DialogResult = answer;
                }
            };
            timer.Start();
            try { return call(); }
            finally { timer.Dispose(); }
        }

        bool Register(string user)
        {
            return Answer(() => client.RegisterClientUsingReRegister(string.Empty, "127.0.0.1", ServerPort, user, "secret", false, string.Empty, "127.0.0.1", false));
        }

        string ServerPort { get { return serverPort; } }

        string TaskFolder { get { return product + "\\" + TALRETRA.Main.Constants.Tasks; } }

        string ServerFile(string name) { return Path.Combine(serverData, "Repository", product, TALRETRA.Main.Constants.Tasks, name); }

        ListView.SelectedListViewItemCollection Selected(string name, string id)
        {
            var list = new ListView();
            list.CreateControl();
            list.Items.Add(new ListViewItem(name) { Tag = id });
            list.Items[0].Selected = true;
            return list.SelectedItems;
        }

        // Registration saves the client config and the registry flag; the next start logs in from them.
        [Fact]
        public void RegisterThenAutoLoginFromSavedClientConfig()
        {
            Assert.True(Register("bob"), string.Join("|", messages));
            Assert.True(ServerCommunicationMethods.CheckIfClientRegistered());
            Assert.True(File.Exists(Global.ClientConfigurationPath));
            Global.IsOnline = false;
            Global.ClientInfo = null;
            Assert.True(Answer(() => client.ProcessUserLogin(false)));
            Assert.True(Global.IsOnline);
            Assert.Equal("bob", Global.ClientInfo.UserName);
        }

        // A wrong password is refused with the client's message; the right one logs in.
        [Fact]
        public void LoginRefusesWrongPassword()
        {
            Assert.True(Register("bob"));
            Assert.False(Answer(() => client.LoginUser(string.Empty, string.Empty, "bob", "wrong")));
            Assert.Contains("Unable to login. Please check the server settings and your credentials, and try again.", messages);
            Assert.True(Answer(() => client.LoginUser(string.Empty, string.Empty, "bob", "secret")));
        }

        // A task goes up with its resource file, comes back into the task folder, and is deleted on the server.
        [Fact]
        public void UploadDownloadDeleteTaskWithItsResourceFile()
        {
            Assert.True(Register("bob"));
            string local = Path.Combine(appPath, product, TALRETRA.Main.Constants.Tasks);
            File.WriteAllText(Path.Combine(local, "t1.atmx"), "<Task/>");
            File.WriteAllText(Path.Combine(local, "t1" + EnvironmentVariables.EXT_TASK_RES_FILE), "resources");

            Assert.True(Answer(() => client.UploadFileToServer("t1.atmx", TaskFolder, true)), string.Join("|", messages));
            Assert.Equal("<Task/>", File.ReadAllText(ServerFile("t1.atmx")));
            Assert.True(File.Exists(ServerFile("t1" + EnvironmentVariables.EXT_TASK_RES_FILE)));

            File.Delete(Path.Combine(local, "t1.atmx"));
            File.Delete(Path.Combine(local, "t1" + EnvironmentVariables.EXT_TASK_RES_FILE));
            Assert.True(Answer(() => client.DownloadFileFromServer(Selected("t1.atmx", TaskFolder + "\\t1.atmx"), TaskFolder)), string.Join("|", messages));
            Assert.Equal("<Task/>", File.ReadAllText(Path.Combine(local, "t1.atmx")));
            Assert.Equal("resources", File.ReadAllText(Path.Combine(local, "t1" + EnvironmentVariables.EXT_TASK_RES_FILE)));

            Assert.True(Answer(() => client.DeleteFileFromServer(Selected("t1.atmx", TaskFolder + "\\t1.atmx"), TaskFolder), DialogResult.Yes));
            Assert.False(File.Exists(ServerFile("t1.atmx")));
            Assert.False(File.Exists(ServerFile("t1" + EnvironmentVariables.EXT_TASK_RES_FILE)));
        }

        static object Field(object target, string name)
        {
            return target.GetType().GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(target);
        }

        // From the window: the repository window shows the server's folder tree and the files of the task
        // folder, and its Upload button sends the selected local task with its resource file.
        [Fact]
        public void RepositoryWindowBrowsesTheServerFolders()
        {
            Assert.True(Register("bob"));
            Directory.CreateDirectory(Path.GetDirectoryName(ServerFile("t2.atmx")));
            File.WriteAllText(ServerFile("t2.atmx"), "<Task/>");
            string localTasks = Path.Combine(appPath, Routines.GetDirectoryStructure()[1]); // the data folder's task folder
            Directory.CreateDirectory(localTasks);
            File.WriteAllText(Path.Combine(localTasks, "t3.atmx"), "<Task/>");
            File.WriteAllText(Path.Combine(localTasks, "t3" + EnvironmentVariables.EXT_TASK_RES_FILE), "resources");
            Directory.CreateDirectory(Path.Combine(appPath, product, "Template Images")); // folders the client tree leaves out
            Directory.CreateDirectory(Path.Combine(appPath, product, "Template Texts"));
            using (var form = new frmServerCommunication())
            {
                Answer(() => { form.Show(); return true; });
                var tree = (TreeView)Field(form, "ServerTreeView");
                Assert.Equal(product, tree.Nodes[0].Text);
                Assert.Contains(TALRETRA.Main.Constants.Tasks, tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
                var clientFolders = ((TreeView)Field(form, "ClientTreeView")).Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text).ToList();
                Assert.Contains(TALRETRA.Main.Constants.Tasks, clientFolders);
                Assert.DoesNotContain(clientFolders, n => n.StartsWith("Template"));
                var files = (ListView)Field(form, "serverCommListView");
                Assert.Equal(new[] { "t2.atmx" }, files.Items.Cast<ListViewItem>().Select(i => i.Text));

                // A double-click in the server tree loads the folder with the wait window up, and brings the client
                // tree to the same folder (the path that hung while the wait window ran on a thread of its own).
                tree.SelectedNode = tree.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == TALRETRA.Main.Constants.Tasks);
                form.GetType().GetMethod("ServerTreeView_NodeMouseDoubleClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(form, new object[] { null, null });
                Assert.Equal(new[] { "t2.atmx" }, files.Items.Cast<ListViewItem>().Select(i => i.Text));
                Assert.Equal(TALRETRA.Main.Constants.Tasks, ((TreeView)Field(form, "ClientTreeView")).SelectedNode.Text);
                Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is frmServerComm);

                // Upload from the window: the selected task of the client list goes to the server folder.
                var local = (ListView)Field(form, "clientCommListView");
                local.Items.Cast<ListViewItem>().Single(i => i.Text == "t3.atmx").Selected = true;
                Answer(() => { form.GetType().GetMethod("btnServerCommUpload_Click", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(form, new object[] { null, null }); return true; });
                Assert.True(File.Exists(ServerFile("t3.atmx")), string.Join("|", messages));
                Assert.True(File.Exists(ServerFile("t3" + EnvironmentVariables.EXT_TASK_RES_FILE)));
            }
        }

        // An auto-login the server refuses opens the log-in dialog; it refuses a wrong password and logs in.
        [Fact]
        public void RefusedAutoLoginOpensTheLoginDialog()
        {
            Assert.True(Register("bob"));
            string saved = File.ReadAllText(Global.ClientConfigurationPath);
            Assert.True(Register("bob")); // the server now holds a new key; the client gets its old one back
            File.WriteAllText(Global.ClientConfigurationPath, saved);
            Global.IsOnline = false;
            if (CommonMethods.loadingForm == null)
                CommonMethods.loadingForm = new frmLoading(); // as Program.Main has it before the window
            int tries = 0;
            bool pending = false;
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                var login = Application.OpenForms.OfType<frmSMLogin>().FirstOrDefault(f => f.Visible);
                if (login == null || pending || tries == 2) return;
                ((TextBox)Field(login, "txtUserName")).Text = "bob";
                ((TextBox)Field(login, "txtPassword")).Text = tries++ == 0 ? "wrong" : "secret";
                pending = true; // the click is posted: its message box runs outside the tick
                login.BeginInvoke((Action)(() => { ((Button)Field(login, "btnEnter")).PerformClick(); pending = false; }));
            };
            timer.Start();
            try { Assert.True(Answer(() => client.ProcessUserLogin(false)), string.Join("|", messages)); }
            finally { timer.Dispose(); CommonMethods.loadingForm.Hide(); }
            Assert.Equal(2, tries);
            Assert.Contains("Unable to login. Please check the server settings and your credentials, and try again.", messages);
            Assert.True(Global.IsOnline);
        }

        // The upload gate refuses a user the server lets download only.
        [Fact]
        public void UploadGateRefusesUserWithoutUploadPermission()
        {
            Assert.True(Register("eve"));
            string local = Path.Combine(appPath, product, TALRETRA.Main.Constants.Tasks);
            File.WriteAllText(Path.Combine(local, "t4.atmx"), "<Task/>");
            File.WriteAllText(Path.Combine(local, "t4" + EnvironmentVariables.EXT_TASK_RES_FILE), "resources");
            Assert.False(Answer(() => client.UploadFileToServer("t4.atmx", TaskFolder, true)));
            Assert.False(File.Exists(ServerFile("t4.atmx")));
            Assert.Contains(messages, m => m.StartsWith("You do not have permission to upload"));
        }

        // The create permission the other forms ask is the server's answer for the logged-in user.
        [Fact]
        public void CreatePermissionFollowsTheServer()
        {
            Assert.True(Register("eve"));
            Assert.False(client.GetCreatePermission());
            Assert.True(Register("bob"));
            Assert.True(client.GetCreatePermission());
        }

        // Unregistering clears the flag, and the server no longer lets the client log in.
        [Fact]
        public void UnregisterClearsTheRegistration()
        {
            Assert.True(Register("bob"));
            Assert.True(Answer(() => client.UnRegisterClient()));
            Assert.False(ServerCommunicationMethods.CheckIfClientRegistered());
            Assert.False(Answer(() => client.LoginUser(string.Empty, string.Empty, "bob", "secret")));
        }

        static int FreeUdpPort()
        {
            using (var probe = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
                return ((IPEndPoint)probe.Client.LocalEndPoint).Port;
        }

        // The discovery broadcast goes to the BroadcastIP setting (this machine) and lists the server that answers.
        [Fact]
        public void DiscoveryFindsTheControlRoomOnThisMachine()
        {
            int port = FreeUdpPort();
            using (ControlRoom.ControlRoomHost.StartDiscoveryResponder(port, 8001, ControlRoom.ControlRoomHost.DiscoveryAcknowledgement))
            {
                List<string> masks;
                List<string> servers = new DiscoveryClient().GetServerInfo(300, port, out masks);
                Assert.Equal(new[] { "ControlRoom [127.0.0.1:8001]" }, servers);
                Assert.Equal(new[] { "255.0.0.0" }, masks);
            }
        }
    }
}
