/*
 * Supplies four fixed tables that pair a lookup key with display text. Each one is a static
 * property whose getter builds a fresh array of Tuple pairs on every read, with Item1 the key and
 * Item2 the message, so the properties share no state and need no call order. Some messages hold
 * composite-format placeholders such as {0} and {1} that a caller fills in. Some values carry HTML
 * character references rather than plain characters. The tables don't hold one common key set: gu
 * has 26 pairs, while fy, gl and he each have many more, and several keys appear in only one
 * table.
 */
using System;

namespace Manager.Globalization
{
    public static partial class Translations
    {
        /// <summary>
        /// Pairs are listed roughly alphabetically by key. That only helps a reader find an entry,
        /// because nothing here searches by position or checks that keys are unique. A value with
        /// {0} expects one formatting argument. For example, string.Format on the _XXX_days_overdue
        /// text with 45 gives "45 dagen efterstallich". For_the_period_from_XXX_to_XXX uses {0} and
        /// {1}, so it needs two arguments; string.Format with only one throws FormatException. A
        /// literal brace in a new value must be doubled as {{ or }}, or formatting fails the same
        /// way. Send_email is here but absent from gl.
        /// </summary>
        public static Tuple<string /* key */, string /* message */>[] fy
        {
            // Every read allocates a new array and new Tuple objects. Tuple's Item1 and Item2 are
            // read-only, so a caller can't change a pair. A caller can still replace or reorder
            // elements of the array it received, and that never reaches another caller or a later
            // read, since each read starts over from these literals. The flip side is that code
            // reading the property inside a loop pays for the whole table each time. Such code is
            // better served by reading it once and keeping the result, for example as a dictionary
            // built from Item1 and Item2.
            get
            {
                // Values are verbatim literals. A backslash here is a plain character, not an
                // escape, and a double quote has to be written as "". The Suspense value carries
                // &#39; as an HTML character reference for an apostrophe, so this text is meant to
                // be written out as HTML without being encoded again.
                return new Tuple<string, string>[]
                {
                    new Tuple<string, string>("_1_30_days_overdue", @"1-30 dagen efterstallich"),
                    new Tuple<string, string>("_31_60_days_overdue", @"31-60 dagen efterstallich"),
                    new Tuple<string, string>("_61_90_days_overdue", @"61-90 dagen efterstallich"),
                    new Tuple<string, string>("_90plus_days_overdue", @"90+ dagen efterstallich"),
                    new Tuple<string, string>("_XXX_days_overdue", @"{0} dagen efterstallich"),
                    new Tuple<string, string>("Account", @"Rekkening"),
                    new Tuple<string, string>("Accounting_fees", @"Boekhâldingskosten"),
                    new Tuple<string, string>("Accounting_Method", @"Boekhâlderkundiche Metoade"),
                    new Tuple<string, string>("Accounts_payable", @"Krediteuren"),
                    new Tuple<string, string>("Accounts_receivable", @"Debiteuren"),
                    new Tuple<string, string>("Accrual_basis", @"Transaksjebasis"),
                    new Tuple<string, string>("Additional_information", @"Addisjonele ynformaasje"),
                    new Tuple<string, string>("Address", @"Adres"),
                    new Tuple<string, string>("Advertising_and_promotion", @"Advertinsjes en promoasje"),
                    new Tuple<string, string>("Aged_payables", @"Âlde Skulden"),
                    new Tuple<string, string>("Aged_receivables", @"Âlde Foardering"),
                    new Tuple<string, string>("Amount", @"Bedrach"),
                    new Tuple<string, string>("Amount_paid", @"Bedrach betelle"),
                    new Tuple<string, string>("As_at_XXX", @"Per {0}"),
                    new Tuple<string, string>("Assets", @"Aktiva"),
                    new Tuple<string, string>("Back", @"Tebek"),
                    new Tuple<string, string>("Balance", @"Balâns"),
                    new Tuple<string, string>("Balance_due", @"Saldo"),
                    new Tuple<string, string>("Balance_due_on_XXX", @"Saldo ferfalt op {0}"),
                    new Tuple<string, string>("Balance_sheet", @"Balâns"),
                    new Tuple<string, string>("Bank_account", @"Bankrekkening"),
                    new Tuple<string, string>("Bank_charges", @"Bankkosten"),
                    new Tuple<string, string>("Billing_address", @"Faktueradres"),
                    new Tuple<string, string>("Cancel", @"Annulearje"),
                    new Tuple<string, string>("Cash_basis", @"Kasbasis"),
                    new Tuple<string, string>("Chart_of_accounts", @"Rekkeningskema"),
                    new Tuple<string, string>("Closing_balance", @"Einsaldo"),
                    new Tuple<string, string>("Computer_equipment", @"Kompjûterapparatuer"),
                    new Tuple<string, string>("Create", @"Oanmeitsje"),
                    new Tuple<string, string>("Credit", @"Kredyt"),
                    new Tuple<string, string>("Current", @"Hjoeddeistige"),
                    new Tuple<string, string>("Customize", @"Oanpasse"),
                    new Tuple<string, string>("Date", @"Datum"),
                    new Tuple<string, string>("Debit", @"Debet"),
                    new Tuple<string, string>("Delete", @"Fuortsmite"),
                    new Tuple<string, string>("Description", @"Beskriuwing"),
                    new Tuple<string, string>("Donations", @"Donaasjes"),
                    new Tuple<string, string>("Due_date", @"Ferfaldei"),
                    new Tuple<string, string>("Due_in_XXX_days", @"Ferfalt yn {0} dagen"),
                    new Tuple<string, string>("Due_today", @"Ferfalt hjoed"),
                    new Tuple<string, string>("Due_tomorrow", @"Ferfalt moarn"),
                    new Tuple<string, string>("Edit", @"Bewurkje"),
                    new Tuple<string, string>("Electricity", @"Elektrisiteit"),
                    new Tuple<string, string>("Entertainment", @"Ferdivedearring"),
                    new Tuple<string, string>("Equity", @"Kapitaal"),
                    new Tuple<string, string>("Expenses", @"Útjeften"),
                    new Tuple<string, string>("Fax", @"Faks"),
                    new Tuple<string, string>("For_the_period_from_XXX_to_XXX", @"Yn de perioade fan {0} oant {1}"),
                    new Tuple<string, string>("From", @"Fan"),
                    new Tuple<string, string>("General_ledger", @"Grutboek"),
                    new Tuple<string, string>("General_Ledger_Summary", @"Grutboekgearfetting"),
                    new Tuple<string, string>("Includes_XXX", @"Befet {0}"),
                    new Tuple<string, string>("Income", @"Ynkommen"),
                    new Tuple<string, string>("Interest_received", @"Rinte ûntfange"),
                    new Tuple<string, string>("Internal_information", @"Ynterne ynformaasje"),
                    new Tuple<string, string>("Inventory_on_hand", @"Ynventaris yn foarried"),
                    new Tuple<string, string>("Issue_date", @"Utjeftedatum"),
                    new Tuple<string, string>("Journal_entries", @"Sjoernaalynstjoerings"),
                    new Tuple<string, string>("Journal_entry", @"Sjoernaalynstjoering"),
                    new Tuple<string, string>("Language", @"Taal"),
                    new Tuple<string, string>("Legal_fees", @"Juridyske kosten"),
                    new Tuple<string, string>("Liabilities", @"Passiva"),
                    new Tuple<string, string>("Login", @"Ynlogge"),
                    new Tuple<string, string>("Logout", @"Útlogge"),
                    new Tuple<string, string>("Message_body", @"Berjochttekst"),
                    new Tuple<string, string>("Mobile_number", @"Mobyl"),
                    new Tuple<string, string>("Motor_vehicle_expenses", @"Motorreau kosten"),
                    new Tuple<string, string>("Name", @"Namme"),
                    new Tuple<string, string>("Narration", @"Fertelling"),
                    new Tuple<string, string>("Net_assets", @"Skjjn-Aktiva"),
                    new Tuple<string, string>("Net_movement", @"Skjjn-beweging"),
                    new Tuple<string, string>("Net_profit_loss", @"Skjjin-winst (ferlies)"),
                    new Tuple<string, string>("New_account", @"Nij Akkount"),
                    new Tuple<string, string>("Next", @"Foarút"),
                    new Tuple<string, string>("No_due_date", @"Gjin ferfaldatum"),
                    new Tuple<string, string>("Notes", @"Notysje"),
                    new Tuple<string, string>("Opening_balance", @"Ynsetsaldo"),
                    new Tuple<string, string>("Overdue_yesterday", @"Efterstallich sûnt juster"),
                    new Tuple<string, string>("Overpaid", @"Tefolle betelle"),
                    new Tuple<string, string>("Paid_in_full", @"Bedrach folslein betelle"),
                    new Tuple<string, string>("Password", @"Wachtwurd"),
                    new Tuple<string, string>("Payment", @"Betelling"),
                    new Tuple<string, string>("Print", @"Ôfdrukke"),
                    new Tuple<string, string>("Printing_and_stationery", @"Printwurk en briefpapier"),
                    new Tuple<string, string>("Profit_and_loss_statement", @"Winst- en verliesrekken"),
                    new Tuple<string, string>("PurchaseInvoice", @"Ynkeapfaktuer"),
                    new Tuple<string, string>("PurchaseInvoices", @"Ynkeapfaktueren"),
                    new Tuple<string, string>("Qty", @"Kwt"),
                    new Tuple<string, string>("Receipt", @"Kwitânsje"),
                    new Tuple<string, string>("Reconciled", @"Fermoedsoend"),
                    new Tuple<string, string>("Reference", @"Referinsje #"),
                    new Tuple<string, string>("Rent", @"Hiere"),
                    new Tuple<string, string>("Repairs_and_maintenance", @"Reparaasjes en ûnderhâld"),
                    new Tuple<string, string>("Reports", @"Rapporten"),
                    new Tuple<string, string>("Retained_earnings", @"Ynhâlden winsten"),
                    new Tuple<string, string>("Sales", @"Ferkeap"),
                    new Tuple<string, string>("SalesInvoice", @"Faktuer"),
                    new Tuple<string, string>("SalesInvoices", @"Ferkeapfaktuer"),
                    new Tuple<string, string>("SelectFileFromYourComputer", @"Bestân kieze fan dyn kompjûter"),
                    new Tuple<string, string>("Send_email", @"E-mail"),
                    new Tuple<string, string>("Settings", @"Ynstellingen"),
                    new Tuple<string, string>("Status", @"Steat"),
                    new Tuple<string, string>("Subject", @"Ûnderwerp"),
                    new Tuple<string, string>("Subtotal", @"Subtotaal"),
                    new Tuple<string, string>("Suspense", @"Op &#39;e wacht"),
                    new Tuple<string, string>("Tax", @"Belêsting"),
                    new Tuple<string, string>("Tax_liability", @"Belêsting ferplicht"),
                    new Tuple<string, string>("Tax_summary", @"Belêstinggearfetting"),
                    new Tuple<string, string>("Telephone", @"Tillefoan"),
                    new Tuple<string, string>("To", @"Oan"),
                    new Tuple<string, string>("Total", @"Totaal"),
                    new Tuple<string, string>("Total_credits", @"Totaal kredyt"),
                    new Tuple<string, string>("Total_debits", @"Totaal ôfskriuwingen"),
                    new Tuple<string, string>("Total_equity", @"Totaal billikens"),
                    new Tuple<string, string>("Total_XXX", @"Totaal {0}"),
                    new Tuple<string, string>("Trial_balance", @"Saldibalâns"),
                    new Tuple<string, string>("Unnamed", @"Nammeleas"),
                    new Tuple<string, string>("Until", @"Oant"),
                    new Tuple<string, string>("Update", @"Fernije"),
                    new Tuple<string, string>("View", @"Toan"),
                    new Tuple<string, string>("XXX_Cr", @"{0} Cr"),
                    new Tuple<string, string>("XXX_Dr", @"{0} Dr")
                };
            }
        }


