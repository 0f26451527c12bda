/*
 * Supplies Latvian display text for interface and accounting labels as an array of pairs, each
 * pairing an underscore-joined key (Item1) with its Latvian wording (Item2), as one language slice
 * of the partial Translations class.
 */
using System;

namespace Manager.Globalization
{
	public static partial class Translations
	{
		/// <summary>
		/// Every key here is distinct, but Balance and Balance_sheet share the same Latvian text,
		/// so a lookup from text back to key cannot tell them apart.
		/// </summary>
		public static Tuple<string, string>[] lv
		{
			get {
				// A fresh array is built on every read, so a caller changing its copy leaves later
				// reads unchanged.
				return new Tuple<string, string>[]{
					new Tuple<string, string>("Account", "Konts"),
					new Tuple<string, string>("Amount", "Daudzums"),
					new Tuple<string, string>("Amount_paid", "Samaksātā summa"),
					new Tuple<string, string>("Assets", "Aktīvi"),
					new Tuple<string, string>("Balance", "Bilance"),
					new Tuple<string, string>("Balance_sheet", "Bilance"),
					new Tuple<string, string>("Billing_address", "Norēķinu adrese"),
					new Tuple<string, string>("Create", "Izveidot"),
					new Tuple<string, string>("Credit", "Kredīts"),
					new Tuple<string, string>("Date", "Datums"),
					new Tuple<string, string>("Debit", "Debets \t"),
					new Tuple<string, string>("Delete", "Dzēst"),
					new Tuple<string, string>("Description", "Apraksts"),
					new Tuple<string, string>("Edit", "Rediģēt"),
					new Tuple<string, string>("Equity", "Kapitāls"),
					new Tuple<string, string>("Expenses", "Izdevumi"),
					new Tuple<string, string>("From", "No"),
					new Tuple<string, string>("General_ledger", "Virsgrāmata"),
					new Tuple<string, string>("Income", "Ienākumu"),
					new Tuple<string, string>("Liabilities", "Pasīvi"),
					new Tuple<string, string>("Login", "Login"),
					new Tuple<string, string>("Notes", "Piezīmes"),
					new Tuple<string, string>("Paid_in_full", "Apmaksā pilnā apmērā"),
					new Tuple<string, string>("Password", "Parole"),
					new Tuple<string, string>("Profit_and_loss_statement", "Peļņas vai zaudējumu aprēķins"),
					new Tuple<string, string>("SalesInvoice", "Rēķins"),
					new Tuple<string, string>("Settings", "Uzstādījumi"),
				};
			}
		}
	}
}
