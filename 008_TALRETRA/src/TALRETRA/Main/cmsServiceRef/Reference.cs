// The data and message contracts of the control-room service (ICMSService), written from their use in this client.
namespace TALRETRA.Main.cmsServiceRef
{
	using System.Runtime.Serialization;
	using System.ServiceModel;

	[DataContract(Namespace="http://schemas.datacontract.org/2004/07/Automation.ServerCommon")]
	public class ClientInfo {
		[DataMember] public string UserName { get; set; }
		[DataMember] public string Password { get; set; }
		[DataMember] public string DomainPath { get; set; }
		[DataMember] public string Server { get; set; }
		[DataMember] public string ClientType { get; set; }
		[DataMember] public string ApplicationPath { get; set; }
		[DataMember] public string Key { get; set; }
		[DataMember] public string RememberMeToken { get; set; }
		[DataMember] public bool IsActive { get; set; }
		[DataMember] public bool IsRegistered { get; set; }
		[DataMember] public bool IsFloating { get; set; }
		[DataMember] public ClientAddType ClientAddType { get; set; }
		[DataMember] public MachineInfo MachineInfo { get; set; }
		[DataMember] public Permissions PermissionsGranted { get; set; }
	}

	[DataContract(Namespace="http://schemas.datacontract.org/2004/07/Automation.ServerCommon")]
	public class MachineInfo {
		[DataMember] public string MachineName { get; set; }
		[DataMember] public string OperatingSys { get; set; }
		[DataMember] public string PushServicePort { get; set; }
		[DataMember] public string MachineIpAddress { get; set; }
		[DataMember] public bool IsStaticIP { get; set; }
	}

	[DataContract(Namespace="http://schemas.datacontract.org/2004/07/Automation.ServerCommon")]
	public class Permissions {
		[DataMember] public bool IsCreatePermitted { get; set; }
	}

	[DataContract(Namespace="http://schemas.datacontract.org/2004/07/Automation.ServerCommon")]
	public class FolderPermissions {
		[DataMember] public bool IsUploadPermitted { get; set; }
		[DataMember] public bool IsDownloadPermitted { get; set; }
		[DataMember] public bool IsDeletePermitted { get; set; }
	}

	[DataContract(Namespace="http://schemas.datacontract.org/2004/07/Automation.ServerCommon")]
	public class FolderInfo {
		[DataMember] public string FolderPath { get; set; }
		[DataMember] public FolderPermissions FolderPermissions { get; set; }
	}

	[DataContract(Namespace="http://schemas.datacontract.org/2004/07/Automation.ServerCommon")]
	public class RMSFileInfo {
		[DataMember] public string Id { get; set; }
		[DataMember] public string TaskFileName { get; set; }
		[DataMember] public string FolderPath { get; set; }
		[DataMember] public string DateModified { get; set; }
	}

	[DataContract(Namespace="http://schemas.datacontract.org/2004/07/Automation.ServerCommon")]
	public class RMSFileCollection {
		[DataMember] public RMSFileInfo[] RMSFiles { get; set; }
	}

	[DataContract(Namespace="http://schemas.datacontract.org/2004/07/Automation.ServerCommon")]
	public class FolderDetail {
		[DataMember] public FolderInfo FolderInformation { get; set; }
		[DataMember] public FolderInfo[] ChildDirectory { get; set; }
		[DataMember] public RMSFileCollection Files { get; set; }
	}

	[DataContract(Namespace="http://schemas.datacontract.org/2004/07/Automation.ServerCommon")]
	public class FolderSequence {
		[DataMember] public FolderInfo[] Folders { get; set; }
	}

	[DataContract(Namespace="http://schemas.datacontract.org/2004/07/Automation.ServerCommon")]
	public class GroupInfo {
		[DataMember] public string GroupName { get; set; }
	}

	[DataContract(Namespace="http://schemas.datacontract.org/2004/07/Automation.ServerCommon")]
	public class CloudSettings {
		[DataMember] public bool IsCloudDashboardEventsEnabled { get; set; }
		[DataMember] public string ServerId { get; set; }
	}

