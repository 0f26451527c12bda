/*
 * Builds, caches and serves a per-entity snapshot of ledger objects, currency settings and
 * exchange rates, and uses it to prepare transactions for posting. GetGeneralLedgerContext groups
 * the entity's objects by runtime type into key-indexed dictionaries and derives posting, currency
 * and rate tables from them. The result is cached per entity id together with
 * objects.GetHash(entityId) and rebuilt only when that hash changes. The returned Context then
 * works on individual transactions: Sanitize redirects non-postable accounts, CalculateTaxes
 * splits off tax lines, and PopulateAccountAmount and PopulateBaseAmount convert amounts through
 * GetExchangeRate and Round. PopulateBaseAmount reads TransactionCurrency.Value, which
 * PopulateAccountAmount fills with the base currency when it is absent.
 */
#pragma warning disable CC0022 // Should dispose object
#pragma warning disable CC0091 // Use static method

using System;
using System.Collections.Generic;
using Manager.Model;
using System.Linq;
using Manager.Model.Master;

namespace Manager.Query
{
    public static class GeneralLedgerContext
    {
        /// <summary>
        /// Maps entity id to the hash the Context was built from and the Context itself. A null
        /// value is a placeholder for an entity whose first build is in progress. Every access is
        /// made under a lock on this dictionary.
        /// </summary>
        private static Dictionary<Guid, Tuple<Guid, Context>> cache = new Dictionary<Guid, Tuple<Guid, Context>>();

