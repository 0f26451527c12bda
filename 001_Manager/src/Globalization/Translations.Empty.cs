using System;
using System.Linq;

namespace Manager.Globalization
{
    public static partial class Translations
    {
        /// <summary>
        /// English (US) is the text Strings holds before any language is applied, read once when
        /// this class is first used. Languages without a text fall back to it.
        /// </summary>
        static readonly Tuple<string, string>[] english = typeof(Strings).GetFields().Select(x => new Tuple<string, string>(x.Name, (string)x.GetValue(null))).ToArray();

        public static Tuple<string, string>[] en_US { get { return english; } }

        // Languages listed in LanguageInfo with no texts of their own yet: each falls back to its
        // parent language.
        public static Tuple<string, string>[] be { get { return new Tuple<string, string>[0]; } }
        public static Tuple<string, string>[] bs { get { return new Tuple<string, string>[0]; } }
        public static Tuple<string, string>[] de_CH { get { return new Tuple<string, string>[0]; } }
        public static Tuple<string, string>[] el { get { return new Tuple<string, string>[0]; } }
        public static Tuple<string, string>[] te { get { return new Tuple<string, string>[0]; } }
        public static Tuple<string, string>[] tk { get { return new Tuple<string, string>[0]; } }
        public static Tuple<string, string>[] vi { get { return new Tuple<string, string>[0]; } }
    }
}
