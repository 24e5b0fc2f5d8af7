using System;
using Automation.Common.Configuration;

namespace TALRETRA.Main
{
    /// <summary>Start-up parameters of the client: the installed edition (product configuration Common/Product/Edition).</summary>
    public static class Parameters
    {
        public static Editions AAEdition
        {
            get
            {
                Editions edition;
                return Enum.TryParse(ProductConfiguration.GetValue(ProductComponents.Common, "Product", "Edition", Editions.Standard.ToString()), true, out edition) ? edition : Editions.Standard;
            }
        }
    }
}