	[DataContract(Namespace="http://schemas.datacontract.org/2004/07/Automation.ServerCommon")]
	public class Result {
		[DataMember] public bool IsSuccess { get; set; }
		[DataMember] public int ResultCode { get; set; }
		[DataMember] public string ResultMessage { get; set; }
	}

	[DataContract(Namespace="http://schemas.datacontract.org/2004/07/Automation.ServerCommon")]
	public class Result_of_ClientInfo : Result { [DataMember] public ClientInfo Value { get; set; } }
	[DataContract(Namespace="http://schemas.datacontract.org/2004/07/Automation.ServerCommon")]
	public class Result_of_Permissions : Result { [DataMember] public Permissions Value { get; set; } }
	[DataContract(Namespace="http://schemas.datacontract.org/2004/07/Automation.ServerCommon")]
	public class Result_of_FolderInfo : Result { [DataMember] public FolderInfo Value { get; set; } }
	[DataContract(Namespace="http://schemas.datacontract.org/2004/07/Automation.ServerCommon")]
	public class Result_of_FolderDetail : Result { [DataMember] public FolderDetail Value { get; set; } }
	[DataContract(Namespace="http://schemas.datacontract.org/2004/07/Automation.ServerCommon")]
	public class Result_of_FolderSequence : Result { [DataMember] public FolderSequence Value { get; set; } }
	[DataContract(Namespace="http://schemas.datacontract.org/2004/07/Automation.ServerCommon")]
	public class Result_of_CloudSettings : Result { [DataMember] public CloudSettings Value { get; set; } }
	[DataContract(Namespace="http://schemas.datacontract.org/2004/07/Automation.ServerCommon")]
	public class Result_of_ArrayOfGroupInfo : Result { [DataMember] public GroupInfo[] Value { get; set; } }
	[DataContract(Namespace="http://schemas.datacontract.org/2004/07/Automation.ServerCommon")]
	public class Result_of_ArrayOfClientInfo : Result { [DataMember] public ClientInfo[] Value { get; set; } }
	[DataContract(Namespace="http://schemas.datacontract.org/2004/07/Automation.ServerCommon")]
	public class Result_of_ArrayOfstring : Result { [DataMember] public string[] Value { get; set; } }
	[DataContract(Namespace="http://schemas.datacontract.org/2004/07/Automation.ServerCommon")]
	public class Result_of_ArrayOfRMSFileInfo : Result { [DataMember] public RMSFileInfo[] Value { get; set; } }

	[MessageContract(WrapperName="RemoteFileInfo", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
	public class RemoteFileInfo {
		[MessageHeader(Namespace="http://tempuri.org/")] public string BackupFileTime;
		[MessageHeader(Namespace="http://tempuri.org/")] public string CheckSum;
		[MessageHeader(Namespace="http://tempuri.org/")] public ClientInfo Client;
		[MessageHeader(Namespace="http://tempuri.org/")] public string FileName;
		[MessageHeader(Namespace="http://tempuri.org/")] public string FolderPath;
		[MessageHeader(Namespace="http://tempuri.org/")] public string GmtFileCreateDateTime;
		[MessageHeader(Namespace="http://tempuri.org/")] public string GmtFileUpdateDateTime;
		[MessageHeader(Namespace="http://tempuri.org/")] public bool IsSuccess;
		[MessageHeader(Namespace="http://tempuri.org/")] public long Length;
		[MessageHeader(Namespace="http://tempuri.org/")] public string Message;
		[MessageBodyMember(Namespace="http://tempuri.org/", Order=0)] public System.IO.Stream FileByteStream;
	}

	[MessageContract(WrapperName="FileResult", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
	public class FileResult {
		[MessageHeader(Namespace="http://tempuri.org/")] public string CheckSum;
		[MessageHeader(Namespace="http://tempuri.org/")] public string FileId;
		[MessageHeader(Namespace="http://tempuri.org/")] public string FileName;
		[MessageHeader(Namespace="http://tempuri.org/")] public bool IsSuccess;
		[MessageHeader(Namespace="http://tempuri.org/")] public string Message;
	}
}
