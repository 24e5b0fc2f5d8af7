namespace TALRETRA.Main.cmsServiceRef
{
	using System;
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[System.ServiceModel.ServiceContractAttribute(ConfigurationName="cmsServiceRef.ICMSService")]
	public interface ICMSService {
		
		[System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICMSService/RegisterClient", ReplyAction="http://tempuri.org/ICMSService/RegisterClientResponse")]
		TALRETRA.Main.cmsServiceRef.Result_of_ClientInfo RegisterClient(TALRETRA.Main.cmsServiceRef.ClientInfo clientInfo);
		
		[System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICMSService/UnregisterClient", ReplyAction="http://tempuri.org/ICMSService/UnregisterClientResponse")]
		TALRETRA.Main.cmsServiceRef.Result_of_ClientInfo UnregisterClient(TALRETRA.Main.cmsServiceRef.ClientInfo clientInfo);
		
		[System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICMSService/ResetApplicatioPath", ReplyAction="http://tempuri.org/ICMSService/ResetApplicatioPathResponse")]
		void ResetApplicatioPath(TALRETRA.Main.cmsServiceRef.ClientInfo clientInfo);
		
		[System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICMSService/ClientLogin", ReplyAction="http://tempuri.org/ICMSService/ClientLoginResponse")]
		TALRETRA.Main.cmsServiceRef.Result_of_ClientInfo ClientLogin(TALRETRA.Main.cmsServiceRef.ClientInfo clientInfo);
		
		[System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICMSService/GetPermissions", ReplyAction="http://tempuri.org/ICMSService/GetPermissionsResponse")]
		TALRETRA.Main.cmsServiceRef.Result_of_Permissions GetPermissions(TALRETRA.Main.cmsServiceRef.ClientInfo clientInfo);
		
		[System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICMSService/GetSpecificFolderPermissions", ReplyAction="http://tempuri.org/ICMSService/GetSpecificFolderPermissionsResponse")]
		TALRETRA.Main.cmsServiceRef.Result_of_FolderInfo GetSpecificFolderPermissions(TALRETRA.Main.cmsServiceRef.ClientInfo clientInfo, string folderPath);
		
		[System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICMSService/UpdateApplicationPath", ReplyAction="http://tempuri.org/ICMSService/UpdateApplicationPathResponse")]
		TALRETRA.Main.cmsServiceRef.Result_of_ClientInfo UpdateApplicationPath(TALRETRA.Main.cmsServiceRef.ClientInfo client);
		
		[System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICMSService/AutoLogin", ReplyAction="http://tempuri.org/ICMSService/AutoLoginResponse")]
		TALRETRA.Main.cmsServiceRef.Result_of_ClientInfo AutoLogin(TALRETRA.Main.cmsServiceRef.ClientInfo client);
		
		[System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICMSService/GetAllGroups", ReplyAction="http://tempuri.org/ICMSService/GetAllGroupsResponse")]
		TALRETRA.Main.cmsServiceRef.Result_of_ArrayOfGroupInfo GetAllGroups();
		
		[System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICMSService/GetAllClients", ReplyAction="http://tempuri.org/ICMSService/GetAllClientsResponse")]
		TALRETRA.Main.cmsServiceRef.Result_of_ArrayOfClientInfo GetAllClients();
		
		[System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICMSService/GetAllClientsNotInAnyGroup", ReplyAction="http://tempuri.org/ICMSService/GetAllClientsNotInAnyGroupResponse")]
		TALRETRA.Main.cmsServiceRef.Result_of_ArrayOfClientInfo GetAllClientsNotInAnyGroup();
		
		[System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICMSService/GetAllGroupMembers", ReplyAction="http://tempuri.org/ICMSService/GetAllGroupMembersResponse")]
		TALRETRA.Main.cmsServiceRef.Result_of_ArrayOfClientInfo GetAllGroupMembers(string groupName);
		
		[System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICMSService/GetClient", ReplyAction="http://tempuri.org/ICMSService/GetClientResponse")]
		TALRETRA.Main.cmsServiceRef.Result_of_ClientInfo GetClient(string UserName);
		
		[System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICMSService/GetRootDirectoryList", ReplyAction="http://tempuri.org/ICMSService/GetRootDirectoryListResponse")]
		TALRETRA.Main.cmsServiceRef.Result_of_FolderSequence GetRootDirectoryList(TALRETRA.Main.cmsServiceRef.ClientInfo client);
		
		[System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICMSService/GetUnionofFolderPermissionsWithChildDetails", ReplyAction="http://tempuri.org/ICMSService/GetUnionofFolderPermissionsWithChildDetailsRespo" +
			"nse")]
		TALRETRA.Main.cmsServiceRef.Result_of_FolderDetail GetUnionofFolderPermissionsWithChildDetails(TALRETRA.Main.cmsServiceRef.ClientInfo client, string folderPath);
		
		[System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICMSService/UploadTestLog", ReplyAction="http://tempuri.org/ICMSService/UploadTestLogResponse")]
		void UploadTestLog(System.IO.Stream stream);
		
		[System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICMSService/UploadFile", ReplyAction="http://tempuri.org/ICMSService/UploadFileResponse")]
		TALRETRA.Main.cmsServiceRef.FileResult UploadFile(TALRETRA.Main.cmsServiceRef.RemoteFileInfo request);
		
		[System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICMSService/DownloadFile", ReplyAction="http://tempuri.org/ICMSService/DownloadFileResponse")]
		TALRETRA.Main.cmsServiceRef.RemoteFileInfo DownloadFile(TALRETRA.Main.cmsServiceRef.DownloadRequest request);
		
		[System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICMSService/DownloadFileForCompare", ReplyAction="http://tempuri.org/ICMSService/DownloadFileForCompareResponse")]
		TALRETRA.Main.cmsServiceRef.RemoteFileInfo DownloadFileForCompare(TALRETRA.Main.cmsServiceRef.DownloadRequest request);
		
		[System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICMSService/IsFileExists", ReplyAction="http://tempuri.org/ICMSService/IsFileExistsResponse")]
		TALRETRA.Main.cmsServiceRef.Result IsFileExists(string fileName, string folderPath);
		
		[System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICMSService/DeleteFile", ReplyAction="http://tempuri.org/ICMSService/DeleteFileResponse")]
		TALRETRA.Main.cmsServiceRef.FileResult DeleteFile(TALRETRA.Main.cmsServiceRef.DownloadRequest request);
		
		[System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICMSService/IsOverWrite", ReplyAction="http://tempuri.org/ICMSService/IsOverWriteResponse")]
		bool IsOverWrite(string fileName, string folderPath, TALRETRA.Main.cmsServiceRef.ClientInfo client, string clientChecksum);
		
		[System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICMSService/HasPassword", ReplyAction="http://tempuri.org/ICMSService/HasPasswordResponse")]
		bool HasPassword(string fileName, string folderPath);
		
		[System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICMSService/Compare", ReplyAction="http://tempuri.org/ICMSService/CompareResponse")]
		TALRETRA.Main.cmsServiceRef.Result_of_ArrayOfstring Compare(string fileName, string folderPath, string Password, TALRETRA.Main.cmsServiceRef.ClientInfo client);
		
		[System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICMSService/ping", ReplyAction="http://tempuri.org/ICMSService/pingResponse")]
		TALRETRA.Main.cmsServiceRef.Result ping();
		
		[System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICMSService/GetControlRoomVersion", ReplyAction="http://tempuri.org/ICMSService/GetControlRoomVersionResponse")]
		string GetControlRoomVersion();
		
		[System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICMSService/GetCollectionOfFileInfo", ReplyAction="http://tempuri.org/ICMSService/GetCollectionOfFileInfoResponse")]
		TALRETRA.Main.cmsServiceRef.Result_of_ArrayOfRMSFileInfo GetCollectionOfFileInfo(string[] lstRmsFilePath, TALRETRA.Main.cmsServiceRef.ClientInfo client);
		
		[System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICMSService/GetRunSuiteTestFiles", ReplyAction="http://tempuri.org/ICMSService/GetRunSuiteTestFilesResponse")]
		TALRETRA.Main.cmsServiceRef.Result_of_ArrayOfRMSFileInfo GetRunSuiteTestFiles(string fileName, string filePath, TALRETRA.Main.cmsServiceRef.ClientInfo client);
		
		[System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICMSService/GetCloudSettings", ReplyAction="http://tempuri.org/ICMSService/GetCloudSettingsResponse")]
		TALRETRA.Main.cmsServiceRef.Result_of_CloudSettings GetCloudSettings();
	}
}
