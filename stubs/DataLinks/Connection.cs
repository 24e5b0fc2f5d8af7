// Stand-in for the COM interop type ADODB._Connection (ActiveX Data Objects, Windows only):
// the members the connection-string picker reads.
namespace ADODB
{
    public interface _Connection
    {
        string ConnectionString { get; set; }
        int State { get; }
        void Close();
    }
}