        /// <summary>
        /// Returns the cached Context when the stored hash still equals the entity's current hash.
        /// Otherwise it builds a new Context from objects.Get(entityId) and stores it. The build
        /// runs outside the lock, so two callers that miss at the same time each build one, and the
        /// last store wins.
        /// </summary>
        public static Context GetGeneralLedgerContext(this ApplicationData objects, Guid entityId)
        {
            lock (cache)
            {
                if (cache.ContainsKey(entityId))
                {
                    var tuple = cache[entityId];

                    // The null check covers the placeholder added below. An entry with a stale
                    // hash also falls through and is rebuilt.
                    if (tuple != null && tuple.Item1 == objects.GetHash(entityId))
                    {
                        return tuple.Item2;
                    }
                }
                else
                    cache.Add(entityId, null);
            }

            var result = new Context();

            // A lookup indexed by a type with no objects returns an empty sequence. Each
            // dictionary below is therefore empty rather than null, and ToDictionary throws if two
            // objects of one type share a Key.
            var dictionary
                = objects.Get(entityId)
                    .ToLookup(x => x.GetType());

            // SingleOrDefault throws if more than one Tabs object carries the settings key. When
            // there is none, a default Tabs instance is used.
            var tabs = dictionary[typeof(Tabs)].Cast<Tabs>()
                .SingleOrDefault(x => x.Key == Serialization.Tabs) ?? new Model.Tabs();

            // Either the enabled tab or at least one existing GoodsReceipt object turns the flag
            // on. DeliveryNotes below follows the same rule.
            if (tabs.GoodsReceipts || dictionary.Contains(typeof(GoodsReceipt)))
            {
                result.GoodsReceipts = true;
            }

            if (tabs.DeliveryNotes || dictionary.Contains(typeof(DeliveryNote)))
            {
                result.DeliveryNotes = true;
            }

            // Customers and Suppliers must be filled before the invoice and note dictionaries,
            // because those filters look them up.
            result.Customers
                = dictionary[typeof(Customer)]
                    .Cast<Customer>()
                    .ToDictionary(x => x.Key);

            result.Suppliers
                = dictionary[typeof(Supplier)]
                    .Cast<Supplier>()
                    .ToDictionary(x => x.Key);

            // Invoices with no To value, or whose customer key is not among Customers, are left
            // out of the context entirely. Credit notes are filtered the same way.
            result.SalesInvoices
                = dictionary[typeof(SalesInvoice)]
                    .Cast<SalesInvoice>()
                    .Where(x => x.To.HasValue && result.Customers.ContainsKey(x.To.Value))
                    .ToDictionary(x => x.Key);

            result.CreditNotes
            = dictionary[typeof(CreditNote)]
                .Cast<CreditNote>()
                    .Where(x => x.To.HasValue && result.Customers.ContainsKey(x.To.Value))
                .ToDictionary(x => x.Key);

            result.PurchaseInvoices
                = dictionary[typeof(PurchaseInvoice)]
                    .Cast<PurchaseInvoice>()
                    .Where(x => x.From.HasValue && result.Suppliers.ContainsKey(x.From.Value))
                    .ToDictionary(x => x.Key);

            // Debit notes are matched to suppliers through their Supplier field, not a From field.
            result.DebitNotes
                = dictionary[typeof(DebitNote)]
                    .Cast<DebitNote>()
                    .Where(x => x.Supplier.HasValue && result.Suppliers.ContainsKey(x.Supplier.Value))
                    .ToDictionary(x => x.Key);

            result.Employees
                = dictionary[typeof(Employee)]
                    .Cast<Model.Employee>()
                    .ToDictionary(x => x.Key);

            result.BankAccounts
                = dictionary[typeof(BankAccount)]
                    .Cast<BankAccount>()
                    .ToDictionary(x => x.Key);

            result.CashAccounts
                = dictionary[typeof(CashAccount)]
                    .Cast<CashAccount>()
                    .ToDictionary(x => x.Key);

            result.BalanceSheetAccounts
                = dictionary[typeof(BalanceSheetAccount)]
                    .Cast<BalanceSheetAccount>()
                    .ToDictionary(x => x.Key);

            result.ProfitAndLossStatementAccounts
                = dictionary[typeof(ProfitAndLossStatementAccount)]
                    .Cast<ProfitAndLossStatementAccount>()
                    .ToDictionary(x => x.Key);

            result.ExpenseClaimsPayers
                = dictionary[typeof(ExpenseClaimsPayer)]
                    .Cast<ExpenseClaimsPayer>()
                    .ToDictionary(x => x.Key);

            result.CapitalAccounts
                = dictionary[typeof(CapitalAccount)]
                    .Cast<CapitalAccount>()
                    .ToDictionary(x => x.Key);

            result.CapitalSubaccounts
                = dictionary[typeof(CapitalSubaccount)]
                    .Cast<CapitalSubaccount>()
                    .ToDictionary(x => x.Key);

            result.InventoryItems
                = dictionary[typeof(InventoryItem)]
                    .Cast<InventoryItem>()
                    .ToDictionary(x => x.Key);

            result.NonInventoryItems
                = dictionary[typeof(Model.NonInventoryItem)]
                    .Cast<Model.NonInventoryItem>()
                    .ToDictionary(x => x.Key);

            result.FixedAssets
                = dictionary[typeof(FixedAsset)]
                    .Cast<FixedAsset>()
                    .ToDictionary(x => x.Key);

            result.IntangibleAssets
                = dictionary[typeof(IntangibleAsset)]
                    .Cast<IntangibleAsset>()
                    .ToDictionary(x => x.Key);

            result.SpecialAccounts
                = dictionary[typeof(SpecialAccount)]
                    .Cast<SpecialAccount>()
                    .ToDictionary(x => x.Key);

            result.BalanceSheetControlAccounts
                = dictionary[typeof(BalanceSheetControlAccount)]
                    .Cast<BalanceSheetControlAccount>()
                    .ToDictionary(x => x.Key);

            result.PayslipEarningsItems
                    = dictionary[typeof(PayslipEarningsItem)]
                        .Cast<PayslipEarningsItem>()
                        .ToDictionary(x => x.Key);

            result.PayslipDeductionItems
                    = dictionary[typeof(PayslipDeductionItem)]
                        .Cast<PayslipDeductionItem>()
                        .ToDictionary(x => x.Key);

            result.PayslipContributionItems
                = dictionary[typeof(PayslipContributionItem)]
                    .Cast<PayslipContributionItem>()
                    .ToDictionary(x => x.Key);

            result.InventoryKits
                        = dictionary[typeof(Model.InventoryKit)].Cast<Model.InventoryKit>()
                            .ToDictionary(x => x.Key);

            result.TrackingCodes = dictionary[typeof(TrackingCode)]
                .Cast<TrackingCode>()
                .ToDictionary(x => x.Key);

            result.BillableExpenses
                = dictionary[typeof(BillableExpense)]
                    .Cast<BillableExpense>()
                    .ToDictionary(x => x.Key);

            result.BankReceipts
                = dictionary[typeof(BankReceipt)]
                    .Cast<BankReceipt>()
                    .ToDictionary(x => x.Key);

            result.BankPayments
                = dictionary[typeof(BankPayment)]
                    .Cast<BankPayment>()
                    .ToDictionary(x => x.Key);

            result.Transfers
                = dictionary[typeof(InterAccountTransfer)]
                    .Cast<InterAccountTransfer>()
                    .ToDictionary(x => x.Key);

            result.TaxCodes = TaxCodes
                .GetTaxCodes(objects, entityId)
                .ToDictionary(x => x.Key, x => x);

            // Balance sheet accounts flagged as control accounts that also have a control account
            // type become non-postable, along with Accounts Payable and Accounts Receivable.
            // Sanitize redirects postings to any of these.
            result.NonPostableAccounts = new System.Collections.Generic.HashSet<System.Guid>(
                result.BalanceSheetAccounts.Values.Where(x => x.ControlAccount && x.ControlAccountType.HasValue).Select(x => x.Key));

            result.NonPostableAccounts.Add(ChartOfAccounts.AccountsPayable);
            result.NonPostableAccounts.Add(ChartOfAccounts.AccountsReceivable);

            // StartDate stays null unless a StartDate object with the expected key holds a date.
            var startDate = dictionary[typeof(Model.StartDate)].Cast<Model.StartDate>()
                .SingleOrDefault(x => x.Key == Serialization.StartDate);

            if (startDate != null && startDate.Date.HasValue)
            {
                result.StartDate = startDate.Date.Value;
            }

            var baseCurrency = dictionary[typeof(Model.BaseCurrency)].Cast<Model.BaseCurrency>()
                .SingleOrDefault(x => x.Key == Serialization.BaseCurrency);

            // A base currency outside the master currency list is ignored. BaseCurrency then stays
            // null, and every conversion method below passes amounts through unchanged.
            if (baseCurrency != null && baseCurrency.Currency.HasValue &&
                result.Currencies.ContainsKey(baseCurrency.Currency.Value))
            {
                result.BaseCurrency = baseCurrency.Currency.Value;
                result.BaseCurrencyDecimals =
                    result.Currencies[baseCurrency.Currency.Value].DecimalPlaces;
            }

            // Assigns each contact, bank, cash, special and capital account the currency it is
            // kept in, defaulting to the base currency. Capital accounts always use the base
            // currency. Add throws if one key appears in two of these collections.
            if (result.BaseCurrency.HasValue)
            {
                foreach (var i in result.CapitalAccounts.Values)
                {
                    result.ForeignCurrencyAccounts.Add(i.Key, result.BaseCurrency.Value);
                }

                foreach (var i in result.SpecialAccounts.Values)
                {
                    result.ForeignCurrencyAccounts.Add(i.Key, i.Currency ?? result.BaseCurrency.Value);
                }

                foreach (var i in result.Customers.Values)
                {
                    result.ForeignCurrencyAccounts.Add(i.Key, i.Currency ?? result.BaseCurrency.Value);
                }

                foreach (var i in result.Suppliers.Values)
                {
                    result.ForeignCurrencyAccounts.Add(i.Key, i.Currency ?? result.BaseCurrency.Value);
                }

                foreach (var i in result.Employees.Values)
                {
                    result.ForeignCurrencyAccounts.Add(i.Key, i.Currency ?? result.BaseCurrency.Value);
                }

                foreach (var i in result.BankAccounts.Values)
                {
                    result.ForeignCurrencyAccounts.Add(i.Key, i.Currency ?? result.BaseCurrency.Value);
                }

                foreach (var i in result.CashAccounts.Values)
                {
                    result.ForeignCurrencyAccounts.Add(i.Key, i.Currency ?? result.BaseCurrency.Value);
                }

                // Invoices take the currency of their customer or supplier. The filter repeats the
                // one applied when the invoices were loaded, so the indexer always finds the entry
                // added above.
                foreach (var i in result.SalesInvoices.Values.Where(x => x.To.HasValue && result.Customers.ContainsKey(x.To.Value)))
                {
                    result.ForeignCurrencyAccounts.Add(i.Key, result.ForeignCurrencyAccounts[i.To.Value]);
                }

                foreach (var i in result.PurchaseInvoices.Values.Where(
                    x => x.From.HasValue && result.Suppliers.ContainsKey(x.From.Value)))
                {
                    result.ForeignCurrencyAccounts.Add(i.Key, result.ForeignCurrencyAccounts[i.From.Value]);
                }

                // The keys are copied first so values can be reassigned while looping. Any
                // currency missing from the master list is replaced by the base currency.
                foreach (var i in result.ForeignCurrencyAccounts.Keys.ToArray())
                {
                    if (!result.Currencies.ContainsKey(result.ForeignCurrencyAccounts[i]))
                        result.ForeignCurrencyAccounts[i] = result.BaseCurrency.Value;
                }
            }

            if (result.BaseCurrency.HasValue)
            {
                // Seeds every master currency with a rate relative to the base currency, dated
                // DateTime.MinValue.
                foreach (var i in Model.Master.Currencies.All)
                {
                    result.ExchangeRates.Add(i.Key, new List<Tuple<DateTime, decimal>>());

                    decimal exchangeRate = i.ExchangeRate;
                    // Master rates share one reference, so dividing by the base currency's master
                    // rate rebases them. For example, 3.0 against a base of 1.5 gives 2.0.
                    decimal divisor = result.Currencies[result.BaseCurrency.Value].ExchangeRate;

                    const int sourceDecimal = 4;
                    int safety = sourceDecimal;

                    if (divisor != 1m)
                    {
                        exchangeRate = Math.Round(i.ExchangeRate / divisor, safety);
                    }

                    // Rounding a very small rate to 4 places can give zero. For example, 0.00002 /
                    // 2 = 0.00001 rounds to 0.0000, so one more place is tried, giving 0.00001. A
                    // zero seed is never stored this way.
                    while (exchangeRate == 0)
                    {
                        safety++;
                        exchangeRate = Math.Round(i.ExchangeRate / divisor, safety);
                    }

                    // The MinValue entry means GetExchangeRate's Last(x => x.Item1 <= date) finds
                    // a match for any date.
                    result.ExchangeRates[i.Key].Add(new Tuple<DateTime, decimal>(DateTime.MinValue, exchangeRate));
                }

                // Dated rates are appended in ascending date order, so each list stays sorted and
                // Last picks the newest rate on or before a date. Missing and zero rates are
                // skipped.
                foreach (var i in
                    dictionary[typeof(ExchangeRates)].Cast<ExchangeRates>().OrderBy(x => x.Date))
                {
                    if (i.Rates != null)
                    {
                        foreach (var j in i.Rates)
                        {
                            if (j.Rate.HasValue && j.Rate.Value != 0)
                            {
                                result.ExchangeRates[j.Currency].Add(
                                    new Tuple<DateTime, decimal>(i.Date, j.Rate.Value));
                            }
                        }
                    }
                }
            }

            lock (cache)
            {
                // The hash is read again here, and the Context is stored under it even if the
                // objects changed during the build.
                cache[entityId] = new Tuple<Guid, Context>(objects.GetHash(entityId), result);
            }

            return result;
        }

