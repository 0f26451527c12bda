/*
 * Turns a start date into opening-balance ledger entries. GetTransactions walks the context's
 * accounts, customers, suppliers, employees, bank documents, invoices, assets and inventory items,
 * and for each qualifying record it adds pairs of transactions: one on the record's own account,
 * and one on the starting balance equity account with the opposite sign. Each pair therefore nets
 * to zero. Every entry is dated at the start date, flagged as an opening balance, and keyed by the
 * source record's key. Debit amounts are written as positive and credit amounts as negative. With
 * no date set, nothing is built and null is returned.
 */
using Manager.Model.Enums;
using Manager.Query;
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Manager.Model
{
    [ProtoContract]
    public sealed class StartDate : Object, ITransaction
    {
        /// <summary>
        /// Optional start date. When null, GetTransactions returns null. Otherwise this value is
        /// the date on every generated entry and the strict cutoff for which bank documents and
        /// invoices are carried in.
        /// </summary>
        [ProtoMember(1)]
        public DateTime? Date;
        [ProtoMember(2)]
        public bool Obsolete_Enabled;

        /// <summary>
        /// Explicit interface implementation, so it is reachable only through an ITransaction
        /// reference. Sections run in a fixed order, and each reads only from the supplied context.
        /// An empty context yields an empty array, not null.
        /// </summary>
        Transaction[] ITransaction.GetTransactions(GeneralLedgerContext.Context context)
        {
            // Null rather than an empty array signals that no start date is set, so callers must
            // handle both results.
            if (!this.Date.HasValue)
                return null;
            var transactions = new List<Transaction>();
            // Balance sheet accounts store an unsigned amount plus a type. A Credit type flips the
            // sign, so a Credit balance of 500 becomes -500 on the account and +500 on equity,
            // while a Debit balance of 500 stays +500 on the account.
            foreach (var account in context.BalanceSheetAccounts.Values.Where(x => x.HasStartingBalance))
            {
                decimal startingBalance = account.StartingBalance;
                if (account.StartingBalanceType == StartingBalanceType.Credit)
                    startingBalance *= -1;
                transactions.Add(new Transaction()
                {
                    Description = account.Name,
                    Account = account.Key,
                    TransactionAmount = startingBalance,
                    Date = this.Date.Value,
                    Key = account.Key,
                    Type = TransactionType.GeneralLedgerAccountOpeningBalance,
                    IsOpeningBalance = true
                });
                transactions.Add(new Transaction()
                {
                    Description = account.Name,
                    Account = ChartOfAccounts.StartingBalanceEquity,
                    TransactionAmount = startingBalance * -1,
                    Date = this.Date.Value,
                    Key = account.Key,
                    Type = TransactionType.GeneralLedgerAccountOpeningBalance,
                    IsOpeningBalance = true
                });
            }
            // Bank account balances are used as stored, with no debit or credit flip. The
            // account's currency is copied onto both entries, so the equity side is in the same
            // currency as the bank side.
            foreach (var account in context.BankAccounts.Values.Where(x => x.HasStartingBalance))
            {                
                decimal startingBalance = account.StartingBalance;                
                transactions.Add(new Transaction()
                {
                    Account = account.Key,
                    Description = account.Name,
                    Date = this.Date.Value,
                    Key = account.Key,
                    Type = TransactionType.BankAccountOpeningBalance,
                    TransactionAmount = startingBalance,
                    TransactionCurrency = account.Currency,
                    IsOpeningBalance = true
                });
                transactions.Add(new Transaction()
                {
                    Account = ChartOfAccounts.StartingBalanceEquity,
                    Description = account.Name,
                    Date = this.Date.Value,
                    Key = account.Key,
                    Type = TransactionType.BankAccountOpeningBalance,
                    TransactionAmount = startingBalance * -1,
                    TransactionCurrency = account.Currency,
                    IsOpeningBalance = true
                });
            }
            // Cash accounts follow the same rule as bank accounts: the signed stored balance goes
            // on the cash account, its negation goes on equity, and the account's currency is
            // carried on both entries.
            foreach (var account in context.CashAccounts.Values.Where(x => x.HasStartingBalance))
            {
                decimal startingBalance = account.StartingBalance;                
                transactions.Add(new Transaction()
                {
                    Account = account.Key,
                    Description = account.Name,
                    Date = this.Date.Value,
                    Key = account.Key,
                    Type = TransactionType.CashAccountOpeningBalance,
                    TransactionAmount = startingBalance,
                    TransactionCurrency = account.Currency,
                    IsOpeningBalance = true
                });
                transactions.Add(new Transaction()
                {
                    Account = ChartOfAccounts.StartingBalanceEquity,
                    Description = account.Name,
                    Date = this.Date.Value,
                    Key = account.Key,
                    Type = TransactionType.CashAccountOpeningBalance,
                    TransactionAmount = startingBalance * -1,
                    TransactionCurrency = account.Currency,
                    IsOpeningBalance = true
                });
            }
            // Receipts qualify only if they are dated strictly before the start date, point at a
            // bank account present in the context, and had not cleared by the start date. That
            // means they are NotCleared, or have a clear date on or after the start date. A
            // receipt marked cleared but without a clear date is excluded.
            foreach (var receipt in context.BankReceipts.Values.Where(x => x.Date < this.Date.Value &&
                x.BankAccount.HasValue && context.BankAccounts.ContainsKey(x.BankAccount.Value) &&
                (x.BankClearStatus.Equals(BankClearStatus.NotCleared) || (x.BankClearDate.HasValue && x.BankClearDate.Value >= this.Date.Value))))
            {
                // The currency comes from the bank account, not the receipt. The dictionary lookup
                // cannot fail here because the filter already checked ContainsKey.
                var currency = context.BankAccounts[receipt.BankAccount.Value].Currency;
                decimal amount = 0;
                // Each line is amount times quantity when a quantity is set, otherwise the amount
                // once. Each line is rounded in the bank currency before summing. For example, a
                // 2.50 line with a quantity of 4 contributes 10.00. Rounding per line can give a
                // different total than rounding the sum would.
                foreach (var line in receipt.Lines)
                {
                    decimal receiptAmount = line.Amount;
                    if (line.Qty.HasValue)
                        receiptAmount *= line.Qty.Value;
                    receiptAmount = context.Round(receiptAmount, currency);
                    amount += receiptAmount;
                }
                // Money received increases the bank account, so the bank side gets the positive
                // total and the equity side gets the negation. The entry is dated at the start
                // date, not at the receipt's own date.
                transactions.Add(new Transaction()
                {
                    Account = receipt.BankAccount.Value,
                    Description = receipt.Description,
                    Date = this.Date.Value,
                    Key = receipt.Key,
                    Type = TransactionType.BankReceipt,
                    TransactionAmount = amount,
                    TransactionCurrency = currency,
                    IsOpeningBalance = true
                });
                transactions.Add(new Transaction()
                {
                    Account = ChartOfAccounts.StartingBalanceEquity,
                    Description = receipt.Description,
                    Date = this.Date.Value,
                    Key = receipt.Key,
                    Type = TransactionType.BankReceipt,
                    TransactionAmount = amount * -1,
                    TransactionCurrency = currency,
                    IsOpeningBalance = true
                });
            }
            // Payments use the same filter as receipts: dated before the start date, linked to a
            // known bank account, and not cleared before the start date.
            foreach (var payment in context.BankPayments.Values.Where(x => x.Date < this.Date.Value &&
                x.BankAccount.HasValue && context.BankAccounts.ContainsKey(x.BankAccount.Value) &&
                (x.BankClearStatus.Equals(BankClearStatus.NotCleared) || (x.BankClearDate.HasValue && x.BankClearDate.Value >= this.Date.Value))))
            {
                // Like receipts, the currency comes from the linked bank account, whose presence
                // the filter guarantees.
                var currency = context.BankAccounts[payment.BankAccount.Value].Currency;
                decimal amount = 0;
                // Line totals are computed exactly as for receipts: amount times optional
                // quantity, rounded per line in the bank currency, then summed.
                foreach (var line in payment.Lines)
                {
                    decimal paymentAmount = line.Amount;
                    if (line.Qty.HasValue)
                        paymentAmount *= line.Qty.Value;
                    paymentAmount = context.Round(paymentAmount, currency);
                    amount += paymentAmount;
                }
                // Signs are reversed compared with receipts. Payment lines totalling 120 put -120
                // on the bank account and +120 on equity.
                transactions.Add(new Transaction()
                {
                    Account = payment.BankAccount.Value,
                    Description = payment.Description,
                    Date = this.Date.Value,
                    Key = payment.Key,
                    Type = TransactionType.BankPayment,
                    TransactionAmount = amount * -1,
                    TransactionCurrency = currency,
                    IsOpeningBalance = true
                });
                transactions.Add(new Transaction()
                {
                    Account = ChartOfAccounts.StartingBalanceEquity,
                    Description = payment.Description,
                    Date = this.Date.Value,
                    Key = payment.Key,
                    Type = TransactionType.BankPayment,
                    TransactionAmount = amount,
                    TransactionCurrency = currency,
                    IsOpeningBalance = true
                });
            }
            // Only customers whose starting balance is of the Credit type are handled here.
            // Customers with a Debit type get no entries in this section.
            foreach (var creditor in context.Customers.Values.Where(x => x.HasStartingBalance && x.StartingBalanceType == StartingBalanceType.Credit))
            {
                // The stored amount is negated, then capped at zero. A stored 300 becomes -300 on
                // the customer and +300 on equity. A stored -50 would become +50, is capped to 0,
                // and still yields two zero-amount entries.
                decimal startingBalance = creditor.StartingBalance * -1;
                if (startingBalance > 0)
                    startingBalance = 0;
                transactions.Add(new Transaction()
                {
                    Account = creditor.Key,
                    Description = creditor.Name,
                    TransactionAmount = startingBalance,
                    TransactionCurrency = creditor.Currency,
                    Date = this.Date.Value,
                    Key = creditor.Key,
                    Type = TransactionType.CustomerAdvancePaymentsOpeningBalance,
                    IsOpeningBalance = true
                });
                transactions.Add(new Transaction()
                {
                    Account = ChartOfAccounts.StartingBalanceEquity,
                    Description = creditor.Name,
                    TransactionAmount = startingBalance * -1,
                    TransactionCurrency = creditor.Currency,
                    Date = this.Date.Value,
                    Key = creditor.Key,
                    Type = TransactionType.CustomerAdvancePaymentsOpeningBalance,
                    IsOpeningBalance = true
                });
            }
            // Only suppliers with a Debit starting balance are handled. Suppliers with a Credit
            // type get no entries here.
            foreach (var debtor in context.Suppliers.Values.Where(x => x.HasStartingBalance && x.StartingBalanceType == StartingBalanceType.Debit))
            {
                // The stored amount is kept positive and negative values are raised to zero. A
                // stored 80 gives +80 on the supplier and -80 on equity, while a stored -20 gives
                // two zero-amount entries.
                decimal startingBalance = debtor.StartingBalance;
                if (startingBalance < 0)
                    startingBalance = 0;
                transactions.Add(new Transaction()
                {
                    Account = debtor.Key,
                    Description = debtor.Name,
                    TransactionAmount = startingBalance,
                    TransactionCurrency = debtor.Currency,
                    Date = this.Date.Value,
                    Key = debtor.Key,
                    Type = TransactionType.SupplierAdvancePaymentsOpeningBalance,
                    IsOpeningBalance = true
                });
                transactions.Add(new Transaction()
                {
                    Account = ChartOfAccounts.StartingBalanceEquity,
                    Description = debtor.Name,
                    TransactionAmount = startingBalance * -1,
                    TransactionCurrency = debtor.Currency,
                    Date = this.Date.Value,
                    Key = debtor.Key,
                    Type = TransactionType.SupplierAdvancePaymentsOpeningBalance,
                    IsOpeningBalance = true
                });
            }
            // Employees follow the balance sheet account rule: a Credit type flips the sign. The
            // employee's currency is carried on both entries.
            foreach (var employee in context.Employees.Values.Where(x => x.HasStartingBalance))
            {
                decimal startingBalance = employee.StartingBalance;
                if (employee.StartingBalanceType == StartingBalanceType.Credit)
                    startingBalance *= -1;
                transactions.Add(new Transaction()
                {
                    Account = employee.Key,
                    Description = employee.Name,
                    TransactionAmount = startingBalance,
                    TransactionCurrency = employee.Currency,
                    Date = this.Date.Value,
                    Key = employee.Key,
                    Type = TransactionType.EmployeeOpeningBalance,
                    IsOpeningBalance = true
                });
                transactions.Add(new Transaction()
                {
                    Account = ChartOfAccounts.StartingBalanceEquity,
                    Description = employee.Name,
                    TransactionAmount = startingBalance * -1,
                    TransactionCurrency = employee.Currency,
                    Date = this.Date.Value,
                    Key = employee.Key,
                    Type = TransactionType.EmployeeOpeningBalance,
                    IsOpeningBalance = true
                });
            }
            // Sales invoices issued strictly before the start date are brought in. Those without
            // lines, without a customer, or whose customer is absent from the context are skipped
            // without any entry.
            foreach (var invoice in context.SalesInvoices.Values.Where(x => x.IssueDate < this.Date.Value))
            {
                if (invoice.Lines != null && invoice.To.HasValue && context.Customers.ContainsKey(invoice.To.Value))
                {
                    var currency = context.Customers[invoice.To.Value].Currency;
                    // Decimal digits for the customer's currency are needed only by the tax
                    // calculation below. Rounding of line amounts goes through context.Round
                    // instead.
                    int decimalDigits = Manager.Model.Master.Currencies.GetDecimalDigits(currency);
                    // ConversionBalance is read as is and drives the second pair of entries. It is
                    // not derived from the lines.
                    decimal amount = invoice.ConversionBalance;
                    decimal total = 0;
                    foreach (var line in invoice.Lines)
                    {
                        // A missing quantity counts as 1.
                        decimal qty = line.Qty.HasValue ? line.Qty.Value : 1;
                        decimal lineAmount = line.Amount * qty;
                        // The percentage discount is applied as amount / 100 * (100 - percent).
                        // For example, 200 with 10 gives 2 * 90 = 180. Zero amounts and zero
                        // discounts skip the calculation, which would not change the result
                        // anyway.
                        if (lineAmount != 0 && line.Discount.HasValue && line.Discount.Value != 0)
                            lineAmount = lineAmount / 100 * (100 - line.Discount.Value);
                        // A fixed discount amount is subtracted after the percentage. Continuing
                        // the example, 180 - 5 = 175.
                        if (line.DiscountAmount.HasValue)
                            lineAmount -= line.DiscountAmount.Value;
                        // Rounding happens before tax, so tax is calculated on the rounded net
                        // amount.
                        lineAmount = context.Round(lineAmount, currency);
                        // Tax is added only when invoice amounts exclude tax and the line's tax
                        // code exists in the context. All components returned by
                        // CalculateTaxAmounts are summed. When amounts include tax, the line
                        // amount is used unchanged.
                        if (!invoice.AmountsIncludeTax && line.TaxCode.HasValue && context.TaxCodes.ContainsKey(line.TaxCode.Value))
                            lineAmount += context.TaxCodes[line.TaxCode.Value].CalculateTaxAmounts(lineAmount, decimalDigits, false).Sum(x => x.Amount);
                        total += lineAmount;
                    }
                    // The first pair puts the invoice total on the customer and its negation on
                    // equity. The second pair takes ConversionBalance back off the customer. With
                    // total 1000 and ConversionBalance 400, the customer nets +600 and equity nets
                    // -600.
                    transactions.Add(new Transaction()
                    {
                        Account = invoice.To.Value,
                        Invoice = invoice.Key,
                        TransactionAmount = total,
                        TransactionCurrency = currency,
                        Date = this.Date.Value,
                        Key = invoice.Key,
                        Reference = invoice.Reference,
                        Type = TransactionType.SalesInvoice,
                        IsOpeningBalance = true
                    });
                    // Equity-side entries carry no Invoice, Reference or Description; only the
                    // customer-side entries link back to the invoice.
                    transactions.Add(new Transaction()
                    {
                        Account = ChartOfAccounts.StartingBalanceEquity,
                        TransactionAmount = total * -1,
                        TransactionCurrency = currency,
                        Date = this.Date.Value,
                        Key = invoice.Key,
                        Type = TransactionType.SalesInvoice,
                        IsOpeningBalance = true
                    });
                    // This entry is typed as an accounts receivable opening balance, not as a
                    // sales invoice. It carries the invoice key so it is tied to the same invoice
                    // as the first entry.
                    transactions.Add(new Transaction()
                    {
                        Account = invoice.To.Value,
                        Invoice = invoice.Key,
                        TransactionAmount = amount * -1,
                        TransactionCurrency = currency,
                        Date = this.Date.Value,
                        Key = invoice.Key,
                        Reference = invoice.Reference,
                        Type = TransactionType.AccountsReceivableOpeningBalance,
                        IsOpeningBalance = true
                    });
                    transactions.Add(new Transaction()
                    {
                        Account = ChartOfAccounts.StartingBalanceEquity,
                        TransactionAmount = amount,
                        TransactionCurrency = currency,
                        Date = this.Date.Value,
                        Key = invoice.Key,
                        Type = TransactionType.AccountsReceivableOpeningBalance,
                        IsOpeningBalance = true
                    });
                }
            }
            // Purchase invoices mirror sales invoices. They must be issued before the start date
            // and have lines and a supplier known to the context; otherwise they are skipped.
            foreach (var bill in context.PurchaseInvoices.Values.Where(x => x.IssueDate < this.Date.Value))
            {
                if (bill.Lines != null && bill.From.HasValue && context.Suppliers.ContainsKey(bill.From.Value))
                {
                    // The currency and decimal digits come from the supplier. Line totals are
                    // computed with the same discount, rounding and tax steps as for sales
                    // invoices.
                    var currency = context.Suppliers[bill.From.Value].Currency;
                    int decimalDigits = Manager.Model.Master.Currencies.GetDecimalDigits(currency);
                    decimal amount = bill.ConversionBalance;
                    decimal total = 0;
                    foreach (var line in bill.Lines)
                    {
                        decimal qty = line.Qty.HasValue ? line.Qty.Value : 1;
                        decimal lineAmount = line.Amount * qty;
                        if (lineAmount != 0 && line.Discount.HasValue && line.Discount.Value != 0)
                            lineAmount = lineAmount / 100 * (100 - line.Discount.Value);
                        if (line.DiscountAmount.HasValue)
                            lineAmount -= line.DiscountAmount.Value;
                        lineAmount = context.Round(lineAmount, currency);
                        if (!bill.AmountsIncludeTax && line.TaxCode.HasValue && context.TaxCodes.ContainsKey(line.TaxCode.Value))
                            lineAmount += context.TaxCodes[line.TaxCode.Value].CalculateTaxAmounts(lineAmount, decimalDigits, false).Sum(x => x.Amount);
                        total += lineAmount;
                    }
                    // Signs are mirrored compared with sales: the supplier gets -total and equity
                    // gets +total. With total 700 and ConversionBalance 200, the supplier nets
                    // -500 and equity nets +500.
                    transactions.Add(new Transaction()
                    {
                        Account = bill.From.Value,
                        Invoice = bill.Key,
                        Reference = bill.Reference,
                        TransactionAmount = total * -1,
                        TransactionCurrency = currency,
                        Date = this.Date.Value,
                        Key = bill.Key,
                        Type = TransactionType.PurchaseInvoice,
                        IsOpeningBalance = true
                    });
                    transactions.Add(new Transaction()
                    {
                        Account = ChartOfAccounts.StartingBalanceEquity,
                        TransactionAmount = total,
                        TransactionCurrency = currency,
                        Date = this.Date.Value,
                        Key = bill.Key,
                        Type = TransactionType.PurchaseInvoice,
                        IsOpeningBalance = true
                    });
                    // ConversionBalance is added back on the supplier under the accounts payable
                    // opening balance type, offset by its negation on equity.
                    transactions.Add(new Transaction()
                    {
                        Account = bill.From.Value,
                        Invoice = bill.Key,
                        Reference = bill.Reference,
                        TransactionAmount = amount,
                        TransactionCurrency = currency,
                        Date = this.Date.Value,
                        Key = bill.Key,
                        Type = TransactionType.AccountsPayableOpeningBalance,
                        IsOpeningBalance = true
                    });
                    transactions.Add(new Transaction()
                    {
                        Account = ChartOfAccounts.StartingBalanceEquity,
                        TransactionAmount = amount * -1,
                        TransactionCurrency = currency,
                        Date = this.Date.Value,
                        Key = bill.Key,
                        Type = TransactionType.AccountsPayableOpeningBalance,
                        IsOpeningBalance = true
                    });
                }
            }
            // Each fixed asset with a starting balance produces two pairs. Cost goes on the asset
            // itself. Accumulated depreciation goes, negated, on the shared accumulated
            // depreciation control account. For cost 10000 and depreciation 2500, the entries are
            // +10000 asset, -10000 equity, -2500 accumulated depreciation and +2500 equity.
            foreach (var asset in context.FixedAssets.Values.Where(x => x.HasStartingBalance))
            {
                transactions.Add(new Transaction()
                {
                    Account = asset.Key,
                    Description = asset.Name,
                    Date = this.Date.Value,
                    TransactionAmount = asset.StartingBalanceCost,
                    Key = asset.Key,
                    Type = TransactionType.FixedAssetOpeningBalance,
                    IsOpeningBalance = true
                });
                transactions.Add(new Transaction()
                {
                    Account = ChartOfAccounts.StartingBalanceEquity,
                    Description = asset.Name,
                    Date = this.Date.Value,
                    TransactionAmount = asset.StartingBalanceCost * -1,
                    Key = asset.Key,
                    Type = TransactionType.FixedAssetOpeningBalance,
                    IsOpeningBalance = true
                });
                // Because the account is the shared control account, DepreciatedFixedAsset is what
                // ties this amount to the specific asset.
                transactions.Add(new Transaction()
                {
                    Account = ChartOfAccounts.FixedAssetsAccumulatedDepreciation,
                    DepreciatedFixedAsset = asset.Key,
                    Description = asset.Name, 
                    TransactionAmount = asset.StartingBalanceAccumulatedDepreciation * -1,
                    Date = this.Date.Value,
                    Key = asset.Key,
                    Type = TransactionType.FixedAssetAccumulatedDepreciationOpeningBalance,
                    IsOpeningBalance = true
                });
                transactions.Add(new Transaction()
                {
                    Account = ChartOfAccounts.StartingBalanceEquity,
                    Description = asset.Name,
                    TransactionAmount = asset.StartingBalanceAccumulatedDepreciation,
                    Date = this.Date.Value,
                    Key = asset.Key,
                    Type = TransactionType.FixedAssetAccumulatedDepreciationOpeningBalance,
                    IsOpeningBalance = true
                });
            }
            // Intangible assets mirror fixed assets. Cost goes on the asset, and accumulated
            // amortization goes, negated, on the shared amortization control account, each offset
            // on equity.
            foreach (var asset in context.IntangibleAssets.Values.Where(x => x.HasStartingBalance))
            {
                transactions.Add(new Transaction()
                {
                    Account = asset.Key,
                    Description = asset.Name,
                    Date = this.Date.Value,
                    TransactionAmount = asset.StartingBalanceCost,
                    Key = asset.Key,
                    Type = TransactionType.IntangibleAssetOpeningBalance,
                    IsOpeningBalance = true
                });
                transactions.Add(new Transaction()
                {
                    Account = ChartOfAccounts.StartingBalanceEquity,
                    Description = asset.Name,
                    Date = this.Date.Value,
                    TransactionAmount = asset.StartingBalanceCost * -1,
                    Key = asset.Key,
                    Type = TransactionType.IntangibleAssetOpeningBalance,
                    IsOpeningBalance = true
                });
                // AmortizedIntangibleAsset links this control-account entry back to the asset,
                // just as DepreciatedFixedAsset does for fixed assets.
                transactions.Add(new Transaction()
                {
                    Account = ChartOfAccounts.IntangibleAssetsAccumulatedAmortization,
                    AmortizedIntangibleAsset = asset.Key,
                    Description = asset.Name,
                    TransactionAmount = asset.StartingBalanceAccumulatedAmortization * -1,
                    Date = this.Date.Value,
                    Key = asset.Key,
                    Type = TransactionType.IntangibleAssetAccumulatedAmortizationOpeningBalance,
                    IsOpeningBalance = true
                });
                transactions.Add(new Transaction()
                {
                    Account = ChartOfAccounts.StartingBalanceEquity,
                    Description = asset.Name,
                    TransactionAmount = asset.StartingBalanceAccumulatedAmortization,
                    Date = this.Date.Value,
                    Key = asset.Key,
                    Type = TransactionType.IntangibleAssetAccumulatedAmortizationOpeningBalance,
                    IsOpeningBalance = true
                });
            }
            // Capital accounts use the same sign rule as balance sheet accounts: a Credit type
            // turns the stored amount negative. No currency is set on these entries.
            foreach (var account in context.CapitalAccounts.Values.Where(x => x.HasStartingBalance))
            { 
                decimal startingBalance = account.StartingBalance;
                if (account.StartingBalanceType == StartingBalanceType.Credit)
                    startingBalance *= -1;
                transactions.Add(new Transaction()
                {
                    Account = account.Key,
                    Description = account.Name,
                    TransactionAmount = startingBalance,
                    Date = this.Date.Value,
                    Key = account.Key,
                    Type = TransactionType.CapitalAccountOpeningBalance,
                    IsOpeningBalance = true
                });
                transactions.Add(new Transaction()
                {
                    Account = ChartOfAccounts.StartingBalanceEquity,
                    Description = account.Name,                    
                    TransactionAmount = startingBalance * -1,
                    Date = this.Date.Value,
                    Key = account.Key,
                    Type = TransactionType.CapitalAccountOpeningBalance,
                    IsOpeningBalance = true
                });
            }
            // The value is cost times quantity, raised to zero if negative, then rounded in the
            // base currency. Cost 2.5 with quantity 4 gives 10. A quantity of -3 would give -7.5,
            // which becomes 0, while the entries still carry Qty = -3.
            foreach (var item in context.InventoryItems.Values.Where(x => x.HasStartingBalance))
            {                
                decimal amount = item.StartingBalanceCost * item.StartingBalanceQty;
                if (amount < 0)
                    amount = 0;
                amount = context.Round(amount, context.BaseCurrency);
                transactions.Add(new Transaction()
                {
                    Account = item.Key,
                    Description = (item.Code + " " + item.Name).Trim(),
                    TransactionAmount = amount,
                    Date = this.Date.Value,
                    Key = item.Key,
                    Type = TransactionType.InventoryItemOpeningBalance,
                    Qty = item.StartingBalanceQty,
                    IsOpeningBalance = true,
                    InventoryLocation = item.StartingBalanceInventoryLocation
                });
                transactions.Add(new Transaction()
                {
                    Account = ChartOfAccounts.StartingBalanceEquity,
                    Description = (item.Code + " " + item.Name).Trim(),
                    TransactionAmount = amount * -1,
                    Date = this.Date.Value,
                    Key = item.Key,
                    Type = TransactionType.InventoryItemOpeningBalance,
                    Qty = item.StartingBalanceQty,
                    IsOpeningBalance = true
                });
            }
            // Special accounts use the Credit sign flip and carry the account's currency. They are
            // typed as control account opening balances.
            foreach (var account in context.SpecialAccounts.Values.Where(x => x.HasStartingBalance))
            {
                decimal startingBalance = account.StartingBalance;
                if (account.StartingBalanceType == StartingBalanceType.Credit)
                    startingBalance *= -1;
                transactions.Add(new Transaction()
                {
                    Account = account.Key,
                    TransactionAmount = startingBalance,
                    TransactionCurrency = account.Currency,
                    Date = this.Date.Value,
                    Key = account.Key,
                    Type = TransactionType.ControlAccountOpeningBalance,
                    IsOpeningBalance =  true
                });
                transactions.Add(new Transaction()
                {
                    Account = ChartOfAccounts.StartingBalanceEquity,
                    TransactionAmount = startingBalance * -1,
                    TransactionCurrency = account.Currency,
                    Date = this.Date.Value,
                    Key = account.Key,
                    Type = TransactionType.ControlAccountOpeningBalance,
                    IsOpeningBalance = true
                });
            }
            // Only three balance sheet control accounts are eligible: tax liability, retained
            // earnings and payroll liabilities. Any other control account with a starting balance
            // produces no entries here.
            foreach (var account in context.BalanceSheetControlAccounts.Values.Where(x => x.HasStartingBalance))
            {
                if (account.Key == ChartOfAccounts.TaxLiability || account.Key == ChartOfAccounts.RetainedEarnings || account.Key == ChartOfAccounts.PayrollLiabilities)
                {
                    // The sign rule matches the other account sections: Credit becomes negative.
                    // These entries carry no currency and no description.
                    decimal startingBalance = account.StartingBalance;
                    if (account.StartingBalanceType == StartingBalanceType.Credit)
                        startingBalance *= -1;
                    transactions.Add(new Transaction()
                    {
                        Account = account.Key,                        
                        TransactionAmount = startingBalance,                        
                        Date = this.Date.Value,
                        Key = account.Key,
                        Type = TransactionType.ControlAccountOpeningBalance,
                        IsOpeningBalance = true
                    });
                    transactions.Add(new Transaction()
                    {
                        Account = ChartOfAccounts.StartingBalanceEquity,
                        TransactionAmount = startingBalance * -1,                        
                        Date = this.Date.Value,
                        Key = account.Key,
                        Type = TransactionType.ControlAccountOpeningBalance,
                        IsOpeningBalance = true
                    });
                }
            }
            // Entries come out in section order, each section following its collection's
            // enumeration order, with every pair's own-account entry placed before its equity
            // entry.
            return transactions.ToArray();
        }
    }    
}
