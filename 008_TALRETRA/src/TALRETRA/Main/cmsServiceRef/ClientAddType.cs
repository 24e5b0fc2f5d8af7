namespace TALRETRA.Main.cmsServiceRef
{
	using System.Runtime.Serialization;
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[System.Runtime.Serialization.DataContractAttribute(Name="ClientAddType", Namespace="http://schemas.datacontract.org/2004/07/Automation.ServerCommon")]
	public enum ClientAddType : int {
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		Manual = 0,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		ActiveDirectory = 1,
	}
}
