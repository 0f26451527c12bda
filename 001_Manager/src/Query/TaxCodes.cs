/*
 * Reports and lists an entity's tax codes. Master definitions whose keys appear among the entity's
 * InBuiltTaxCode records become TaxCode instances, carrying the entity's account and a rate
 * derived from the master components. The entity's own TaxCode objects are then appended
 * unchanged.
 */
namespace Manager.Query
{
    using Manager.Model;
    using Manager.Model.Enums;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public static class TaxCodes
    {
        /// <summary>
        /// Determines if tax codes have been created
        /// </summary>
        public static bool HasTaxCodes(this ApplicationData objects, Guid entityId)
        {
            return objects.Get(entityId).OfType<TaxCode>().Any() || objects.Get(entityId).OfType<InBuiltTaxCode>().Any();
        }

        /// <summary>
        /// Returns the list of tax codes
        /// </summary>
        public static TaxCode[] GetTaxCodes(this ApplicationData objects, Guid entityId)
        {
            var codes = new List<TaxCode>();
            // ToDictionary throws on duplicate keys; the dictionary both filters the master list
            // and supplies each code's account.
            var inBuiltTaxCodes = objects.Get(entityId).OfType<InBuiltTaxCode>().ToDictionary(x => x.Key, x => x);

            // Built-in codes come out in master-list order.
            foreach (var code in ManagerExtensions.TaxCodes.MasterTaxCodes.Where(x => inBuiltTaxCodes.ContainsKey(x.Key)))
            {
                var taxCode = new TaxCode
                {
                    Key = code.Key,
                    Name = code.Name,
                    Account = inBuiltTaxCodes[code.Key].Account,
                    TaxRate = TaxRate.CustomRate
                };

                if (code.TaxComponenets.Length == 1)
                {
                    taxCode.Rate = code.TaxComponenets[0].Rate;
                    taxCode.TaxRateType = TaxRateType.SingleRate;
                }
                else
                {
                    // Multiple components are summed: rates 5 and 7 give 12, and each component is
                    // copied using its code as the name.
                    taxCode.TaxRateType = TaxRateType.MultiRate;

                    foreach (var item in code.TaxComponenets)
                    {
                        taxCode.Rate += item.Rate;
                    }

                    taxCode.Components = code.TaxComponenets.Select(x => new TaxCode.Component { Name = x.Code, Rate = x.Rate }).ToArray();
                }

                // A rate equal to decimal.MaxValue marks the code as TotalRate.
                if (taxCode.Rate == decimal.MaxValue)
                {
                    taxCode.TaxRate = TaxRate.TotalRate;
                }

                // Checked after TotalRate, so a zero rate wins; any other rate stays CustomRate.
                if (taxCode.Rate == 0M)
                {
                    taxCode.TaxRate = TaxRate.ZeroRate;
                }

                codes.Add(taxCode);
            }

            // Custom codes follow the built-in ones.
            codes.AddRange(objects.Get(entityId).OfType<TaxCode>());

            return codes.ToArray();
        }
    }
}
