/*
 * Checks the register and list queries on ApplicationData: bank and cash registers with starting
 * balances, expense claims, billable disbursements, and the settings lookups with their fallbacks.
 * Most tests build a TestBusiness, add documents with known keys and index the query's rows by
 * transaction key so each expected row can be checked by name.
 */
using System;
using System.Linq;
using Manager.Model;
using Manager.Model.Enums;
using Manager.Query;
using Xunit;
using Currencies = Manager.Model.Master.Currencies;

namespace Manager.Tests
{
    public class QueriesTests
    {
        static readonly DateTime Start = new DateTime(2024, 1, 1);

        /// <summary>
        /// Sets the start date to 1 January and saves the bank and cash accounts again under their
        /// existing keys with starting balances of 100 and 30; rows dated before the start are
        /// judged against it.
        /// </summary>
        static TestBusiness WithStartingBalances()
        {
            var b = new TestBusiness();
            b.Put(new Model.StartDate { Key = Serialization.StartDate, Date = Start },
                new BankAccount { Key = b.Bank, Name = "Bank", HasStartingBalance = true, StartingBalance = 100 },
                new CashAccount { Key = b.Cash, Name = "Till", HasStartingBalance = true, StartingBalance = 30 });
            return b;
        }

        [Fact]
        public void TheBankRegisterListsEveryRowWithItsStatusAndZeroesWhatClearedBeforeTheStart()
        {
            var b = WithStartingBalances();
            Guid clearedBefore = Guid.NewGuid(), pending = Guid.NewGuid(), clearedAfter = Guid.NewGuid(), payment = Guid.NewGuid(), transfer = Guid.NewGuid();
            b.Put(new BankReceipt { Key = clearedBefore, Date = Start.AddDays(-10), BankAccount = b.Bank, BankClearStatus = BankClearStatus.Cleared, BankClearDate = Start.AddDays(-5), Lines = new[] { new TransactionLine { Account = b.Sales, Amount = 10 } } },
                new BankReceipt { Key = pending, Date = Start.AddDays(-3), BankAccount = b.Bank, Lines = new[] { new TransactionLine { Account = b.Sales, Amount = 20 } } },
                new BankReceipt { Key = clearedAfter, Date = Start.AddDays(-2), BankAccount = b.Bank, BankClearStatus = BankClearStatus.Cleared, BankClearDate = Start.AddDays(3), Lines = new[] { new TransactionLine { Account = b.Sales, Amount = 2, Qty = 2 } } },
                new BankPayment { Key = payment, Date = Start.AddDays(4), BankAccount = b.Bank, Payee = "Parts Co", Lines = new[] { new TransactionLine { Account = b.Expenses, Amount = 7 } } },
                new InterAccountTransfer { Key = transfer, Date = Start.AddDays(5), CreditAccount = b.Bank, CreditAmount = 15, DebitAccount = b.Cash, DebitAmount = 15, CreditClearStatus = BankClearStatus.Cleared });

            // Rows are keyed by transaction and the starting balance row by the bank account,
            // making six rows for five documents plus that balance.
            var rows = b.Data.GetBankTransactions(b.Entity).ToDictionary(x => x.Transaction);
            Assert.Equal(6, rows.Count);
            // Dated and cleared before the start, this receipt contributes 0; the pending one from
            // before the start keeps its 20 and shows as not cleared.
            Assert.Equal(0m, rows[clearedBefore].Amount);
            Assert.Equal(20m, rows[pending].Amount);
            Assert.Equal(BankClearStatus.NotCleared, rows[pending].Status);
            // Cleared after the start, this pre-start receipt counts in full, 2 × qty 2 = 4, and
            // keeps its clear date.
            Assert.Equal(4m, rows[clearedAfter].Amount);
            Assert.Equal(Start.AddDays(3), rows[clearedAfter].ClearDate);
            // Payments come out negative; the contact is the payee text and the category is the
            // account the line posts to.
            Assert.Equal(-7m, rows[payment].Amount);
            Assert.Equal("Parts Co", rows[payment].Contact);
            Assert.Equal("Expenses", rows[payment].Category);
            // The transfer takes 15 out of this bank, so it is −15 here.
            Assert.Equal(-15m, rows[transfer].Amount);
            Assert.Equal("Bank", rows[transfer].AccountName);
            Assert.Equal(100m, rows[b.Bank].Amount);
            Assert.Equal(BankTransactions.ItemType.StartingBalance, rows[b.Bank].Type);
        }

