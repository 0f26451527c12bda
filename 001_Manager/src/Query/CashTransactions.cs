/*
 * Builds a flat list of cash-account activity for one entity: receipts, payments, the cash-account
 * sides of inter-account transfers, and cash-account starting balances. The list is used for
 * reporting. First it fills three label dictionaries. These map account, contact, asset and item
 * keys to "control account — name" style strings. GetCategories then uses them to describe each
 * transaction's lines. Line amounts are multiplied by quantity, rounded per line in the row's
 * currency and summed. Receipts are positive and payments negative. Once a start date exists, rows
 * dated before it keep their place but their amount is zeroed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Manager.Globalization;
using Manager.Model;

namespace Manager.Query
{
    public static class CashTransactions
    {
        /// <summary>
        /// Returns one Item per cash receipt and per cash payment, and one Item for each
        /// cash-account side of a transfer, so zero to two per transfer. When a start date is set,
        /// it also adds one Item per cash account with a nonzero starting balance.
        /// </summary>
        public static Item[] GetCashTransactions(this ApplicationData objects, Guid entityId)
        {
            var result = new List<Item>();
            var generalLedger = objects.GetGeneralLedgerContext(entityId);
            var baseCurrency = objects.GetBaseCurrency(entityId);
            var startDate = objects.GetStartDate(entityId);
            // ToDictionary throws ArgumentException on a repeated key, so each of these record
            // sets must have unique keys within the entity.
            var cashAccounts = objects.Get(entityId).OfType<CashAccount>().ToDictionary(x => x.Key, x => x);
            var bankAccounts = objects.Get(entityId).OfType<BankAccount>().ToDictionary(x => x.Key, x => x);
            var accounts = objects.GetAccounts(entityId).ToDictionary(x => x.Key, x => x);

            // inventoryItems holds labels used for receipt lines, which are income-side.
            // receivingItems holds labels used for payment lines, which are stock or expense-side.
            // accountsDictionary is the fallback used when a line has no matching item.
            var inventoryItems = new Dictionary<Guid, string>();
            var receivingItems = new Dictionary<Guid, string>();
            var accountsDictionary = new Dictionary<Guid, string>();

            // Only ordinary accounts, those with no control account type, are labelled by their
            // bare name. Control accounts are never labels themselves; they only prefix the names
            // of their subsidiary records below.
            foreach (var account in accounts.Values.Where(x => !x.ControlAccountType.HasValue))
            {
                accountsDictionary.Add(account.Key, account.Name);
            }

            foreach (var bankAccount in objects.Get(entityId).OfType<BankAccount>())
            {
                // The localized default is kept unless ControlAccount points to an existing
                // account whose type is BankAccounts. For example, a bank account assigned to a
                // Customers-type control account is still labelled "CashAtBank — name".
                var controlAccount = Strings.CashAtBank;

                if (bankAccount.ControlAccount.HasValue && accounts.ContainsKey(bankAccount.ControlAccount.Value))
                {
                    var account = accounts[bankAccount.ControlAccount.Value];

                    if (account.ControlAccountType == Model.Enums.ControlAccountType.BankAccounts)
                    {
                        controlAccount = account.Name;
                    }
                }

                // Dictionary.Add throws on a duplicate key, so a key may appear only once across
                // accounts, bank and cash accounts, contacts, assets and inventory items.
                accountsDictionary.Add(bankAccount.Key, controlAccount + " — " + bankAccount.Name);
            }

            foreach (var cashAccount in objects.Get(entityId).OfType<CashAccount>())
            {
                var controlAccount = Strings.CashOnHand;

                if (cashAccount.ControlAccount.HasValue && accounts.ContainsKey(cashAccount.ControlAccount.Value))
                {
                    var account = accounts[cashAccount.ControlAccount.Value];

                    if (account.ControlAccountType == Model.Enums.ControlAccountType.CashAccounts)
                    {
                        controlAccount = account.Name;
                    }
                }

                accountsDictionary.Add(cashAccount.Key, controlAccount + " — " + cashAccount.Name);
            }

            foreach (var customer in objects.Get(entityId).OfType<Customer>())
            {
                var controlAccount = Strings.Accounts_receivable;

                if (customer.ControlAccount.HasValue && accounts.ContainsKey(customer.ControlAccount.Value))
                {
                    var account = accounts[customer.ControlAccount.Value];

                    if (account.ControlAccountType == Model.Enums.ControlAccountType.Customers)
                    {
                        controlAccount = account.Name;
                    }
                }

                accountsDictionary.Add(customer.Key, controlAccount + " — " + customer.Name);
            }

            foreach (var supplier in objects.Get(entityId).OfType<Supplier>())
            {
                var controlAccount = Strings.Accounts_payable;

                if (supplier.ControlAccount.HasValue && accounts.ContainsKey(supplier.ControlAccount.Value))
                {
                    var account = accounts[supplier.ControlAccount.Value];

                    if (account.ControlAccountType == Model.Enums.ControlAccountType.Suppliers)
                    {
                        controlAccount = account.Name;
                    }
                }

                accountsDictionary.Add(supplier.Key, controlAccount + " — " + supplier.Name);
            }

            foreach (var employee in objects.Get(entityId).OfType<Employee>())
            {
                // The indexer throws KeyNotFoundException if this built-in account is missing from
                // the chart. The lookup runs only when at least one employee exists. The same
                // holds for the capital and expense-claim loops below.
                var controlAccount = accounts[ChartOfAccounts.EmployeeClearingAccount].Name;
                accountsDictionary.Add(employee.Key, controlAccount + " — " + employee.Name);
            }

            foreach (var account in objects.Get(entityId).OfType<CapitalAccount>())
            {
                var controlAccount = accounts[ChartOfAccounts.CapitalAccounts].Name;
                accountsDictionary.Add(account.Key, controlAccount + " — " + account.Name);
            }

            foreach (var account in objects.Get(entityId).OfType<ExpenseClaimsPayer>())
            {
                var controlAccount = accounts[ChartOfAccounts.ExpenseClaims].Name;
                accountsDictionary.Add(account.Key, controlAccount + " — " + account.Name);
            }

            foreach (var specialAccount in objects.Get(entityId).OfType<SpecialAccount>())
            {
                var controlAccount = Strings.SpecialAccounts;

                if (specialAccount.ControlAccount.HasValue && accounts.ContainsKey(specialAccount.ControlAccount.Value))
                {
                    var account = accounts[specialAccount.ControlAccount.Value];

                    if (account.ControlAccountType == Model.Enums.ControlAccountType.SpecialAccounts)
                    {
                        controlAccount = account.Name;
                    }
                }

                accountsDictionary.Add(specialAccount.Key, controlAccount + " — " + specialAccount.Name);
            }

            foreach (var fixedAsset in objects.Get(entityId).OfType<FixedAsset>())
            {
                var controlAccount = Strings.Fixed_assets;

                if (fixedAsset.ControlAccount.HasValue && accounts.ContainsKey(fixedAsset.ControlAccount.Value))
                {
                    var account = accounts[fixedAsset.ControlAccount.Value];

                    if (account.ControlAccountType == Model.Enums.ControlAccountType.FixedAssets)
                    {
                        controlAccount = account.Name;
                    }
                }

                accountsDictionary.Add(fixedAsset.Key, controlAccount + " — " + fixedAsset.Name);
            }

            foreach (var intangibleAsset in objects.Get(entityId).OfType<IntangibleAsset>())
            {
                var controlAccount = Strings.Intangible_assets;

                if (intangibleAsset.ControlAccount.HasValue && accounts.ContainsKey(intangibleAsset.ControlAccount.Value))
                {
                    var account = accounts[intangibleAsset.ControlAccount.Value];

                    if (account.ControlAccountType == Model.Enums.ControlAccountType.IntangibleAssets)
                    {
                        controlAccount = account.Name;
                    }
                }

                accountsDictionary.Add(intangibleAsset.Key, controlAccount + " — " + intangibleAsset.Name);
            }

            foreach (var inventoryItem in objects.Get(entityId).OfType<InventoryItem>())
            {
                var controlAccount = Strings.Inventory_on_hand;
                var incomeAccount = Strings.InventorySales;

                if (inventoryItem.ControlAccount.HasValue && accounts.ContainsKey(inventoryItem.ControlAccount.Value))
                {
                    var account = accounts[inventoryItem.ControlAccount.Value];

                    if (account.ControlAccountType == Model.Enums.ControlAccountType.InventoryItems)
                    {
                        controlAccount = account.Name;
                    }
                }

                // A custom income account replaces the InventorySales default only when the flag
                // is on and the target exists as an ordinary account. A control account there
                // leaves the default in place.
                if (inventoryItem.CustomIncomeAccount && inventoryItem.IncomeAccount.HasValue && accounts.ContainsKey(inventoryItem.IncomeAccount.Value))
                {
                    var account = accounts[inventoryItem.IncomeAccount.Value];

                    if (!account.ControlAccountType.HasValue)
                    {
                        incomeAccount = account.Name;
                    }
                }

                // An inventory item gets three labels. Payments see the stock control account,
                // matching accountsDictionary. Receipts see the income account. Both labels end
                // with the item name.
                accountsDictionary.Add(inventoryItem.Key, controlAccount + " — " + inventoryItem.Name);

                receivingItems.Add(inventoryItem.Key, controlAccount + " — " + inventoryItem.Name);
                inventoryItems.Add(inventoryItem.Key, incomeAccount + " — " + inventoryItem.Name);
            }

            foreach (var nonInventoryItem in objects.Get(entityId).OfType<NonInventoryItem>())
            {
                // Non-inventory labels are the bare account name, with no item name. Suspense is
                // used when the account is a control account. An item that fails these checks is
                // not added, so GetCategories falls back to the line's own account.
                if (nonInventoryItem.IsSaleItem && nonInventoryItem.SaleAccount.HasValue && accounts.ContainsKey(nonInventoryItem.SaleAccount.Value))
                {
                    var incomeAccount = Strings.Suspense;
                    var account = accounts[nonInventoryItem.SaleAccount.Value];

                    if (!account.ControlAccountType.HasValue)
                    {
                        incomeAccount = account.Name;
                    }

                    inventoryItems.Add(nonInventoryItem.Key, incomeAccount);
                }

                if (nonInventoryItem.IsPurchaseItem && nonInventoryItem.PurchaseAccount.HasValue && accounts.ContainsKey(nonInventoryItem.PurchaseAccount.Value))
                {
                    var receivingAccount = Strings.Suspense;
                    var account = accounts[nonInventoryItem.PurchaseAccount.Value];

                    if (!account.ControlAccountType.HasValue)
                    {
                        receivingAccount = account.Name;
                    }

                    receivingItems.Add(nonInventoryItem.Key, receivingAccount);
                }
            }

            foreach (var transaction in objects.Get(entityId).OfType<CashReceipt>().ToArray())
            {
                CashAccount ac = null;

                if (transaction.CashAccount.HasValue && cashAccounts.ContainsKey(transaction.CashAccount.Value))
                {
                    ac = cashAccounts[transaction.CashAccount.Value];
                }

                // The currency defaults to the base currency. It switches to the cash account's
                // own currency, or back to base, only when a base currency exists and the
                // receipt's account is one of this entity's cash accounts. With no base currency,
                // c stays null.
                var c = baseCurrency;

                if (c.HasValue && ac != null)
                {
                    c = ac.Currency ?? baseCurrency.Value;
                }

                var t = decimal.Zero;

                if (transaction.Lines != null)
                {
                    foreach (var line in transaction.Lines)
                    {
                        var amount = line.Amount;

                        // Decimal multiplication throws OverflowException when the product is out
                        // of range. In that case the line contributes its unmultiplied Amount.
                        try
                        {
                            if (line.Qty.HasValue)
                            {
                                amount = amount * line.Qty.Value;
                            }
                        }
                        catch (OverflowException)
                        {
                        }

                        // Each line is rounded before summing, so the total is the sum of rounded
                        // lines. For example, lines of 2.50 × 4 and 5.00 with no Qty give 10.00 +
                        // 5.00 = 15.00.
                        amount = generalLedger.Round(amount, c);
                        t = t + amount;
                    }
                }

                result.Add(new Item()
                {
                    Amount = t,
                    Account = transaction.CashAccount,
                    AccountName = ac == null ? null : ac.Name,
                    Contact = transaction.Payer,
                    Description = transaction.Description,
                    Reference = transaction.Reference,
                    Date = transaction.Date,
                    Transaction = transaction.Key,
                    Type = ItemType.CashReceipt,
                    Category = GetCategories(transaction.Lines, inventoryItems, accountsDictionary),
                    Currency = c,
                    CustomFields = transaction.CustomFields
                });
            }

            foreach (var transaction in objects.Get(entityId).OfType<CashPayment>().ToArray())
            {
                CashAccount ac = null;

                if (transaction.CashAccount.HasValue && cashAccounts.ContainsKey(transaction.CashAccount.Value))
                {
                    ac = cashAccounts[transaction.CashAccount.Value];
                }

                var c = baseCurrency;

                if (c.HasValue && ac != null)
                {
                    c = ac.Currency ?? baseCurrency.Value;
                }

                decimal t;
                t = decimal.Zero;

                if (transaction.Lines != null)
                {
                    foreach (var line in transaction.Lines)
                    {
                        var amount = line.Amount;

                        try
                        {
                            if (line.Qty.HasValue)
                            {
                                amount = amount * line.Qty.Value;
                            }
                        }
                        catch (OverflowException)
                        {
                        }

                        amount = generalLedger.Round(amount, c);
                        t += amount;
                    }
                }

                result.Add(new Item()
                {
                    Amount = t * decimal.MinusOne,
                    Account = transaction.CashAccount,
                    AccountName = ac == null ? null : ac.Name,
                    Contact = transaction.Payee,
                    Description = transaction.Description,
                    Reference = transaction.Reference,
                    Date = transaction.Date,
                    Transaction = transaction.Key,
                    Type = ItemType.CashPayment,
                    Category = GetCategories(transaction.Lines, receivingItems, accountsDictionary),
                    Currency = c,
                    CustomFields = transaction.CustomFields
                });
            }

            foreach (var transaction in objects.Get(entityId).OfType<InterAccountTransfer>().ToArray())
            {
                // A bank account on the credit side only supplies the currency. No row is emitted
                // for it, because rows are produced only for sides that are cash accounts.
                Guid? currency = null;

                if (baseCurrency.HasValue && transaction.CreditAccount.HasValue && bankAccounts.ContainsKey(transaction.CreditAccount.Value))
                {
                    currency = bankAccounts[transaction.CreditAccount.Value].Currency ?? baseCurrency.Value;
                }

                // Credit side: money leaves this cash account, so CreditAmount is negated. The
                // category names the debit side, or Suspense if that side is unknown.
                if (transaction.CreditAccount.HasValue && cashAccounts.ContainsKey(transaction.CreditAccount.Value))
                {
                    var ac = cashAccounts[transaction.CreditAccount.Value];

                    if (baseCurrency.HasValue)
                    {
                        currency = ac.Currency ?? baseCurrency.Value;
                    }

                    var item = new Item()
                    {
                        Amount = generalLedger.Round(transaction.CreditAmount * decimal.MinusOne, currency),
                        Account = transaction.CreditAccount.Value,
                        AccountName = ac.Name,
                        Description = transaction.Description,
                        Reference = transaction.Reference,
                        Date = transaction.Date,
                        Transaction = transaction.Key,
                        Type = ItemType.Transfer,
                        Category = transaction.DebitAccount.HasValue && accountsDictionary.ContainsKey(transaction.DebitAccount.Value) ? accountsDictionary[transaction.DebitAccount.Value] : Strings.Suspense,
                        Currency = currency
                    };

                    result.Add(item);
                }
                // Debit side. The add variable holds this cash account's currency, or stays null
                // when there is no base currency.
                if (transaction.DebitAccount.HasValue && cashAccounts.ContainsKey(transaction.DebitAccount.Value))
                {
                    var ac = cashAccounts[transaction.DebitAccount.Value];

                    Guid? add = null;

                    if (baseCurrency.HasValue)
                    {
                        add = ac.Currency ?? baseCurrency.Value;
                    }

                    var item = new Item()
                    {
                        Amount = generalLedger.Round(transaction.CreditAmount, currency),
                        Account = transaction.DebitAccount.Value,
                        AccountName = ac.Name,
                        Description = transaction.Description,
                        Reference = transaction.Reference,
                        Date = transaction.Date,
                        Transaction = transaction.Key,
                        Type = ItemType.Transfer,
                        Category = transaction.CreditAccount.HasValue && accountsDictionary.ContainsKey(transaction.CreditAccount.Value) ? accountsDictionary[transaction.CreditAccount.Value] : Strings.Suspense,
                        Currency = add
                    };

                    // When the two sides' currencies differ, DebitAmount is used, rounded in the
                    // debit currency. For example, a bank in currency A paying into a cash account
                    // in currency B records B's DebitAmount. With no base currency both values are
                    // null, so CreditAmount is kept.
                    if (add != currency)
                    {
                        item.Amount = generalLedger.Round(transaction.DebitAmount, add);
                    }

                    result.Add(item);
                }
            }

            // Starting balances are added only when the entity has a start date. They are dated on
            // that date, so the zeroing step below, which uses a strict less-than, leaves them
            // intact.
            if (startDate.HasValue)
            {
                foreach (var cash in cashAccounts.Where(x => x.Value.StartingBalance != decimal.Zero))
                {
                    result.Add(new Item()
                    {
                        Amount = generalLedger.Round(cash.Value.StartingBalance, cash.Value.Currency),
                        Account = cash.Key,
                        AccountName = cash.Value.Name,
                        Description = Strings.StartingBalance,
                        Category = Strings.StartingBalanceEquity,
                        Date = startDate.Value,
                        Transaction = cash.Key,
                        Type = ItemType.StartingBalance,
                        Currency = cash.Value.Currency
                    });
                }
            }

            if (startDate.HasValue)
            {
                // Rows dated before the start date stay in the result with Amount set to zero.
                // Their details remain visible, but they add nothing to totals.
                foreach (var g in result.Where(x => x.Date < startDate))
                {
                    g.Amount = decimal.Zero;
                }
            }

            return result.ToArray();
        }

        /// <summary>
        /// Describes a transaction by the labels of its nonzero lines. The lookup order is the item
        /// label, then the account label, then Suspense. Null or empty lines give an empty string.
        /// </summary>
        private static string GetCategories(TransactionLine[] lines, Dictionary<Guid, string> items, Dictionary<Guid, string> accounts)
        {
            var l = new List<string>();

            if (lines != null)
            {
                foreach (var line in lines)
                {
                    // Zero-amount lines add no label, so a transaction whose lines are all zero
                    // gets an empty category.
                    if (line.Amount == decimal.Zero)
                        continue;

                    if (line.Item.HasValue && items.ContainsKey(line.Item.Value))
                    {
                        l.Add(items[line.Item.Value]);
                    }
                    else if (line.Account.HasValue && accounts.ContainsKey(line.Account.Value))
                    {
                        l.Add(accounts[line.Account.Value]);
                    }
                    else
                    {
                        l.Add(Strings.Suspense);
                    }
                }
            }

            // Duplicates are removed while keeping first-seen order. For example, labels for item
            // X, account Rent, then item X again give "X-label , Rent".
            return string.Join(" , ", l.Distinct().ToArray());
        }

        /// <summary>
        /// The explicit numeric values fix each member's integer value.
        /// </summary>
        public enum ItemType
        {
            StartingBalance = 0,
            CashReceipt = 1,
            CashPayment = 2,
            Transfer = 3
        }

        /// <summary>
        /// One cash-account row. Amount is positive for inflows and negative for outflows. It is
        /// zero when the Date is before the entity's start date.
        /// </summary>
        public sealed class Item
        {
            /// <summary>
            /// Key of the source receipt, payment or transfer. For starting balances it is the cash
            /// account key.
            /// </summary>
            public Guid Transaction;
            public ItemType Type;
            /// <summary>
            /// Null or unmatched for receipts and payments whose cash account is unset. Transfers
            /// and starting balances always set it.
            /// </summary>
            public Guid? Account;
            public string AccountName;
            public DateTime Date;
            /// <summary>
            /// Null whenever the entity has no base currency. Starting balances copy the account's
            /// Currency as-is.
            /// </summary>
            public Guid? Currency;
            public decimal Amount;
            public string Contact;
            public string Description;
            public string Reference;
            /// <summary>
            /// Comma-separated labels from GetCategories. For transfers it is the opposite side's
            /// label.
            /// </summary>
            public string Category;
            public Dictionary<Guid, string> CustomFields;
        }
    }
}
