/*
 * Provides the Czech user-interface texts as an array of pairs: the first item of each pair is a
 * lookup key and the second is the Czech text shown for it. The class is a static partial class,
 * so this file adds only the single read-only property below, with no shared state and no call
 * order to follow. Every read of the property builds and returns a new array holding all the
 * pairs, in the same order each time.
 */
using System;

namespace Manager.Globalization
{
	public static partial class Translations
	{
		/// <summary>
		/// Returns the key-to-Czech-text table. Item1 is the key and Item2 is the display text. The
		/// keys are unique and listed alphabetically, ignoring case and treating the underscore as
		/// sorting before letters. That is why "Bank_account" comes before "BankAccount" and
		/// "Balance_due" comes before "Balance_sheet". Nothing in the code checks uniqueness or
		/// order. Both stay true only if anyone adding an entry checks the list by hand before
		/// inserting it.
		/// </summary>
		public static Tuple<string, string>[] cs {
			// There is no backing field. Each call allocates a fresh array and fresh tuples.
			// Changing the array one caller receives does not affect later reads. The cost is that
			// a caller reading the table often rebuilds every pair each time, unless it keeps the
			// result itself.
			get {
				// Several different keys map to the same text. "Back" and "Undo" both give "Zpět".
				// "Invoice" and "SalesInvoice" both give "Faktura". "CashAccount" and
				// "CashAccounts" both give "Účet hotovosti". As a result, a search from a Czech
				// text back to its key does not give a single answer. The "Due_in_XXX_days" text
				// holds the composite format item {0}, so it needs a substitution pass with the
				// day count before display. For example, formatting it with 3 yields "Splatné za 3
				// dny". Shown without formatting, the literal braces would appear on screen. Any
				// other entry that gains a placeholder needs the same treatment wherever it is
				// displayed.
				return new Tuple<string, string>[] {
					new Tuple<string, string>("ActualBalance", "Aktuální zůstatek"),
					new Tuple<string, string>("Additional_information", "Doplňkové informace"),
					new Tuple<string, string>("Address", "Adresa"),
					new Tuple<string, string>("Amount", "Částka"),
					new Tuple<string, string>("Amount_paid", "Zaplacená částka"),
					new Tuple<string, string>("Are_you_sure", "Jste si jistí?"),
					new Tuple<string, string>("Assets", "Aktiva"),
					new Tuple<string, string>("AuthorizedBy", "Autorizováno"),
					new Tuple<string, string>("Back", "Zpět"),
					new Tuple<string, string>("Backup", "Zálohovat"),
					new Tuple<string, string>("Balance", "Zůstatek"),
					new Tuple<string, string>("Balance_due", "Doplatek"),
					new Tuple<string, string>("Balance_sheet", "Rozvaha"),
					new Tuple<string, string>("Bank_account", "Bankovní účet"),
					new Tuple<string, string>("BankAccount", "Bankovní účet"),
					new Tuple<string, string>("Billing_address", "Fakturační adresa"),
					new Tuple<string, string>("BusinessLogo", "Logo firmy"),
					new Tuple<string, string>("Cancel", "Zrušit"),
					new Tuple<string, string>("CashAccount", "Účet hotovosti"),
					new Tuple<string, string>("CashAccounts", "Účet hotovosti"),
					new Tuple<string, string>("Contact", "Kontakt"),
					new Tuple<string, string>("Create", "Vytvořit"),
					new Tuple<string, string>("Credit", "Úvěr"),
					new Tuple<string, string>("Currency", "Měna"),
					new Tuple<string, string>("Customer", "Zákazník"),
					new Tuple<string, string>("Customers", "Zákazníci"),
					new Tuple<string, string>("Date", "Datum"),
					new Tuple<string, string>("Debit", "Dluh"),
					new Tuple<string, string>("Delete", "Vymazat"),
					new Tuple<string, string>("DeliveryAddress", "Dodací adresa"),
					new Tuple<string, string>("DeliveryDate", "Datum doručení"),
					new Tuple<string, string>("Description", "Popis"),
					new Tuple<string, string>("Discount", "Sleva"),
					new Tuple<string, string>("Due_date", "Splatnost"),
					new Tuple<string, string>("Due_in_XXX_days", "Splatné za {0} dny"),
					new Tuple<string, string>("Due_today", "Splatné dnes"),
					new Tuple<string, string>("Due_tomorrow", "Splatné zítra"),
					new Tuple<string, string>("Edit", "Upravit"),
					new Tuple<string, string>("EmailAddress", "E-mailová adresa"),
					new Tuple<string, string>("Empty", "Nic k zobrazení"),
					new Tuple<string, string>("Equity", "Kapitál"),
					new Tuple<string, string>("Error", "Chyba"),
					new Tuple<string, string>("Every", "Každý"),
					new Tuple<string, string>("Expenses", "Náklady"),
					new Tuple<string, string>("Export", "Exportovat"),
					new Tuple<string, string>("Fax", "Fax"),
					new Tuple<string, string>("From", "Od"),
					new Tuple<string, string>("FullAccess", "Plný přístup"),
					new Tuple<string, string>("General_ledger", "Hlavní účetní kniha"),
					new Tuple<string, string>("Group", "Skupina"),
					new Tuple<string, string>("HourlyRate", "Hodinová sazba"),
					new Tuple<string, string>("Income", "Příjem"),
					new Tuple<string, string>("Internal_information", "Vnitřní informace"),
					new Tuple<string, string>("Invoice", "Faktura"),
					new Tuple<string, string>("InvoiceNumber", "Číslo faktury"),
					new Tuple<string, string>("Item", "Položka"),
					new Tuple<string, string>("Journal_entries", "Zápisy"),
					new Tuple<string, string>("Label", "Popisek"),
					new Tuple<string, string>("Language", "Jazyk"),
					new Tuple<string, string>("Large", "Velký"),
					new Tuple<string, string>("LearnMore", "Dozvědět se více"),
					new Tuple<string, string>("Liabilities", "Závazky"),
					new Tuple<string, string>("LimitedAccess", "Omezený přístup"),
					new Tuple<string, string>("Login", "Přihlášení"),
					new Tuple<string, string>("Logout", "Odhlásit"),
					new Tuple<string, string>("Medium", "Střední"),
					new Tuple<string, string>("Message_body", "Zpráva"),
					new Tuple<string, string>("Minutes", "Minut"),
					new Tuple<string, string>("Mobile_number", "Mobil"),
					new Tuple<string, string>("Name", "Jméno"),
					new Tuple<string, string>("New_account", "Nový účet"),
					new Tuple<string, string>("NewCashAccount", "Nový účet hotovosti"),
					new Tuple<string, string>("NewCustomer", "Nový zákazník"),
					new Tuple<string, string>("NewGroup", "Nová skupina"),
					new Tuple<string, string>("NewSupplier", "Nový dodavatel"),
					new Tuple<string, string>("NewUser", "Nový uživatel"),
					new Tuple<string, string>("Next", "Další"),
					new Tuple<string, string>("Notes", "Poznámky"),
					new Tuple<string, string>("Off", "Vypnuto"),
					new Tuple<string, string>("On", "Zapnuto"),
					new Tuple<string, string>("Optional", "Volitelné"),
					new Tuple<string, string>("Overpaid", "Přeplatek"),
					new Tuple<string, string>("Paid_in_full", "Zaplaceno v plné výši"),
					new Tuple<string, string>("Password", "Heslo"),
					new Tuple<string, string>("Payment", "Platba"),
					new Tuple<string, string>("Port", "Port"),
					new Tuple<string, string>("Position", "Pozice"),
					new Tuple<string, string>("Print", "Tisk"),
					new Tuple<string, string>("Profit_and_loss_statement", "Výkaz zisku a ztráty"),
					new Tuple<string, string>("PurchaseInvoices", "Faktury nákupu"),
					new Tuple<string, string>("Qty", "Množství"),
					new Tuple<string, string>("Rent", "Pronájem"),
					new Tuple<string, string>("Repairs_and_maintenance", "Opravy a údržby"),
					new Tuple<string, string>("Result", "Výsledek"),
					new Tuple<string, string>("Run", "Spustit"),
					new Tuple<string, string>("SalesInvoice", "Faktura"),
					new Tuple<string, string>("SalesInvoices", "Faktury prodeje"),
					new Tuple<string, string>("Search", "Hledat"),
					new Tuple<string, string>("SelectFileFromYourComputer", "Vyberte soubory z počítače"),
					new Tuple<string, string>("Send_email", "E-mail"),
					new Tuple<string, string>("Settings", "Nastavení"),
					new Tuple<string, string>("Small", "Malý"),
					new Tuple<string, string>("Status", "Stav"),
					new Tuple<string, string>("Subject", "Předmět"),
					new Tuple<string, string>("Summary", "Souhrn"),
					new Tuple<string, string>("Supplier", "Dodavatel"),
					new Tuple<string, string>("Suppliers", "Dodavatelé"),
					new Tuple<string, string>("Tax", "Daň"),
					new Tuple<string, string>("Telephone", "Telefon"),
					new Tuple<string, string>("Title", "Titulek"),
					new Tuple<string, string>("To", "Pro"),
					new Tuple<string, string>("Today", "Dnes"),
					new Tuple<string, string>("Total", "Celkem"),
					new Tuple<string, string>("TransferMoney", "Převést peníze"),
					new Tuple<string, string>("Undo", "Zpět"),
					new Tuple<string, string>("Unit_price", "Jednotková cena"),
					new Tuple<string, string>("Unnamed", "Nepojmenováno"),
					new Tuple<string, string>("UnpaidInvoices", "Nezaplacené faktury"),
					new Tuple<string, string>("Update", "Aktualizovat"),
					new Tuple<string, string>("User", "Uživatel"),
					new Tuple<string, string>("Username", "Uživatelské jméno"),
					new Tuple<string, string>("UserPermissions", "Uživatelské oprávnění"),
					new Tuple<string, string>("Users", "Uživatelé"),
					new Tuple<string, string>("UseSSL", "Používat SSL"),
					new Tuple<string, string>("View", "Zobrazit")
				};
			}
		}
	}
}
