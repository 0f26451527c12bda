/*
 * Provides the Somali text table as an array of key and text pairs, where Item1 is the lookup key
 * and Item2 is the text to display for it. The property getter is the only logic. Each read builds
 * a new array from the same fixed literals. No state is kept between reads, and no call has to
 * come first.
 */
namespace Manager.Globalization {
    public static partial class Translations {
        /// <summary>
        /// The property is static, so it is read through the class with no instance. It returns a
        /// plain array rather than a dictionary. A caller that wants the text for one key must
        /// either scan the array, comparing each Item1 until it finds a match, or build its own map
        /// from the pairs. With an array, the order of entries and any repeated key are left to
        /// that caller to handle. For example, if a dictionary is built with Add, a repeated key
        /// would throw ArgumentException. Each Tuple is immutable, so a pair's key and text cannot
        /// be changed after it is created.
        /// </summary>
        public static System.Tuple<string, string>[] so {
            // The getter has no backing field, so every access runs the array initializer again
            // and allocates a new array and new Tuple objects. One result of this is that a caller
            // may replace or reorder elements in the returned array, and the next read still
            // returns the original table. The cost is one allocation of the whole table per read.
            // A lookup loop should therefore read the property once and keep the result, rather
            // than evaluating it again for each key. The texts for the Cr and Dr keys keep those
            // two abbreviations after the slot. For example, an amount of 150.00 formatted into
            // "{0} Cr" reads "150.00 Cr", with the number first and the marker after a single
            // space.
            get {
                // Keys ending in or containing XXX carry composite-format slots: {0}, and {1} for
                // the period label. Callers fill them with string.Format, so a Somali text must
                // keep exactly those placeholders. For example "Wadar {0}" with "Income" gives
                // "Wadar Income", and "Xiliga Laga Bilaabo {0} Ilaa {1}" with two dates places the
                // start date first and the end date second. Dropping a brace or adding an
                // unescaped one makes string.Format throw FormatException at runtime instead of
                // failing at compile time. Some texts contain "&#x27;", which is the HTML numeric
                // entity for an apostrophe. It displays correctly only where the output is
                // rendered as HTML or decoded first; plain text controls show the entity
                // literally. Keys such as "_1_30_days_overdue" begin with an underscore because an
                // identifier-style key cannot start with a digit, and the keys must match those
                // used by the other language tables exactly, including case.
                return new System.Tuple<string, string>[] {
                    new System.Tuple<string,string>("_1_30_days_overdue","Deyn Ku Bislaato 1-30 maalmood."),
                    new System.Tuple<string,string>("_31_60_days_overdue","Deyn Ku Bislaato 31-60 maalmood."),
                    new System.Tuple<string,string>("_61_90_days_overdue","Deyn Ku Bislaato 61-90 maalmood."),
                    new System.Tuple<string,string>("_90plus_days_overdue","Deyn Ku Bislaato 90 + Maalmood."),
                    new System.Tuple<string,string>("_XXX_days_overdue","Deyn Ku Bislaato{0} Malmood"),
                    new System.Tuple<string,string>("Account","Koonto"),
                    new System.Tuple<string,string>("Aged_payables","Deynmo Dhaaftay Waqtigoodii Dhaafay Oo Maqan"),
                    new System.Tuple<string,string>("Aged_receivables","Deynmo Waqtigoodii Dhaafay Oo La Soo Xareyay"),
                    new System.Tuple<string,string>("Amount","Cadad Lacageed"),
                    new System.Tuple<string,string>("Amount_paid","Cadad Lacageed Oo La Bixiyay"),
                    new System.Tuple<string,string>("As_at_XXX","Sida {0}"),
                    new System.Tuple<string,string>("Assets","Handtida Shirkadda"),
                    new System.Tuple<string,string>("Balance","Dheelli Tiran"),
                    new System.Tuple<string,string>("Balance_due","Dheelli Tirid Xiligeedi La joogo"),
                    new System.Tuple<string,string>("Balance_sheet","Caddeynta Heerka Maaliyadeed Ee Shirkadda"),
                    new System.Tuple<string,string>("Billing_address","Cinwaanka Laga Helo Ganacsiga"),
                    new System.Tuple<string,string>("Chart_of_accounts","Taxanaha Koonto Xisaabeedyada"),
                    new System.Tuple<string,string>("Closing_balance","Dheelli Tir Ay Xisaabta Ku Xirantay"),
                    new System.Tuple<string,string>("Create","Sameey"),
                    new System.Tuple<string,string>("Credit","Bidix Ka Dheelli Tirma"),
                    new System.Tuple<string,string>("Current","Socoto"),
                    new System.Tuple<string,string>("Date","Taariikh"),
                    new System.Tuple<string,string>("Debit","Midig Ka Dheelli Tirma"),
                    new System.Tuple<string,string>("Delete","Baabi&#x27;i"),
                    new System.Tuple<string,string>("Description","Faahfaahin"),
                    new System.Tuple<string,string>("Due_date","Xilliga Leyska Rabo Deynta"),
                    new System.Tuple<string,string>("Due_in_XXX_days","Inta Maalmood Oo Deynta  Layska rabo {0} Malmood"),
                    new System.Tuple<string,string>("Due_today","Maanta Ayaa Layska Rabaa Deyntan"),
                    new System.Tuple<string,string>("Due_tomorrow","Berri Ayaa Deyntan La Rabaa In La Helo"),
                    new System.Tuple<string,string>("Edit","Fur"),
                    new System.Tuple<string,string>("Equity","Hantida Mulkiilaha Shirkadda"),
                    new System.Tuple<string,string>("Expenses","Qarashaadka Shirkadda"),
                    new System.Tuple<string,string>("Fax","Fakis"),
                    new System.Tuple<string,string>("For_the_period_from_XXX_to_XXX","Xiliga Laga Bilaabo {0} Ilaa {1}"),
                    new System.Tuple<string,string>("From","Ka Timid"),
                    new System.Tuple<string,string>("General_ledger","Koonto Xisaabeedyo Guud"),
                    new System.Tuple<string,string>("Income","Dakhliga Shirkadda"),
                    new System.Tuple<string,string>("Journal_entries","Isku Dheelli Tirka Koonto Xisaabeedyada"),
                    new System.Tuple<string,string>("Liabilities","Deynmaha Shirkadda"),
                    new System.Tuple<string,string>("Login","Galid"),
                    new System.Tuple<string,string>("Logout","Ka Bax"),
                    new System.Tuple<string,string>("Mobile_number","Moobil"),
                    new System.Tuple<string,string>("Name","Magaca"),
                    new System.Tuple<string,string>("Narration","Fahfaahin"),
                    new System.Tuple<string,string>("Net_assets","Hantida Oo Saafi Ah"),
                    new System.Tuple<string,string>("Net_movement","Hantida Dhaqdhaqaqda Ee Saafiga Ah"),
                    new System.Tuple<string,string>("Net_profit_loss","Faa&#x27;ido Saafi Ah (Ama Khasaaro)"),
                    new System.Tuple<string,string>("New_account","Koonto Cusub"),
                    new System.Tuple<string,string>("No_due_date","Wali Lama Gaarin Xilliga Bixinta Deyntan"),
                    new System.Tuple<string,string>("Notes","Warbixin Kooban"),
                    new System.Tuple<string,string>("Opening_balance","Dheelli Tirka Lagu Furay Xisaabta"),
                    new System.Tuple<string,string>("Overdue_yesterday","Shalay Ayey Aheyd Xilliga Bixinta Deyntan"),
                    new System.Tuple<string,string>("Paid_in_full","Si Dhameystiran Ayuu U Bixiyay"),
                    new System.Tuple<string,string>("Password","Rqamyo Sireed"),
                    new System.Tuple<string,string>("Payment","La Bixiyay"),
                    new System.Tuple<string,string>("Print","Daabac"),
                    new System.Tuple<string,string>("Profit_and_loss_statement","Caddeynta Khasaaraha Iyo Faaiidada Shirkadda"),
                    new System.Tuple<string,string>("Receipt","La Qabtay"),
                    new System.Tuple<string,string>("Reconciled","Laysla Ekkey Siiyay"),
                    new System.Tuple<string,string>("Reference","Tixraac"),
                    new System.Tuple<string,string>("SalesInvoice","Qaan Sheegto"),
                    new System.Tuple<string,string>("Settings","Halkan Ka Maamul"),
                    new System.Tuple<string,string>("Status","Heerka"),
                    new System.Tuple<string,string>("Tax","Canshuur"),
                    new System.Tuple<string,string>("Tax_liability","Deyn Canshuureed"),
                    new System.Tuple<string,string>("Tax_summary","Warbixin Kooban Oo Ku Sabsan Canshuurta"),
                    new System.Tuple<string,string>("Telephone","Taleefan"),
                    new System.Tuple<string,string>("To","Ku Socota"),
                    new System.Tuple<string,string>("Total","Wadarta Guud"),
                    new System.Tuple<string,string>("Total_credits","Wadarta Koontoyinka Bidix Ka Dheelli Tiran"),
                    new System.Tuple<string,string>("Total_debits","Wadarta Koontoyinka Midig Ka Dheelli Tiran"),
                    new System.Tuple<string,string>("Total_equity","Isu Geynta Hantida Milkiilaha Shirkadda"),
                    new System.Tuple<string,string>("Total_XXX","Wadar {0}"),
                    new System.Tuple<string,string>("Update","Casriyey"),
                    new System.Tuple<string,string>("View","Dib U Daawo"),
                    new System.Tuple<string,string>("XXX_Cr","{0} Cr"),
                    new System.Tuple<string,string>("XXX_Dr","{0} Dr")
                };
            }
        }
    }
}
