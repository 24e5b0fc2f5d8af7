// Stands in for the control-room server's ICMSService: the operations the client 008 calls, over a folder of its own:
// users.txt (name|password|permissions: C create, U upload, L download, D delete), clients/<user>.xml, Repository/.
// Folder paths are the client's relative paths: it sends them with this machine's separator, and gets them back so.
using System;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Security.Cryptography;
using System.ServiceModel;
using TALRETRA.Main.cmsServiceRef;

namespace ControlRoom
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Single)]
    public class ControlRoomService : ICMSService
    {
        public const string InvalidCredentials = "Invalid credentials.";
        public const string ClientNotExist = "Client does not exist.";
        const string DateFormat = "MM/dd/yyyy HH:mm:ss";
        const int InvalidCredentialsCode = 2;
        readonly string folder;

        public ControlRoomService(string dataFolder)
        {
            folder = dataFolder;
            Directory.CreateDirectory(Path.Combine(folder, "clients"));
            Directory.CreateDirectory(Path.Combine(folder, "Repository"));
        }

        string UsersFile { get { return Path.Combine(folder, "users.txt"); } }

        public void AddUser(string name, string password, string permissions)
        {
            File.AppendAllText(UsersFile, name + "|" + password + "|" + permissions + Environment.NewLine);
        }

        // name, password, permissions of a user, or null
        string[] FindUser(string name)
        {
            if (name == null || !File.Exists(UsersFile)) return null;
            return File.ReadAllLines(UsersFile).Select(l => l.Split('|')).FirstOrDefault(u => u.Length == 3 && u[0].Equals(name, StringComparison.OrdinalIgnoreCase));
        }

        string ClientFile(string name) { return Path.Combine(folder, "clients", name.ToLowerInvariant() + ".xml"); }

        ClientInfo LoadClient(string name)
        {
            if (name == null || !File.Exists(ClientFile(name))) return null;
            using (FileStream s = File.OpenRead(ClientFile(name)))
                return (ClientInfo)new DataContractSerializer(typeof(ClientInfo)).ReadObject(s);
        }

        void SaveClient(ClientInfo client)
        {
            using (FileStream s = File.Create(ClientFile(client.UserName)))
                new DataContractSerializer(typeof(ClientInfo)).WriteObject(s, client);
        }

        // Result codes: the client asks to register on InvalidArguments (the client is not known).
        static Result_of_ClientInfo Fail(string message)
        {
            int code = message == ClientNotExist ? (int)Automation.Util.ErrorCodes.ClientLoginErrors.InvalidArguments : InvalidCredentialsCode;
            return new Result_of_ClientInfo { IsSuccess = false, ResultCode = code, ResultMessage = message };
        }
        static Result_of_ClientInfo Ok(ClientInfo client, string message) { return new Result_of_ClientInfo { IsSuccess = true, ResultMessage = message, Value = client }; }

        string[] Authenticate(ClientInfo client)
        {
            string[] user = client == null ? null : FindUser(client.UserName);
            return user != null && user[1] == client.Password ? user : null;
        }

        public Result ping() { return new Result { IsSuccess = true }; }

        public string GetControlRoomVersion() { return "11.3.0"; }

        public Result_of_ClientInfo RegisterClient(ClientInfo clientInfo)
        {
            string[] user = Authenticate(clientInfo);
            if (user == null) return Fail(InvalidCredentials);
            clientInfo.Password = null;
            clientInfo.Key = Guid.NewGuid().ToString();
            clientInfo.RememberMeToken = Guid.NewGuid().ToString();
            clientInfo.IsActive = true;
            clientInfo.IsRegistered = true;
            clientInfo.PermissionsGranted = new Permissions { IsCreatePermitted = user[2].Contains("C") };
            SaveClient(clientInfo);
            return Ok(clientInfo, "Client " + clientInfo.UserName + " registered.");
        }

        public Result_of_ClientInfo UnregisterClient(ClientInfo clientInfo)
        {
            ClientInfo stored = clientInfo == null ? null : LoadClient(clientInfo.UserName);
            if (stored == null || stored.Key != clientInfo.Key) return Fail(ClientNotExist);
            stored.IsRegistered = false;
            stored.Key = null;
            SaveClient(stored);
            return Ok(stored, "Client " + stored.UserName + " unregistered.");
        }

        public Result_of_ClientInfo ClientLogin(ClientInfo clientInfo)
        {
            if (Authenticate(clientInfo) == null) return Fail(InvalidCredentials);
            ClientInfo stored = LoadClient(clientInfo.UserName);
            if (stored == null || !stored.IsRegistered) return Fail(ClientNotExist);
            return Ok(stored, string.Empty);
        }

        public Result_of_ClientInfo AutoLogin(ClientInfo client)
        {
            ClientInfo stored = client == null ? null : LoadClient(client.UserName);
            if (stored == null || !stored.IsRegistered) return Fail(ClientNotExist);
            if (stored.Key != client.Key || stored.RememberMeToken != client.RememberMeToken) return Fail(InvalidCredentials);
            return Ok(stored, string.Empty);
        }

        public Result_of_ClientInfo GetClient(string UserName)
        {
            ClientInfo stored = LoadClient(UserName);
            return stored == null ? Fail(ClientNotExist) : Ok(stored, string.Empty);
        }

        public Result_of_Permissions GetPermissions(ClientInfo clientInfo)
        {
            ClientInfo stored = clientInfo == null ? null : LoadClient(clientInfo.UserName);
            string[] user = stored == null ? null : FindUser(stored.UserName);
            if (user == null || !stored.IsRegistered || stored.Key != clientInfo.Key)
                return new Result_of_Permissions { IsSuccess = false, ResultMessage = ClientNotExist };
            return new Result_of_Permissions { IsSuccess = true, Value = new Permissions { IsCreatePermitted = user[2].Contains("C") } };
        }

        string LocalFolder(string folderPath)
        {
            string relative = (folderPath ?? string.Empty).Replace('\\', Path.DirectorySeparatorChar).Trim(Path.DirectorySeparatorChar);
            return Path.Combine(folder, "Repository", relative);
        }

        public Result_of_FolderDetail GetUnionofFolderPermissionsWithChildDetails(ClientInfo client, string folderPath)
        {
            ClientInfo stored = client == null ? null : LoadClient(client.UserName);
            string[] user = stored == null ? null : FindUser(stored.UserName);
            if (user == null || !stored.IsRegistered || stored.Key != client.Key)
                return new Result_of_FolderDetail { IsSuccess = false, ResultMessage = ClientNotExist };
            string local = LocalFolder(folderPath);
            Directory.CreateDirectory(local);
            FolderPermissions permissions = new FolderPermissions { IsUploadPermitted = user[2].Contains("U"), IsDownloadPermitted = user[2].Contains("L"), IsDeletePermitted = user[2].Contains("D") };
            FolderDetail detail = new FolderDetail
            {
                FolderInformation = new FolderInfo { FolderPath = folderPath, FolderPermissions = permissions },
                ChildDirectory = Directory.GetDirectories(local).OrderBy(d => d).Select(d => new FolderInfo { FolderPath = folderPath + Path.DirectorySeparatorChar + Path.GetFileName(d), FolderPermissions = permissions }).ToArray(),
                Files = new RMSFileCollection
                {
                    RMSFiles = Directory.GetFiles(local).OrderBy(f => f).Select(f => new RMSFileInfo
                    {
                        Id = folderPath + Path.DirectorySeparatorChar + Path.GetFileName(f),
                        TaskFileName = Path.GetFileName(f),
                        FolderPath = folderPath,
                        DateModified = File.GetLastWriteTimeUtc(f).ToString("MM,dd,yyyy,HH,mm,ss")
                    }).ToArray()
                }
            };
            return new Result_of_FolderDetail { IsSuccess = true, Value = detail };
        }

        static string Checksum(string file)
        {
            using (MD5 md5 = MD5.Create())
            using (FileStream s = File.OpenRead(file))
                return string.Concat(md5.ComputeHash(s).Select(b => b.ToString("x2")));
        }

        public bool IsOverWrite(string fileName, string folderPath, ClientInfo client, string clientChecksum)
        {
            string file = Path.Combine(LocalFolder(folderPath), fileName);
            return !File.Exists(file) || Checksum(file) == clientChecksum;
        }

        static DateTime ParseDate(string value)
        {
            DateTime date;
            return DateTime.TryParseExact(value, DateFormat, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.AdjustToUniversal | System.Globalization.DateTimeStyles.AssumeUniversal, out date) ? date : DateTime.UtcNow;
        }

        public FileResult UploadFile(RemoteFileInfo request)
        {
            if (request.Client == null || LoadClient(request.Client.UserName) == null)
                return new FileResult { IsSuccess = false, Message = ClientNotExist, FileName = request.FileName };
            string local = LocalFolder(request.FolderPath);
            Directory.CreateDirectory(local);
            string file = Path.Combine(local, request.FileName);
            using (FileStream output = File.Create(file))
                request.FileByteStream.CopyTo(output);
            File.SetCreationTimeUtc(file, ParseDate(request.GmtFileCreateDateTime));
            File.SetLastWriteTimeUtc(file, ParseDate(request.GmtFileUpdateDateTime));
            string checksum = Checksum(file);
            return new FileResult { IsSuccess = checksum == request.CheckSum, CheckSum = checksum, FileName = request.FileName, FileId = request.FolderPath + Path.DirectorySeparatorChar + request.FileName };
        }

        public Result IsFileExists(string fileName, string folderPath)
        {
            return new Result { IsSuccess = File.Exists(Path.Combine(LocalFolder(folderPath), fileName)) };
        }

        public RemoteFileInfo DownloadFile(DownloadRequest request)
        {
            string file = Path.Combine(LocalFolder(request.FolderPath), request.FileName);
            if (request.Client == null || LoadClient(request.Client.UserName) == null || !File.Exists(file))
                return new RemoteFileInfo { IsSuccess = false, Message = "File not found.", FileName = request.FileName, FolderPath = request.FolderPath, FileByteStream = new MemoryStream() };
            byte[] content = File.ReadAllBytes(file);
            return new RemoteFileInfo
            {
                Client = request.Client, FileName = request.FileName, FolderPath = request.FolderPath, IsSuccess = true, Length = content.Length,
                CheckSum = Checksum(file), BackupFileTime = string.Empty, Message = string.Empty,
                GmtFileCreateDateTime = File.GetCreationTimeUtc(file).ToString(DateFormat, System.Globalization.CultureInfo.InvariantCulture),
                GmtFileUpdateDateTime = File.GetLastWriteTimeUtc(file).ToString(DateFormat, System.Globalization.CultureInfo.InvariantCulture),
                FileByteStream = new MemoryStream(content)
            };
        }

        public FileResult DeleteFile(DownloadRequest request)
        {
            string file = Path.Combine(LocalFolder(request.FolderPath), request.FileName);
            bool deleted = request.Client != null && LoadClient(request.Client.UserName) != null && File.Exists(file);
            if (deleted) File.Delete(file);
            return new FileResult { IsSuccess = deleted, FileId = request.FileId, FileName = request.FileName, Message = deleted ? string.Empty : "File not found." };
        }

        public Result_of_CloudSettings GetCloudSettings()
        {
            string idFile = Path.Combine(folder, "serverid.txt");
            if (!File.Exists(idFile)) File.WriteAllText(idFile, Guid.NewGuid().ToString());
            return new Result_of_CloudSettings { IsSuccess = true, Value = new CloudSettings { IsCloudDashboardEventsEnabled = false, ServerId = File.ReadAllText(idFile) } };
        }

        // Declared by the contract, never called by the client.
        public void ResetApplicatioPath(ClientInfo clientInfo) { throw new NotSupportedException(); }
        public Result_of_FolderInfo GetSpecificFolderPermissions(ClientInfo clientInfo, string folderPath) { throw new NotSupportedException(); }
        public Result_of_ClientInfo UpdateApplicationPath(ClientInfo client) { throw new NotSupportedException(); }
        public Result_of_ArrayOfGroupInfo GetAllGroups() { throw new NotSupportedException(); }
        public Result_of_ArrayOfClientInfo GetAllClients() { throw new NotSupportedException(); }
        public Result_of_ArrayOfClientInfo GetAllClientsNotInAnyGroup() { throw new NotSupportedException(); }
        public Result_of_ArrayOfClientInfo GetAllGroupMembers(string groupName) { throw new NotSupportedException(); }
        public Result_of_FolderSequence GetRootDirectoryList(ClientInfo client) { throw new NotSupportedException(); }
        public void UploadTestLog(Stream stream) { throw new NotSupportedException(); }
        public RemoteFileInfo DownloadFileForCompare(DownloadRequest request) { throw new NotSupportedException(); }
        public bool HasPassword(string fileName, string folderPath) { throw new NotSupportedException(); }
        public Result_of_ArrayOfstring Compare(string fileName, string folderPath, string Password, ClientInfo client) { throw new NotSupportedException(); }
        public Result_of_ArrayOfRMSFileInfo GetCollectionOfFileInfo(string[] lstRmsFilePath, ClientInfo client) { throw new NotSupportedException(); }
        public Result_of_ArrayOfRMSFileInfo GetRunSuiteTestFiles(string fileName, string filePath, ClientInfo client) { throw new NotSupportedException(); }
    }
}