        /// <summary>
        /// Holds the derived data as mutable public fields. One instance is shared by every caller
        /// that gets it from the cache.
        /// </summary>
        public sealed class Context
        {
            public Dictionary<Guid, SalesInvoice> SalesInvoices;

            public Dictionary<Guid, PurchaseInvoice> PurchaseInvoices;

            public Dictionary<Guid, Customer> Customers;

            public Dictionary<Guid, Supplier> Suppliers;

            public Dictionary<Guid, DebitNote> DebitNotes;

            public Dictionary<Guid, CreditNote> CreditNotes;

            public Dictionary<Guid, Employee> Employees;

            public Dictionary<Guid, BankAccount> BankAccounts;

            public Dictionary<Guid, CashAccount> CashAccounts;

            public Dictionary<Guid, BalanceSheetAccount> BalanceSheetAccounts;

            public Dictionary<Guid, BalanceSheetControlAccount> BalanceSheetControlAccounts;

            public System.Collections.Generic.HashSet<System.Guid> NonPostableAccounts;

            public Dictionary<Guid, ProfitAndLossStatementAccount> ProfitAndLossStatementAccounts;

            public Dictionary<Guid, ExpenseClaimsPayer> ExpenseClaimsPayers;

            public Dictionary<Guid, CapitalAccount> CapitalAccounts;