        /// <summary>
        /// Same shape and key style as fy, but the key set differs. Item and Unit_price exist here
        /// and not in fy, while Send_email is missing here. A caller can't assume a key found in
        /// one table is found in another. Accented letters are stored directly as characters in the
        /// verbatim literals, not as escapes or HTML references. No value here contains an
        /// ampersand, a double quote or a backslash. Placeholder keys follow the same pattern as
        /// fy: As_at_XXX and Includes_XXX take one argument, and For_the_period_from_XXX_to_XXX
        /// takes two.
        /// </summary>
        public static Tuple<string /* key */, string /* message */>[] gl
        {
            // A fresh array is returned on each read, as with the other tables. Journal_entries
            // and Journal_entry both map to "Entrada do xornal" here, and Qty and Amount both map
            // to "Cantidade". Two keys sharing one message is fine, because only keys need to
            // differ for lookup. Merging them into one entry would drop a key that callers ask
            // for. Editing the text of one key leaves the other unchanged, since each pair holds
            // its own literal.
            get
            {
                // As an example, string.Format on the Balance_due_on_XXX text with an argument of
                // "31/12" gives "Balance na data 31/12". The table only supplies the words around
                // {0}, so the caller decides how a date is written. The XXX_Cr and XXX_Dr values
                // are "{0} Cr" and "{0} Dr", so an amount of 250 formats to "250 Cr" or "250 Dr".
                // Only the placeholder position matters to formatting; the key name does not.
                return new Tuple<string, string>[]
                {
                    new Tuple<string, string>("_1_30_days_overdue", @"1-30 días atrasado"),
                    new Tuple<string, string>("_31_60_days_overdue", @"31-60 días atrasado"),
                    new Tuple<string, string>("_61_90_days_overdue", @"61-90 días atrasado"),
                    new Tuple<string, string>("_90plus_days_overdue", @"Máis de 90 días atrasado"),
                    new Tuple<string, string>("_XXX_days_overdue", @"{0} días atrasado"),
                    new Tuple<string, string>("Account", @"Conta"),
                    new Tuple<string, string>("Accounting_fees", @"Costes da contabilidade"),
                    new Tuple<string, string>("Accounting_Method", @"Método contable"),
                    new Tuple<string, string>("Accounts_payable", @"Contas a pagar"),
                    new Tuple<string, string>("Accounts_receivable", @"Contas a cobrar"),
                    new Tuple<string, string>("Accrual_basis", @"Réxime de competencia"),
                    new Tuple<string, string>("Additional_information", @"Información adicional"),
                    new Tuple<string, string>("Address", @"Enderezo"),
                    new Tuple<string, string>("Advertising_and_promotion", @"Publicidade e promoción"),
                    new Tuple<string, string>("Aged_payables", @"Deudas antigas"),
                    new Tuple<string, string>("Aged_receivables", @"Recebíveis antigos"),
                    new Tuple<string, string>("Amount", @"Cantidade"),
                    new Tuple<string, string>("Amount_paid", @"Cantidade a pagar"),
                    new Tuple<string, string>("As_at_XXX", @"En {0}"),
                    new Tuple<string, string>("Assets", @"Activos"),
                    new Tuple<string, string>("Back", @"Atrás"),
                    new Tuple<string, string>("Balance", @"Saldo"),
                    new Tuple<string, string>("Balance_due", @"Saldo debedor"),
                    new Tuple<string, string>("Balance_due_on_XXX", @"Balance na data {0}"),
                    new Tuple<string, string>("Balance_sheet", @"Folla do balance"),
                    new Tuple<string, string>("Bank_account", @"Conta Bancaria"),
                    new Tuple<string, string>("Bank_charges", @"Cargos bancarios"),
                    new Tuple<string, string>("Billing_address", @"Enderezo de cobro"),
                    new Tuple<string, string>("Cancel", @"Cancelar"),
                    new Tuple<string, string>("Cash_basis", @"Réxime de caixa"),
                    new Tuple<string, string>("Chart_of_accounts", @"Plan de contas"),
                    new Tuple<string, string>("Closing_balance", @"Balance de cerre"),
                    new Tuple<string, string>("Computer_equipment", @"Equipos informáticos"),
                    new Tuple<string, string>("Create", @"Crear"),
                    new Tuple<string, string>("Credit", @"Crédito"),
                    new Tuple<string, string>("Current", @"Actual"),
                    new Tuple<string, string>("Customize", @"Personalizar"),
                    new Tuple<string, string>("Date", @"Data"),
                    new Tuple<string, string>("Debit", @"Cargo"),
                    new Tuple<string, string>("Delete", @"Borrar"),
                    new Tuple<string, string>("Description", @"Descrición"),
                    new Tuple<string, string>("Donations", @"Donacións"),
                    new Tuple<string, string>("Due_date", @"Data de vencimento"),
                    new Tuple<string, string>("Due_in_XXX_days", @"Vencimento en {0} días"),
                    new Tuple<string, string>("Due_today", @"Vence hoxe"),
                    new Tuple<string, string>("Due_tomorrow", @"Vence mañá"),
                    new Tuple<string, string>("Edit", @"Editar"),
                    new Tuple<string, string>("Electricity", @"Electricidade"),
                    new Tuple<string, string>("Entertainment", @"Entretemento"),
                    new Tuple<string, string>("Equity", @"Capital"),
                    new Tuple<string, string>("Expenses", @"Gastos"),
                    new Tuple<string, string>("Fax", @"Fax"),
                    new Tuple<string, string>("For_the_period_from_XXX_to_XXX", @"Para o periodo dende {0} a {1}"),
                    new Tuple<string, string>("From", @"Dende"),
                    new Tuple<string, string>("General_ledger", @"Borde xeral"),
                    new Tuple<string, string>("General_Ledger_Summary", @"Resume xeral da contabilidade"),
                    new Tuple<string, string>("Includes_XXX", @"Inclúe {0}"),
                    new Tuple<string, string>("Income", @"Ingresos"),
                    new Tuple<string, string>("Interest_received", @"Intereses recibidos"),
                    new Tuple<string, string>("Internal_information", @"Información interna"),
                    new Tuple<string, string>("Inventory_on_hand", @"Inventario"),
                    new Tuple<string, string>("Issue_date", @"Data de emisión"),
                    new Tuple<string, string>("Item", @"Obxeto"),
                    new Tuple<string, string>("Journal_entries", @"Entrada do xornal"),
                    new Tuple<string, string>("Journal_entry", @"Entrada do xornal"),
                    new Tuple<string, string>("Language", @"Lingua"),
                    new Tuple<string, string>("Legal_fees", @"Honorarios advocatícios"),
                    new Tuple<string, string>("Liabilities", @"Pasivo"),
                    new Tuple<string, string>("Login", @"Inicio da sesión"),
                    new Tuple<string, string>("Logout", @"Saír"),
                    new Tuple<string, string>("Message_body", @"Corpo da mensaxe"),
                    new Tuple<string, string>("Mobile_number", @"Móvil"),
                    new Tuple<string, string>("Motor_vehicle_expenses", @"Costos dos vehículos de motor"),
                    new Tuple<string, string>("Name", @"Nome"),
                    new Tuple<string, string>("Narration", @"Corpo da entrada"),
                    new Tuple<string, string>("Net_assets", @"Activos líquidos"),
                    new Tuple<string, string>("Net_movement", @"Movemento do neto"),
                    new Tuple<string, string>("Net_profit_loss", @"Beneficio neto (pérdidas)"),
                    new Tuple<string, string>("New_account", @"Nova conta"),
                    new Tuple<string, string>("Next", @"Seguinte"),
                    new Tuple<string, string>("No_due_date", @"Sen data de expiración"),
                    new Tuple<string, string>("Notes", @"Anotacións"),
                    new Tuple<string, string>("Opening_balance", @"Balance de apertura"),
                    new Tuple<string, string>("Overdue_yesterday", @"Demorado de onte"),
                    new Tuple<string, string>("Overpaid", @"Exceso de pago"),
                    new Tuple<string, string>("Paid_in_full", @"Pagado íntegramente"),
                    new Tuple<string, string>("Password", @"Contrasinal"),
                    new Tuple<string, string>("Payment", @"Pago"),
                    new Tuple<string, string>("Print", @"Imprimir"),
                    new Tuple<string, string>("Printing_and_stationery", @"Papelería e imprenta"),
                    new Tuple<string, string>("Profit_and_loss_statement", @"Folla de pérdidas e ganancias"),
                    new Tuple<string, string>("PurchaseInvoice", @"Factura de compra"),
                    new Tuple<string, string>("PurchaseInvoices", @"Facturas de compra"),
                    new Tuple<string, string>("Qty", @"Cantidade"),
                    new Tuple<string, string>("Receipt", @"Recibo"),
                    new Tuple<string, string>("Reconciled", @"Reconciliada"),
                    new Tuple<string, string>("Reference", @"Referencia"),
                    new Tuple<string, string>("Rent", @"Alquiler"),
                    new Tuple<string, string>("Repairs_and_maintenance", @"Reparacións e mantemento"),
                    new Tuple<string, string>("Reports", @"Informes"),
                    new Tuple<string, string>("Retained_earnings", @"Beneficios retidos"),
                    new Tuple<string, string>("Sales", @"Ventas"),
                    new Tuple<string, string>("SalesInvoice", @"Factura de venta"),
                    new Tuple<string, string>("SalesInvoices", @"Facturas de venta"),
                    new Tuple<string, string>("SelectFileFromYourComputer", @"Seleccione un ficheiro do seu ordenador"),
                    new Tuple<string, string>("Settings", @"Configuracións"),
                    new Tuple<string, string>("Status", @"Estado"),
                    new Tuple<string, string>("Subject", @"Asunto"),
                    new Tuple<string, string>("Subtotal", @"Subtotal"),
                    new Tuple<string, string>("Suspense", @"Temporal"),
                    new Tuple<string, string>("Tax", @"Imposto"),
                    new Tuple<string, string>("Tax_liability", @"Responsabilidade fiscal"),
                    new Tuple<string, string>("Tax_summary", @"Resumo fiscal"),
                    new Tuple<string, string>("Telephone", @"Teléfono"),
                    new Tuple<string, string>("To", @"Para"),
                    new Tuple<string, string>("Total", @"Total"),
                    new Tuple<string, string>("Total_credits", @"Créditos totais"),
                    new Tuple<string, string>("Total_debits", @"Débitos totais"),
                    new Tuple<string, string>("Total_equity", @"Totalidade do capital propio"),
                    new Tuple<string, string>("Total_XXX", @"Total {0}"),
                    new Tuple<string, string>("Trial_balance", @"Balance de proba"),
                    new Tuple<string, string>("Unit_price", @"Precio Unitario"),
                    new Tuple<string, string>("Unnamed", @"Sen nome"),
                    new Tuple<string, string>("Until", @"Ata"),
                    new Tuple<string, string>("Update", @"Actualizar"),
                    new Tuple<string, string>("View", @"Ver"),
                    new Tuple<string, string>("XXX_Cr", @"{0} Cr"),
                    new Tuple<string, string>("XXX_Dr", @"{0} Dr")
                };
            }
        }


