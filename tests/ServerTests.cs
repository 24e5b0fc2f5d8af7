using System;
using System.IO;
using System.ServiceModel;
using TALRETRA.Main.cmsServiceRef;
using Xunit;

namespace Tests
{
    public class ServerTests
    {
        [Fact]
        public void Probe()
        {
            string dir = Path.Combine(Path.GetTempPath(), "cr" + Guid.NewGuid().ToString("N"));
            var svc = new ControlRoom.ControlRoomService(dir);
            svc.AddUser("bob", "pw", "CULD");
            ServiceHost host = ControlRoom.ControlRoomHost.Start(18123, dir);
            try
            {
                var c = new CMSServiceClient();
                c.Endpoint.Address = new EndpointAddress("net.tcp://127.0.0.1:18123/CMSService.svc/net.tcp");
                Assert.True(c.ping().IsSuccess);
                var r = c.RegisterClient(new ClientInfo { UserName = "bob", Password = "pw", MachineInfo = new MachineInfo() });
                Assert.True(r.IsSuccess, r.ResultMessage);
                bool ok = false; string msg = ""; string name = "a.atmx"; string cs = "";
                var data = new MemoryStream(new byte[100000]);
                string id = c.UploadFile("x", ref cs, r.Value, ref name, "P\\My Tasks", "01/02/2020 10:11:12", "01/02/2020 10:11:12", ref ok, data.Length, ref msg, data);
                var d = c.GetUnionofFolderPermissionsWithChildDetails(r.Value, "P");
                Assert.Equal("P\\My Tasks", d.Value.ChildDirectory[0].FolderPath);
                ClientInfo ci = r.Value; string fn = "a.atmx", fp = "P\\My Tasks"; Stream s; long len; bool ok2; string cks, t1, t2, m;
                c.DownloadFile(ref ci, id, ref fn, ref fp, out cks, out t1, out t2, out ok2, out len, out m, out s);
                Assert.True(ok2); Assert.Equal(100000, len); Assert.Equal("01/02/2020 10:11:12", t2);
            }
            finally { host.Close(); }
        }
    }
}
