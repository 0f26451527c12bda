/*
 * Supplies translation tables as arrays of key/text pairs, where each Tuple holds an
 * identifier-style key in Item1 and the display text for that key in Item2. The static partial
 * class Translations gains three table properties here. Each table has its own key set, so a key
 * found in one table can be absent from another. The tables share no state and need no call order;
 * entries are found by matching Item1.
 */
using System;

namespace Manager.Globalization
{
    public static partial class Translations
    {
        /// <summary>
        /// The property is expression-bodied, so every read builds a fresh array with fresh tuples.
        /// Changing an element of a returned array affects only that copy, and reading the property
        /// inside a loop repeats the allocation on each pass. The values are Cyrillic-script text.
        /// Keys are unique within this table, although Journal_entries and Journal_entry map to the
        /// same text.
        /// </summary>
        public static Tuple<string, string>[] kk => new Tuple<string, string>[]
        {
            Tuple.Create("_1_day", "1 күн"),
            Tuple.Create("Account", "Есепшот"),
            Tuple.Create("Address", "Мекен-жай"),
            Tuple.Create("Back", "Артқа"),
            Tuple.Create("Create", "жаса"),
            Tuple.Create("Credit", "кредит"),
            Tuple.Create("Date", "Күні"),
            Tuple.Create("Delete", "Кетіру"),
            Tuple.Create("Description", "Сипаттама"),
            Tuple.Create("Donations", "Құрмалдықтар"),
            Tuple.Create("Drawings", "Суреттер"),
            Tuple.Create("Due_date", "Төлемақының мерзімі"),
            Tuple.Create("Edit", "Редакциялау"),
            Tuple.Create("Electricity", "Электр"),
            Tuple.Create("EmailAddress", "Email мекенжай"),
            Tuple.Create("Entertainment", "Сауықтар"),
            Tuple.Create("Error", "Қате"),
            Tuple.Create("Expenses", "Шығындар"),
            Tuple.Create("Fax", "Факс"),
            Tuple.Create("From", "Дан"),
            Tuple.Create("General_ledger", "Жалпы кітап"),
            Tuple.Create("Hours", "Сағат"),
            Tuple.Create("Income", "Табыс"),
            Tuple.Create("Journal_entries", "Жазбаның журналы"),
            Tuple.Create("Journal_entry", "Жазбаның журналы"),
            Tuple.Create("Language", "Тіл"),
            Tuple.Create("Liabilities", "Міндеттемелер"),
            Tuple.Create("Login", "Кіру"),
            Tuple.Create("Logout", "Шығу"),
            Tuple.Create("Member", "Мүше"),
            Tuple.Create("Minutes", "Минут"),
            Tuple.Create("Mobile_number", "Телефон нөмірі"),
            Tuple.Create("Name", "аты"),
            Tuple.Create("Net_loss", "Таза шығын"),
            Tuple.Create("Net_profit", "Таза пайда"),
            Tuple.Create("Net_profit_loss", "Таза пайда (шығын)"),
            Tuple.Create("New_account", "Жаңа тіркелгі"),
            Tuple.Create("Next", "Келесі"),
            Tuple.Create("Payee", "Алушы"),
            Tuple.Create("Print", "Мөр"),
            Tuple.Create("Sales", "Сату"),
            Tuple.Create("Search", "Ізденіс"),
            Tuple.Create("Send_email", "Email"),
            Tuple.Create("Settings", "Параметрлер"),
            Tuple.Create("Status", "Мәртебе"),
            Tuple.Create("Subject", "Тақырып"),
            Tuple.Create("Telephone", "Телефон"),
            Tuple.Create("To", "үшін"),
            Tuple.Create("Today", "Бүгін"),
            Tuple.Create("Total", "Ортақ"),
            Tuple.Create("Until", "Дейін"),
            Tuple.Create("Update", "Жаңала"),
            Tuple.Create("View", "Көрініс"),
            Tuple.Create("XXX_days", "{0} күндердің"),
            Tuple.Create("XxxHours", "{0} сағ"),
            Tuple.Create("XxxMinutes", "{0} мин"),
        };