        [Fact]
        public void TheCashRegisterListsReceiptsPaymentsTransfersAndTheStartingBalance()
        {
            var b = WithStartingBalances();
            Guid early = Guid.NewGuid(), receipt = Guid.NewGuid(), payment = Guid.NewGuid(), transfer = Guid.NewGuid();
            b.Put(new CashReceipt { Key = early, Date = Start.AddDays(-1), CashAccount = b.Cash, Lines = new[] { new TransactionLine { Account = b.Sales, Amount = 9 } } },
                new CashReceipt { Key = receipt, Date = Start, CashAccount = b.Cash, Lines = new[] { new TransactionLine { Account = b.Sales, Amount = 12 } } },
                new CashPayment { Key = payment, Date = Start.AddDays(1), CashAccount = b.Cash, Lines = new[] { new TransactionLine { Account = b.Expenses, Amount = 5 } } },
                new InterAccountTransfer { Key = transfer, Date = Start.AddDays(2), CreditAccount = b.Bank, CreditAmount = 15, DebitAccount = b.Cash, DebitAmount = 15 });

            // Five rows: four documents plus the starting balance, keyed by the cash account.
            var rows = b.Data.GetCashTransactions(b.Entity).ToDictionary(x => x.Transaction);
            Assert.Equal(5, rows.Count);
            // With no clear status to go by, a receipt dated before the start shows 0, while one
            // dated on the start day counts its 12.
            Assert.Equal(0m, rows[early].Amount);
            Assert.Equal(12m, rows[receipt].Amount);
            Assert.Equal(-5m, rows[payment].Amount);
            // The same kind of transfer as in the bank test reads +15 here, money into the till,
            // with the bank's name ending the category.
            Assert.Equal(15m, rows[transfer].Amount);
            Assert.EndsWith("Bank", rows[transfer].Category);
            Assert.Equal(30m, rows[b.Cash].Amount);
            Assert.Equal(b.Cash, rows[b.Cash].Account);
        }

        [Fact]
        public void ExpenseClaimsComeBackPerClaimWithPayerAmountAndCategories()
        {
            var b = new TestBusiness();
            Guid ann = Guid.NewGuid(), bob = Guid.NewGuid(), local = Guid.NewGuid(), abroad = Guid.NewGuid();
            Guid yen = Currencies.All.First(x => x.DecimalPlaces == 0).Key;
            b.Put(new ExpenseClaimsPayer { Key = ann, Name = "Ann" }, new ExpenseClaimsPayer { Key = bob, Name = "Bob" },
                new ExpenseClaim { Key = local, Date = new DateTime(2024, 3, 1), ExpenseClaimPayer = ann, Lines = new[] { new TransactionLine { Account = b.Expenses, Amount = 1.005m, Qty = 2 }, new TransactionLine { Account = b.Sales, Amount = 3 } } },
                new ExpenseClaim { Key = abroad, Date = new DateTime(2024, 3, 2), ExpenseClaimPayer = bob, Currency = yen, Lines = new[] { new TransactionLine { Amount = 100.6m } } });

            // Claims come back newest first, so the claim of 2 March precedes the one of 1 March.
            var claims = b.Data.GetExpenseClaims(b.Entity);
            Assert.Equal(abroad, claims[0].Transaction);
            Assert.Equal("Bob", claims[0].Payer);
            // The claim's currency has no decimal places, so 100.6 rounds to 101; a line with no
            // account falls under Suspense.
            Assert.Equal(101m, claims[0].Amount);
            Assert.Equal(yen, claims[0].Currency);
            Assert.Equal(Globalization.Strings.Suspense, claims[0].Category);
            Assert.Equal("Ann", claims[1].Payer);
            // Line amounts are amount × qty, 1.005 × 2 = 2.01, plus 3 makes 5.01; category names
            // are joined with " , ", and a claim without a currency takes the base currency.
            Assert.Equal(5.01m, claims[1].Amount);
            Assert.Equal("Expenses , Sales", claims[1].Category);
            Assert.Equal(b.BaseCurrency, claims[1].Currency);
        }