            public Dictionary<Guid, CapitalSubaccount> CapitalSubaccounts;

            public Dictionary<Guid, InventoryItem> InventoryItems;

            public Dictionary<Guid, NonInventoryItem> NonInventoryItems;

            public Dictionary<Guid, FixedAsset> FixedAssets;

            public Dictionary<Guid, IntangibleAsset> IntangibleAssets;

            public Dictionary<Guid, SpecialAccount> SpecialAccounts;

            public Dictionary<Guid, InventoryKit> InventoryKits;

            public Dictionary<Guid, BillableExpense> BillableExpenses;

            public Dictionary<Guid, BankReceipt> BankReceipts;

            public Dictionary<Guid, BankPayment> BankPayments;

            public Dictionary<Guid, InterAccountTransfer> Transfers;

            /// <summary>
            /// Null means conversions are skipped and amounts are used as entered.
            /// </summary>
            public Guid? BaseCurrency;

            /// <summary>
            /// Stays 2 unless a valid base currency supplies its own decimal places.
            /// </summary>
            public int BaseCurrencyDecimals = 2;

            public Dictionary<Guid, Model.Master.Currencies.Currency> Currencies
                = Model.Master.Currencies.All.ToDictionary(x => x.Key);

            /// <summary>
            /// Memo of the resolved rate per currency per exact date, filled lazily by
            /// GetExchangeRate.
            /// </summary>
            private Dictionary<Guid, Dictionary<DateTime, decimal>> ExchangeRatesCache
                = new Dictionary<Guid, Dictionary<DateTime, decimal>>();

