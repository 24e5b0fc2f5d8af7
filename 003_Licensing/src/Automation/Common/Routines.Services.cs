using System;
using System.Collections.Generic;
using System.IO;
using System.ServiceProcess;

namespace Automation.Common
{
    public static partial class Routines
    {
        /// <summary>
        /// The services of the machine. Where the service manager cannot be asked (Mono on Linux has no ServiceController),
        /// the service units installed under the system folders stand in for it.
        /// </summary>
        public static AAService[] GetServicesInfo()
        {
            List<AAService> services = new List<AAService>();
            try
            {
                foreach (ServiceController service in ServiceController.GetServices())
                    services.Add(new AAService { Name = service.ServiceName, Caption = service.DisplayName });
            }
            catch (Exception)
            {
                foreach (string folder in new[] { "/lib/systemd/system", "/etc/systemd/system", "/etc/init.d" })
                {
                    if (!Directory.Exists(folder))
                        continue;
                    foreach (string file in Directory.GetFiles(folder))
                    {
                        string name = Path.GetFileName(file).Replace(".service", string.Empty);
                        if ((folder.EndsWith("init.d") || file.EndsWith(".service")) && !name.Contains("@") && services.TrueForAll(s => s.Name != name))
                            services.Add(new AAService { Name = name, Caption = name });
                    }
                }
            }
            return services.ToArray();
        }
    }
}
