/*
 * Supplies one locale's table of accounting terms as string pairs, where the first item is an
 * English key and the second its translated text.
 */
using System;
using Manager.Globalization;

namespace Manager.Globalization
{
    public static partial class Translations
    {
        /// <summary>
        /// The getter builds a new array on every read, so a caller that changes the returned array
        /// does not affect later reads.
        /// </summary>
        public static Tuple<string, string>[] bo
        {
            get
            {
                // Multi-word keys use underscores instead of spaces, as in Balance_sheet.
                return new[]
                {
                    new Tuple<string, string>("Account", "རྩིས་ཁྲ།"),
                    new Tuple<string, string>("Assets", "དམིགས་རྟེན་རྒྱུ་རྫས།"),
                    new Tuple<string, string>("Balance_sheet", "མ་རྩའི་ཤོག་ངོས།"),
                    new Tuple<string, string>("Equity", "ལྷག་འཕྲོས།"),
                    new Tuple<string, string>("Expenses", "འགྲོ་སོང་།"),
                    new Tuple<string, string>("Income", "ཡོང་འབབ།"),
                    new Tuple<string, string>("Liabilities", "བུ་ལོན།"),
                    new Tuple<string, string>("Profit_and_loss_statement", "ཁེ་བཟང་དང་ཅུང་གུད་བཅས་ཀྱི་རྩིས་ཁྲ།"),
                };
            }
        }
    }
}
