using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.ServiceModel;
using System.Web.Services;

namespace TALRETRA.Main.cmsServiceRef
{
  [System.ServiceModel.MessageContractAttribute(WrapperName="DownloadRequest", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
  [DebuggerStepThrough]
  [GeneratedCode("System.ServiceModel", "4.0.0.0")]
  [EditorBrowsable(EditorBrowsableState.Advanced)]
  public class DownloadRequest {

    [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
    public ClientInfo Client;

    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
    public string FileId;

    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
    public string FileName;

    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
    public string FolderPath;

    public DownloadRequest() {
    }

    public DownloadRequest(
      TALRETRA.Main.cmsServiceRef.ClientInfo Client, 
      string FileId, string FileName, 
      string FolderPath) {
      this.Client = Client;
      this.FileId = FileId;
      this.FileName = FileName;
      this.FolderPath = FolderPath;
    }
  }
  
  [DebuggerStepThrough]
  [GeneratedCode("System.ServiceModel", "4.0.0.0")]
  public class CMSServiceClient : ClientBase<TALRETRA.Main.cmsServiceRef.ICMSService>, TALRETRA.Main.cmsServiceRef.ICMSService {
    
    public CMSServiceClient() {}
    
    public CMSServiceClient(string endpointConfigurationName) : 
        base(endpointConfigurationName) {}
    
    public CMSServiceClient(string endpointConfigurationName, string remoteAddress) : 
        base(endpointConfigurationName, remoteAddress) {}
    
    public CMSServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
        base(endpointConfigurationName, remoteAddress) {}
    
    public CMSServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
        base(binding, remoteAddress) {}
    
    public Result_of_ClientInfo RegisterClient(ClientInfo clientInfo) {
      return base.Channel.RegisterClient(clientInfo);
    }
    
    public Result_of_ClientInfo UnregisterClient(ClientInfo clientInfo) {
      return base.Channel.UnregisterClient(clientInfo);
    }
    
    public void ResetApplicatioPath(ClientInfo clientInfo) {
      base.Channel.ResetApplicatioPath(clientInfo);
    }
    
    public Result_of_ClientInfo ClientLogin(ClientInfo clientInfo) {
      return base.Channel.ClientLogin(clientInfo);
    }
    
    public Result_of_Permissions GetPermissions(ClientInfo clientInfo) {
      return base.Channel.GetPermissions(clientInfo);
    }
    
    public Result_of_FolderInfo GetSpecificFolderPermissions(ClientInfo clientInfo, string folderPath) {
      return base.Channel.GetSpecificFolderPermissions(clientInfo, folderPath);
    }
    
    public Result_of_ClientInfo UpdateApplicationPath(ClientInfo client) {
      return base.Channel.UpdateApplicationPath(client);
    }
    
    public Result_of_ClientInfo AutoLogin(ClientInfo client) {
      return base.Channel.AutoLogin(client);
    }
    
    public Result_of_ArrayOfGroupInfo GetAllGroups() {
      return base.Channel.GetAllGroups();
    }
    
    public Result_of_ArrayOfClientInfo GetAllClients() {
      return base.Channel.GetAllClients();
    }
    
    public Result_of_ArrayOfClientInfo GetAllClientsNotInAnyGroup() {
      return base.Channel.GetAllClientsNotInAnyGroup();
    }
    
    public Result_of_ArrayOfClientInfo GetAllGroupMembers(string groupName) {
      return base.Channel.GetAllGroupMembers(groupName);
    }
    
    public Result_of_ClientInfo GetClient(string UserName) {
      return base.Channel.GetClient(UserName);
    }
    
    public Result_of_FolderSequence GetRootDirectoryList(ClientInfo client) {
      return base.Channel.GetRootDirectoryList(client);
    }
    
    public Result_of_FolderDetail GetUnionofFolderPermissionsWithChildDetails(ClientInfo client, string folderPath) {
      return base.Channel.GetUnionofFolderPermissionsWithChildDetails(client, folderPath);
    }
    
    public void UploadTestLog(System.IO.Stream stream) {
      base.Channel.UploadTestLog(stream);
    }
    
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    TALRETRA.Main.cmsServiceRef.FileResult TALRETRA.Main.cmsServiceRef.ICMSService.UploadFile(TALRETRA.Main.cmsServiceRef.RemoteFileInfo request) {
      return base.Channel.UploadFile(request);
    }
    
    public string UploadFile(string BackupFileTime, ref string CheckSum, TALRETRA.Main.cmsServiceRef.ClientInfo Client, ref string FileName, string FolderPath, string GmtFileCreateDateTime, string GmtFileUpdateDateTime, ref bool IsSuccess, long Length, ref string Message, System.IO.Stream FileByteStream) {
      TALRETRA.Main.cmsServiceRef.RemoteFileInfo inValue = new TALRETRA.Main.cmsServiceRef.RemoteFileInfo();
      inValue.BackupFileTime = BackupFileTime;
      inValue.CheckSum = CheckSum;
      inValue.Client = Client;
      inValue.FileName = FileName;
      inValue.FolderPath = FolderPath;
      inValue.GmtFileCreateDateTime = GmtFileCreateDateTime;
      inValue.GmtFileUpdateDateTime = GmtFileUpdateDateTime;
      inValue.IsSuccess = IsSuccess;
      inValue.Length = Length;
      inValue.Message = Message;
      inValue.FileByteStream = FileByteStream;
      TALRETRA.Main.cmsServiceRef.FileResult retVal = ((TALRETRA.Main.cmsServiceRef.ICMSService)(this)).UploadFile(inValue);
      CheckSum = retVal.CheckSum;
      FileName = retVal.FileName;
      IsSuccess = retVal.IsSuccess;
      Message = retVal.Message;
      return retVal.FileId;
    }
    
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    TALRETRA.Main.cmsServiceRef.RemoteFileInfo TALRETRA.Main.cmsServiceRef.ICMSService.DownloadFile(TALRETRA.Main.cmsServiceRef.DownloadRequest request) {
      return base.Channel.DownloadFile(request);
    }
    
    public string DownloadFile(ref TALRETRA.Main.cmsServiceRef.ClientInfo Client, string FileId, ref string FileName, ref string FolderPath, out string CheckSum, out string GmtFileCreateDateTime, out string GmtFileUpdateDateTime, out bool IsSuccess, out long Length, out string Message, out System.IO.Stream FileByteStream) {
      TALRETRA.Main.cmsServiceRef.DownloadRequest inValue = new TALRETRA.Main.cmsServiceRef.DownloadRequest();
      inValue.Client = Client;
      inValue.FileId = FileId;
      inValue.FileName = FileName;
      inValue.FolderPath = FolderPath;
      TALRETRA.Main.cmsServiceRef.RemoteFileInfo retVal = ((TALRETRA.Main.cmsServiceRef.ICMSService)(this)).DownloadFile(inValue);
      CheckSum = retVal.CheckSum;
      Client = retVal.Client;
      FileName = retVal.FileName;
      FolderPath = retVal.FolderPath;
      GmtFileCreateDateTime = retVal.GmtFileCreateDateTime;
      GmtFileUpdateDateTime = retVal.GmtFileUpdateDateTime;
      IsSuccess = retVal.IsSuccess;
      Length = retVal.Length;
      Message = retVal.Message;
      FileByteStream = retVal.FileByteStream;
      return retVal.BackupFileTime;
    }
    
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    TALRETRA.Main.cmsServiceRef.RemoteFileInfo TALRETRA.Main.cmsServiceRef.ICMSService.DownloadFileForCompare(TALRETRA.Main.cmsServiceRef.DownloadRequest request) {
      return base.Channel.DownloadFileForCompare(request);
    }
    
    public string DownloadFileForCompare(ref TALRETRA.Main.cmsServiceRef.ClientInfo Client, string FileId, ref string FileName, ref string FolderPath, out string CheckSum, out string GmtFileCreateDateTime, out string GmtFileUpdateDateTime, out bool IsSuccess, out long Length, out string Message, out System.IO.Stream FileByteStream) {
      TALRETRA.Main.cmsServiceRef.DownloadRequest inValue = new TALRETRA.Main.cmsServiceRef.DownloadRequest();
      inValue.Client = Client;
      inValue.FileId = FileId;
      inValue.FileName = FileName;
      inValue.FolderPath = FolderPath;
      TALRETRA.Main.cmsServiceRef.RemoteFileInfo retVal = ((TALRETRA.Main.cmsServiceRef.ICMSService)(this)).DownloadFileForCompare(inValue);
      CheckSum = retVal.CheckSum;
      Client = retVal.Client;
      FileName = retVal.FileName;
      FolderPath = retVal.FolderPath;
      GmtFileCreateDateTime = retVal.GmtFileCreateDateTime;
      GmtFileUpdateDateTime = retVal.GmtFileUpdateDateTime;
      IsSuccess = retVal.IsSuccess;
      Length = retVal.Length;
      Message = retVal.Message;
      FileByteStream = retVal.FileByteStream;
      return retVal.BackupFileTime;
    }
    
    public Result IsFileExists(string fileName, string folderPath) {
      return base.Channel.IsFileExists(fileName, folderPath);
    }
    
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    TALRETRA.Main.cmsServiceRef.FileResult TALRETRA.Main.cmsServiceRef.ICMSService.DeleteFile(TALRETRA.Main.cmsServiceRef.DownloadRequest request) {
      return base.Channel.DeleteFile(request);
    }
    
    public string DeleteFile(TALRETRA.Main.cmsServiceRef.ClientInfo Client, ref string FileId, ref string FileName, string FolderPath, out bool IsSuccess, out string Message) {
      TALRETRA.Main.cmsServiceRef.DownloadRequest inValue = new TALRETRA.Main.cmsServiceRef.DownloadRequest();
      inValue.Client = Client;
      inValue.FileId = FileId;
      inValue.FileName = FileName;
      inValue.FolderPath = FolderPath;
      TALRETRA.Main.cmsServiceRef.FileResult retVal = ((TALRETRA.Main.cmsServiceRef.ICMSService)(this)).DeleteFile(inValue);
      FileId = retVal.FileId;
      FileName = retVal.FileName;
      IsSuccess = retVal.IsSuccess;
      Message = retVal.Message;
      return retVal.CheckSum;
    }
    
    public bool IsOverWrite(string fileName, string folderPath, ClientInfo client, string clientChecksum) {
      return base.Channel.IsOverWrite(fileName, folderPath, client, clientChecksum);
    }
    
    public bool HasPassword(string fileName, string folderPath) {
      return base.Channel.HasPassword(fileName, folderPath);
    }
    
    public Result_of_ArrayOfstring Compare(string fileName, string folderPath, string Password, ClientInfo client) {
      return base.Channel.Compare(fileName, folderPath, Password, client);
    }
    
    public Result ping() {
      return base.Channel.ping();
    }
    
    public string GetControlRoomVersion() {
      return base.Channel.GetControlRoomVersion();
    }
    
    public Result_of_ArrayOfRMSFileInfo GetCollectionOfFileInfo(string[] lstRmsFilePath, ClientInfo client) {
      return base.Channel.GetCollectionOfFileInfo(lstRmsFilePath, client);
    }
    
    public Result_of_ArrayOfRMSFileInfo GetRunSuiteTestFiles(string fileName, string filePath, ClientInfo client) {
      return base.Channel.GetRunSuiteTestFiles(fileName, filePath, client);
    }
    
    public Result_of_CloudSettings GetCloudSettings() {
      return base.Channel.GetCloudSettings();
    }
  }
}
