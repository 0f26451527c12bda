namespace Manager.Model
{
    using ProtoBuf;
    using Manager.Model.Obsolete;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    [ProtoContract]
    public sealed class CashPayment : Object, ITransaction
    {
        /// <summary>
        /// Returns the transaction date
        /// </summary>
        [ProtoMember(1)]
        public DateTime Date;

        /// <summary>
        /// Returns the cash account reference (this value can be null if not specified)
        /// </summary>
        [ProtoMember(2)]
        public Guid? CashAccount;

        /// <summary>
        /// Returns the description (this value could be null if not specified)
        /// </summary>
        [ProtoMember(3)]
        public String Description;

        /// <summary>
        /// Returns the transaction lines (this value can be null or empties, if the credit or debit amounts are provided through the transaction totals)
        /// </summary>
        [ProtoMember(4)]
        public TransactionLine[] Lines;

        /// <summary>
        /// Returns the reference (this value can be null if not specified)
        /// </summary>
        [ProtoMember(5)]
        public string Reference;

        /// <summary>
        /// Returns the payee (this value can be null if not specified)
        /// </summary>
        [ProtoMember(6)]
        public string Payee;

        /// <summary>
        /// Returns custom fields (this value can be null if not specified)
        /// </summary>
        [ProtoMember(7)]
        public Dictionary<Guid, string> CustomFields;

        /// <summary>
        /// Returns the notes (this value can be null of not specified)
        /// </summary>
        [ProtoMember(9)]
        public string Notes;

        /// <summary>
        /// Returns the inventory location reference (this value can be null if not specified)
        /// </summary>
        [ProtoMember(13)]
        public Guid? InventoryLocation;

        /// <summary>
        /// Obsolete
        /// </summary>
        [ProtoMember(14)]
        internal Obsolete.Obsolete33.Payment Obsolete_Payment;

        public override string ToString()
        {
            return Date.ToShortDateString();
        }

        /// <summary>
        /// Only the Item references on the lines are swapped; returns true if at least one line
        /// changed.
        /// </summary>
        public override bool Replace(Guid oldKey, Guid newKey)
        {
            var replace = false;

            if (Lines != null)
            {
                foreach (var item in Lines)
                {
                    if (item != null)
                    {
                        if (item.Item == oldKey)
                        {
                            item.Item = newKey;
                            replace = true;
                        }
                    }
                }
            }

            return replace;
        }

        /// <summary>
        /// Checks the cash account first, then each non-null line.
        /// </summary>
        public override bool Contains(Guid key)
        {
            if (this.CashAccount != null && this.CashAccount == key)
                return true;

            if (Lines != null)
            {
                foreach (var item in Lines)
                {
                    if (item != null)
                    {
                        if (item.Contains(key))
                            return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Produces one ledger line per payment line, plus one balancing entry on the cash account.
        /// A null Lines array yields no entries at all.
        /// </summary>
        Query.Transaction[] ITransaction.GetTransactions(Query.GeneralLedgerContext.Context context)
        {
            if (Lines == null)
                return new Query.Transaction[0];

            var description = this.Description;

            // The currency stays null when the cash account is unset or not found in the context.
            Guid? currency = null;

            if (this.CashAccount != null && context.CashAccounts.ContainsKey(this.CashAccount.Value))
            {
                currency = context.CashAccounts[this.CashAccount.Value].Currency;
            }

            decimal taxAmount = 0;

            var transactions = new List<Query.Transaction>();

            foreach (var item in Lines)
            {
                // The line's own description wins unless it is blank, in which case the payment
                // description is used.
                var des = !string.IsNullOrWhiteSpace(item.Description) ? item.Description : description;

                var amount = item.Amount;

                try
                {
                    if (item.Qty != null)
                    {
                        // Amount times quantity, so 2.5 × 4 gives 10. On overflow the unmultiplied
                        // amount is kept.
                        amount = amount * item.Qty.Value;
                    }
                }
                catch (OverflowException) { }

                // Rounding happens per line before summing, so the balancing entry equals the sum
                // of the rounded line amounts.
                amount = context.Round(amount, currency);

                // The running total includes every line, even the ones skipped below, because
                // those are always zero.
                taxAmount += amount;

                // A line with a zero amount and no quantity, or a zero quantity, produces no
                // ledger entry.
                if (amount == 0 && (item.Qty ?? 0) == 0)
                    continue;

                // A line without an account posts to Suspense. An inventory item overrides both
                // with its purchase account.
                var itemAccount = item.Account != null ? item.Account.Value : ChartOfAccounts.Suspense;

                if (item.Item != null)
                {
                    itemAccount = context.GetPurchaseAccountFromItem(item.Item.Value);
                }

                transactions.Add(new Query.Transaction
                    {
                        Account = itemAccount,
                        BillableExpenseCustomer = item.BillableExpenseCustomer,
                        Invoice = item.Invoice,
                        Qty = item.Qty,
                        Date = this.Date,
                        Contact = this.Payee,
                        Reference = this.Reference,
                        Description = des,
                        Tax = item.TaxCode,
                        Type = Query.TransactionType.CashPayment,
                        Key = this.Key,
                        TransactionAmount = amount,
                        TransactionCurrency = currency,
                        TrackingCode = item.TrackingCode,
                        MemberAccount = item.MemberAccount,
                        Disbursement = item.Disbursement,
                        IsCashTransaction = true,
                        InventoryLocation = this.InventoryLocation,
                        ProposedAccountAmount = item.ProposedAccountAmount
                    }
                );
            }

            // The balancing entry is the negated line total, so lines of 10 and 5 give -15 on the
            // cash account and the entries sum to zero. It posts to Suspense when no cash account
            // is set.
            var transaction = new Query.Transaction
            {
                Date = this.Date,
                Reference = this.Reference,
                Description = this.Description,
                Type = Query.TransactionType.CashPayment,
                Key = this.Key,
                Contact = this.Payee,
                Account = this.CashAccount != null ? this.CashAccount.Value : ChartOfAccounts.Suspense,
                TransactionAmount = taxAmount * -1,
                TransactionCurrency = currency,
                IsCashTransaction = true,
            };

            transactions.Add(transaction);

            return transactions.ToArray();
        }
    }
}
