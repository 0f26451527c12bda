/*
 * Serializable cash receipt: a dated header naming the receiving cash account, the payer and a
 * reference, plus transaction lines. GetTransactions follows the bank payment pattern with the
 * signs reversed. Each non-empty line posts a negative entry to its account, or to the sale
 * account the context resolves for its item, and the cash account receives the positive total.
 * Contains reports whether the cash account or any line refers to a key.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.Linq;


namespace Manager.Model
{
    [ProtoContract]
    public sealed class CashReceipt : Manager.Model.Object, ITransaction
    {

        [ProtoMember(1)]
        public DateTime Date;
        [ProtoMember(2)]
        public System.Guid? CashAccount;

        [ProtoMember(3)]
        public String Description;

        [ProtoMember(4)]
        public Manager.Model.TransactionLine[] Lines = null;

        [ProtoMember(5)]
        public String Reference;
        
        [ProtoMember(6)]
        public String Payer;

        [ProtoMember(8)]
        public Dictionary<Guid, String> CustomFields;

        [ProtoMember(10)]
        public String Notes;

        [ProtoMember(14)]
        public Guid? InventoryLocation;

        [ProtoMember(15)]
        internal Obsolete.Obsolete33.Receipt Obsolete_Receipt;

        public override string ToString()
        {
            return Date.ToShortDateString();
        }

        public override bool Contains(Guid key)
        {
            // The cash account is checked before any line.
            if (CashAccount.HasValue && CashAccount == key)
                return true;

            if(Lines != null)
            {
                foreach(var m in Lines)
                {
                    if (m != null && m.Contains(key))
                        return true;
                }
            }

            return false;
        }

        Manager.Query.Transaction[] ITransaction.GetTransactions(Manager.Query.GeneralLedgerContext.Context context)
        {
            // No lines means no entries at all, including none on the cash account.
            if (Lines == null)
                return new Manager.Query.Transaction[0];

            string description = Description;
            System.Guid? currency = null;
            // Currency comes from the context's entry for the cash account and is null when the
            // account is unset or not found there.
            if (CashAccount.HasValue && context.CashAccounts.ContainsKey(CashAccount.Value))
                currency = context.CashAccounts[CashAccount.Value].Currency;

            decimal total = 0;
            List<Manager.Query.Transaction> result = new List<Query.Transaction>();
            foreach (var line in Lines)
            {
                string d = string.IsNullOrWhiteSpace(line.Description) ? description : line.Description;
                decimal m = line.Amount;
                // An overflow in this multiply is not caught here, so it propagates to the caller
                // of GetTransactions.
                if (line.Qty.HasValue)
                    m *= line.Qty.Value;
                // Each amount is rounded before it is summed, so the cash entry equals the sum of
                // the posted line amounts.
                m = context.Round(m, currency);
                total += m;
                // A line is skipped only when both its rounded amount and its quantity, with null
                // counted as zero, are zero.
                if (m == 0M && (line.Qty ?? 0M) == 0M)
                    continue;
                // A set Item replaces the line's account, or the Suspense fallback, with the sale
                // account from the context.
                var account = line.Account.HasValue ? line.Account.Value : ChartOfAccounts.Suspense;
                if(line.Item.HasValue)
                {
                    account = context.GetSaleAccountFromItem(line.Item.Value);
                }
                // Amount, quantity and proposed account amount are all negated so that income
                // lines sit opposite the cash entry; a line of 20 x 2 posts -40 with Qty -2.
                result.Add(new Query.Transaction
                {
                    Account = account,
                    BillableExpenseCustomer = line.BillableExpenseCustomer,
                    Invoice = line.Invoice,
                    Date = Date,
                    Contact = Payer,
                    Reference = Reference,
                    Description = d,
                    Tax = line.TaxCode,
                    Type = Query.TransactionType.CashReceipt,
                    Key = Key,
                    TransactionAmount = m * -1M,
                    TransactionCurrency = currency,
                    Qty = line.Qty.HasValue ? line.Qty.Value * -1M : (decimal?)null,
                    TrackingCode = line.TrackingCode,
                    MemberAccount = line.MemberAccount,
                    Disbursement = line.Disbursement,
                    IsCashTransaction = true,
                    InventoryLocation = InventoryLocation,
                    ProposedAccountAmount = line.ProposedAccountAmount.HasValue ? line.ProposedAccountAmount.Value * -1M : (decimal?)null
                });
            }

            // Balancing entry: lines posting -40 and -15 give a total of 55, which is posted as a
            // positive amount to the cash account, or to Suspense when none is set.
            result.Add(new Query.Transaction
            {
                Date = Date,
                Reference = Reference,
                Description = Description,
                Type = Query.TransactionType.CashReceipt,
                Key = Key,
                Contact = Payer,
                Account = CashAccount.HasValue ? CashAccount.Value : ChartOfAccounts.Suspense,
                TransactionAmount = total,
                TransactionCurrency = currency,
                IsCashTransaction = true
            });

            return result.ToArray();
        }
    }
}
