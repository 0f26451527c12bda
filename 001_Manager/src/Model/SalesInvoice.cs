/*
 * Stores a sales invoice as a protobuf contract and turns it into ledger postings through
 * ITransaction.GetTransactions, which reads customers, tax codes and rounding from the context
 * passed in. Postings come in order: one credit per line, the rounding difference, the customer's
 * debit of the total and, when tax is withheld, a transfer to the withholding tax receivable.
 * Contains finds a key in the customer or in any line, and Replace rewrites item keys on the
 * lines.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Manager.Model.Enums;
using Manager.Query;
using ProtoBuf;

namespace Manager.Model
{
    /// <summary>
    /// Tags follow the purchase mirror, PurchaseInvoice, and the template, RecurringSalesInvoice.
    /// Posting mirrors PurchaseInvoice: lines are credited to their income account or the item's
    /// sale account, and the customer is debited with the total.
    /// </summary>
    [ProtoContract]
    public sealed class SalesInvoice : Object, ITransaction
    {
        [ProtoMember(1)]
        public DateTime IssueDate;

        [ProtoMember(2)]
        public string Reference;

        /// <summary>
        /// The customer's key; while it is null, GetTransactions posts nothing.
        /// </summary>
        [ProtoMember(3)]
        public Guid? To;

        [ProtoMember(4)]
        public TransactionLine[] Lines;

        /// <summary>
        /// When false, each line's tax is computed and added before posting.
        /// </summary>
        [ProtoMember(7)]
        public bool AmountsIncludeTax;

        [ProtoMember(9)]
        public string Description;

        [ProtoMember(11)]
        public decimal ConversionBalance;

        /// <summary>
        /// Takes effect only while Rounding is also true.
        /// </summary>
        [ProtoMember(12)]
        public RoundingMethod RoundingMethod;

        [ProtoMember(14)]
        public LatePaymentFees LatePaymentFees;

        [ProtoMember(16)]
        public bool Rounding;

        [ProtoMember(17)]
        public bool WithholdingTax;

        [ProtoMember(18)]
        public WithholdingTaxType WithholdingTaxType;

        /// <summary>
        /// A percentage of the rounded total, used only when WithholdingTaxType is Rate.
        /// </summary>
        [ProtoMember(19)]
        public decimal? TdsRate;

        /// <summary>
        /// A fixed withheld amount for WithholdingTaxType Amount, posted as given, without
        /// rounding.
        /// </summary>
        [ProtoMember(20)]
        public decimal? WithholdingTaxAmount;

        /// <summary>
        /// Only line Item references are rewritten; To and the lines' other keys stay as they are.
        /// Returns true when at least one line changed.
        /// </summary>
        public override bool Replace(Guid oldKey, Guid newKey)
        {
            bool res = false;
            if (Lines != null)
            {
                foreach (TransactionLine line in Lines)
                {
                    if (line != null && line.Item == oldKey)
                    {
                        line.Item = newKey;
                        res = true;
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// Checks the customer, then each non-null line through TransactionLine.Contains.
        /// </summary>
        public override bool Contains(Guid key)
        {
            if (To == key)
                return true;
            return Lines != null && Lines.Any(x => x != null && x.Contains(key));
        }

        /// <summary>
        /// Credits are negative and debits positive: each line posts its amount times -1, and the
        /// customer's line carries the positive total.
        /// </summary>
        Transaction[] ITransaction.GetTransactions(GeneralLedgerContext.Context context)
        {
            // With no lines, no customer, or a customer unknown to the context, nothing is posted.
            if (Lines == null || !To.HasValue || !context.Customers.ContainsKey(To.Value))
                return null;

            // The customer's own currency wins over the base currency, but only when a base
            // currency is set; with none, currency stays null.
            Guid? currency = context.BaseCurrency;
            if (currency.HasValue)
                currency = context.Customers[To.Value].Currency ?? currency.Value;

            int decimalDigits = Master.Currencies.GetDecimalDigits(currency);
            string contact = context.Customers[To.Value].Name;
            var lines = new List<Transaction>();

            decimal totalAmount = 0;
            foreach (TransactionLine line in Lines)
            {
                decimal amount = line.Amount;
                // Example: Amount 50 with Qty 4 and Discount 10 gives 200 / 100 * 90 = 180, and a
                // DiscountAmount of 5 then leaves 175.
                if (line.Qty != null)
                    amount *= line.Qty.Value;
                if (amount != decimal.Zero && line.Discount != null && line.Discount.Value != decimal.Zero)
                    amount = amount / 100 * (100 - line.Discount.Value);
                if (line.DiscountAmount != null)
                    amount -= line.DiscountAmount.Value;
                // Rounded to the currency before any tax is added.
                amount = context.Round(amount, currency);

                // Posted amounts and the total are tax-inclusive either way.
                if (!AmountsIncludeTax && line.TaxCode != null && context.TaxCodes.ContainsKey(line.TaxCode.Value))
                    amount += context.TaxCodes[line.TaxCode.Value].CalculateTaxAmounts(amount, decimalDigits, false).Sum(x => x.Amount);

                totalAmount += amount;

                // A line with zero amount and no or zero quantity is counted in the total but not
                // posted; a zero-amount line with a quantity still posts, so that its Qty is
                // carried.
                if (amount == decimal.Zero && (line.Qty ?? 0) == 0)
                    continue;

                // The item's sale account overrides the line's account; a line with neither goes
                // to Suspense.
                Guid account = line.Account ?? ChartOfAccounts.Suspense;
                if (line.Item != null)
                    account = context.GetSaleAccountFromItem(line.Item.Value);

                lines.Add(new Transaction
                {
                    Account = account,
                    Contact = contact,
                    Date = IssueDate,
                    Description = string.IsNullOrWhiteSpace(line.Description) ? Description : line.Description,
                    TransactionAmount = amount * -1,
                    Type = TransactionType.SalesInvoice,
                    Key = Key,
                    Qty = line.Qty * -1,
                    Tax = line.TaxCode,
                    MemberAccount = line.MemberAccount,
                    TrackingCode = line.TrackingCode,
                    TransactionCurrency = currency,
                    Reference = Reference,
                    ProposedAccountAmount = line.ProposedAccountAmount * -1,
                });
            }

            // Rounding the total to whole units posts the difference to the rounding expense.
            if (Rounding && RoundingMethod != RoundingMethod.None)
            {
                // Example: a total of 99.50 becomes 99 with RoundDown and 100 otherwise, posting
                // 0.50 or -0.50 to the rounding expense.
                decimal rounded = RoundingMethod == RoundingMethod.RoundDown ? Math.Floor(totalAmount) : Math.Round(totalAmount, 0, MidpointRounding.AwayFromZero);
                if (rounded != totalAmount)
                    lines.Add(Line(ChartOfAccounts.RoundingExpense, totalAmount - rounded, contact, currency, null));
                // The customer is debited with the rounded total, so the rounding line keeps the
                // postings summing to zero.
                totalAmount = rounded;
            }

            // Invoice set to Key marks this as the customer's line of the invoice.
            lines.Add(Line(To.Value, totalAmount, contact, currency, Key));

            // The withheld part moves from the customer to the withholding tax receivable.
            decimal withheld = 0;
            // Example: a rounded total of 1000 at TdsRate 2 withholds 20.
            if (WithholdingTax && WithholdingTaxType == WithholdingTaxType.Rate && TdsRate.HasValue)
                withheld = context.Round(totalAmount * TdsRate.Value / 100, currency);
            if (WithholdingTax && WithholdingTaxType == WithholdingTaxType.Amount && WithholdingTaxAmount.HasValue)
                withheld = WithholdingTaxAmount.Value;
            if (withheld != 0)
            {
                // Debiting the receivable and reducing the customer by the same amount keeps the
                // sum at zero; the customer then owes the total less the withheld part.
                lines.Add(Line(To.Value, withheld * -1, contact, currency, Key));
                Transaction receivable = Line(ChartOfAccounts.WithholdingTaxReceivable, withheld, contact, currency, Key);
                receivable.WithholdingTaxCustomer = To;
                lines.Add(receivable);
            }

            return lines.ToArray();
        }

        /// <summary>
        /// Builds a posting for the totals with the invoice's own description, whereas line
        /// postings may carry a description of their own.
        /// </summary>
        Transaction Line(Guid account, decimal amount, string contact, Guid? currency, Guid? invoice)
        {
            return new Transaction
            {
                Account = account,
                Invoice = invoice,
                Reference = Reference,
                Contact = contact,
                Key = Key,
                Type = TransactionType.SalesInvoice,
                Date = IssueDate,
                Description = Description,
                TransactionAmount = amount,
                TransactionCurrency = currency,
            };
        }
    }
}
