/*
 * Abstract HTML document that concrete tax reports extend, exposing an identifier, a name and the
 * tax codes used, and filling itself from a period's transactions.
 */
using System;
using System.Linq;

namespace ManagerExtensions
{
    public abstract class TaxReport : HtmlDocument
    {
        public abstract System.Guid UUID { get; }

        public abstract string Name { get; }

        public abstract TaxCode[] TaxCodesInUse { get; }

        public abstract void GenerateFromTaxSummary(string businessName, DateTime from, DateTime to, bool isCashBasis, TaxTransaction[] taxTransactions);
    }
}