        [Fact]
        public void DisbursementsAreUninvoicedInvoicedOrWrittenOff()
        {
            var b = new TestBusiness();
            b.SellWithTax();
            Guid open = Guid.NewGuid(), invoiced = Guid.NewGuid(), writtenOff = Guid.NewGuid(), lost = Guid.NewGuid();
            // Only three of the four disbursements get a record; open has none, and lost points at
            // an invoice that was never saved.
            b.Put(new BillableExpense { Key = invoiced, Status = DisbursementStatus.Invoiced, SalesInvoice = b.Invoice },
                new BillableExpense { Key = writtenOff, Status = DisbursementStatus.WrittenOff, WriteOffDate = new DateTime(2024, 2, 1) },
                new BillableExpense { Key = lost, Status = DisbursementStatus.Invoiced, SalesInvoice = Guid.NewGuid() },
                new BankPayment { Date = new DateTime(2024, 1, 20), BankAccount = b.Bank, Payee = "Taxi", Lines = new[] { open, invoiced, writtenOff, lost }.Select(x => new TransactionLine { Account = ChartOfAccounts.BillableExpensesAssetAccount, Amount = 10, Disbursement = x, BillableExpenseCustomer = b.Customer }).ToArray() });

            // Each bank payment line puts 10 on the billable expenses account and names a
            // disbursement and the customer; statuses come from the records.
            var items = b.Data.GetDisbursements(b.Entity).ToDictionary(x => x.Key);
            Assert.Equal(Disbursements.ItemStatus.Uninvoiced, items[open].Status);
            Assert.Equal(Disbursements.ItemStatus.Invoiced, items[invoiced].Status);
            Assert.Equal(Disbursements.ItemStatus.WrittenOff, items[writtenOff].Status);
            // An Invoiced status counts only when its sales invoice exists, so lost falls back to
            // uninvoiced, like open.
            Assert.Equal(Disbursements.ItemStatus.Uninvoiced, items[lost].Status);
            Assert.Equal("Acme", items[open].CustomerName);
            Assert.Equal(10m, items[open].Amount);
            Assert.Equal(Disbursements.TransactionType.BankPayment, items[open].TransactionType);
        }

        [Fact]
        public void SettingsLookupsReturnTheRecordsOrTheirFallbacks()
        {
            // With no records saved, every lookup returns its fallback rather than throwing.
            var data = new ApplicationData(null);
            Guid entity = Guid.NewGuid();
            Assert.Null(data.GetBaseCurrency(entity));
            Assert.Null(data.GetStartDate(entity));
            Assert.Same(Globalization.LanguageInfo.Neutral, data.GetLanguage());
            Assert.Empty(data.GetActiveForeignCurrencies(entity));

            Guid baseCurrency = Currencies.All[0].Key, foreign = Currencies.All[1].Key, field = Guid.NewGuid();
            data.PutMany(entity, new Model.Object[] {
                new Model.BaseCurrency { Key = Serialization.BaseCurrency, Currency = baseCurrency },
                new Model.StartDate { Key = Serialization.StartDate, Date = Start },
                new BankAccount { Currency = foreign }, new Supplier { Currency = baseCurrency },
                new CustomField { Key = field, Type = Serialization.GetGuidByType(typeof(Customer)), DefaultValue = "VIP" },
                new CustomField { Type = Serialization.GetGuidByType(typeof(Customer)), DefaultValue = " " },
                new CustomField { Type = Serialization.GetGuidByType(typeof(Supplier)), DefaultValue = "Net 30" } });
            // The language is saved under Guid.Empty, not the entity, and GetLanguage reads it
            // without an entity key.
            data.Put(Guid.Empty, new Model.Language { Key = Serialization.Language, Value = "de" });

            Assert.Equal(baseCurrency, data.GetBaseCurrency(entity));
            Assert.Equal(Start, data.GetStartDate(entity));
            Assert.Equal("de", data.GetLanguage().Name);
            // The bank account in the foreign currency lists it; the supplier in the base currency
            // adds nothing.
            Assert.Equal(foreign, data.GetActiveForeignCurrencies(entity).Single().Key);
            Assert.Equal("VIP", data.GetDefaultCustomFields(entity, typeof(Customer)).Single(x => x.Key == field).Value);
            // Of the customer fields, the whitespace default is dropped and the supplier's field
            // has another type, leaving only VIP.
            Assert.Single(data.GetDefaultCustomFields(entity, typeof(Customer)));
        }
    }
}
