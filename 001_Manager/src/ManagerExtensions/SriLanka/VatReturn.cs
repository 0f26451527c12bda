/*
 * Builds a Sri Lankan VAT return as an HTML table. GenerateFromTaxSummary keeps only transactions
 * whose tax code key matches one of TaxCodesInUse, then sums their sales tax and purchase tax. It
 * writes a header block followed by three figures using the inherited Table, Tr, Th and Td scopes.
 * Each using block closes its element when it ends, so the nesting of the code mirrors the nesting
 * of the HTML.
 */
using System;
using System.Globalization;
using System.Linq;
using ManagerExtensions.Html;

namespace ManagerExtensions.SriLanka {
	public sealed class VatReturn : TaxReport {
		public override Guid UUID { get { return new Guid ("38B33238-D06D-433C-9B29-A03524F8CD6C"); } }
		public override string Name { get { return "VAT Return for Sri Lanka"; } }
		/// <summary>
		/// Only these four codes feed the totals, so transactions carrying any other code are
		/// ignored.
		/// </summary>
		public override TaxCode[] TaxCodesInUse { get { return new TaxCode[] { TaxCodes.NBT_02, TaxCodes.SER_10, TaxCodes.VAT_15, TaxCodes.VNT_17_3 }; } }

		public override void GenerateFromTaxSummary (string businessName, DateTime from, DateTime to, bool isCashBasis, TaxTransaction[] taxTransactions)
		{
            // Matching compares Guid keys rather than object references; TaxCodesInUse builds a
            // new array each time it is read.
            var inUse = taxTransactions.Where(x => TaxCodesInUse.Any(y => y.Key == x.TaxCode.Key)).ToArray();
            // If the input is empty or nothing matches, both sums are zero and the report still
            // renders 0.00.
            decimal outputTax = inUse.Sum(x => x.TaxOnSales);
            decimal inputTax = inUse.Sum(x => x.TaxOnPurchases);

            using (Table(null, "taxReport", null, null))
            {
                using (Tr(null, null, null))
                {
                    using (Th(null, null, "font-weight: bold; font-size: 16px; text-align: center; padding-bottom: 10px", columnSpan: 4))
                        Write(businessName);
                }
                using (Tr(null, null, null))
                {
                    using (Th(null, null, "font-weight: bold; font-size: 24px; text-align: center; padding-bottom: 10px", columnSpan: 4))
                        Write(Name);
                }
                using (Tr(null, null, null))
                {
                    using (Th(null, null, "font-weight: bold; font-size: 16px; text-align: center; padding-bottom: 10px", columnSpan: 4))
                    {
                        // No format provider is passed, so month names follow the current culture.
                        Write("From " + from.ToString("MMMM d, yyyy") + " until " + to.ToString("MMMM d, yyyy"));
                    }
                }
                using (Tr(null, null, null))
                {
                    using (Th(null, null, "font-weight: bold; font-size: 16px; text-align: center; padding-bottom: 10px", columnSpan: 4))
                    {
                        // The two conditions are complementary, so exactly one basis label is
                        // written.
                        if (isCashBasis)
                            Write("Cash basis");
                        
                        if (!isCashBasis)
                            Write("Accrual basis");
                    }
                }

                using (Tr(null, "line", null))
                {
                    using (Th(null, "section", null, columnSpan: 4))
                        Write("<b>VAT Calculations</b>");
                }

                using (Tr(null, null, null))
                {
                    using (Td())
                       Write("Output tax");

                    using (Td())
                       Write(outputTax.ToString("0.00", CultureInfo.InvariantCulture));
                }

                using (Tr(null, null, null))
                {
                    using (Td())
                       Write("Input tax");
                    
                    using (Td())
                        Write(inputTax.ToString("0.00", CultureInfo.InvariantCulture));
                }


                using (Tr(null, null, null))
                {
                    using (Td())
                       Write("VAT payable");
                    
                    using (Td())
                        Write((outputTax - inputTax).ToString("0.00", CultureInfo.InvariantCulture));
                }
            }
        }
	}
}
