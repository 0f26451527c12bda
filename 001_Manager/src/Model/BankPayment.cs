/*
 * Serializable bank payment: a dated header naming the paying bank account, the payee and a
 * reference, plus lines that each carry an amount, an optional quantity and an account or item.
 * GetTransactions turns it into general ledger entries through the context: one positive entry for
 * each non-empty line, then one balancing entry on the bank account for the negated total, all in
 * the bank account's currency. Replace swaps item keys across the lines, and Contains checks
 * whether the bank account or any line refers to a key.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Manager.Model
{
    [ProtoContract]
    public sealed class BankPayment : Manager.Model.Object, ITransaction
    {

        [ProtoMember(1)]
        public DateTime Date;
        [ProtoMember(2)]
        public System.Guid? BankAccount;

        [ProtoMember(3)]
        public String Description;

        [ProtoMember(4)]
        public Manager.Model.TransactionLine[] Lines = null;

        [ProtoMember(5)]
        public String Reference;
        
        [ProtoMember(6)]
        public String Payee;

        [ProtoMember(7)]
        public Dictionary<Guid, String> CustomFields;

        [ProtoMember(9)]
        public String Notes;

        [ProtoMember(10)]
        public DateTime? BankClearDate;

        [ProtoMember(11)]
        public Enums.BankClearStatus BankClearStatus;

        [ProtoMember(13)]
        public Guid? InventoryLocation;

        [ProtoMember(14)]
        internal Obsolete.Obsolete33.Payment Obsolete_Payment;

        public override string ToString()
        {
            return Date.ToShortDateString();
        }

        /// <summary>
        /// Only the Item key of each non-null line is rewritten; Account, BankAccount and every
        /// other key stay as they are. Returns true if at least one line changed.
        /// </summary>
        public override bool Replace(Guid oldKey, Guid newKey)
        {
            bool result = false;

            if (Lines != null)
            {
                foreach (var l in Lines)
                {
                    if (l != null)
                    {
                        if (l.Item == oldKey)
                        {
                            l.Item = newKey;
                            result = true;
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// The bank account itself is matched first, then each non-null line is asked whether it
        /// refers to the key.
        /// </summary>
        public override bool Contains(Guid key)
        {
            if (BankAccount.HasValue && BankAccount == key)
                return true;

            if (Lines != null)
            {
                foreach (var m in Lines)
                {
                    if (m != null && m.Contains(key))
                        return true;
                }
            }

            return false;
        }

        Manager.Query.Transaction[] ITransaction.GetTransactions(Manager.Query.GeneralLedgerContext.Context context)
        {
            // Without lines no entries are produced, not even the balancing entry on the bank
            // account.
            if (Lines == null)
                return new Manager.Query.Transaction[0];

            string description = Description;
            // Currency stays null when the bank account is unset or missing from the context's
            // bank accounts. In that case null is passed to Round and set on every entry.
            System.Guid? currency = null;
            if (BankAccount.HasValue && context.BankAccounts.ContainsKey(BankAccount.Value))
                currency = context.BankAccounts[BankAccount.Value].Currency;

            decimal total = 0;
            List<Manager.Query.Transaction> result = new List<Query.Transaction>();
            foreach (var line in Lines)
            {
                string d = string.IsNullOrWhiteSpace(line.Description) ? description : line.Description;
                decimal m = line.Amount;
                // A decimal multiply that overflows throws before it assigns, so on overflow m
                // keeps the unmultiplied line amount.
                try
                {
                    if (line.Qty.HasValue)
                        m *= line.Qty.Value;
                }
                catch (OverflowException)
                {
                }
                // The rounded value is what gets added to total, so the bank entry exactly offsets
                // the sum of the posted line entries.
                m = context.Round(m, currency);
                total += m;
                // A line is skipped only when its rounded amount and its quantity, with null
                // counted as zero, are both zero. A zero-priced line with quantity 5 is still
                // posted so that the quantity reaches the ledger.
                if (m == 0M && (line.Qty ?? 0M) == 0M)
                    continue;
                // A line without an account posts to ChartOfAccounts.Suspense. A set Item
                // overrides either choice with the purchase account the context resolves for that
                // item.
                var account = line.Account.HasValue ? line.Account.Value : ChartOfAccounts.Suspense;
                if(line.Item.HasValue)
                {
                    account = context.GetPurchaseAccountFromItem(line.Item.Value);
                }
                Manager.Query.Transaction t = new Query.Transaction
                {
                    Account = account,
                    BillableExpenseCustomer = line.BillableExpenseCustomer,
                    Invoice = line.Invoice,
                    Qty = line.Qty,
                    Date = Date,
                    Contact = Payee,
                    Reference = Reference,
                    Description = d,
                    Tax = line.TaxCode,
                    Type = Query.TransactionType.BankPayment,
                    Key = Key,
                    TransactionAmount = m,
                    TransactionCurrency = currency,
                    TrackingCode = line.TrackingCode,
                    MemberAccount = line.MemberAccount,
                    Disbursement = line.Disbursement,
                    IsCashTransaction = true,
                    InventoryLocation = InventoryLocation,
                    ProposedAccountAmount = line.ProposedAccountAmount
                };
                result.Add(t);
            }

            // Balancing entry: lines of 10 x 3 and 5 give entries of 30 and 5, a total of 35, and
            // this entry posts -35 to the bank account, or to Suspense when none is set.
            Manager.Query.Transaction t2 = new Query.Transaction
            {
                Date = Date,
                Reference = Reference,
                Description = Description,
                Type = Query.TransactionType.BankPayment,
                Key = Key,
                Contact = Payee,
                Account = BankAccount.HasValue ? BankAccount.Value : ChartOfAccounts.Suspense,
                TransactionAmount = total * -1M,
                TransactionCurrency = currency,
                IsCashTransaction = true
            };
            result.Add(t2);

            return result.ToArray();
        }
    }
}
