/*
 * Builds a small business in ApplicationData and checks what the general ledger makes of its
 * documents: balances on accrual and cash basis, conversion into the base currency, exchange gains
 * and losses, and balanced postings for every kind of document. TestBusiness owns the
 * ApplicationData, one entity key and the keys of its master records. Tests add documents with Put
 * and read balances back through GetAccountsWithTransactions, and each test starts from a fresh
 * business.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Manager.Model;
using Manager.Model.Enums;
using Manager.Query;
using Xunit;
using Currencies = Manager.Model.Master.Currencies;

namespace Manager.Tests
{
    /// <summary>
    /// A business made through ApplicationData: base currency, accounts, a customer, a supplier, a
    /// bank account and the documents that post to them.
    /// </summary>
    public sealed class TestBusiness
    {
        public readonly ApplicationData Data = new ApplicationData(null);
        public readonly Guid Entity = Guid.NewGuid();
        /// <summary>
        /// The base currency is the first listed currency whose exchange rate is exactly 1.
        /// </summary>
        public readonly Guid BaseCurrency = Currencies.All.First(x => x.ExchangeRate == 1m).Key;
        public readonly Guid Sales = Guid.NewGuid(), Expenses = Guid.NewGuid(), Equity = Guid.NewGuid();
        public readonly Guid Vat = Guid.NewGuid(), Customer = Guid.NewGuid(), Supplier = Guid.NewGuid();
        public readonly Guid Bank = Guid.NewGuid(), Cash = Guid.NewGuid(), Invoice = Guid.NewGuid();

        /// <summary>
        /// Saves the settings and master records that the documents refer to; the tax code is a
        /// single 10% custom rate, so a line of 100 carries 10 of tax.
        /// </summary>
        public TestBusiness()
        {
            Data.PutMany(Entity, new Model.Object[]
            {
                new Model.BaseCurrency { Key = Serialization.BaseCurrency, Currency = BaseCurrency },
                new ProfitAndLossStatementAccount { Key = Sales, Name = "Sales", Group = ChartOfAccountGroups.Income },
                new ProfitAndLossStatementAccount { Key = Expenses, Name = "Expenses", Group = ChartOfAccountGroups.Expenses },
                new BalanceSheetAccount { Key = Equity, Name = "Owner", Group = ChartOfAccountGroups.Equity },
                new Model.TaxCode { Key = Vat, Name = "VAT 10%", Rate = 10, TaxRate = TaxRate.CustomRate, TaxRateType = TaxRateType.SingleRate },
                new Model.Customer { Key = Customer, Name = "Acme" },
                new Supplier { Key = Supplier, Name = "Parts Co" },
                new BankAccount { Key = Bank, Name = "Bank" },
                new CashAccount { Key = Cash, Name = "Till" },
            });
        }

        public void Put(params Model.Object[] records)
        {
            Data.PutMany(Entity, records);
        }

        /// <summary>
        /// Sells 100 plus 10% tax to the customer.
        /// </summary>
        public SalesInvoice SellWithTax()
        {
            // The fixed Invoice key lets receipt lines settle this invoice by pointing at it.
            // Accrual postings: Sales −100, tax liability −10, accounts receivable +110.
            var invoice = new SalesInvoice { Key = Invoice, IssueDate = new DateTime(2024, 1, 10), To = Customer, Lines = new[] { new TransactionLine { Account = Sales, Amount = 100, TaxCode = Vat } } };
            Put(invoice);
            return invoice;
        }

        public Transaction[] Post(Model.Object document)
        {
            return ((ITransaction)document).GetTransactions(Data.GetGeneralLedgerContext(Entity));
        }

        /// <summary>
        /// Sums the base amounts of every transaction on one account of the chart for the given
        /// basis; Single throws if the account isn't in the chart exactly once. Credits come out
        /// negative, debits positive.
        /// </summary>
        public decimal Balance(AccountingBasis basis, Guid account)
        {
            return Data.GetAccountsWithTransactions(Entity, basis).Single(x => x.Key == account).Transactions.Sum(x => x.BaseAmount);
        }
    }

    public class LedgerTests
    {
        [Fact]
        public void TheChartCarriesBalancesThatSumToZero()
        {
            var b = new TestBusiness();
            b.SellWithTax();
            // In base currency: the purchase puts 30 on Expenses against payables, the receipt
            // takes 55 into the bank against the customer's 110, the transfer moves 20 from bank
            // to cash, and the journal moves 5 from Equity to Expenses.
            b.Put(
                new PurchaseInvoice { IssueDate = new DateTime(2024, 1, 11), From = b.Supplier, Lines = new[] { new TransactionLine { Account = b.Expenses, Amount = 30 } } },
                new BankReceipt { Date = new DateTime(2024, 1, 12), BankAccount = b.Bank, Lines = new[] { new TransactionLine { Account = b.Customer, Amount = 55, Invoice = b.Invoice } } },
                new InterAccountTransfer { Date = new DateTime(2024, 1, 13), CreditAccount = b.Bank, CreditAmount = 20, DebitAccount = b.Cash, DebitAmount = 20 },
                new JournalEntry { Date = new DateTime(2024, 1, 14), Lines = new[] { new TransactionLine { Account = b.Expenses, Debit = 5 }, new TransactionLine { Account = b.Equity, Credit = 5 } } });
            // The foreign currency is the first one listed at rate 4, so the 200 invoice below
            // counts as 200 / 4 = 50 in base amounts.
            Currencies.Currency foreign = Currencies.All.First(x => x.ExchangeRate == 4m);
            Guid abroad = Guid.NewGuid();
            b.Put(new Model.Customer { Key = abroad, Name = "Abroad", Currency = foreign.Key },
                new SalesInvoice { IssueDate = new DateTime(2024, 1, 15), To = abroad, Lines = new[] { new TransactionLine { Account = b.Sales, Amount = 200 } } });

            var chart = b.Data.GetAccountsWithTransactions(b.Entity, AccountingBasis.Accrual);
            // Profit and loss accounts are left out because their net already shows on retained
            // earnings; adding them would count it twice.
            Assert.Equal(0m, chart.Where(x => !x.IsProfitAndLossAccount).Sum(x => x.Transactions.Sum(t => t.BaseAmount)));
            var receivable = chart.Single(x => x.Key == ChartOfAccounts.AccountsReceivable).Transactions;
            // Receivable lines are kept per contact: 110 invoiced less 55 received leaves 55 for
            // the customer, while the foreign customer holds 200 in its own currency and 50 in
            // base.
            Assert.Equal(55m, receivable.Where(x => x.Account == b.Customer).Sum(x => x.BaseAmount));
            Assert.Equal(200m, receivable.Where(x => x.Account == abroad).Sum(x => x.AccountAmount));
            Assert.Equal(50m, receivable.Where(x => x.Account == abroad).Sum(x => x.BaseAmount));
            Assert.Contains(b.Data.GetActiveForeignCurrencies(b.Entity), x => x.Key == foreign.Key);
            // Sales are −100 − 50 = −150; retained earnings take sales plus the 30 purchase and
            // the 5 journal expense, −150 + 30 + 5 = −115; the bank keeps 55 − 20 = 35.
            Assert.Equal(-10m, b.Balance(AccountingBasis.Accrual, ChartOfAccounts.TaxLiability));
            Assert.Equal(-150m, b.Balance(AccountingBasis.Accrual, b.Sales));
            Assert.Equal(35m, b.Balance(AccountingBasis.Accrual, ChartOfAccounts.CashAtBank));
            Assert.Equal(20m, b.Balance(AccountingBasis.Accrual, ChartOfAccounts.CashOnHand));
            Assert.Equal(-30m, b.Balance(AccountingBasis.Accrual, ChartOfAccounts.AccountsPayable));
            Assert.Equal(-115m, b.Balance(AccountingBasis.Accrual, ChartOfAccounts.RetainedEarnings));

            Assert.Contains(GeneralLedgerAccounts.GetAllGeneralLedgerAccounts(b.Data, b.Entity), x => x.Key == b.Sales);
        }

        [Fact]
        public void OnCashBasisIncomeShowsOnlyThePaidPart()
        {
            var b = new TestBusiness();
            b.SellWithTax();
            b.Put(new BankReceipt { Date = new DateTime(2024, 1, 12), BankAccount = b.Bank, Lines = new[] { new TransactionLine { Account = b.Customer, Amount = 55, Invoice = b.Invoice } } });

            // The receipt pays 55 of the 110 invoice, half of it, so cash basis recognizes half of
            // the sale and half of its tax: −50 and −5.
            Assert.Equal(-50m, b.Balance(AccountingBasis.Cash, b.Sales));
            Assert.Equal(-5m, b.Balance(AccountingBasis.Cash, ChartOfAccounts.TaxLiability));
            Assert.Equal(55m, b.Balance(AccountingBasis.Cash, ChartOfAccounts.CashAtBank));
            // On cash basis nothing goes through receivables; income appears only as it is paid.
            Assert.DoesNotContain(b.Data.GetAccountsWithTransactions(b.Entity, AccountingBasis.Cash), x => x.Key == ChartOfAccounts.AccountsReceivable && x.Transactions.Any());
        }

        [Fact]
        public void BaseCurrencyDifferencesOfADocumentPostToCurrencyGainsLosses()
        {
            var b = new TestBusiness();
            // Keys of two currencies from the built-in list; the base currency is switched to the
            // first, and one base unit is rated at 0.012 of the second.
            Guid inr = new Guid("4a8cae8d-bdf3-444e-986c-3992add2790b"), usd = new Guid("a76520ae-49b8-47cc-a3f0-8fc0b7493e02");
            Guid abroad = Guid.NewGuid(), dollars = Guid.NewGuid();
            b.Put(new Model.BaseCurrency { Key = Serialization.BaseCurrency, Currency = inr },
                new ExchangeRates { Date = new DateTime(2024, 1, 1), Rates = new[] { new ExchangeRates.ExchangeRate { Currency = usd, Rate = 0.012m } } },
                new Model.Customer { Key = abroad, Name = "Abroad", Currency = usd },
                new BankAccount { Key = dollars, Name = "Dollars", Currency = usd },
                new SalesInvoice { Key = b.Invoice, IssueDate = new DateTime(2024, 1, 10), To = abroad, Lines = new[] { new TransactionLine { Account = b.Sales, Amount = 10.01m }, new TransactionLine { Account = b.Sales, Amount = 10.01m } } },
                new BankReceipt { Date = new DateTime(2024, 1, 12), BankAccount = dollars, Lines = new[] { new TransactionLine { Account = abroad, Amount = 20.02m, Invoice = b.Invoice } } },
                new InterAccountTransfer { Date = new DateTime(2024, 1, 13), CreditAccount = dollars, CreditAmount = 100, DebitAccount = b.Bank, DebitAmount = 8200 });

            // 0.01 from rounding the invoice's lines (on cash basis, the receipt's split) and
            // 133.33 from the transfer: 8,333.33 out, 8,200 in.
            foreach (var basis in new[] { AccountingBasis.Accrual, AccountingBasis.Cash })
            {
                // Each document's postings, grouped by key, must net to zero in base currency, so
                // a rounding difference has to be posted rather than dropped.
                Assert.All(b.Data.GetAllGeneralLedgerTransactions(b.Entity, basis).GroupBy(x => x.Key), x => Assert.Equal(0m, x.Sum(t => t.BaseAmount)));
                var chart = b.Data.GetAccountsWithTransactions(b.Entity, basis);
                Assert.Equal(0m, chart.Where(x => !x.IsProfitAndLossAccount).Sum(x => x.Transactions.Sum(t => t.BaseAmount)));
                // Only exchange gain or loss transactions may reach the currency gains and losses
                // account.
                Assert.All(chart.Single(x => x.Key == ChartOfAccounts.CurrencyGainLoss).Transactions, x => Assert.Equal(TransactionType.ExchangeGainLoss, x.Type));
                // Converted per line, 10.01 / 0.012 = 834.1666… rounds to 834.17 twice, giving
                // 1,668.34 against 1,668.33 for the total of 20.02; that 0.01 plus 133.33 makes a
                // debit of 133.34 on either basis.
                Assert.Equal(133.34m, b.Balance(basis, ChartOfAccounts.CurrencyGainLoss));
            }
        }

        /// <summary>
        /// Keys of master records that the theory's documents reference; the theory saves records
        /// with these keys before building each document.
        /// </summary>
        static readonly Guid Item = Guid.NewGuid(), Asset = Guid.NewGuid(), Software = Guid.NewGuid(), Payer = Guid.NewGuid();
        static readonly DateTime Day = new DateTime(2024, 2, 1);

        /// <summary>
        /// Builds one document per kind for a given business, and an entry may put records of its
        /// own first, as StartDate does. The cases cover tax-inclusive and exclusive lines,
        /// quantities, discounts, rounding, withholding tax, inventory and freight items, and null
        /// lines.
        /// </summary>
        static readonly Dictionary<string, Func<TestBusiness, Model.Object>> documents = new Dictionary<string, Func<TestBusiness, Model.Object>>
        {
            { "JournalEntry", b => new JournalEntry { Date = Day, Lines = new[] { new TransactionLine { Account = b.Expenses, Debit = 12, TaxCode = b.Vat }, new TransactionLine { Account = b.Equity, Credit = 12 } } } },
            { "BankReceipt", b => new BankReceipt { Date = Day, BankAccount = b.Bank, Lines = new[] { new TransactionLine { Account = b.Sales, Amount = 2, Qty = 3, TaxCode = b.Vat } } } },
            { "BankPayment", b => new BankPayment { Date = Day, BankAccount = b.Bank, Lines = new[] { new TransactionLine { Account = b.Supplier, Amount = 7 } } } },
            { "CashReceipt", b => new CashReceipt { Date = Day, CashAccount = b.Cash, Lines = new[] { new TransactionLine { Account = b.Customer, Amount = 8 } } } },
            { "CashPayment", b => new CashPayment { Date = Day, CashAccount = b.Cash, Lines = new[] { new TransactionLine { Account = b.Expenses, Amount = 9, TaxCode = b.Vat } } } },
            { "InterAccountTransfer", b => new InterAccountTransfer { Date = Day, CreditAccount = b.Cash, CreditAmount = 4, DebitAccount = b.Bank, DebitAmount = 4 } },
            { "SalesInvoice", b => new SalesInvoice { IssueDate = Day, To = b.Customer, Rounding = true, RoundingMethod = RoundingMethod.RoundToNearest, WithholdingTax = true, TdsRate = 10, Lines = new[] { new TransactionLine { Account = b.Sales, Amount = 10.40m, Discount = 5, TaxCode = b.Vat } } } },
            { "PurchaseInvoice", b => new PurchaseInvoice { IssueDate = Day, From = b.Supplier, AmountsIncludeTax = true, Lines = new[] { new TransactionLine { Item = Item, Amount = 11, Qty = 2, TaxCode = b.Vat }, new TransactionLine { Item = InBuiltInventoryItems.FreightIn, Amount = 3 } } } },
            { "ExpenseClaim", b => new ExpenseClaim { Date = Day, ExpenseClaimPayer = Payer, Lines = new[] { new TransactionLine { Account = b.Expenses, Amount = 6 } } } },
            { "StartDate", b => { b.Put(new BankAccount { Key = b.Bank, Name = "Bank", HasStartingBalance = true, StartingBalance = 100 }, new SalesInvoice { IssueDate = Day.AddDays(-5), To = b.Customer, ConversionBalance = 40, Lines = new[] { new TransactionLine { Account = b.Sales, Amount = 50 } } }); return new Model.StartDate { Key = Serialization.StartDate, Date = Day }; } },
            { "FixedAssetDepreciation", b => new FixedAssetDepreciation { Date = Day, FixedAsset = Asset, Amount = 15 } },
            { "IntangibleAssetAmortization", b => new IntangibleAssetAmortization { Date = Day, IntangibleAsset = Software, Amount = 5 } },
            { "WithholdingTaxReceipt", b => new WithholdingTaxReceipt { Date = Day, Customer = b.Customer, Amount = 3 } },
            { "InventoryTransfer", b => new InventoryTransfer { Date = Day, FromInventoryLocation = Guid.NewGuid(), ToInventoryLocation = Guid.NewGuid(), Lines = new[] { new TransactionLine { Item = Item, Qty = 2 } } } },
            // A line slot left empty by an editor posts nothing.
            { "JournalEntryWithAnEmptyLine", b => new JournalEntry { Date = Day, Lines = new[] { new TransactionLine { Account = b.Expenses, Debit = 1 }, null, new TransactionLine { Account = b.Equity, Credit = 1 } } } },
            { "InventoryTransferWithAnEmptyLine", b => new InventoryTransfer { Date = Day, FromInventoryLocation = Guid.NewGuid(), ToInventoryLocation = Guid.NewGuid(), Lines = new[] { null, new TransactionLine { Item = Item, Qty = 2 } } } },
            { "DeliveryNote", b => new DeliveryNote { DeliveryDate = Day, Customer = b.Customer, Lines = new[] { new TransactionLine { Item = Item, Qty = 1 } } } },
        };

        [Theory]
        [InlineData("JournalEntry")]
        [InlineData("BankReceipt")]
        [InlineData("BankPayment")]
        [InlineData("CashReceipt")]
        [InlineData("CashPayment")]
        [InlineData("InterAccountTransfer")]
        [InlineData("SalesInvoice")]
        [InlineData("PurchaseInvoice")]
        [InlineData("ExpenseClaim")]
        [InlineData("StartDate")]
        [InlineData("FixedAssetDepreciation")]
        [InlineData("IntangibleAssetAmortization")]
        [InlineData("WithholdingTaxReceipt")]
        [InlineData("InventoryTransfer")]
        [InlineData("JournalEntryWithAnEmptyLine")]
        [InlineData("InventoryTransferWithAnEmptyLine")]
        [InlineData("DeliveryNote")]
        public void EveryDocumentPostsTransactionsThatSumToZero(string kind)
        {
            var b = new TestBusiness();
            // Saves the records the documents' keys point to, so every reference resolves.
            b.Put(new InventoryItem { Key = Item, Name = "Widget" }, new FixedAsset { Key = Asset, Name = "Van" }, new IntangibleAsset { Key = Software, Name = "Licence" }, new ExpenseClaimsPayer { Key = Payer, Name = "Ann" });
            Model.Object document = documents[kind](b);
            b.Put(document);

            // For the start date, opening balance transactions are collected alongside any under
            // its key: the bank's starting balance and the earlier invoice's conversion balance.
            var posted = b.Data.GetAllGeneralLedgerTransactions(b.Entity, AccountingBasis.Accrual).Where(x => x.Key == document.Key || (document is Model.StartDate && x.IsOpeningBalance)).ToArray();
            // A document that posts nothing fails here rather than passing the sums trivially.
            Assert.NotEmpty(posted);
            // The postings must balance both in base currency and in each account's own currency.
            Assert.Equal(0m, posted.Sum(x => x.BaseAmount));
            Assert.Equal(0m, posted.Sum(x => x.AccountAmount));
            // Every account in the chart, built-in ones such as tax liability included, must carry
            // a name.
            Assert.All(b.Data.GetAccountsWithTransactions(b.Entity, AccountingBasis.Accrual), x => Assert.NotNull(x.Name));
        }
    }
}
