/*
 * Builds the billable-expense list for an entity. GetDisbursements has a general-ledger context
 * expand each supported transaction kind into ledger lines, sanitize them and split out taxes. It
 * keeps only lines posted to the billable-expenses asset account that carry a disbursement key.
 * Each kept line becomes an Item, whose status is looked up in the context's billable-expense
 * records and whose customer and tracking-code names come from dictionaries built from the
 * entity's objects.
 */
namespace Manager.Query
{
    using Model;
    using Model.Enums;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public static class Disbursements
    {
        /// <summary>
        /// Uninvoiced is the starting status; the other two are set only when the matching records
        /// bear them out.
        /// </summary>
        public enum ItemStatus
        {
            Uninvoiced,
            Invoiced,
            WrittenOff
        }

        /// <summary>
        /// Mirrors the subset of Query.TransactionType that GetDisbursements maps from.
        /// </summary>
        public enum TransactionType
        {
            BankPayment,
            BankReceipt,
            CashPayment,
            CashReceipt,
            JournalEntry,
            ExpenseClaim,
            PurchaseInvoice,
        }

        /// <summary>
        /// One row per kept ledger line, so a source transaction with several billable lines yields
        /// several Items sharing the same Transaction key.
        /// </summary>
        public sealed class Item
        {
            public Guid Key;

            public Guid Transaction;

            public TransactionType TransactionType;

            public DateTime Date;

            public Guid? CustomerKey;

            public string CustomerName;

            public Guid? Currency;

            public string Description;

            /// <summary>
            /// Account-currency amount, filled in by PopulateAccountAmount.
            /// </summary>
            public decimal Amount;

            public ItemStatus Status;

            public Guid? TrackingCodeKey;

            public string TrackingCodeName;
        }

        public static Item[] GetDisbursements(this ApplicationData objects, Guid entityId)
        {
            var context = GeneralLedgerContext.GetGeneralLedgerContext(objects, entityId);

            // A null result from GetTransactions counts as no lines. The account and disbursement
            // filter runs on the lines CalculateTaxes emits, and PopulateAccountAmount runs last,
            // only on the lines that remain.
            var transactions = objects.Get(entityId)
                .OfType<ITransaction>()
                .Where(x => x is JournalEntry || x is BankPayment || x is BankReceipt || x is CashPayment || x is CashReceipt || x is PurchaseInvoice || x is ExpenseClaim)
                .SelectMany(x => x.GetTransactions(context) ?? new Transaction[0])
                .Select(x => context.Sanitize(x))
                .SelectMany(x => context.CalculateTaxes(x))
                .Where(x => x.Account == ChartOfAccounts.BillableExpensesAssetAccount && x.Disbursement != null)
                .Select(x => context.PopulateAccountAmount(x))
                .ToArray();

            // ToDictionary throws if two tracking codes share a key; the same holds for customers
            // below.
            var trackingCodes = objects.Get(entityId)
                .OfType<TrackingCode>()
                .ToDictionary(x => x.Key, x => x);

            var customers = objects.Get(entityId)
                .OfType<Customer>()
                .ToDictionary(x => x.Key, x => x);

            var items = new List<Item>();

            foreach (var transaction in transactions)
            {
                // Any ledger type not listed in the switch keeps the default, BankPayment, because
                // it is the enum's first member.
                var type = default(TransactionType);

                switch (transaction.Type)
                {
                    case Query.TransactionType.BankPayment: type = TransactionType.BankPayment; break;
                    case Query.TransactionType.BankReceipt: type = TransactionType.BankReceipt; break;
                    case Query.TransactionType.CashPayment: type = TransactionType.CashPayment; break;
                    case Query.TransactionType.CashReceipt: type = TransactionType.CashReceipt; break;
                    case Query.TransactionType.JournalEntry: type = TransactionType.JournalEntry; break;
                    case Query.TransactionType.ExpenseClaim: type = TransactionType.ExpenseClaim; break;
                    case Query.TransactionType.PurchaseInvoice: type = TransactionType.PurchaseInvoice; break;
                }

                var status = ItemStatus.Uninvoiced;

                // Disbursement.Value cannot throw here because the filter above kept only lines
                // with a disbursement key.
                if (context.BillableExpenses.ContainsKey(transaction.Disbursement.Value))
                {
                    var disbursement = context.BillableExpenses[transaction.Disbursement.Value];

                    // WrittenOff needs both the status and a write-off date. Invoiced needs the
                    // status, a sales invoice reference and that invoice still present in the
                    // context; otherwise the item stays Uninvoiced.
                    if (disbursement.Status == DisbursementStatus.WrittenOff && disbursement.WriteOffDate != null)
                    {
                        status = ItemStatus.WrittenOff;
                    }
                    else
                        if (disbursement.Status == DisbursementStatus.Invoiced && disbursement.SalesInvoice != null)
                        {
                            if (context.SalesInvoices.ContainsKey(disbursement.SalesInvoice.Value))
                            {
                                status = ItemStatus.Invoiced;
                            }
                        }
                }

                // Description joins the non-blank parts of contact and description with " - ":
                // contact "Supplier" and description "Taxi" give "Supplier - Taxi", while a blank
                // contact gives just "Taxi". Customer and tracking-code names stay null when their
                // keys are absent or not found.
                items.Add(new Item
                    {
                        Amount = transaction.AccountAmount,
                        Currency = transaction.AccountCurrency,
                        CustomerKey = transaction.BillableExpenseCustomer,
                        Date = transaction.Date,
                        Description = string.Join(" - ", new string[] { transaction.Contact, transaction.Description }.Where(x => !string.IsNullOrWhiteSpace(x)).ToArray()),
                        Key = transaction.Disbursement.Value,
                        Transaction = transaction.Key.Value,
                        CustomerName = transaction.BillableExpenseCustomer != null && customers.ContainsKey(transaction.BillableExpenseCustomer.Value) ? customers[transaction.BillableExpenseCustomer.Value].Name : null,
                        TransactionType = type,
                        Status = status,
                        TrackingCodeKey = transaction.TrackingCode,
                        TrackingCodeName = transaction.TrackingCode != null && trackingCodes.ContainsKey(transaction.TrackingCode.Value) ? trackingCodes[transaction.TrackingCode.Value].Name : null,
                    }
                );
            }

            return items.ToArray();
        }
    }
}
