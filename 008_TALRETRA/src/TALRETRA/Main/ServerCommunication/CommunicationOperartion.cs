/*
 * Lists server file operations; None, the zero member, is the default value.
 */
namespace TALRETRA.Main.ServerCommunication
{
	public enum CommunicationOperartion
	{
		None,
		Upload,
		Download,
		Compare,
		Delete
	}
}
