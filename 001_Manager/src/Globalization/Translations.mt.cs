/*
 * Supplies the Maltese ("mt") part of the partial Translations class as an array of pairs, each
 * mapping a key to its display text. Item1 holds the key and Item2 holds the translated string.
 */
using System;

namespace Manager.Globalization
{
    public static partial class Translations
    {
        /// <summary>
        /// The getter builds a new array on every read, so a caller that changes the returned array
        /// does not affect later reads.
        /// </summary>
        public static Tuple<string, string>[] mt
        {
            get
            {
                // Entries are in ordinal key order. Some values, such as "Edit" and "Login", equal
                // their keys.
                return new Tuple<string, string>[]
                {
					new Tuple<string, string>("Assets","Assi"),
					new Tuple<string, string>("Balance_sheet","Karta tal-Bilanċ"),
					new Tuple<string, string>("Billing_address","Indirizz ta &#x27;kontijiet"),
					new Tuple<string, string>("Create","Oħloq"),
					new Tuple<string, string>("Date","Data"),
					new Tuple<string, string>("Delete","Ħassar"),
					new Tuple<string, string>("Description","Deskrizzjoni"),
					new Tuple<string, string>("Edit","Edit"),
					new Tuple<string, string>("Expenses","Spejjeż"),
					new Tuple<string, string>("Income","Dħul"),
					new Tuple<string, string>("Liabilities","Passiv"),
					new Tuple<string, string>("Login","Login"),
					new Tuple<string, string>("Notes","Noti"),
					new Tuple<string, string>("Password","Password"),
					new Tuple<string, string>("Profit_and_loss_statement","Dikjarazzjoni tad-dħul"),
					new Tuple<string, string>("SalesInvoice","Fattura"),
					new Tuple<string, string>("Settings","Settings"),
                };
            }
        }
    }
}