            /// <summary>
            /// Per currency, a list of (effective date, rate) pairs in ascending date order. The
            /// first pair is dated DateTime.MinValue.
            /// </summary>
            public Dictionary<Guid, List<Tuple<DateTime, decimal>>> ExchangeRates
                = new Dictionary<Guid, List<Tuple<DateTime, decimal>>>();

            public bool DeliveryNotes;

            public bool GoodsReceipts;

            public Dictionary<Guid, TaxCode> TaxCodes;

            public Dictionary<Guid, PayslipEarningsItem> PayslipEarningsItems;

            public Dictionary<Guid, PayslipDeductionItem> PayslipDeductionItems;

            public Dictionary<Guid, PayslipContributionItem> PayslipContributionItems;

            public Dictionary<Guid, TrackingCode> TrackingCodes;

            public DateTime? StartDate;

            /// <summary>
            /// Maps an account, contact or invoice key to the currency that account is kept in.
            /// Only keys present here are treated as foreign-currency accounts by
            /// PopulateAccountAmount.
            /// </summary>
            public Dictionary<Guid, Guid> ForeignCurrencyAccounts = new Dictionary<Guid, Guid>();

            /// <summary>
            /// Inventory items and kits serve as their own sale account, and a non-inventory item
            /// uses its SaleAccount. Anything else, or a missing SaleAccount, goes to Suspense.
            /// </summary>
            public Guid GetSaleAccountFromItem(Guid item)
            {
                if (InventoryItems.ContainsKey(item))
                {
                    return item;
                }

                if (InventoryKits.ContainsKey(item))
                {
                    return item;
                }

                if (NonInventoryItems.ContainsKey(item))
                {
                    return NonInventoryItems[item].SaleAccount ?? ChartOfAccounts.Suspense;
                }

                return ChartOfAccounts.Suspense;
            }

