/*
 * Uses the folder named by the first argument, or "data" when none is given. Stores a business
 * under the empty key and its records under the business's key, then reads back accounts on
 * accrual basis, the bank register, the tax codes, and one string after switching language.
 */
using System;
using System.Linq;
using Manager;
using Manager.Globalization;
using Manager.Model;
using Manager.Model.Enums;
using Manager.Query;

namespace Example
{
    /// <summary>
    /// The main flow once: a data folder, a business, a few records and documents, the chart of
    /// accounts with balances, the bank register, the tax codes and a language switch. Records have
    /// fixed keys, so a second run on the same folder reads back and replaces what the first stored.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// A rerun replaces stored records only while these keys stay the same; changing any key
        /// makes a rerun add new records instead.
        /// </summary>
        static readonly Guid Entity = new Guid("5b1c0f6e-2f7a-4c1e-9a43-0d2b8e7c1a01");
        static readonly Guid Bank = new Guid("5b1c0f6e-2f7a-4c1e-9a43-0d2b8e7c1a02");
        static readonly Guid Customer = new Guid("5b1c0f6e-2f7a-4c1e-9a43-0d2b8e7c1a03");
        static readonly Guid Income = new Guid("5b1c0f6e-2f7a-4c1e-9a43-0d2b8e7c1a04");
        static readonly Guid Invoice = new Guid("5b1c0f6e-2f7a-4c1e-9a43-0d2b8e7c1a05");
        static readonly Guid Receipt = new Guid("5b1c0f6e-2f7a-4c1e-9a43-0d2b8e7c1a06");

        static void Main(string[] args)
        {
            var data = new ApplicationData(args.Length > 0 ? args[0] : "data");
            // Counts what earlier runs left, before anything is stored in this run.
            Console.WriteLine("Stored before this run: " + data.Get(Entity).Length + " records");

            // The business record is stored under Guid.Empty, apart from its own records, which
            // are stored under Entity.
            data.Put(Guid.Empty, new Business { Key = Entity, Name = "Example Trading" });
            // The InBuiltTaxCode record below refers to this built-in code by its key.
            Guid taxCode = ManagerExtensions.India.TaxCodes.GST_18.Key;
            // The invoice credits Sales with 500 plus its computed tax, because AmountsIncludeTax
            // is false. The receipt of 300 names the invoice it settles, which on cash basis
            // splits the receipt over the invoice's accounts.
            data.PutMany(Entity, new Manager.Model.Object[]
            {
                // A currency quoted at one per US dollar.
                new Manager.Model.BaseCurrency { Key = Serialization.BaseCurrency, Currency = Manager.Model.Master.Currencies.All.First(x => x.ExchangeRate == 1m).Key },
                new Manager.Model.StartDate { Key = Serialization.StartDate, Date = new DateTime(2024, 1, 1) },
                new BankAccount { Key = Bank, Name = "Current account", HasStartingBalance = true, StartingBalance = 1000 },
                new Customer { Key = Customer, Name = "Acme" },
                new ProfitAndLossStatementAccount { Key = Income, Name = "Sales", Group = ChartOfAccountGroups.Income },
                new InBuiltTaxCode { Key = taxCode },
                new SalesInvoice { Key = Invoice, IssueDate = new DateTime(2024, 1, 10), Reference = "1", To = Customer, Lines = new[] { new TransactionLine { Account = Income, Description = "Consulting", Amount = 500, TaxCode = taxCode } } },
                new BankReceipt { Key = Receipt, Date = new DateTime(2024, 1, 20), BankAccount = Bank, Payer = "Acme", Lines = new[] { new TransactionLine { Account = Customer, Amount = 300, Invoice = Invoice } } },
            });

            Console.WriteLine("Business: " + data.GetBusinessName(Entity));
            Console.WriteLine();
            Console.WriteLine("Chart of accounts");
            // Prints only accounts with at least one transaction, each with the sum of its base
            // amounts.
            foreach (var account in data.GetAccountsWithTransactions(Entity, AccountingBasis.Accrual).Where(x => x.Transactions.Any()))
                Console.WriteLine("  {0,-30} {1,12:N2}", account.Name, account.Transactions.Sum(x => x.BaseAmount));

            Console.WriteLine();
            Console.WriteLine("Bank register");
            foreach (var row in data.GetBankTransactions(Entity).OrderBy(x => x.Date))
                Console.WriteLine("  {0:yyyy-MM-dd} {1,-16} {2,-18} {3,10:N2} {4}", row.Date, row.Type, row.AccountName, row.Amount, row.Status);

            Console.WriteLine();
            Console.WriteLine("Tax codes");
            foreach (var code in data.GetTaxCodes(Entity))
                Console.WriteLine("  {0} ({1}%)", code.Name, code.Rate);

            Console.WriteLine();
            // Switches the shared strings to German, so Strings.Suspense then returns the German
            // text.
            LanguageInfo.UpdateStrings("de");
            Console.WriteLine("In German, \"Suspense\" reads: " + Strings.Suspense);
        }
    }
}
