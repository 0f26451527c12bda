/*
 * Holds four fixed Greek VAT tax codes as static read-only fields, built once on first use and
 * shared by all callers.
 */
using System;

namespace ManagerExtensions.Greece
{
   public static class TaxCodes
   {
      /// <summary>
      /// Each code pairs a fixed Guid with the country, a label and the rate as a percentage, so
      /// 23M means 23%.
      /// </summary>
      public static readonly TaxCode VAT_23 = new TaxCode(new System.Guid("73021733-ad27-4abb-993d-f0c739b660cc"), Country.Greece, "ΦΠΑ 23%", 23M, null, false);
      public static readonly TaxCode VAT_24 = new TaxCode(new System.Guid("0682dec9-0fa9-4780-9d1d-24cb4066aec3"), Country.Greece, "ΦΠΑ 24%", 24M, null, false);
      public static readonly TaxCode VAT_13 = new TaxCode(new System.Guid("cd290a5d-7904-43f3-ad8d-e049ca8a53ab"), Country.Greece, "ΦΠΑ 13%", 13M, null, false);
      /// <summary>
      /// The label writes the rate with a decimal comma, while the value is 6.5M.
      /// </summary>
      public static readonly TaxCode VAT_6_50 = new TaxCode(new System.Guid("0429eb9c-bc44-43fc-8fac-80c62b60b416"), Country.Greece, "ΦΠΑ 6,5%", 6.5M, null, false);
   }
}