            /// <summary>
            /// The built-in freight item returns itself even when it is not among InventoryItems.
            /// Kits are not matched here, so a kit key ends in Suspense.
            /// </summary>
            public Guid GetPurchaseAccountFromItem(Guid item)
            {
                if (item == InBuiltInventoryItems.FreightIn)
                {
                    return item;
                }

                if (InventoryItems.ContainsKey(item))
                {
                    return item;
                }

                if (NonInventoryItems.ContainsKey(item))
                {
                    return NonInventoryItems[item].PurchaseAccount ?? ChartOfAccounts.Suspense;
                }

                return ChartOfAccounts.Suspense;
            }

            /// <summary>
            /// Decimal places come from the given currency, else the base currency, else 2. The
            /// indexer throws for a currency outside the master list. AwayFromZero turns 2.345 into
            /// 2.35, where default rounding would give 2.34.
            /// </summary>
            public decimal Round(decimal value, Guid? currency)
            {
                int decimalDigits = 2;

                if (currency.HasValue)
                {
                    decimalDigits = Currencies[currency.Value].DecimalPlaces;
                }
                else if (BaseCurrency.HasValue)
                {
                    decimalDigits = Currencies[BaseCurrency.Value].DecimalPlaces;
                }

                return Math.Round(value, decimalDigits, MidpointRounding.AwayFromZero);
            }

            /// <summary>
            /// A rate is units of the currency per one base unit, since callers divide by it to
            /// reach base. For example, 100 at rate 1.25 gives 80 base. The result is 1 when there
            /// is no base currency, no currency, or the currency is the base.
            /// </summary>
            public decimal GetExchangeRate(Guid? currency, DateTime date)
            {
                if (!BaseCurrency.HasValue)
                    return 1;
                if (!currency.HasValue)
                    return 1;
                if (BaseCurrency.Value == currency.Value)
                    return 1;

                if (!ExchangeRatesCache.ContainsKey(currency.Value))
                    ExchangeRatesCache.Add(currency.Value, new System.Collections.Generic.Dictionary<DateTime, decimal>());

                // The first request for a date scans the dated list, and later requests for the
                // same currency and date reuse the memo.
                if (!ExchangeRatesCache[currency.Value].ContainsKey(date))
                {
                    var rate =
                        ExchangeRates[currency.Value]
                            .Last(x => x.Item1 <= date);

                    ExchangeRatesCache[currency.Value].Add(date, rate.Item2);
                }

                var result = ExchangeRatesCache[currency.Value][date];

                // Rates below 0.000001 are raised to 0.000000001, so callers dividing by the rate
                // never divide by zero.
                if (result < 0.000001m)
                    result = 0.000000001m;

                return result;
            }