        /// <summary>
        /// This table has the same shape as the one above and is also rebuilt on each read. It
        /// holds Khmer-script text and includes keys such as Aged_payables and Tax_summary that the
        /// Cyrillic table does not have.
        /// </summary>
        public static Tuple<string, string>[] km =>new Tuple<string, string>[]
        {
            Tuple.Create("Account", "គណនី"),
            Tuple.Create("Address", "អសយដ្ឋាន"),
            Tuple.Create("Aged_payables", "ចំណាយត្រូវបង់រយៈពេលយូ"),
            Tuple.Create("Aged_receivables", "ចំណូលត្រូវបង់រយៈពេលយូ"),
            Tuple.Create("Amount", "ចំនួន"),
            Tuple.Create("Amount_paid", "ចំនួនទូទាត់រួច"),
            Tuple.Create("Assets", "ទ្រព្យសកម្ម"),
            Tuple.Create("Balance", "សមតុល្យ"),
            Tuple.Create("Balance_due", "ចំនួនត្រូវទូទាត់"),
            Tuple.Create("Balance_sheet", "តារាងតុល្យការ"),
            Tuple.Create("Billing_address", "វិកយ័សយដ្ឋាន"),
            Tuple.Create("Cancel", "មិនត្រូវការ"),
            Tuple.Create("Chart_of_accounts", "តារាងគណនី"),
            Tuple.Create("Create", "បង្កើត"),
            Tuple.Create("Credit", "ឥណទាន"),
            Tuple.Create("Current", "បច្ចុប្បន្ន"),
            Tuple.Create("Date", "កាលបរិច្ឆេត"),
            Tuple.Create("Debit", "ឥណពន្ធ"),
            Tuple.Create("Delete", "លុបចោល"),
            Tuple.Create("Description", "ការពិពណ៌នា"),
            Tuple.Create("Due_date", "កាលបរិច្ឆេត\u200B បង់ប្រាក់"),
            Tuple.Create("Edit", "កែរ"),
            Tuple.Create("Equity", "ភាគលាភ"),
            Tuple.Create("Expenses", "ចំណាយ"),
            Tuple.Create("Fax", "ទូរសា"),
            Tuple.Create("From", "មកពី"),
            Tuple.Create("General_ledger", "សៀវភៅធំ"),
            Tuple.Create("Income", "ចំណូល"),
            Tuple.Create("Issue_date", "ថ្ងៃចេញ"),
            Tuple.Create("Liabilities", "បំណុល"),
            Tuple.Create("Logout", "ចាកចេញ"),
            Tuple.Create("Mobile_number", "ទូរសព្ទដៃ"),
            Tuple.Create("Name", "ឈ្មោះ"),
            Tuple.Create("Narration", "ការរៀបរាប់"),
            Tuple.Create("Net_assets", "ទ្រព្យសកម្មសុទ្ធ"),
            Tuple.Create("Net_profit_loss", "ចំណេញ\u200Bសុទ្ធ (ខាត)"),
            Tuple.Create("New_account", "គណនីថ្មី"),
            Tuple.Create("No_due_date", "កាលបរិច្ឆេត\u200B បង់ប្រាក់"),
            Tuple.Create("Notes", "កំំណត់សំគាល់"),
            Tuple.Create("Opening_balance", "សមតុល្យដើមគ្រា"),
            Tuple.Create("Password", "លេខសំងាត់"),
            Tuple.Create("Payment", "ការទូទាត់"),
            Tuple.Create("Profit_and_loss_statement", "របាយការណ៍ ចំណេញ និង\u200B\u200B ខាត"),
            Tuple.Create("Reference", "យោង"),
            Tuple.Create("SalesInvoice", "វិកយ័បត្រ លក់"),
            Tuple.Create("Settings", "ការកំណត់"),
            Tuple.Create("Tax", "ពន្ធ"),
            Tuple.Create("Tax_liability", "បំពុលជា ពន្ធ"),
            Tuple.Create("Tax_summary", "សង្ខេបពន្ធ"),
            Tuple.Create("Telephone", "ទូរសព្ទ"),
            Tuple.Create("Total", "សរុប"),
            Tuple.Create("Total_equity", "សរុបទ្រព្យ"),
            Tuple.Create("View", "មើល"),
        };

        /// <summary>
        /// This table is rebuilt on each read like the other two. It holds Kannada-script text for
        /// a smaller key set, so keys such as Account or Total have no entry here.
        /// </summary>
        public static Tuple<string, string>[] kn => new Tuple<string, string>[]
        {
            Tuple.Create("Assets", "ಆಸ್ತಿಗಳು"),
            Tuple.Create("Balance_sheet", "ಬ್ಯಾಲೆನ್ಸ್ ಶೀಟ್"),
            Tuple.Create("Billing_address", "ಬಿಲ್ಲಿಂಗ್ ವಿಳಾಸ"),
            Tuple.Create("Create", "ರಚಿಸಿ"),
            Tuple.Create("Date", "ದಿನಾಂಕ"),
            Tuple.Create("Delete", "ಅಳಿಸು"),
            Tuple.Create("Description", "ವಿವರಣೆ"),
            Tuple.Create("Edit", "ಸಂಪಾದಿಸಿ"),
            Tuple.Create("Expenses", "ವೆಚ್ಚ"),
            Tuple.Create("Income", "ಆದಾಯ"),
            Tuple.Create("Liabilities", "ಲಯಾಬಿಲಿಟೀಸ್"),
            Tuple.Create("Login", "ಲಾಗಿನ್"),
            Tuple.Create("Notes", "ಟಿಪ್ಪಣಿಗಳು"),
            Tuple.Create("Password", "ಪಾಸ್ವರ್ಡ್"),
            Tuple.Create("Profit_and_loss_statement", "ವರಮಾನ ಹೇಳಿಕೆಯನ್ನು"),
            Tuple.Create("SalesInvoice", "ಸರಕುಪಟ್ಟಿ"),
            Tuple.Create("Settings", "ಸೆಟ್ಟಿಂಗ್ಗಳು"),
        };
    }
}
