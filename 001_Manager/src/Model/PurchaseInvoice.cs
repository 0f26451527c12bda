/*
 * Stores a supplier's purchase invoice and turns it into general ledger transactions.
 * GetTransactions prices each line from its amount, quantity and discounts, adding tax when the
 * amounts exclude it, and posts one transaction per non-empty line. It then spreads each positive
 * freight-in line over the positive inventory item lines in proportion to their amounts. Finally
 * it posts the negated total to the supplier so the set nets to zero. Replace and Contains rewrite
 * or look up keys across the lines.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Manager.Globalization;
using Manager.Model.Attributes;
using Manager.Model.Enums;
using Manager.Model.Master;
using Manager.Query;
using ProtoBuf;

namespace Manager.Model {
    /// <summary>
    /// Instances are created without running a constructor, so fields start at their defaults; the
    /// scripts on Discount and DiscountType set every line's Discount and DiscountAmount to null.
    /// </summary>
    [ProtoContract (SkipConstructor = true)]
    [Subscription ("Discount", "for (var i = 0; i < self.Lines().length; i++) { self.Lines()[i].Discount(null); self.Lines()[i].DiscountAmount(null); };")]
    [Subscription ("DiscountType", "for (var i = 0; i < self.Lines().length; i++) { self.Lines()[i].Discount(null); self.Lines()[i].DiscountAmount(null); };")]
    public sealed class PurchaseInvoice : Object, ITransaction {
        [ProtoMember (1)]
        public DateTime IssueDate;

        [ProtoMember (2)]
        public string Reference;

        [ProtoMember (3)]
        public Guid? From;

        [ProtoMember (4)]
        public TransactionLine[] Lines;

        [ProtoMember (5)]
        public DateTime? DueDate;

        [ProtoMember (6)]
        public string Notes;

        [ProtoMember (7)]
        public bool AmountsIncludeTax;

        [ProtoMember (8)]
        public Dictionary<Guid, string> CustomFields;

        [ProtoMember (9)]
        public string Description;

        [ProtoMember (11)]
        public decimal ConversionBalance;

        [ProtoMember (12)]
        public string PurchaseOrderNumber;

        [ProtoMember (13)]
        public Guid? InventoryLocation;

        [ProtoMember (14)]
        public bool Discount;

        [ProtoMember (15)]
        public DiscountType DiscountType;

        public override string ToString ()
        {
            // Trim drops the trailing space when Reference is null or empty.
            return (Strings.PurchaseInvoice + " " + Reference).Trim ();
        }

        public DateTime? GetDueDate ()
        {
            // Falls back to the issue date, so the result always has a value.
            return DueDate ?? IssueDate;
        }

        /// <summary>
        /// Rewrites the item key on every line using oldKey and reports whether any changed; the
        /// supplier in From is left alone.
        /// </summary>
        public override bool Replace (Guid oldKey, Guid newKey)
        {
            bool res = false;
            if (Lines != null) {
                foreach (TransactionLine line in Lines) {
                    if (line != null && line.Item == oldKey) {
                        line.Item = newKey;
                        res = true;
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// True when the supplier or any non-null line refers to key, as each line's own Contains
        /// decides.
        /// </summary>
        public override bool Contains (Guid key)
        {
            if (From == key) {
                return true;
            }
            if (Lines != null) {
                foreach (TransactionLine line in Lines) {
                    if (line != null && line.Contains (key)) {
                        return true;
                    }
                }
            }
            return false;
        }

        Transaction[] ITransaction.GetTransactions (GeneralLedgerContext.Context context)
        {
            // Missing lines, no supplier, or a supplier absent from the context yields null, not
            // an empty array.
            if (Lines == null) {
                return null;
            }
            if (!From.HasValue) {
                return null;
            }
            if (!context.Suppliers.ContainsKey (From.Value)) {
                return null;
            }

            // The supplier's currency overrides the base currency only when a base currency is
            // set; with none, currency stays null.
            Guid? currency = context.BaseCurrency;
            if (currency.HasValue) {
                currency = context.Suppliers [From.Value].Currency ?? currency.Value;
            }

            int decimalDigits = Master.Currencies.GetDecimalDigits (currency);
            string contact = context.Suppliers [From.Value].Name;
            List<Transaction> lines = new List<Transaction> ();
            // With goods receipts on, the supplier key becomes the inventory location; otherwise
            // the invoice's own location is used.
            Guid? location = From;
            if (!context.GoodsReceipts) {
                location = InventoryLocation;
            }

            decimal totalAmount = 0;
            foreach (TransactionLine line in Lines) {
                string description = string.IsNullOrWhiteSpace (line.Description) ? Description : line.Description;

                decimal amount = line.Amount;

                if (line.Qty != null) {
                    amount *= line.Qty.Value;
                }

                if (amount != decimal.Zero) {
                    if (line.Discount != null && line.Discount.Value != decimal.Zero) {
                        // Percentage discount comes first: Amount 20 x Qty 10 = 200, and 10% gives
                        // 200 / 100 x 90 = 180; a DiscountAmount of 5 then leaves 175.
                        amount = amount / 100 * (100 - line.Discount.Value);
                    }
                }

                if (line.DiscountAmount != null) {
                    amount -= line.DiscountAmount.Value;
                }

                // Rounding happens before tax, so tax is computed on the rounded net amount.
                amount = context.Round (amount, currency);

                if (!AmountsIncludeTax) {
                    // For tax-exclusive invoices the line's tax amounts are summed and added;
                    // unknown tax codes add nothing.
                    if (line.TaxCode != null && context.TaxCodes.ContainsKey (line.TaxCode.Value)) {
                        amount += context.TaxCodes [line.TaxCode.Value].CalculateTaxAmounts (amount, decimalDigits, false).Sum (x => x.Amount);
                    }
                }

                totalAmount += amount;

                // Lines with zero amount and no or zero quantity produce no transaction.
                if (amount == decimal.Zero && (line.Qty ?? 0) == 0) {
                    continue;
                }

                // An item on the line overrides any chosen account; with neither, the line posts
                // to suspense.
                Guid account = line.Account ?? ChartOfAccounts.Suspense;
                if (line.Item != null) {
                    account = context.GetPurchaseAccountFromItem (line.Item.Value);
                }
                Transaction t = new Transaction {
                    Account = account,
                    BillableExpenseCustomer = line.BillableExpenseCustomer,
                    Contact = contact,
                    Date = IssueDate,
                    Description = description,
                    Disbursement = line.Disbursement,
                    TransactionAmount = amount,
                    Type = TransactionType.PurchaseInvoice,
                    Key = Key,
                    Qty = line.Qty,
                    Tax = line.TaxCode,
                    InventoryLocation = location,
                    MemberAccount = line.MemberAccount,
                    TrackingCode = line.TrackingCode,
                    TransactionCurrency = currency,
                    Reference = Reference,
                    ProposedAccountAmount = line.ProposedAccountAmount,
                };

                lines.Add (t);
            }

            // Distribute Freight to Inventory Stock Items
            Transaction[] freightLines = lines.Where (x => x.Account == InBuiltInventoryItems.FreightIn && x.TransactionAmount > decimal.Zero).ToArray ();

            foreach (Transaction freightLine in freightLines) {
                Transaction[] inventoryItems = lines.Where (x => context.InventoryItems.ContainsKey (x.Account) && x.TransactionAmount > decimal.Zero).ToArray ();
                // Without inventory item lines the freight line is left unchanged.
                if (inventoryItems.Any ()) {
                    decimal total = inventoryItems.Sum (x => x.TransactionAmount);
                    foreach (Transaction line in inventoryItems) {
                        decimal amount = 0;
                        if (line.TransactionAmount == total) {
                            amount = freightLine.TransactionAmount;
                        } else {
                            amount = Math.Round (line.TransactionAmount * (freightLine.TransactionAmount / total), decimalDigits);
                        }
                        freightLine.TransactionAmount -= amount;
                        total -= line.TransactionAmount;

                        Transaction t = new Transaction {
                            Account = line.Account,
                            Contact = contact,
                            Date = IssueDate,
                            Description = Strings.FreightIn,
                            TransactionAmount = amount,
                            Type = TransactionType.PurchaseInvoice,
                            Key = Key,
                            Tax = freightLine.Tax,
                            TrackingCode = freightLine.TrackingCode,
                            TransactionCurrency = currency,
                            Reference = Reference,
                        };

                        lines.Add (t);
                    }

                    // The freight line is removed once allocated, so its amount appears only on
                    // inventory accounts.
                    lines.Remove (freightLine);
                }
            }

            // The balancing line credits the supplier with the negated total and carries the
            // invoice key, offsetting all line amounts.
            lines.Add (new Transaction {
                Account = From.Value,
                Invoice = Key,
                Reference = Reference,
                Contact = contact,
                Key = Key,
                Type = TransactionType.PurchaseInvoice,
                Date = IssueDate,
                Description = Description,
                TransactionAmount = totalAmount * -1,
                TransactionCurrency = currency,
            });

            return lines.ToArray ();
        }
    }
}