            /// <summary>
            /// Sets AccountCurrency and AccountAmount, the amount in the currency of the account
            /// posted to. It fills TransactionCurrency with the base currency when it is missing or
            /// unknown.
            /// </summary>
            public Transaction PopulateAccountAmount(Transaction transaction)
            {
                // Without a base currency both currencies are cleared and the amount is copied
                // unchanged.
                if (!BaseCurrency.HasValue)
                {
                    transaction.TransactionCurrency = null;
                    transaction.AccountCurrency = null;

                    transaction.AccountAmount = transaction.TransactionAmount;

                    return transaction;
                }

                if (transaction.TransactionCurrency.HasValue
                    && !Currencies.ContainsKey(transaction.TransactionCurrency.Value))
                {
                    transaction.TransactionCurrency = null;
                }

                transaction.TransactionCurrency = transaction.TransactionCurrency ?? BaseCurrency;

                Guid? account = transaction.Account;

                // Postings to the billable expenses asset account take their currency from the
                // billable expense customer instead.
                if (account == ChartOfAccounts.BillableExpensesAssetAccount)
                {
                    account = transaction.BillableExpenseCustomer;
                }

                if (account.HasValue && ForeignCurrencyAccounts.ContainsKey(account.Value))
                {
                    transaction.AccountCurrency = ForeignCurrencyAccounts[account.Value];

                    // When the currencies are the same the amount is copied. Otherwise a proposed
                    // account amount is used if present, and only then is a conversion made.
                    if (transaction.AccountCurrency == transaction.TransactionCurrency)
                    {
                        transaction.AccountAmount = transaction.TransactionAmount;
                    }
                    else if (transaction.ProposedAccountAmount.HasValue)
                    {
                        transaction.AccountAmount = transaction.ProposedAccountAmount.Value;
                    }
                    else
                    {
                        // The conversion goes through the base currency, rounding at each step.
                        // For example, 100 at rate 0.9 gives 111.11 base, and at an account rate
                        // of 0.8 that becomes 88.89.
                        var exchangeRate1 = GetExchangeRate(transaction.TransactionCurrency.Value, transaction.Date);

                        var baseAmount = Round(transaction.TransactionAmount / exchangeRate1, BaseCurrency);
                        var exchangeRate2 = GetExchangeRate(transaction.AccountCurrency.Value, transaction.Date);

                        transaction.AccountAmount = Round(baseAmount * exchangeRate2, transaction.AccountCurrency);
                    }
                }
                else
                {
                    // Accounts without their own currency are kept in the base currency, so only
                    // the division by the transaction currency's rate applies.
                    transaction.AccountCurrency = BaseCurrency.Value;
                    var exchangeRate = GetExchangeRate(transaction.TransactionCurrency.Value, transaction.Date);
                    transaction.AccountAmount = Round(transaction.TransactionAmount / exchangeRate, transaction.AccountCurrency);
                }

                return transaction;
            }

            /// <summary>
            /// Sets BaseAmount and BaseTaxAmount. With a base currency it needs TransactionCurrency
            /// to be set, and without one it copies the amounts unconverted.
            /// </summary>
            public Transaction PopulateBaseAmount(Transaction transaction)
            {
                if (!BaseCurrency.HasValue)
                {
                    transaction.BaseAmount = transaction.TransactionAmount;
                    if (transaction.TransactionTaxAmounts != null)
                    {
                        transaction.BaseTaxAmount = transaction.TransactionTaxAmounts.Sum(x => x);
                    }
                    return transaction;
                }

                var exchangeRate = GetExchangeRate(transaction.TransactionCurrency.Value, transaction.Date);

                transaction.BaseAmount = Round(transaction.TransactionAmount / exchangeRate, BaseCurrency);

                if (transaction.TransactionTaxAmounts != null)
                {
                    // Each tax amount is converted and rounded before summing, so the total can
                    // differ from converting the sum. For example, 0.05 + 0.05 at rate 3 gives
                    // 0.02 + 0.02 = 0.04, while 0.10 / 3 would give 0.03.
                    transaction.BaseTaxAmount = transaction.TransactionTaxAmounts.Sum(x => Round(x / exchangeRate, BaseCurrency));
                }

                return transaction;
            }

