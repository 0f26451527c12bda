/*
 * Builds a flat list of bank-account movements for one entity: receipts, payments, the
 * bank-account sides of inter-account transfers, and starting balances. It first builds lookup
 * tables from the keys of accounts, contacts, assets and items to display labels. It then walks
 * each transaction type and sums the rounded line amounts in the bank account's currency. A
 * category string is attached to each movement through GetCategories. When the entity has a start
 * date, starting balances are added and the amounts of some earlier movements are set to zero.
 */
namespace Manager.Query
{
    using Globalization;
    using Model;
    using Model.Enums;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public static class BankTransactions
    {
        /// <summary>
        /// Extension on ApplicationData. Results come back unsorted, in this order: receipts,
        /// payments, transfer sides, then starting balances.
        /// </summary>
        public static Item[] GetBankTransactions(this ApplicationData objects, Guid entityId)
        {
            var items = new List<Item>();
            var context = objects.GetGeneralLedgerContext(entityId);
            var baseCurrency = objects.GetBaseCurrency(entityId);
            var startDate = objects.GetStartDate(entityId);
            // ToDictionary throws on a duplicate Key, so each bank account, cash account and
            // account key must be unique within its set.
            var bankAccounts = objects.Get(entityId).OfType<BankAccount>().ToDictionary(x => x.Key);
            var cashAccounts = objects.Get(entityId).OfType<CashAccount>().ToDictionary(x => x.Key);
            var accounts = objects.GetAccounts(entityId).ToDictionary(x => x.Key);
            // itemCategories labels payment lines and accountCategories labels receipt lines, both
            // looked up by the line's Item. allCategories is the fallback for a line's Account and
            // also labels the other side of a transfer.
            var itemCategories = new Dictionary<Guid, string>();
            var accountCategories = new Dictionary<Guid, string>();
            var allCategories = new Dictionary<Guid, string>();
            // Only accounts without a control account type get a plain name. Control accounts are
            // reached through the subsidiary records labelled below instead.
            foreach (var account in accounts.Values.Where(x => !x.ControlAccountType.HasValue))
                allCategories.Add(account.Key, account.Name);
            foreach (var item in objects.Get(entityId).OfType<BankAccount>())
            {
                // The generic label is used unless the control account exists and has the matching
                // type. For example, a bank account named Main with no control account gets
                // Strings.CashAtBank followed by " — Main".
                string kind = Strings.CashAtBank;
                if (item.ControlAccount.HasValue && accounts.ContainsKey(item.ControlAccount.Value))
                {
                    var account = accounts[item.ControlAccount.Value];
                    if (account.ControlAccountType == ControlAccountType.BankAccounts)
                        kind = account.Name;
                }
                // Dictionary.Add throws if a key is already present, so a key may appear only once
                // across every record type added to allCategories.
                allCategories.Add(item.Key, kind + " — " + item.Name);
            }
            foreach (var item in objects.Get(entityId).OfType<CashAccount>())
            {
                string kind = Strings.CashOnHand;
                if (item.ControlAccount.HasValue && accounts.ContainsKey(item.ControlAccount.Value))
                {
                    var account = accounts[item.ControlAccount.Value];
                    if (account.ControlAccountType == ControlAccountType.CashAccounts)
                        kind = account.Name;
                }
                allCategories.Add(item.Key, kind + " — " + item.Name);
            }
            foreach (var item in objects.Get(entityId).OfType<Customer>())
            {
                string kind = Strings.Accounts_receivable;
                if (item.ControlAccount.HasValue && accounts.ContainsKey(item.ControlAccount.Value))
                {
                    var account = accounts[item.ControlAccount.Value];
                    if (account.ControlAccountType == ControlAccountType.Customers)
                        kind = account.Name;
                }
                allCategories.Add(item.Key, kind + " — " + item.Name);
            }
            foreach (var item in objects.Get(entityId).OfType<Supplier>())
            {
                string kind = Strings.Accounts_payable;
                if (item.ControlAccount.HasValue && accounts.ContainsKey(item.ControlAccount.Value))
                {
                    var account = accounts[item.ControlAccount.Value];
                    if (account.ControlAccountType == ControlAccountType.Suppliers)
                        kind = account.Name;
                }
                allCategories.Add(item.Key, kind + " — " + item.Name);
            }
            foreach (var item in objects.Get(entityId).OfType<Employee>())
            {
                // Unlike the loops above, this indexes accounts directly. It throws
                // KeyNotFoundException if EmployeeClearingAccount is absent, but only when at
                // least one Employee exists.
                string kind = accounts[ChartOfAccounts.EmployeeClearingAccount].Name;
                allCategories.Add(item.Key, kind + " — " + item.Name);
            }
            foreach (var item in objects.Get(entityId).OfType<CapitalAccount>())
            {
                string kind = accounts[ChartOfAccounts.CapitalAccounts].Name;
                allCategories.Add(item.Key, kind + " — " + item.Name);
            }
            foreach (var item in objects.Get(entityId).OfType<ExpenseClaimsPayer>())
            {
                string kind = accounts[ChartOfAccounts.ExpenseClaims].Name;
                allCategories.Add(item.Key, kind + " — " + item.Name);
            }
            foreach (var item in objects.Get(entityId).OfType<SpecialAccount>())
            {
                string kind = Strings.SpecialAccounts;
                if (item.ControlAccount.HasValue && accounts.ContainsKey(item.ControlAccount.Value))
                {
                    var account = accounts[item.ControlAccount.Value];
                    if (account.ControlAccountType == ControlAccountType.SpecialAccounts)
                        kind = account.Name;
                }
                allCategories.Add(item.Key, kind + " — " + item.Name);
            }
            foreach (var item in objects.Get(entityId).OfType<FixedAsset>())
            {
                string kind = Strings.Fixed_assets;
                if (item.ControlAccount.HasValue && accounts.ContainsKey(item.ControlAccount.Value))
                {
                    var account = accounts[item.ControlAccount.Value];
                    if (account.ControlAccountType == ControlAccountType.FixedAssets)
                        kind = account.Name;
                }
                allCategories.Add(item.Key, kind + " — " + item.Name);
            }
            foreach (var item in objects.Get(entityId).OfType<IntangibleAsset>())
            {
                string kind = Strings.Intangible_assets;
                if (item.ControlAccount.HasValue && accounts.ContainsKey(item.ControlAccount.Value))
                {
                    var account = accounts[item.ControlAccount.Value];
                    if (account.ControlAccountType == ControlAccountType.IntangibleAssets)
                        kind = account.Name;
                }
                allCategories.Add(item.Key, kind + " — " + item.Name);
            }
            foreach (var item in objects.Get(entityId).OfType<InventoryItem>())
            {
                // Inventory items get two labels. The on-hand label goes to allCategories and to
                // the payment-side table. The sales label goes to the receipt-side table.
                string kind = Strings.Inventory_on_hand;
                string kind2 = Strings.InventorySales;
                if (item.ControlAccount.HasValue && accounts.ContainsKey(item.ControlAccount.Value))
                {
                    var account = accounts[item.ControlAccount.Value];
                    if (account.ControlAccountType == ControlAccountType.InventoryItems)
                        kind = account.Name;
                }
                // A custom income account replaces the sales label only when it exists and is not
                // itself a control account.
                if (item.CustomIncomeAccount && item.IncomeAccount.HasValue && accounts.ContainsKey(item.IncomeAccount.Value))
                {
                    var account = accounts[item.IncomeAccount.Value];
                    if (!account.ControlAccountType.HasValue)
                        kind2 = account.Name;
                }
                allCategories.Add(item.Key, kind + " — " + item.Name);
                itemCategories.Add(item.Key, kind + " — " + item.Name);
                accountCategories.Add(item.Key, kind2 + " — " + item.Name);
            }
            foreach (var item in objects.Get(entityId).OfType<NonInventoryItem>())
            {
                // Non-inventory items are labelled by account name alone, with no item name, and
                // fall back to Strings.Suspense when the chosen account is a control account. An
                // item flagged neither for sale nor for purchase gets no entry, so its lines fall
                // through to the line's Account.
                if (item.IsSaleItem && item.SaleAccount.HasValue && accounts.ContainsKey(item.SaleAccount.Value))
                {
                    string kind = Strings.Suspense;
                    var account = accounts[item.SaleAccount.Value];
                    if (!account.ControlAccountType.HasValue)
                        kind = account.Name;
                    accountCategories.Add(item.Key, kind);
                }
                if (item.IsPurchaseItem && item.PurchaseAccount.HasValue && accounts.ContainsKey(item.PurchaseAccount.Value))
                {
                    string kind = Strings.Suspense;
                    var account = accounts[item.PurchaseAccount.Value];
                    if (!account.ControlAccountType.HasValue)
                        kind = account.Name;
                    itemCategories.Add(item.Key, kind);
                }
            }
            // ToArray takes a snapshot of the receipts before iterating.
            foreach (var item in objects.Get(entityId).OfType<BankReceipt>().ToArray())
            {
                BankAccount account = null;
                if (item.BankAccount.HasValue && bankAccounts.ContainsKey(item.BankAccount.Value))
                    account = bankAccounts[item.BankAccount.Value];
                // The currency stays null when the entity has no base currency. Otherwise it is
                // the bank account's currency, or the base currency when the account has none or
                // is not found.
                Guid? trnCurr = baseCurrency;
                if (trnCurr != null && account != null)
                    trnCurr = account.Currency ?? baseCurrency.Value;
                var status = item.BankClearStatus;
                // The clear date defaults to the transaction date and is clamped so it is never
                // earlier than that date.
                var clearDate = item.BankClearDate ?? item.Date;
                if (clearDate < item.Date)
                    clearDate = item.Date;
                decimal amount = default(decimal);
                if (item.Lines != null)
                    foreach (var line in item.Lines)
                    {
                        decimal amt = line.Amount;
                        // Decimal multiplication throws OverflowException on overflow. In that
                        // case amt keeps the unmultiplied line amount. For example, Amount 2.50
                        // with Qty 3 gives 7.50.
                        try
                        {
                            if (line.Qty.HasValue)
                                amt *= line.Qty.Value;
                        }
                        catch (OverflowException) { }
                        // Each line is rounded before summing, so the total equals the sum of the
                        // rounded lines.
                        amt = context.Round(amt, trnCurr);
                        amount += amt;
                    }
                items.Add(new Item()
                {
                    Amount = amount,
                    Account = item.BankAccount,
                    AccountName = account == null ? null : account.Name,
                    Contact = item.Payer,
                    Description = item.Description,
                    Reference = item.Reference,
                    Date = item.Date,
                    Transaction = item.Key,
                    Type = ItemType.BankReceipt,
                    Category = GetCategories(item.Lines, accountCategories, allCategories),
                    Currency = trnCurr,
                    Status = status,
                    ClearDate = clearDate,
                    CustomFields = item.CustomFields,
                });
            }
            // Mirrors the receipt loop. The differences are the payee contact, the negated amount
            // and the payment-side category table.
            foreach (var item in objects.Get(entityId).OfType<BankPayment>().ToArray())
            {
                BankAccount account = null;
                if (item.BankAccount.HasValue && bankAccounts.ContainsKey(item.BankAccount.Value))
                    account = bankAccounts[item.BankAccount.Value];
                Guid? trnCurr = baseCurrency;
                if (trnCurr != null && account != null)
                    trnCurr = account.Currency ?? baseCurrency.Value;
                var status = item.BankClearStatus;
                var clearDate = item.BankClearDate ?? item.Date;
                if (clearDate < item.Date)
                    clearDate = item.Date;
                decimal amount = default(decimal);
                if (item.Lines != null)
                    foreach (var line in item.Lines)
                    {
                        decimal amt = line.Amount;
                        try
                        {
                            if (line.Qty.HasValue)
                                amt *= line.Qty.Value;
                        }
                        catch (OverflowException) { }
                        amt = context.Round(amt, trnCurr);
                        amount += amt;
                    }
                // Negated so that payments reduce the account balance while receipts increase it.
                items.Add(new Item()
                {
                    Amount = -amount,
                    Account = item.BankAccount,
                    AccountName = account == null ? null : account.Name,
                    Contact = item.Payee,
                    Description = item.Description,
                    Reference = item.Reference,
                    Date = item.Date,
                    Transaction = item.Key,
                    Type = ItemType.BankPayment,
                    Category = GetCategories(item.Lines, itemCategories, allCategories),
                    Currency = trnCurr,
                    Status = status,
                    ClearDate = clearDate,
                    CustomFields = item.CustomFields,
                });
            }
            foreach (var item in objects.Get(entityId).OfType<InterAccountTransfer>().ToArray())
            {
                // transferCurrency is taken from the credit (source) account, whether it is a cash
                // or a bank account. It stays null when the source is neither, or when there is no
                // base currency.
                Guid? transferCurrency = null;
                if (baseCurrency != null && item.CreditAccount != null && cashAccounts.ContainsKey(item.CreditAccount.Value))
                {
                    var account = cashAccounts[item.CreditAccount.Value];
                    transferCurrency = account.Currency ?? baseCurrency.Value;
                }
                // Only sides that are bank accounts produce items. A transfer between two cash
                // accounts adds nothing to the list.
                if (item.CreditAccount != null && bankAccounts.ContainsKey(item.CreditAccount.Value))
                {
                    BankAccount fromAccount = bankAccounts[item.CreditAccount.Value];
                    if (baseCurrency != null)
                        transferCurrency = fromAccount.Currency ?? baseCurrency.Value;
                    var status = item.CreditClearStatus;
                    // Unlike receipts and payments, this clear date is not clamped to the
                    // transaction date.
                    var clearDate = item.CreditClearDate ?? item.Date;
                    var transaction = new Item()
                    {
                        Amount = context.Round(-item.CreditAmount, transferCurrency),
                        Account = item.CreditAccount.Value,
                        AccountName = fromAccount.Name,
                        Description = item.Description,
                        Reference = item.Reference,
                        Date = item.Date,
                        Transaction = item.Key,
                        Type = ItemType.Transfer,
                        Category = (item.DebitAccount != null && allCategories.ContainsKey(item.DebitAccount.Value) ? allCategories[item.DebitAccount.Value] : Strings.Suspense),
                        Currency = transferCurrency,
                        Status = status,
                        ClearDate = clearDate,
                    };
                    items.Add(transaction);
                }
                if (item.DebitAccount != null && bankAccounts.ContainsKey(item.DebitAccount.Value))
                {
                    BankAccount toAccount = bankAccounts[item.DebitAccount.Value];
                    Guid? trnCurr = null;
                    if (baseCurrency != null)
                        trnCurr = toAccount.Currency ?? baseCurrency.Value;
                    var status = item.DebitClearStatus;
                    var clearDate = item.DebitClearDate ?? item.Date;
                    // The destination currency is computed separately from the source currency
                    // used for transferCurrency.
                    var transaction = new Item()
                    {
                        Amount = context.Round(item.CreditAmount, transferCurrency),
                        Account = item.DebitAccount.Value,
                        AccountName = toAccount.Name,
                        Description = item.Description,
                        Reference = item.Reference,
                        Date = item.Date,
                        Transaction = item.Key,
                        Type = ItemType.Transfer,
                        Category = (item.CreditAccount != null && allCategories.ContainsKey(item.CreditAccount.Value) ? allCategories[item.CreditAccount.Value] : Strings.Suspense),
                        Currency = trnCurr,
                        Status = status,
                        ClearDate = clearDate,
                    };
                    // When the two currencies differ, the debit side switches from CreditAmount to
                    // DebitAmount, rounded in the destination currency. For example, a
                    // base-currency source feeding a bank account in another currency uses
                    // DebitAmount. If the source is neither cash nor bank, transferCurrency is
                    // null while trnCurr is not, so DebitAmount is also used.
                    if (trnCurr != transferCurrency)
                        transaction.Amount = context.Round(item.DebitAmount, trnCurr);
                    items.Add(transaction);
                }
            }
            // Starting balances are added only when a start date exists, and accounts with a zero
            // balance are skipped.
            if (startDate != null)
            {
                foreach (var item in from x in bankAccounts where x.Value.StartingBalance != 0m select x)
                    items.Add(new Item()
                    {
                        // Rounded with the account's own Currency, with no fallback to the base
                        // currency. Transaction holds the account key because no transaction
                        // record exists for this item.
                        Amount = context.Round(item.Value.StartingBalance, item.Value.Currency),
                        Account = item.Key,
                        AccountName = item.Value.Name,
                        Description = Strings.StartingBalance,
                        Category = Strings.StartingBalanceEquity,
                        Date = startDate.Value,
                        Transaction = item.Key,
                        Type = ItemType.StartingBalance,
                        Currency = item.Value.Currency,
                        Status = BankClearStatus.Cleared,
                        ClearDate = startDate.Value,
                    });
            }
            if (startDate != null)
            {
                // Cleared items whose clear date falls before the start date keep their place in
                // the list but carry a zero amount. Starting balances have ClearDate equal to the
                // start date, so they are not affected.
                foreach (var trn in from x in items where x.Status == BankClearStatus.Cleared && x.ClearDate < startDate select x)
                {
                    trn.Amount = 0m;
                }
                // Items with Unknown status dated before the start date are zeroed only when they
                // have no account or their account is not a known bank account.
                foreach (var trn in from x in items where x.Status == BankClearStatus.Unknown && x.Date < startDate && (x.Account == null || !bankAccounts.ContainsKey(x.Account.Value)) select x)
                {
                    trn.Amount = 0m;
                }
            }
            return items.ToArray();
        }

        /// <summary>
        /// Lines with a zero amount are skipped. Each remaining line is labelled from items by its
        /// Item first, then from accounts by its Account, otherwise Strings.Suspense. Duplicates
        /// are dropped in first-seen order, so labels X, Y, X give "X , Y". Null or empty lines
        /// give an empty string.
        /// </summary>
        private static string GetCategories(TransactionLine[] lines, Dictionary<Guid, string> items, Dictionary<Guid, string> accounts)
        {
            var result = new List<string>();
            if (lines != null)
                foreach (var line in lines)
                    if (line.Amount != 0m)
                    {
                        if (line.Item.HasValue && items.ContainsKey(line.Item.Value))
                            result.Add(items[line.Item.Value]);
                        else if (line.Account.HasValue && accounts.ContainsKey(line.Account.Value))
                            result.Add(accounts[line.Account.Value]);
                        else
                            result.Add(Strings.Suspense);
                    }
            return string.Join(" , ", result.Distinct().ToArray());
        }

        public enum ItemType
        {
            StartingBalance,
            BankReceipt,
            BankPayment,
            Transfer
        }

        /// <summary>
        /// A mutable row returned to callers. Amount is positive for money into Account and
        /// negative for money out. It is zero when the start-date rules above suppress the row.
        /// </summary>
        public sealed class Item
        {
            public Guid Transaction;
            public ItemType Type;
            /// <summary>
            /// Nullable because a receipt or payment may have no bank account set. In that case
            /// AccountName is null too.
            /// </summary>
            public Guid? Account;
            public string AccountName;
            public DateTime Date;
            /// <summary>
            /// Null when the entity has no base currency, and also for a transfer side whose source
            /// currency could not be determined.
            /// </summary>
            public Guid? Currency;
            public decimal Amount;
            public string Contact;
            public string Description;
            public string Reference;
            public string Category;
            public BankClearStatus Status;
            public DateTime ClearDate;
            public Dictionary<Guid, string> CustomFields;
        }
    }
}
