/*
 * Holds purchase and sales totals for a tax code, split into the amount before tax and the tax
 * itself, and derives inclusive and net figures from them.
 */
namespace ManagerExtensions
{
    public sealed class TaxTransaction
    {
        public decimal TaxExclusivePurchases { get; set; }

        public decimal TaxExclusiveSales { get; set; }

        public decimal TaxOnPurchases { get; set; }

        public decimal TaxOnSales { get; set; }

        public TaxCode TaxCode;

        public bool IsCapitalAccount;

        public decimal TaxInclusivePurchases
        {
            get { return TaxExclusivePurchases + TaxOnPurchases; }
        }

        public decimal TaxInclusiveSales
        {
            get { return TaxExclusiveSales + TaxOnSales; }
        }

        public decimal TaxInclusiveAmount
        {
            get { return TaxExclusiveAmount + TaxAmount; }
        }

        /// <summary>
        /// Net is purchases minus sales, so purchases of 100 and sales of 150 give -50; TaxAmount
        /// uses the same sign.
        /// </summary>
        public decimal TaxExclusiveAmount
        {
            get { return TaxExclusivePurchases - TaxExclusiveSales; }
        }

        public decimal TaxAmount
        {
            get { return TaxOnPurchases - TaxOnSales; }
        }
    }
}