        /// <summary>
        /// The smallest table, with 26 pairs. Every key in it also appears in fy, so it covers a
        /// subset of that table's keys. Keys such as Total, Tax or any _XXX key have no pair here.
        /// No value in this table holds a placeholder, so none needs formatting arguments. Nothing
        /// in this getter supplies a fallback text for a key that is absent.
        /// </summary>
        public static Tuple<string /* key */, string /* message */>[] gu
        {
            get
            {
                // None of these messages contains a brace. Passing one to string.Format with any
                // arguments therefore returns it unchanged, and a caller that formats every
                // message the same way works here too. Adding a value with a placeholder would
                // make the key need arguments in this table that callers may not pass. For
                // example, "Total_XXX" formatted with no argument throws FormatException.
                return new Tuple<string, string>[]
                {
                    new Tuple<string, string>("Aged_receivables", @"ચૂકવવાપાત્ર"),
                    new Tuple<string, string>("Amount", @"રકમ"),
                    new Tuple<string, string>("Amount_paid", @"ચૂકવેલી રકમ"),
                    new Tuple<string, string>("Assets", @"અસ્કયામતો"),
                    new Tuple<string, string>("Balance_sheet", @"સરવૈયું"),
                    new Tuple<string, string>("Billing_address", @"બિલિંગ સરનામુ"),
                    new Tuple<string, string>("Create", @"બનાવો"),
                    new Tuple<string, string>("Credit", @"જમા"),
                    new Tuple<string, string>("Current", @"ચાલુ"),
                    new Tuple<string, string>("Date", @"તારીખ"),
                    new Tuple<string, string>("Debit", @"ઉધાર"),
                    new Tuple<string, string>("Delete", @"કાઢી નાખો"),
                    new Tuple<string, string>("Description", @"વર્ણન"),
                    new Tuple<string, string>("Due_date", @"નિયત તારીખ"),
                    new Tuple<string, string>("Edit", @"ફેરફાર કરો"),
                    new Tuple<string, string>("Expenses", @"ખર્ચ"),
                    new Tuple<string, string>("From", @"થી"),
                    new Tuple<string, string>("Income", @"આવક"),
                    new Tuple<string, string>("Liabilities", @"જવાબદારીઓ"),
                    new Tuple<string, string>("Login", @"લોગ ઈન"),
                    new Tuple<string, string>("Name", @"નામ"),
                    new Tuple<string, string>("Notes", @"નોંધો"),
                    new Tuple<string, string>("Password", @"પાસવર્ડ"),
                    new Tuple<string, string>("Profit_and_loss_statement", @"આવક નિવેદન"),
                    new Tuple<string, string>("SalesInvoice", @"વહેચાણ ભરતિયું"),
                    new Tuple<string, string>("Settings", @"સેટિંગ્સ")
                };
            }
        }


