namespace Manager.Query
{
    using Model;
    using Model.Enums;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public static class GeneralLedgerTransactions
    {
        /// <summary>
        /// Every ledger posting of the business's documents, with tax split off and amounts in
        /// account and base currency. On cash basis, invoices post nothing by themselves; the part
        /// of a receipt or payment line that settles an invoice goes to that invoice's own accounts
        /// in proportion to their amounts instead of to the customer or supplier.
        /// </summary>
        public static IEnumerable<Transaction> GetAllGeneralLedgerTransactions(this ApplicationData objects, Guid entityId, AccountingBasis accountingBasis)
        {
            var context = GeneralLedgerContext.GetGeneralLedgerContext(objects, entityId);

            // Documents that return null lines count as having none.
            Transaction[] transactions = objects.Get(entityId)
                .OfType<ITransaction>()
                .SelectMany(x => x.GetTransactions(context) ?? new Transaction[0])
                .ToArray();

            if (accountingBasis == AccountingBasis.Cash)
            {
                Func<Transaction, bool> isInvoice = x => x.Type == TransactionType.SalesInvoice || x.Type == TransactionType.PurchaseInvoice;

                // The contact's line carries the invoice key; every other line of the invoice
                // itself (not its opening balance) is the invoice's own.
                var invoices = transactions
                    .Where(x => isInvoice(x) && !x.IsOpeningBalance && x.Invoice == null)
                    .GroupBy(x => x.Key.Value)
                    .ToDictionary(x => x.Key, x => x.ToArray());

                transactions = transactions
                    .Where(x => !isInvoice(x))
                    .SelectMany(x => Settle(context, x, invoices))
                    .ToArray();
            }

            transactions = transactions
                .Select(x => context.Sanitize(x))
                .SelectMany(x => context.CalculateTaxes(x))
                .Select(x => context.PopulateAccountAmount(x))
                .Select(x => context.PopulateBaseAmount(x))
                .ToArray();

            // A document whose base amounts do not sum to zero, from lines rounded to base one by
            // one or sides in different currencies, posts the difference to Currency gains/losses.
            var differences = transactions
                .GroupBy(x => x.Key)
                .Select(x => new { x.Key, x.First().Date, Difference = x.Sum(t => t.BaseAmount) })
                .Where(x => x.Difference != 0)
                .Select(x => context.PopulateBaseAmount(context.PopulateAccountAmount(new Transaction
                {
                    Key = x.Key,
                    Type = TransactionType.ExchangeGainLoss,
                    Date = x.Date,
                    Account = ChartOfAccounts.CurrencyGainLoss,
                    TransactionAmount = -x.Difference,
                    TransactionCurrency = context.BaseCurrency,
                })));

            return transactions.Concat(differences).ToArray();
        }

        /// <summary>
        /// Splits a receipt or payment line that settles a known invoice over the invoice's lines.
        /// The last line takes what rounding leaves, so the split adds up to the original amount.
        /// </summary>
        private static IEnumerable<Transaction> Settle(GeneralLedgerContext.Context context, Transaction transaction, Dictionary<Guid, Transaction[]> invoices)
        {
            bool isCash = transaction.Type == TransactionType.BankReceipt || transaction.Type == TransactionType.BankPayment
                || transaction.Type == TransactionType.CashReceipt || transaction.Type == TransactionType.CashPayment;
            if (!isCash || !transaction.Invoice.HasValue || !invoices.ContainsKey(transaction.Invoice.Value))
                return new[] { transaction };

            var lines = invoices[transaction.Invoice.Value];
            decimal total = lines.Sum(x => x.TransactionAmount);
            if (total == 0)
                return new[] { transaction };

            var result = new List<Transaction>();
            decimal remaining = transaction.TransactionAmount;
            for (int i = 0; i < lines.Length; i++)
            {
                decimal amount = i == lines.Length - 1 ? remaining : context.Round(transaction.TransactionAmount * lines[i].TransactionAmount / total, transaction.TransactionCurrency);
                remaining -= amount;
                result.Add(new Transaction
                {
                    Key = transaction.Key,
                    Type = lines[i].Type == TransactionType.SalesInvoice ? TransactionType.CashBasisSalesInvoice : TransactionType.CashBasisPurchaseInvoice,
                    Reference = transaction.Reference,
                    Date = transaction.Date,
                    Description = transaction.Description,
                    Contact = transaction.Contact,
                    IsCashTransaction = transaction.IsCashTransaction,
                    TransactionAmount = amount,
                    TransactionCurrency = transaction.TransactionCurrency,
                    Account = lines[i].Account,
                    Tax = lines[i].Tax,
                    TrackingCode = lines[i].TrackingCode,
                    Invoice = transaction.Invoice,
                });
            }
            return result;
        }
    }
}