            /// <summary>
            /// Redirects a posting to Suspense when its account is in NonPostableAccounts, and
            /// leaves it unchanged otherwise.
            /// </summary>
            public Transaction Sanitize(Transaction transaction)
            {
                if (NonPostableAccounts.Contains(transaction.Account))
                {
                    transaction.Account = ChartOfAccounts.Suspense;
                }

                return transaction;
            }

            /// <summary>
            /// Returns the transaction followed by one tax transaction per nonzero tax component.
            /// Each tax amount is subtracted from the original line, so all returned amounts still
            /// sum to the original amount.
            /// </summary>
            public Transaction[] CalculateTaxes(Transaction transaction)
            {
                if (!transaction.Tax.HasValue)
                    return new Transaction[] { transaction };

                // An unknown tax code is cleared, so later steps see an untaxed line.
                if (!TaxCodes.ContainsKey(transaction.Tax.Value))
                {
                    transaction.Tax = null;
                    return new Transaction[] { transaction };
                }

                // Postings to contacts, employees, capital accounts, tax liability or retained
                // earnings carry no tax, so their tax code is dropped.
                if (Suppliers.ContainsKey(transaction.Account)
                    || Customers.ContainsKey(transaction.Account)
                    || transaction.Account == Model.ChartOfAccounts.TaxLiability
                    || transaction.Account == Model.ChartOfAccounts.RetainedEarnings
                    || CapitalAccounts.ContainsKey(transaction.Account)
                    || Employees.ContainsKey(transaction.Account))
                {
                    transaction.Tax = null;
                    return new Transaction[] { transaction };
                }

                var taxCode = TaxCodes[transaction.Tax.Value];

                // A zero-rate code stays on the transaction but produces no tax lines.
                if (taxCode.TaxRate == 0)
                    return new Transaction[] { transaction };

                var result = new List<Transaction>();

                result.Add(transaction);
                var amounts = new List<decimal>();
                var digits = Model.Master.Currencies.GetDecimalDigits(transaction.TransactionCurrency);

                // Each tuple supplies the tax component, an optional target account and the tax
                // amount. The amount is rounded to the transaction currency's digits.
                foreach (var i in taxCode.CalculatePayableTaxAmounts(transaction.TransactionAmount, digits))
                {
                    if (i.Item3 != 0)
                    {
                        // For example, if 110 yields a component amount of 10, the main line
                        // becomes 100 and a tax line of 10 is added.
                        transaction.TransactionAmount -= i.Item3;

                        amounts.Add(i.Item3);

                        // The tax line shares the original Key, so it belongs to the same
                        // document. Its account falls back to Tax Liability.
                        result.Add(new Transaction
                        {
                            TaxComponent = i.Item1,
                            Key = transaction.Key,
                            IsTaxTransaction = true,
                            Account = i.Item2 ?? ChartOfAccounts.TaxLiability,
                            TransactionAmount = i.Item3,
                            TransactionCurrency = transaction.TransactionCurrency,
                            Date = transaction.Date,
                            Description = transaction.Description,
                            Reference = transaction.Reference,
                            Type = transaction.Type,
                            Contact = transaction.Contact,
                            IsCashTransaction = transaction.IsCashTransaction,
                        });
                    }
                }

                // Only nonzero component amounts are recorded. PopulateBaseAmount sums these into
                // BaseTaxAmount.
                transaction.TransactionTaxAmounts = amounts.ToArray();

                return result.ToArray();
            }
        }
    }
}