        /// <summary>
        /// This table has many keys found in none of the others, such as AuthorizedBy, Backup,
        /// Customers, HiddenRowsCount, Page_XXX_of_XXX, XxxHours and Upgrade_necessary. Key names
        /// are not a reliable guide to placeholders here. HiddenRowsCount has no XXX in its name
        /// yet its value uses {0} and {1}, and XxxHours and XxxMinutes use Xxx with one placeholder
        /// each. Before formatting, the value itself shows how many arguments are needed.
        /// Page_XXX_of_XXX with 2 and 5 fills the page numbers into {0} and {1} in that order.
        /// </summary>
        public static Tuple<string /* key */, string /* message */>[] he
        {
            get
            {
                // Many values hold HTML character references instead of the characters they stand
                // for: &quot; for a double quote, &#39; and &#x27; for an apostrophe. The text
                // therefore only comes out right if it is written into HTML as it stands. If it is
                // encoded again, the entity text shows literally; if it is used as plain text, the
                // same happens. A new entry should use the same form as its neighbours so that
                // every value in the table follows one rule. Because the literals are verbatim, a
                // real double quote would have to be doubled as "" inside @"...". Keys are
                // compared as written. Pairs such as Bank_account and BankAccount are two separate
                // keys with different texts, not spellings of one key.
                return new Tuple<string, string>[]
                {
                    new Tuple<string, string>("_1_30_days_overdue", @"30-1 ימי איחור"),
                    new Tuple<string, string>("_1_day", @"1 יום"),
                    new Tuple<string, string>("_61_90_days_overdue", @"90-61 ימי איחור"),
                    new Tuple<string, string>("_90plus_days_overdue", @"יותר מ-90 ימי איחור"),
                    new Tuple<string, string>("Account", @"חשבון"),
                    new Tuple<string, string>("Accounting_fees", @"דמי ניהול חשבונות"),
                    new Tuple<string, string>("Accounting_Method", @"שיטה חשבונאית"),
                    new Tuple<string, string>("Accrual_basis", @"חשבונאות צבירה"),
                    new Tuple<string, string>("Additional_information", @"מידע נוסף"),
                    new Tuple<string, string>("Address", @"כתובת"),
                    new Tuple<string, string>("Advertising_and_promotion", @"פרסום וקידום"),
                    new Tuple<string, string>("Aged_payables", @"זיכוים ישנים"),
                    new Tuple<string, string>("Amount", @"סכום"),
                    new Tuple<string, string>("Amount_paid", @"הסכום ששולם"),
                    new Tuple<string, string>("Assets", @"נכסים"),
                    new Tuple<string, string>("AuthorizedBy", @"מאושר ע&quot;י"),
                    new Tuple<string, string>("Back", @"חזור"),
                    new Tuple<string, string>("Backup", @"גיבוי"),
                    new Tuple<string, string>("Balance", @"יתרה"),
                    new Tuple<string, string>("Balance_due", @"יתרה עד"),
                    new Tuple<string, string>("Balance_due_on_XXX", @"מאזן עד {0}"),
                    new Tuple<string, string>("Balance_sheet", @"מאזן"),
                    new Tuple<string, string>("Bank_account", @"מס&#39; חשבון בנק"),
                    new Tuple<string, string>("Bank_charges", @"עמלות בנקיות"),
                    new Tuple<string, string>("BankAccount", @"חשבון בנק"),
                    new Tuple<string, string>("Billing_address", @"כתובת לחיוב"),
                    new Tuple<string, string>("BusinessDetails", @"פרטי העסק"),
                    new Tuple<string, string>("BusinessLogo", @"לוגו של עסק"),
                    new Tuple<string, string>("Cancel", @"בטל"),
                    new Tuple<string, string>("Cash_basis", @"חשבונאות מזומן"),
                    new Tuple<string, string>("Computer_equipment", @"מיחשוב"),
                    new Tuple<string, string>("Create", @"צור"),
                    new Tuple<string, string>("Credit", @"אשראי"),
                    new Tuple<string, string>("Current", @"נוכחי"),
                    new Tuple<string, string>("Customer", @"לקוח"),
                    new Tuple<string, string>("Customers", @"לקוחות"),
                    new Tuple<string, string>("Customize", @"התאמה אישית"),
                    new Tuple<string, string>("Date", @"תאריך"),
                    new Tuple<string, string>("Debit", @"חוב"),
                    new Tuple<string, string>("Delete", @"מחק"),
                    new Tuple<string, string>("DeliveryDate", @"תאריך הספקה"),
                    new Tuple<string, string>("Description", @"תאור"),
                    new Tuple<string, string>("Discount", @"הנחה"),
                    new Tuple<string, string>("Donations", @"תרומות"),
                    new Tuple<string, string>("Due_date", @"עד תאריך"),
                    new Tuple<string, string>("Due_in_XXX_days", @"עד {0} ימים"),
                    new Tuple<string, string>("Due_today", @"עד היום"),
                    new Tuple<string, string>("Due_tomorrow", @"עד מחר"),
                    new Tuple<string, string>("Edit", @"ערוך"),
                    new Tuple<string, string>("Electricity", @"חשמל"),
                    new Tuple<string, string>("EmailAddress", @"כתובת דוא&quot;ל"),
                    new Tuple<string, string>("EmailSettings", @"הגדרות הדוא&quot;ל"),
                    new Tuple<string, string>("Empty", @"ריק"),
                    new Tuple<string, string>("Equity", @"הון עצמי"),
                    new Tuple<string, string>("Error", @"שגיה"),
                    new Tuple<string, string>("ExpenseClaim", @"תביעת הוצאות"),
                    new Tuple<string, string>("ExpenseClaims", @"תביעות הוצאות"),
                    new Tuple<string, string>("Expenses", @"הוצאות"),
                    new Tuple<string, string>("Export", @"ייבוא"),
                    new Tuple<string, string>("Fax", @"מס&#x27; פקס"),
                    new Tuple<string, string>("From", @"מאת"),
                    new Tuple<string, string>("General_ledger", @"מאזן בוחן"),
                    new Tuple<string, string>("HiddenRowsCount", "\u200E{0} שורות מוסתרות כי הן לא מכילות {1}\u200E"),
                    new Tuple<string, string>("Hours", @"שעות"),
                    new Tuple<string, string>("Includes_XXX", @"כולל {0}"),
                    new Tuple<string, string>("Income", @"הכנסה"),
                    new Tuple<string, string>("Interest_received", @"ריבית שהתקבלה"),
                    new Tuple<string, string>("Internal_information", @"מידע פנימי"),
                    new Tuple<string, string>("Inventory_on_hand", @"מלאי"),
                    new Tuple<string, string>("InventoryItems", @"פרטי מלאי"),
                    new Tuple<string, string>("Invoice", @"חשבונית"),
                    new Tuple<string, string>("InvoiceNumber", @"חשבונית מס&#39;"),
                    new Tuple<string, string>("Issue_date", @"תאריך הוצאה"),
                    new Tuple<string, string>("Item", @"פריט"),
                    new Tuple<string, string>("Journal_entries", @"יומן פעולות"),
                    new Tuple<string, string>("Journal_entry", @"פקודת יומן"),
                    new Tuple<string, string>("Language", @"שפה"),
                    new Tuple<string, string>("Legal_fees", @"עמלת עורך דין"),
                    new Tuple<string, string>("Less", @"פחות"),
                    new Tuple<string, string>("Liabilities", @"התחייבויות"),
                    new Tuple<string, string>("Login", @"התחברות"),
                    new Tuple<string, string>("Minutes", @"דקות"),
                    new Tuple<string, string>("Mobile_number", @"מס&#x27; טלפון נייד"),
                    new Tuple<string, string>("Motor_vehicle_expenses", @"הוצאות רכב"),
                    new Tuple<string, string>("Name", @"שם"),
                    new Tuple<string, string>("Net_assets", @"נכסים נטו"),
                    new Tuple<string, string>("Net_loss", @"הפסד נקי"),
                    new Tuple<string, string>("Net_profit", @"רווח נקי"),
                    new Tuple<string, string>("Net_profit_loss", @"רווח (הפסד) נקי"),
                    new Tuple<string, string>("NetSales", @"מכירות נקי"),
                    new Tuple<string, string>("NewCustomer", @"לקוח חדש"),
                    new Tuple<string, string>("NewJournalEntry", @"פקודת יומן חדשה"),
                    new Tuple<string, string>("NewPurchaseOrder", @"הזמנה חדשה"),
                    new Tuple<string, string>("NewReport", @"דו&quot;ח חדש"),
                    new Tuple<string, string>("NewSalesQuote", @"הצעת מחיר חדשה"),
                    new Tuple<string, string>("NewSupplier", @"ספק חדש"),
                    new Tuple<string, string>("NewUser", @"משתמש חדש"),
                    new Tuple<string, string>("Next", @"הבא"),
                    new Tuple<string, string>("No_due_date", @"ללא תוקף"),
                    new Tuple<string, string>("NoTax", @"ללא מס"),
                    new Tuple<string, string>("Notes", @"הערות"),
                    new Tuple<string, string>("Opening_balance", @"מאזן פתיחה"),
                    new Tuple<string, string>("Overdue_yesterday", @"פג תוקף אתמול"),
                    new Tuple<string, string>("Page_XXX_of_XXX", @"דף מס&#39; {0} מתוך {1}"),
                    new Tuple<string, string>("Paid_in_full", @"שולם מלא"),
                    new Tuple<string, string>("PaidFrom", @"שולם מאת"),
                    new Tuple<string, string>("Password", @"סיסמה"),
                    new Tuple<string, string>("Payee", @"המוטב"),
                    new Tuple<string, string>("Payer", @"המשלם"),
                    new Tuple<string, string>("Payment", @"תשלום"),
                    new Tuple<string, string>("Printing_and_stationery", @"הדפסה וציוד משרדי"),
                    new Tuple<string, string>("Profit_and_loss_statement", @"דו&quot;ח רווח והפסד"),
                    new Tuple<string, string>("ProfitLossForThePeriod", @"רווח (הפסד) לתקופה"),
                    new Tuple<string, string>("PurchaseInvoice", @"חשבונית רכישה"),
                    new Tuple<string, string>("PurchaseInvoices", @"חשבוניות רכישה"),
                    new Tuple<string, string>("PurchaseOrder", @"הזמנה רכש"),
                    new Tuple<string, string>("PurchaseOrders", @"הזמנות"),
                    new Tuple<string, string>("Qty", @"כמות"),
                    new Tuple<string, string>("Receipt", @"קבלה"),
                    new Tuple<string, string>("ReceivedIn", @"התקבל"),
                    new Tuple<string, string>("ReceiveMoney", @"קבל כסף"),
                    new Tuple<string, string>("Reference", @"סימוכין"),
                    new Tuple<string, string>("Rent", @"שכירות"),
                    new Tuple<string, string>("Repairs_and_maintenance", @"תיקונים ותחזוקה"),
                    new Tuple<string, string>("Reports", @"דו&quot;חות"),
                    new Tuple<string, string>("Sales", @"מכירות"),
                    new Tuple<string, string>("SalesInvoice", @"חשבונית עסקה"),
                    new Tuple<string, string>("SalesInvoices", @"חשבוניות מכירה"),
                    new Tuple<string, string>("SalesQuotes", @"הצעות מסחריות"),
                    new Tuple<string, string>("Search", @"חפש"),
                    new Tuple<string, string>("Searching", @"מחפש ..."),
                    new Tuple<string, string>("Settings", @"הגדרות"),
                    new Tuple<string, string>("Subject", @"נושה"),
                    new Tuple<string, string>("Subtotal", @"סיכום ביניים"),
                    new Tuple<string, string>("Summary", @"סיכום"),
                    new Tuple<string, string>("Supplier", @"ספק"),
                    new Tuple<string, string>("Suppliers", @"ספקים"),
                    new Tuple<string, string>("Tax", @"מס"),
                    new Tuple<string, string>("Tax_Audit", @"ביקורת מס"),
                    new Tuple<string, string>("Tax_liability", @"חבות מס"),
                    new Tuple<string, string>("Telephone", @"מס&#x27; טלפון"),
                    new Tuple<string, string>("To", @"אל"),
                    new Tuple<string, string>("Today", @"היום"),
                    new Tuple<string, string>("Total", @"סה&quot;כ"),
                    new Tuple<string, string>("Total_credits", @"סה&quot;כ אשראי"),
                    new Tuple<string, string>("Total_debits", @"סה&quot;כ החיובים"),
                    new Tuple<string, string>("Total_equity", @"סה&quot;כ הון עצמי"),
                    new Tuple<string, string>("Total_XXX", @"סה&quot;כ {0}"),
                    new Tuple<string, string>("TradingName", @"שם מסחרי"),
                    new Tuple<string, string>("Transaction", @"פעולה"),
                    new Tuple<string, string>("Transactions", @"פעולות"),
                    new Tuple<string, string>("TransferMoney", @"העביר כסף"),
                    new Tuple<string, string>("Unit_price", @"מחיר ליחידה"),
                    new Tuple<string, string>("Until", @"עד"),
                    new Tuple<string, string>("Update", @"עדכן"),
                    new Tuple<string, string>("Upgrade_necessary", @"נראה שאתם מנסים לפתוח קובץ אשר נצפה כבר על ידי גרסה חדשה יותר של Manager. שדרוגו לגרסה העדכנית ביותר של Manager ותנסו לפתוח קובץ זה שוב."),
                    new Tuple<string, string>("User", @"משתמש"),
                    new Tuple<string, string>("Username", @"שם משתמש"),
                    new Tuple<string, string>("Users", @"משתמשים"),
                    new Tuple<string, string>("XXX_days", "\u200E{0} ימים"),
                    new Tuple<string, string>("XxxHours", "\u200E{0}ש&#39;"),
                    new Tuple<string, string>("XxxMinutes", @"{0}ד&#39;")
                };
            }
        }
    }
}
