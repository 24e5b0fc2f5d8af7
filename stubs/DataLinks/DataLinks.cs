// Stand-in for the COM interop type MSDASC.DataLinks (Microsoft Data Links, Windows only):
// the interface the connection-string picker calls. The COM class itself is created from its CLSID.
namespace MSDASC
{
    public interface DataLinks
    {
        object PromptNew();
    }
}
