using Automation.Common;

namespace TALRETRA.Main
{
    /// <summary>Whether this installation is a client (runs tasks for a Control Room) rather than a designer.</summary>
    public class ClientEnviromentMethods
    {
        public static readonly ClientEnviromentMethods ClientEnviromentMethodInstance = new ClientEnviromentMethods();

        public bool IsClientEnviroment()
        {
            Routines.ProductTypes product = Routines.GetProductType();
            return product == Routines.ProductTypes.EnterpriseClient || product == Routines.ProductTypes.CLIENT
                || product == Routines.ProductTypes.Client_WorkManager;
        }
    }
}
