/*
 * Builds the chart of accounts for one entity from the objects stored under it, and can also
 * attach that entity's general ledger transactions to those accounts. GetAccounts starts from the
 * accounts the user created and adds built-in system accounts only when the stored data calls for
 * them. It then applies stored name, code and group overrides to those system accounts, counts the
 * subsidiary records behind each control account, and drops system control accounts that have
 * none. GetAccountsWithTransactions calls GetAccounts first. It then maps each transaction's
 * account key, which may be a bank account, customer, asset or similar record, onto the account
 * that holds it, falling back to Suspense. Transactions on profit and loss accounts are also
 * copied into Retained earnings.
 */
namespace Manager.Query
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Manager.Globalization;
    using Manager.Model;
    using Manager.Model.Enums;
    using Enums = Manager.Model.Enums;

    /// <summary>
    /// Extension methods on ApplicationData; the Account objects they return are built fresh on
    /// each call and are not cached here.
    /// </summary>
    public static class GeneralLedgerAccounts2
    {
        /// <summary>
        /// One row of the chart of accounts, either built in (IsSystemAccount) or taken from a
        /// user-defined balance sheet or profit and loss account; fields are public and are changed
        /// in place while GetAccounts assembles the list.
        /// </summary>
        public sealed class Account
        {
            /// <summary>
            /// Dictionary key in both query methods and the value that transactions are routed by;
            /// system accounts use the fixed keys from ChartOfAccounts.
            /// </summary>
            public Guid Key;
            /// <summary>
            /// Null for system accounts unless a control-account override supplies one;
            /// NameWithCode leaves out the prefix while it is null.
            /// </summary>
            public int? Code;
            public int? Position;
            /// <summary>
            /// Localized built-in name; left null for user accounts, which carry their name in
            /// CustomName instead.
            /// </summary>
            public string SystemName;
            public string CustomName;
            /// <summary>
            /// Set for user profit and loss accounts and for built-in income and expense accounts;
            /// any such account causes Retained earnings to be added and has its transactions
            /// copied there.
            /// </summary>
            public bool IsProfitAndLossAccount;
            public bool IsSystemAccount;
            /// <summary>
            /// Identifies the chart group; system accounts use the ChartOfAccountGroups constants,
            /// while user accounts and overrides take whatever the stored object holds.
            /// </summary>
            public Guid? Group;
            public Guid? TaxCode;
            public Guid? Currency;
            /// <summary>
            /// Non-null marks a control account whose balance stands for subsidiary records of that
            /// kind; user balance sheet accounts get it only when their ControlAccount flag is set.
            /// </summary>
            public ControlAccountType? ControlAccountType;

            /// <summary>
            /// Prefers the custom name and falls back to the system name; a blank or
            /// whitespace-only custom name such as "  " counts as absent, so the built-in name
            /// shows instead.
            /// </summary>
            public string Name
            {
                get
                {
                    if (!string.IsNullOrWhiteSpace(CustomName))
                    {
                        return CustomName;
                    }

                    return SystemName;
                }
            }

            /// <summary>
            /// Prefixes the code when one is set: Code 1200 with Name "Bank" gives "1200 - Bank";
            /// without a code it is just Name.
            /// </summary>
            public string NameWithCode
            {
                get
                {
                    if (Code.HasValue)
                    {
                        return Code.Value + " - " + Name;
                    }

                    return Name;
                }
            }

            /// <summary>
            /// Count of subsidiary records (bank accounts, customers, inventory items and so on)
            /// attached to this control account; filled in by GetAccounts and used to decide
            /// whether an empty system control account is removed.
            /// </summary>
            public int SubAccounts;

            /// <summary>
            /// Left empty by GetAccounts; GetAccountsWithTransactions fills it with the ledger
            /// transactions mapped to this account.
            /// </summary>
            public List<Transaction> Transactions = new List<Transaction>();
        }

        /// <summary>
        /// The steps run in a fixed order. User accounts and unconditional system accounts come
        /// first, then conditional system accounts, then Retained earnings, which depends on every
        /// profit and loss account already being present. Overrides and subaccount counts follow,
        /// and the removal of empty system control accounts comes last, because it must follow the
        /// counting. Add throws on a repeated key, so a stored account sharing a key with a system
        /// account stops the call. No sorting is applied to the result.
        /// </summary>
        public static Account[] GetAccounts(this ApplicationData applicationData, Guid entityId)
        {
            // All stored objects for the entity; every query below filters this one array by type.
            Model.Object[] objects = applicationData.Get(entityId);

            var accounts = new Dictionary<Guid, Account>();

            // SingleOrDefault throws if more than one Tabs object has this key; with none, a fresh
            // Tabs instance supplies its default settings.
            var tabs = objects.OfType<Tabs>().SingleOrDefault(x => x.Key == Serialization.Tabs) ?? new Tabs();

            // Suspense is always present because GetAccountsWithTransactions sends here any
            // transaction whose account it cannot find.
            accounts.Add(ChartOfAccounts.Suspense, new Account
                                                   {
                                                       Key = ChartOfAccounts.Suspense,
                                                       SystemName = Strings.Suspense,
                                                       Group = Enums.ChartOfAccountGroups.Equity,
                                                       IsSystemAccount = true
                                                   });

            // Always present and has no control type, so the empty-control-account removal at the
            // end never drops it.
            accounts.Add(ChartOfAccounts.StartingBalanceEquity,
                         new Account
                         {
                             Key = ChartOfAccounts.StartingBalanceEquity,
                             IsSystemAccount = true,
                             Group = Enums.ChartOfAccountGroups.Equity,
                             SystemName = Strings.StartingBalanceEquity
                         });

            // User-defined balance sheet accounts keep their name in CustomName and are never
            // marked as system accounts, so the final removal step leaves them in even with no
            // subaccounts.
            foreach (BalanceSheetAccount item in objects.OfType<BalanceSheetAccount>())
            {
                accounts.Add(item.Key, new Account
                                       {
                                           Key = item.Key,
                                           CustomName = item.Name,
                                           Group = item.Group,
                                           Code = item.Code,
                                           TaxCode = item.TaxCode,
                                           ControlAccountType =
                                               (item.ControlAccount) ? item.ControlAccountType : null
                                       });
            }

            // User profit and loss accounts never carry a control type, so no subsidiary records
            // can be counted against them.
            foreach (ProfitAndLossStatementAccount item in objects.OfType<ProfitAndLossStatementAccount>())
            {
                accounts.Add(item.Key, new Account
                                       {
                                           Key = item.Key,
                                           CustomName = item.Name,
                                           Group = item.Group,
                                           Code = item.Code,
                                           IsProfitAndLossAccount = true,
                                           TaxCode = item.TaxCode
                                       });
            }

            // Currency gain/loss is only considered when a base currency object is stored and its
            // Currency is set.
            Model.BaseCurrency baseCurrency = objects.OfType<Model.BaseCurrency>().SingleOrDefault(x => x.Key == Serialization.BaseCurrency);

            if (baseCurrency != null && baseCurrency.Currency != null)
            {
                bool isMultiCurrency = false;

                // The else-if chain stops at the first type found holding a record in a different
                // currency, so one foreign-currency customer is enough; records whose Currency is
                // null do not count.
                if (objects.OfType<Model.BankAccount>().Any(x => x.Currency != null && x.Currency.Value != baseCurrency.Currency.Value))
                {
                    isMultiCurrency = true;
                }
                else if (objects.OfType<Model.Customer>().Any(x => x.Currency != null && x.Currency.Value != baseCurrency.Currency.Value))
                {
                    isMultiCurrency = true;
                }
                else if (objects.OfType<Model.Supplier>().Any(x => x.Currency != null && x.Currency.Value != baseCurrency.Currency.Value))
                {
                    isMultiCurrency = true;
                }
                else if (objects.OfType<Model.Employee>().Any(x => x.Currency != null && x.Currency.Value != baseCurrency.Currency.Value))
                {
                    isMultiCurrency = true;
                }
                else if (objects.OfType<Model.SpecialAccount>().Any(x => x.Currency != null && x.Currency.Value != baseCurrency.Currency.Value))
                {
                    isMultiCurrency = true;
                }
                else if (objects.OfType<Model.JournalEntry>().Any(x => x.Currency != null && x.Currency.Value != baseCurrency.Currency.Value))
                {
                    isMultiCurrency = true;
                }
                else if (objects.OfType<Model.ExpenseClaim>().Any(x => x.Currency != null && x.Currency.Value != baseCurrency.Currency.Value))
                {
                    isMultiCurrency = true;
                }

                // Added as a profit and loss income account, so its presence also brings in
                // Retained earnings further down.
                if (isMultiCurrency)
                {
                    accounts.Add(ChartOfAccounts.CurrencyGainLoss, new Account
                                                                   {
                                                                       Key = ChartOfAccounts.CurrencyGainLoss,
                                                                       Group = Enums.ChartOfAccountGroups.Income,
                                                                       IsProfitAndLossAccount = true,
                                                                       IsSystemAccount = true,
                                                                       SystemName = Strings.CurrencyGainsLosses
                                                                   });
                }
            }

            // Only invoices that charge late fees monthly bring in the Late payment fees income
            // account.
            bool hasTimeBasedLatePaymentFees = objects.OfType<Model.SalesInvoice>().Any(x => x.LatePaymentFees == LatePaymentFees.ChargeMonthly);

            // Either a user tax code or a built-in one is enough to add Tax payable.
            bool hasTaxCodes = objects.OfType<Model.TaxCode>().Any() || objects.OfType<Model.InBuiltTaxCode>().Any();

            int customerCount = objects.OfType<Model.Customer>().Count();

            int employeeCount = objects.OfType<Employee>().Count();

            int inventoryItemCount = objects.OfType<Model.InventoryItem>().Count();

            int fixedAssetCount = objects.OfType<Model.FixedAsset>().Count();

            bool hasBillableTimeEntries = objects.OfType<Model.BillableTimeEntry>().Any();

            bool hasPayrollRuns = objects.OfType<Model.Employee>().Any();

            int capitalAccountCount = objects.OfType<Model.CapitalAccount>().Count();

            int expenseClaimsPayerCount = objects.OfType<Model.ExpenseClaimsPayer>().Count();

            int intangibleAssetCount = objects.OfType<Model.IntangibleAsset>().Count();

            // && binds tighter than ||, so this is true when any invoice withholds tax either by a
            // positive rate or by a positive amount; e.g. WithholdingTax on, type Amount, amount 5
            // qualifies, while a rate of 0 or a missing amount does not.
            bool hasTax = objects.OfType<SalesInvoice>().Any(x => x.WithholdingTax && x.WithholdingTaxType == WithholdingTaxType.Rate && x.TdsRate.HasValue && x.TdsRate.Value > 0
                                                                        || x.WithholdingTax && x.WithholdingTaxType == WithholdingTaxType.Amount && x.WithholdingTaxAmount.HasValue && x.WithholdingTaxAmount.Value > 0);

            // These six control accounts are added unconditionally but survive only if subaccounts
            // are counted against them; e.g. CashOnHand with no cash account assigned to it,
            // directly or by default, is removed at the end.
            accounts.Add(ChartOfAccounts.CashAtBank, new Account { Key = ChartOfAccounts.CashAtBank, IsSystemAccount = true, SystemName = Strings.CashAtBank, Group = Enums.ChartOfAccountGroups.Assets, ControlAccountType = Enums.ControlAccountType.BankAccounts });
            accounts.Add(ChartOfAccounts.CashOnHand, new Account { Key = ChartOfAccounts.CashOnHand, IsSystemAccount = true, SystemName = Strings.CashOnHand, Group = Enums.ChartOfAccountGroups.Assets, ControlAccountType = Enums.ControlAccountType.CashAccounts });
            accounts.Add(ChartOfAccounts.AccountsReceivable, new Account { Key = ChartOfAccounts.AccountsReceivable, IsSystemAccount = true, SystemName = Strings.Accounts_receivable, Group = Enums.ChartOfAccountGroups.Assets, ControlAccountType = Enums.ControlAccountType.Customers });
            accounts.Add(ChartOfAccounts.AccountsPayable, new Account { Key = ChartOfAccounts.AccountsPayable, IsSystemAccount = true, SystemName = Strings.Accounts_payable, Group = Enums.ChartOfAccountGroups.Liabilities, ControlAccountType = Enums.ControlAccountType.Suppliers });
            accounts.Add(ChartOfAccounts.EmployeeClearingAccount, new Account { Key = ChartOfAccounts.EmployeeClearingAccount, IsSystemAccount = true, SystemName = Strings.EmployeeClearingAccount, Group = Enums.ChartOfAccountGroups.Liabilities, ControlAccountType = Enums.ControlAccountType.Employees });
            accounts.Add(ChartOfAccounts.SpecialAccounts, new Account { Key = ChartOfAccounts.SpecialAccounts, IsSystemAccount = true, SystemName = Strings.SpecialAccounts, Group = Enums.ChartOfAccountGroups.Assets, ControlAccountType = Enums.ControlAccountType.SpecialAccounts });

            // Tax payable has no control type, so once added it is never removed, even when
            // nothing is posted to it.
            if (hasTaxCodes)
            {
                accounts.Add(ChartOfAccounts.TaxLiability, new Account { Key = ChartOfAccounts.TaxLiability, IsSystemAccount = true, SystemName = Strings.TaxPayable, Group = Enums.ChartOfAccountGroups.Liabilities });
            }

            // Driven by the Tabs setting rather than by stored records, so turning on billable
            // expenses alone adds these three accounts.
            if (tabs.BillableExpenses)
            {
                accounts.Add(ChartOfAccounts.BillableExpensesAssetAccount, new Account { Key = ChartOfAccounts.BillableExpensesAssetAccount, IsSystemAccount = true, SystemName = Strings.Billable_expenses, Group = Enums.ChartOfAccountGroups.Assets });
                accounts.Add(ChartOfAccounts.BillableExpensesIncomeAccount, new Account { Key = ChartOfAccounts.BillableExpensesIncomeAccount, IsSystemAccount = true, SystemName = Strings.Billable_expenses_markup, Group = Enums.ChartOfAccountGroups.Income, IsProfitAndLossAccount = true });
                accounts.Add(ChartOfAccounts.BillableExpensesExpenseAccount, new Account { Key = ChartOfAccounts.BillableExpensesExpenseAccount, IsSystemAccount = true, SystemName = Strings.Billable_expenses_unrecoverable, Group = Enums.ChartOfAccountGroups.Expenses, IsProfitAndLossAccount = true });
            }

            // Any fixed asset adds the FixedAssets control account along with the related
            // accounts; the fixed asset counting loop below relies on this when it indexes
            // FixedAssets without a check.
            if (fixedAssetCount > 0)
            {
                accounts.Add(ChartOfAccounts.FixedAssetDepreciation, new Account { Key = ChartOfAccounts.FixedAssetDepreciation, IsSystemAccount = true, SystemName = Strings.Fixed_assets_depreciation, Group = Enums.ChartOfAccountGroups.Expenses, IsProfitAndLossAccount = true });
                accounts.Add(ChartOfAccounts.FixedAssets, new Account { Key = ChartOfAccounts.FixedAssets, IsSystemAccount = true, SystemName = Strings.Fixed_assets, Group = Enums.ChartOfAccountGroups.Assets, ControlAccountType = Enums.ControlAccountType.FixedAssets });
                accounts.Add(ChartOfAccounts.FixedAssetsAccumulatedDepreciation, new Account { Key = ChartOfAccounts.FixedAssetsAccumulatedDepreciation, IsSystemAccount = true, SystemName = Strings.FixedAssetsAccumulatedDepreciation, Group = Enums.ChartOfAccountGroups.Assets });
                accounts.Add(ChartOfAccounts.FixedAssetsLossOnDisposal, new Account { Key = ChartOfAccounts.FixedAssetsLossOnDisposal, IsSystemAccount = true, SystemName = Strings.FixedAssetsLossOnDisposal, Group = Enums.ChartOfAccountGroups.Expenses, IsProfitAndLossAccount = true });
            }

            // Same pattern as fixed assets; IntangibleAssets must exist whenever an intangible
            // asset exists, for the fallback in the counting loop below.
            if (intangibleAssetCount > 0)
            {
                accounts.Add(ChartOfAccounts.IntangibleAssetsAmortization, new Account { Key = ChartOfAccounts.IntangibleAssetsAmortization, IsSystemAccount = true, SystemName = Strings.IntangibleAssetsAmortization, Group = Enums.ChartOfAccountGroups.Expenses, IsProfitAndLossAccount = true });
                accounts.Add(ChartOfAccounts.IntangibleAssets, new Account { Key = ChartOfAccounts.IntangibleAssets, IsSystemAccount = true, SystemName = Strings.Intangible_assets, Group = Enums.ChartOfAccountGroups.Assets, ControlAccountType = Enums.ControlAccountType.IntangibleAssets });
                accounts.Add(ChartOfAccounts.IntangibleAssetsAccumulatedAmortization, new Account { Key = ChartOfAccounts.IntangibleAssetsAccumulatedAmortization, IsSystemAccount = true, SystemName = Strings.IntangibleAssetsAccumulatedAmortization, Group = Enums.ChartOfAccountGroups.Assets });
                accounts.Add(ChartOfAccounts.IntangibleAssetsGainLossOnDisposal, new Account { Key = ChartOfAccounts.IntangibleAssetsGainLossOnDisposal, IsSystemAccount = true, SystemName = Strings.IntangibleAssetsLossOnDisposal, Group = Enums.ChartOfAccountGroups.Expenses, IsProfitAndLossAccount = true });
            }

            // Needs both billable time entries and at least one customer; time entries alone add
            // nothing.
            if (hasBillableTimeEntries && customerCount > 0)
            {
                accounts.Add(ChartOfAccounts.BillableTimeInvoiced, new Account { Key = ChartOfAccounts.BillableTimeInvoiced, IsSystemAccount = true, SystemName = Strings.Billable_time_invoiced, Group = Enums.ChartOfAccountGroups.Income, IsProfitAndLossAccount = true });
                accounts.Add(ChartOfAccounts.BillableTimeMovement, new Account { Key = ChartOfAccounts.BillableTimeMovement, IsSystemAccount = true, SystemName = Strings.BillableTime_Movement, Group = Enums.ChartOfAccountGroups.Income, IsProfitAndLossAccount = true });
                accounts.Add(ChartOfAccounts.BillableTimeUnbilled, new Account { Key = ChartOfAccounts.BillableTimeUnbilled, IsSystemAccount = true, SystemName = Strings.Billable_time, Group = Enums.ChartOfAccountGroups.Assets });
            }

            // Capital accounts have no control type; GetAccountsWithTransactions sends every
            // capital account's transactions to this one equity account.
            if (capitalAccountCount > 0)
            {
                accounts.Add(ChartOfAccounts.CapitalAccounts, new Account { Key = ChartOfAccounts.CapitalAccounts, IsSystemAccount = true, SystemName = Strings.CapitalAccounts, Group = Enums.ChartOfAccountGroups.Equity });
            }

            // InventoryOnHand is the fallback control account for inventory items, so it must be
            // added whenever any item exists.
            if (inventoryItemCount > 0)
            {
                accounts.Add(ChartOfAccounts.InventoryOnHand, new Account { Key = ChartOfAccounts.InventoryOnHand, IsSystemAccount = true, SystemName = Strings.Inventory_on_hand, Group = Enums.ChartOfAccountGroups.Assets, ControlAccountType = Enums.ControlAccountType.InventoryItems });
                accounts.Add(ChartOfAccounts.InventorySales, new Account { Key = ChartOfAccounts.InventorySales, IsSystemAccount = true, SystemName = Strings.InventorySales, Group = Enums.ChartOfAccountGroups.Income, IsProfitAndLossAccount = true });
                accounts.Add(ChartOfAccounts.InventoryPurchases, new Account { Key = ChartOfAccounts.InventoryPurchases, IsSystemAccount = true, SystemName = Strings.InventoryCost, Group = Enums.ChartOfAccountGroups.Expenses, IsProfitAndLossAccount = true });
            }

            // The payroll expense and liability accounts appear once at least one employee is
            // stored.
            if (hasPayrollRuns && employeeCount > 0)
            {
                accounts.Add(ChartOfAccounts.WagesAndSalaries, new Account { Key = ChartOfAccounts.WagesAndSalaries, IsSystemAccount = true, SystemName = Strings.WagesAndSalaries, Group = Enums.ChartOfAccountGroups.Expenses, IsProfitAndLossAccount = true });
                accounts.Add(ChartOfAccounts.PayrollLiabilities, new Account { Key = ChartOfAccounts.PayrollLiabilities, IsSystemAccount = true, SystemName = Strings.PayrollLiabilities, Group = Enums.ChartOfAccountGroups.Liabilities });
            }

            // GetAccountsWithTransactions routes every expense claims payer's transactions to this
            // account, so it must exist whenever a payer does.
            if (expenseClaimsPayerCount > 0)
            {
                accounts.Add(ChartOfAccounts.ExpenseClaims, new Account { Key = ChartOfAccounts.ExpenseClaims, IsSystemAccount = true, SystemName = Strings.Expense_claims, Group = Enums.ChartOfAccountGroups.Liabilities });
            }

            if (hasTimeBasedLatePaymentFees)
            {
                accounts.Add(ChartOfAccounts.LatePaymentFees, new Account { Key = ChartOfAccounts.LatePaymentFees, IsSystemAccount = true, SystemName = Strings.LatePaymentFees, Group = Enums.ChartOfAccountGroups.Income, IsProfitAndLossAccount = true });
            }

            // Both withholding tax accounts are assets and are added together.
            if (hasTax)
            {
                accounts.Add(ChartOfAccounts.WithholdingTaxReceivable, new Account { Key = ChartOfAccounts.WithholdingTaxReceivable, IsSystemAccount = true, SystemName = Strings.WithholdingTaxReceivable, Group = Enums.ChartOfAccountGroups.Assets });
                accounts.Add(ChartOfAccounts.WithholdingTax, new Account { Key = ChartOfAccounts.WithholdingTax, IsSystemAccount = true, SystemName = Strings.WithholdingTax, Group = Enums.ChartOfAccountGroups.Assets });
            }

            // Any invoice with rounding switched on and a RoundingMethod other than zero brings in
            // the rounding expense account.
            if (objects.OfType<SalesInvoice>().Any(x => x.Rounding && x.RoundingMethod != 0))
            {
                accounts.Add(ChartOfAccounts.RoundingExpense, new Account { Key = ChartOfAccounts.RoundingExpense, IsSystemAccount = true, SystemName = Strings.RoundingExpense, IsProfitAndLossAccount = true, Group = Enums.ChartOfAccountGroups.Expenses });
            }

            // Must follow every step that can add a profit and loss account, so Retained earnings
            // exists exactly when some profit and loss account does; GetAccountsWithTransactions
            // relies on that when it indexes Retained earnings without a check.
            if (accounts.Values.Any(x => x.IsProfitAndLossAccount))
            {
                accounts.Add(ChartOfAccounts.RetainedEarnings, new Account { Key = ChartOfAccounts.RetainedEarnings, IsSystemAccount = true, SystemName = Strings.Retained_earnings, Group = Enums.ChartOfAccountGroups.Equity });
            }

            // Stored overrides for system accounts, keyed by the account they apply to;
            // ToDictionary throws if two overrides of one kind share a key, and overrides for
            // accounts not in the list have no effect here.
            var balanceSheetControlAccountValues = objects.OfType<BalanceSheetControlAccount>().ToDictionary(x => x.Key);
            var profitAndLossStatementControlAccountValues = objects.OfType<ProfitAndLossStatementControlAccount>().ToDictionary(x => x.Key);

            // Overrides rename, renumber and regroup accounts in place but never change
            // IsProfitAndLossAccount or IsSystemAccount, so the Retained earnings decision above
            // stays valid.
            foreach (Account account in accounts.Values)
            {
                if (balanceSheetControlAccountValues.ContainsKey(account.Key))
                {
                    var item = balanceSheetControlAccountValues[account.Key];

                    account.CustomName = item.Name;
                    account.Code = item.Code;
                    account.Group = item.Group;
                }

                // When both kinds of override exist for one key, this one runs second and wins for
                // name, code and group.
                if (profitAndLossStatementControlAccountValues.ContainsKey(account.Key))
                {
                    var item = profitAndLossStatementControlAccountValues[account.Key];

                    account.CustomName = item.Name;
                    account.Code = item.Code;
                    account.Group = item.Group;

                    // Only these three keys take the override's tax code; every other account
                    // keeps the TaxCode it was built with.
                    if (account.Key == ChartOfAccounts.InventorySales 
                        || account.Key == ChartOfAccounts.BillableTimeInvoiced 
                        || account.Key == ChartOfAccounts.BillableExpensesAssetAccount)
                    {
                        account.TaxCode = item.TaxCode;
                    }
                }
            }

            // Every employee counts toward the clearing account, whatever control account field it
            // has; with no employees the count is 0 and the clearing account is removed at the
            // end.
            accounts[ChartOfAccounts.EmployeeClearingAccount].SubAccounts = objects.OfType<Employee>().Count();

            // Bank accounts are grouped by the control account they name, with one null-keyed
            // group for those naming none. A group counts toward the named account only if that
            // account exists and has the bank-accounts control type. Anything else falls through
            // to CashAtBank, including a null key, a missing key or a control account of another
            // type. E.g. two bank accounts pointing at user control account G and one with none
            // give G 2 and CashAtBank 1.
            foreach (var item in objects.OfType<BankAccount>().GroupBy(x => x.ControlAccount))
            {
                if (item.Key.HasValue)
                {
                    if (accounts.ContainsKey(item.Key.Value))
                    {
                        if (accounts[item.Key.Value].ControlAccountType == Enums.ControlAccountType.BankAccounts)
                        {
                            accounts[item.Key.Value].SubAccounts += item.Count();

                            // Skips the default bucket so a group is never counted twice.
                            continue;
                        }
                    }
                }

                accounts[ChartOfAccounts.CashAtBank].SubAccounts += item.Count();
            }

            // Same rule for cash accounts, with CashOnHand as the default.
            foreach (var item in objects.OfType<CashAccount>().GroupBy(x => x.ControlAccount))
            {
                if (item.Key.HasValue)
                {
                    if (accounts.ContainsKey(item.Key.Value))
                    {
                        if (accounts[item.Key.Value].ControlAccountType == Enums.ControlAccountType.CashAccounts)
                        {
                            accounts[item.Key.Value].SubAccounts += item.Count();

                            continue;
                        }
                    }
                }

                accounts[ChartOfAccounts.CashOnHand].SubAccounts += item.Count();
            }

            // Customers default to AccountsReceivable; the type check keeps a customer from being
            // counted under a control account of another type, such as a suppliers one.
            foreach (var item in objects.OfType<Customer>().GroupBy(x => x.ControlAccount))
            {
                if (item.Key.HasValue)
                {
                    if (accounts.ContainsKey(item.Key.Value))
                    {
                        if (accounts[item.Key.Value].ControlAccountType == Enums.ControlAccountType.Customers)
                        {
                            accounts[item.Key.Value].SubAccounts += item.Count();

                            continue;
                        }
                    }
                }

                accounts[ChartOfAccounts.AccountsReceivable].SubAccounts += item.Count();
            }

            // Suppliers default to AccountsPayable under the same rule.
            foreach (var item in objects.OfType<Supplier>().GroupBy(x => x.ControlAccount))
            {
                if (item.Key.HasValue)
                {
                    if (accounts.ContainsKey(item.Key.Value))
                    {
                        if (accounts[item.Key.Value].ControlAccountType == Enums.ControlAccountType.Suppliers)
                        {
                            accounts[item.Key.Value].SubAccounts += item.Count();

                            continue;
                        }
                    }
                }

                accounts[ChartOfAccounts.AccountsPayable].SubAccounts += item.Count();
            }

            // FixedAssets is sure to exist here, because this loop only runs when a fixed asset
            // exists and the same condition added that account above.
            foreach (var item in objects.OfType<FixedAsset>().GroupBy(x => x.ControlAccount))
            {
                if (item.Key.HasValue)
                {
                    if (accounts.ContainsKey(item.Key.Value))
                    {
                        if (accounts[item.Key.Value].ControlAccountType == Enums.ControlAccountType.FixedAssets)
                        {
                            accounts[item.Key.Value].SubAccounts += item.Count();

                            continue;
                        }
                    }
                }

                accounts[ChartOfAccounts.FixedAssets].SubAccounts += item.Count();
            }

            // Same rule for intangible assets, which rely on IntangibleAssets having been added
            // whenever any intangible asset exists.
            foreach (var item in objects.OfType<IntangibleAsset>().GroupBy(x => x.ControlAccount))
            {
                if (item.Key.HasValue)
                {
                    if (accounts.ContainsKey(item.Key.Value))
                    {
                        if (accounts[item.Key.Value].ControlAccountType == Enums.ControlAccountType.IntangibleAssets)
                        {
                            accounts[item.Key.Value].SubAccounts += item.Count();

                            continue;
                        }
                    }
                }

                accounts[ChartOfAccounts.IntangibleAssets].SubAccounts += item.Count();
            }

            // Special accounts default to SpecialAccounts, which is always present at this point.
            foreach (var item in objects.OfType<SpecialAccount>().GroupBy(x => x.ControlAccount))
            {
                if (item.Key.HasValue)
                {
                    if (accounts.ContainsKey(item.Key.Value))
                    {
                        if (accounts[item.Key.Value].ControlAccountType == Enums.ControlAccountType.SpecialAccounts)
                        {
                            accounts[item.Key.Value].SubAccounts += item.Count();

                            continue;
                        }
                    }
                }

                accounts[ChartOfAccounts.SpecialAccounts].SubAccounts += item.Count();
            }

            // Inventory items default to InventoryOnHand, added above whenever any item exists.
            foreach (var item in objects.OfType<InventoryItem>().GroupBy(x => x.ControlAccount))
            {
                if (item.Key.HasValue)
                {
                    if (accounts.ContainsKey(item.Key.Value))
                    {
                        if (accounts[item.Key.Value].ControlAccountType == Enums.ControlAccountType.InventoryItems)
                        {
                            accounts[item.Key.Value].SubAccounts += item.Count();

                            continue;
                        }
                    }
                }

                accounts[ChartOfAccounts.InventoryOnHand].SubAccounts += item.Count();
            }

            // Drops system control accounts that nothing is assigned to; user control accounts and
            // system accounts without a control type stay. ToArray takes a snapshot first because
            // removing from a dictionary while enumerating its Values throws.
            foreach (var account in accounts.Values.Where(x => x.IsSystemAccount && x.ControlAccountType != null && x.SubAccounts == 0).ToArray())
            {
                accounts.Remove(account.Key);
            }

            // The Account objects in this array are the same ones held in the dictionary.
            return accounts.Values.ToArray();
        }

        /// <summary>
        /// Builds the chart through GetAccounts, then attaches every general ledger transaction for
        /// the file and accounting basis. fileId serves both as the entity id for GetAccounts and
        /// as the key for each Get call. Transactions whose account cannot be resolved end up in
        /// Suspense, so each transaction group lands on some account.
        /// </summary>
        public static Account[] GetAccountsWithTransactions(this ApplicationData objects, Guid fileId, AccountingBasis accountingBasis)
        {
            BaseCurrency.GetBaseCurrency(objects, fileId);

            // Re-keyed for lookup; keys are unique because GetAccounts built them in a dictionary.
            var accounts = GetAccounts(objects, fileId).ToDictionary(x => x.Key, x => x);

            // Only control accounts that survived GetAccounts are listed, so a subsidiary record
            // pointing at a removed or non-control account falls back to the default system
            // account below.
            var controlAccounts = accounts.Values.Where(x => x.ControlAccountType.HasValue).ToDictionary(x => x.Key, x => x.ControlAccountType.Value);

            // Map each subsidiary record's key to the record; ToDictionary throws if two stored
            // records of one type share a key.
            var bankAccounts = objects.Get(fileId).OfType<Model.BankAccount>().ToDictionary(x => x.Key);

            var cashAccounts = objects.Get(fileId).OfType<Model.CashAccount>().ToDictionary(x => x.Key);

            var customers = objects.Get(fileId).OfType<Model.Customer>().ToDictionary(x => x.Key);

            var suppliers = objects.Get(fileId).OfType<Model.Supplier>().ToDictionary(x => x.Key);

            var capitalAccounts = objects.Get(fileId).OfType<Model.CapitalAccount>().ToDictionary(x => x.Key);

            var employees = objects.Get(fileId).OfType<Model.Employee>().ToDictionary(x => x.Key);

            var fixedAssets = objects.Get(fileId).OfType<Model.FixedAsset>().ToDictionary(x => x.Key);

            var intangibleAssets = objects.Get(fileId).OfType<Model.IntangibleAsset>().ToDictionary(x => x.Key);

            var specialAccounts = objects.Get(fileId).OfType<Model.SpecialAccount>().ToDictionary(x => x.Key);

            var inventoryItems = objects.Get(fileId).OfType<Model.InventoryItem>().ToDictionary(x => x.Key);

            var expenseClaimsPayers = objects.Get(fileId).OfType<Model.ExpenseClaimsPayer>().ToDictionary(x => x.Key);

            // Transactions are grouped by their Account key, which is either an account key or the
            // key of a subsidiary record such as a bank account or customer.
            foreach (var item in GeneralLedgerTransactions.GetAllGeneralLedgerTransactions(objects, fileId, accountingBasis).ToArray().GroupBy(x => x.Account))
            {
                // Starts as the raw key, which is kept when the key belongs to an ordinary
                // account.
                Guid accountKey = item.Key;

                // The else-if order decides precedence if one key is found among several kinds of
                // record; the first match wins.
                if (bankAccounts.ContainsKey(item.Key))
                {
                    // Default home for bank account transactions. It is replaced by the record's
                    // own control account only if that account survived and has the bank-accounts
                    // type, matching how GetAccounts counted the subaccounts.
                    accountKey = ChartOfAccounts.CashAtBank;

                    Guid? controlAccount = bankAccounts[item.Key].ControlAccount;

                    if (controlAccount.HasValue)
                    {
                        if (controlAccounts.ContainsKey(controlAccount.Value))
                        {
                            if (controlAccounts[controlAccount.Value] == ControlAccountType.BankAccounts)
                            {
                                accountKey = controlAccount.Value;
                            }
                        }
                    }
                }
                else if (cashAccounts.ContainsKey(item.Key))
                {
                    accountKey = ChartOfAccounts.CashOnHand;

                    Guid? controlAccount = cashAccounts[item.Key].ControlAccount;

                    if (controlAccount.HasValue)
                    {
                        if (controlAccounts.ContainsKey(controlAccount.Value))
                        {
                            if (controlAccounts[controlAccount.Value] == ControlAccountType.CashAccounts)
                            {
                                accountKey = controlAccount.Value;
                            }
                        }
                    }

                }
                else if (inventoryItems.ContainsKey(item.Key))
                {
                    accountKey = ChartOfAccounts.InventoryOnHand;

                    Guid? controlAccount = inventoryItems[item.Key].ControlAccount;

                    if (controlAccount.HasValue)
                    {
                        if (controlAccounts.ContainsKey(controlAccount.Value))
                        {
                            if (controlAccounts[controlAccount.Value] == ControlAccountType.InventoryItems)
                            {
                                accountKey = controlAccount.Value;
                            }
                        }
                    }
                }
                else if (customers.ContainsKey(item.Key))
                {
                    accountKey = ChartOfAccounts.AccountsReceivable;

                    Guid? controlAccount = customers[item.Key].ControlAccount;

                    if (controlAccount.HasValue)
                    {
                        if (controlAccounts.ContainsKey(controlAccount.Value))
                        {
                            if (controlAccounts[controlAccount.Value] == ControlAccountType.Customers)
                            {
                                accountKey = controlAccount.Value;
                            }
                        }
                    }
                }
                else if (suppliers.ContainsKey(item.Key))
                {
                    accountKey = ChartOfAccounts.AccountsPayable;

                    Guid? controlAccount = suppliers[item.Key].ControlAccount;

                    if (controlAccount.HasValue)
                    {
                        if (controlAccounts.ContainsKey(controlAccount.Value))
                        {
                            if (controlAccounts[controlAccount.Value] == ControlAccountType.Suppliers)
                            {
                                accountKey = controlAccount.Value;
                            }
                        }
                    }
                }
                else if (capitalAccounts.ContainsKey(item.Key))
                {
                    // Capital accounts, employees and expense claims payers have no per-record
                    // control account here and always map to one fixed system account.
                    accountKey = ChartOfAccounts.CapitalAccounts;
                }
                else if (employees.ContainsKey(item.Key))
                {
                    accountKey = ChartOfAccounts.EmployeeClearingAccount;
                }
                else if (fixedAssets.ContainsKey(item.Key))
                {
                    accountKey = ChartOfAccounts.FixedAssets;

                    Guid? controlAccount = fixedAssets[item.Key].ControlAccount;

                    if (controlAccount.HasValue)
                    {
                        if (controlAccounts.ContainsKey(controlAccount.Value))
                        {
                            if (controlAccounts[controlAccount.Value] == ControlAccountType.FixedAssets)
                            {
                                accountKey = controlAccount.Value;
                            }
                        }
                    }
                }
                else if (intangibleAssets.ContainsKey(item.Key))
                {
                    accountKey = ChartOfAccounts.IntangibleAssets;

                    Guid? controlAccount = intangibleAssets[item.Key].ControlAccount;

                    if (controlAccount.HasValue)
                    {
                        if (controlAccounts.ContainsKey(controlAccount.Value))
                        {
                            if (controlAccounts[controlAccount.Value] == ControlAccountType.IntangibleAssets)
                            {
                                accountKey = controlAccount.Value;
                            }
                        }
                    }
                }
                else if (specialAccounts.ContainsKey(item.Key))
                {
                    accountKey = ChartOfAccounts.SpecialAccounts;

                    Guid? controlAccount = specialAccounts[item.Key].ControlAccount;

                    if (controlAccount.HasValue)
                    {
                        if (controlAccounts.ContainsKey(controlAccount.Value))
                        {
                            if (controlAccounts[controlAccount.Value] == ControlAccountType.SpecialAccounts)
                            {
                                accountKey = controlAccount.Value;
                            }
                        }
                    }
                }
                else if (expenseClaimsPayers.ContainsKey(item.Key))
                {
                    accountKey = ChartOfAccounts.ExpenseClaims;
                }

                // A key may be missing, e.g. an ordinary account key with no matching account;
                // those transactions go to Suspense.
                if (accounts.ContainsKey(accountKey))
                {
                    Account account = accounts[accountKey];

                    account.Transactions.AddRange(item);

                    // Profit and loss transactions also appear in Retained earnings, labelled as
                    // profit or loss for the period; Retained earnings is sure to exist here
                    // because GetAccounts adds it whenever any profit and loss account is present.
                    if (account.IsProfitAndLossAccount)
                    {
                        Account retainedEarningsAccount = accounts[ChartOfAccounts.RetainedEarnings];

                        foreach (var x in item)
                        {
                            // The label is set on the same transaction objects that were just
                            // added to the account itself, so it shows there too.
                            x.EquityDescription = Strings.ProfitLossForThePeriod;
                        }

                        retainedEarningsAccount.Transactions.AddRange(item);
                    }
                }
                else
                {
                    // Suspense always exists, because GetAccounts adds it unconditionally and,
                    // having no control type, never removes it.
                    accounts[ChartOfAccounts.Suspense].Transactions.AddRange(item);
                }
            }

            // Each account's Transactions list holds its groups in the order the grouping produced
            // them; nothing is sorted here.
            return accounts.Values.ToArray();
        }
    }
}
