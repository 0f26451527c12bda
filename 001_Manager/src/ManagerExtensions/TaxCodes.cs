using System.Linq;
using System.Reflection;

namespace ManagerExtensions
{
    /// <summary>
    /// Every built-in tax code, country by country, in the order each country's class declares
    /// them.
    /// </summary>
    public static class TaxCodes
    {
        public static TaxCode[] MasterTaxCodes = new[] { typeof(India.TaxCodes), typeof(Greece.TaxCodes), typeof(SriLanka.TaxCodes) }
            .SelectMany(x => x.GetFields(BindingFlags.Public | BindingFlags.Static))
            .Select(x => (TaxCode)x.GetValue(null))
            .ToArray();
    }
}
