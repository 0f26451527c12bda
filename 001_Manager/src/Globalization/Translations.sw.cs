/*
 * Supplies Swahili text for a fixed set of interface and accounting keys, as pairs whose first
 * item is the key and whose second is the Swahili string. The pairs are built inside a property
 * getter, so each read returns a new array, and a caller that changes its copy does not affect
 * later reads.
 */
using System;

namespace Manager.Globalization
{
	public static partial class Translations
	{
		/// <summary>
		/// Keys are listed in ascending order and each appears once, but values may repeat:
		/// Description and Narration both give the same Swahili word.
		/// </summary>
		public static Tuple<string, string>[] sw
		{
			get
			{
				// Each access allocates all 39 tuples again, so code that looks up several keys
				// can read the property once and reuse the array.
				return new Tuple<string, string>[]
				{
					new Tuple<string, string>("Account", "Akaunti"),
					new Tuple<string, string>("Amount", "Kiasi"),
					new Tuple<string, string>("Amount_paid", "Kiasi kilicholipwa"),
					new Tuple<string, string>("Assets", "Mali"),
					new Tuple<string, string>("Balance", "Salio"),
					new Tuple<string, string>("Balance_due", "Kiasi kilichobakia"),
					new Tuple<string, string>("Balance_sheet", "Mizania"),
					new Tuple<string, string>("Billing_address", "Anwani ya Bili"),
					new Tuple<string, string>("Create", "Tengeneza"),
					new Tuple<string, string>("Date", "Tarehe"),
					new Tuple<string, string>("Delete", "Futa"),
					new Tuple<string, string>("Description", "Maelezo"),
					new Tuple<string, string>("Due_date", "Tarehe ya malipo"),
					new Tuple<string, string>("Edit", "Hariri"),
					new Tuple<string, string>("Expenses", "Gharama"),
					new Tuple<string, string>("Fax", "Faksi"),
					new Tuple<string, string>("From", "Kutoka kwa"),
					new Tuple<string, string>("Income", "Mapato ya"),
					new Tuple<string, string>("Liabilities", "Madeni"),
					new Tuple<string, string>("Login", "Ingia"),
					new Tuple<string, string>("Logout", "Ondoka"),
					new Tuple<string, string>("Name", "Jina"),
					new Tuple<string, string>("Narration", "Maelezo"),
					new Tuple<string, string>("New_account", "Akaunti mpya"),
					new Tuple<string, string>("Notes", "Vidokezo"),
					new Tuple<string, string>("Overdue_yesterday", "Yalitakiwa kulipwa jana"),
					new Tuple<string, string>("Overpaid", "Iliyolipwa zaidi"),
					new Tuple<string, string>("Paid_in_full", "Imelipwa yote"),
					new Tuple<string, string>("Password", "Neno la siri"),
					new Tuple<string, string>("Profit_and_loss_statement", "Taarifa ya mapato"),
					new Tuple<string, string>("SalesInvoice", "Ankara"),
					new Tuple<string, string>("Settings", "Mazingira"),
					new Tuple<string, string>("Status", "Hali"),
					new Tuple<string, string>("Tax", "Kodi"),
					new Tuple<string, string>("Tax_liability", "Deni la kodi"),
					new Tuple<string, string>("Telephone", "Simu ya mezani"),
					new Tuple<string, string>("To", "Mpaka"),
					new Tuple<string, string>("Total", "Jumla"),
					new Tuple<string, string>("Update", "Boresha")
				};
			}
		}
	}
}
