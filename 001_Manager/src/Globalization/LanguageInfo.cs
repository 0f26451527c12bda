/*
 * Holds a fixed, in-memory table of UI languages keyed by culture-style code, each with English
 * and native display names and a parent used for translation fallback. The static constructor
 * fills the table and wires the parents once, before any member is used. UpdateStrings looks up a
 * language and writes its translated text into the public fields of Strings by reflection. It gets
 * that text from GetTranslatedText, which loads the language's string pairs from a same-named
 * static property of Translations on first use and walks the parent chain when a key is missing or
 * blank.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Manager.Globalization
{
  public sealed class LanguageInfo
  {
    /// <summary>
    /// Keyed by the same code stored in each entry's Name; the default comparer is case-sensitive,
    /// so a lookup for "zh-cn" does not find "zh-CN".
    /// </summary>
    static Dictionary <string, LanguageInfo> items;
    /// <summary>
    /// A separate instance from the "en-US" entry in items, with the same names but no Parent; Get
    /// and GetAll never return this object.
    /// </summary>
    public static LanguageInfo Neutral;
    public string Name, NativeName, EnglishName;
    public LanguageInfo Parent;

    static LanguageInfo()
    {
      items = new Dictionary <string, LanguageInfo>();

      Neutral = new LanguageInfo { EnglishName = "English (US)", NativeName = "English (US)", Name = "en-US" };
      // Add throws on a duplicate key, which would make the static constructor, and with it every
      // use of the class, fail; each code may appear only once.
      items.Add ("en-US", new LanguageInfo { EnglishName = "English (US)", NativeName = "English (US)", Name = "en-US" });

      items.Add ("af", new LanguageInfo { EnglishName = "Afrikaans", NativeName = "Afrikaans", Name = "af" });
      items.Add ("az", new LanguageInfo { EnglishName = "Azeri", NativeName = "Azərbaycan", Name = "az" });
      items.Add ("id", new LanguageInfo { EnglishName = "Indonesian", NativeName = "Bahasa Indonesia", Name = "id" });
      items.Add ("ms", new LanguageInfo { EnglishName = "Malay", NativeName = "Bahasa Melayu", Name = "ms" });
      items.Add ("cs", new LanguageInfo { EnglishName = "Czech", NativeName = "čeština", Name = "cs" });
      items.Add ("da", new LanguageInfo { EnglishName = "Danish", NativeName = "dansk", Name = "da" });
      items.Add ("de", new LanguageInfo { EnglishName = "German", NativeName = "Deutsch", Name = "de" });
      items.Add ("de-CH", new LanguageInfo { EnglishName = "German (Switzerland)", NativeName = "Deutsch (Schweiz)", Name = "de-CH" });
      items.Add ("et", new LanguageInfo { EnglishName = "Estonian", NativeName = "eesti", Name = "et" });
      items.Add ("es", new LanguageInfo { EnglishName = "Spanish", NativeName = "español", Name = "es" });
      items.Add ("fr", new LanguageInfo { EnglishName = "French", NativeName = "français", Name = "fr" });
      items.Add ("fy", new LanguageInfo { EnglishName = "Frisian", NativeName = "Frysk", Name = "fy" });
      items.Add ("gl", new LanguageInfo { EnglishName = "Galician", NativeName = "galego", Name = "gl" });
      items.Add ("hr", new LanguageInfo { EnglishName = "Croatian", NativeName = "hrvatski", Name = "hr" });
      items.Add ("is", new LanguageInfo { EnglishName = "Icelandic", NativeName = "íslenska", Name = "is" });
      items.Add ("it", new LanguageInfo { EnglishName = "Italian", NativeName = "italiano", Name = "it" });
      items.Add ("sw", new LanguageInfo { EnglishName = "Kiswahili", NativeName = "Kiswahili", Name = "sw" });
      items.Add ("lv", new LanguageInfo { EnglishName = "Latvian", NativeName = "latviešu", Name = "lv" });
      items.Add ("lt", new LanguageInfo { EnglishName = "Lithuanian", NativeName = "lietuvių", Name = "lt" });
      items.Add ("hu", new LanguageInfo { EnglishName = "Hungarian", NativeName = "magyar", Name = "hu" });
      items.Add ("mt", new LanguageInfo { EnglishName = "Maltese", NativeName = "Malti", Name = "mt" });
      items.Add ("nl", new LanguageInfo { EnglishName = "Dutch", NativeName = "Nederlands", Name = "nl" });
      items.Add ("no", new LanguageInfo { EnglishName = "Norwegian", NativeName = "norsk", Name = "no" });
      items.Add ("pl", new LanguageInfo { EnglishName = "Polish", NativeName = "polski", Name = "pl" });
      items.Add ("pt", new LanguageInfo { EnglishName = "Portuguese", NativeName = "Português", Name = "pt" });
      items.Add ("ro", new LanguageInfo { EnglishName = "Romanian", NativeName = "română", Name = "ro" });
      items.Add ("sq", new LanguageInfo { EnglishName = "Albanian", NativeName = "shqipe", Name = "sq" });
      items.Add ("sk", new LanguageInfo { EnglishName = "Slovak", NativeName = "slovenčina", Name = "sk" });
      items.Add ("sl", new LanguageInfo { EnglishName = "Slovenian", NativeName = "slovenski", Name = "sl" });
      items.Add ("sr", new LanguageInfo { EnglishName = "Serbian", NativeName = "srpski", Name = "sr" });
      items.Add ("fi", new LanguageInfo { EnglishName = "Finnish", NativeName = "suomi", Name = "fi" });
      items.Add ("sv", new LanguageInfo { EnglishName = "Swedish", NativeName = "svenska", Name = "sv" });
      items.Add ("vi", new LanguageInfo { EnglishName = "Vietnamese", NativeName = "Tiếng Việt", Name = "vi" });
      items.Add ("tr", new LanguageInfo { EnglishName = "Turkish", NativeName = "Türkçe", Name = "tr" });
      items.Add ("el", new LanguageInfo { EnglishName = "Greek", NativeName = "Ελληνικά", Name = "el" });
      items.Add ("be", new LanguageInfo { EnglishName = "Belarusian", NativeName = "Беларускі", Name = "be" });
      items.Add ("bg", new LanguageInfo { EnglishName = "Bulgarian", NativeName = "български", Name = "bg" });
      items.Add ("mk", new LanguageInfo { EnglishName = "Macedonian", NativeName = "македонски јазик", Name = "mk" });
      items.Add ("ru", new LanguageInfo { EnglishName = "Russian", NativeName = "русский", Name = "ru" });
      items.Add ("uk", new LanguageInfo { EnglishName = "Ukrainian", NativeName = "українська", Name = "uk" });
      items.Add ("hy", new LanguageInfo { EnglishName = "Armenian", NativeName = "Հայերեն", Name = "hy" });
      items.Add ("ka", new LanguageInfo { EnglishName = "Georgian", NativeName = "ქართული", Name = "ka" });
      items.Add ("he", new LanguageInfo { EnglishName = "Hebrew", NativeName = "עברית", Name = "he" });
      items.Add ("ur", new LanguageInfo { EnglishName = "Urdu", NativeName = "اُردو", Name = "ur" });
      items.Add ("ar", new LanguageInfo { EnglishName = "Arabic", NativeName = "العربية", Name = "ar" });
      items.Add ("fa", new LanguageInfo { EnglishName = "Persian", NativeName = "فارسى", Name = "fa" });
      items.Add ("hi", new LanguageInfo { EnglishName = "Hindi", NativeName = "हिंदी", Name = "hi" });
      items.Add ("bn", new LanguageInfo { EnglishName = "Bengali", NativeName = "বাংলা", Name = "bn" });
      items.Add ("gu", new LanguageInfo { EnglishName = "Gujarati", NativeName = "ગુજરાતી", Name = "gu" });
      items.Add ("ta", new LanguageInfo { EnglishName = "Tamil", NativeName = "தமிழ்", Name = "ta" });
      items.Add ("te", new LanguageInfo { EnglishName = "Telugu", NativeName = "తెలుగు", Name = "te" });
      items.Add ("kn", new LanguageInfo { EnglishName = "Kannada", NativeName = "ಕನ್ನಡ", Name = "kn" });
      items.Add ("th", new LanguageInfo { EnglishName = "Thai", NativeName = "ไทย", Name = "th" });
      items.Add ("ko", new LanguageInfo { EnglishName = "Korean", NativeName = "한국어", Name = "ko" });

      items.Add ("zh-CN", new LanguageInfo { EnglishName = "Simplified Chinese (China)", NativeName = "中文(简体)", Name = "zh-CN" });
      items.Add ("zh-TW", new LanguageInfo { EnglishName = "Traditional Chinese (Taiwan)", NativeName = "中文(台灣)", Name = "zh-TW" });
      items.Add ("zh-HK", new LanguageInfo { EnglishName = "Traditional Chinese (Hong Kong)", NativeName = "中文(香港)", Name = "zh-HK" });

      items.Add ("ja", new LanguageInfo { EnglishName = "Japanese", NativeName = "日本語", Name = "ja" });

      items.Add ("ku", new LanguageInfo { EnglishName = "Kurdish", NativeName = "کوردی", Name = "ku" });
      items.Add ("bs", new LanguageInfo { EnglishName = "Bosnian", NativeName = "bosanski", Name = "bs" });
      items.Add ("mn", new LanguageInfo { EnglishName = "Mongolian", NativeName = "Mongɣol kele", Name = "mn" });
      items.Add ("ml", new LanguageInfo { EnglishName = "Malayalam", NativeName = "മലയാളം", Name = "ml" });
      items.Add ("ne", new LanguageInfo { EnglishName = "Nepali", NativeName = "नेपाली", Name = "ne" });
      items.Add ("si", new LanguageInfo { EnglishName = "Sinhala", NativeName = "siṁhala", Name = "si" });
      items.Add ("bo", new LanguageInfo { EnglishName = "Tibetan", NativeName = "Tibetan", Name = "bo" });
      items.Add ("dv", new LanguageInfo { EnglishName = "Divehi", NativeName = "Divehi", Name = "dv" });
      items.Add ("ht", new LanguageInfo { EnglishName = "Haitian", NativeName = "kreyòl", Name = "ht" });
      items.Add ("my", new LanguageInfo { EnglishName = "Burmese", NativeName = "မြန်မာစာ", Name = "my" });
      items.Add ("kk", new LanguageInfo { EnglishName = "Kazakh", NativeName = "Қазақ тілі", Name = "kk" });
      items.Add ("km", new LanguageInfo { EnglishName = "Cambodian", NativeName = "ភាសាខ្មែរ", Name = "km" });
      items.Add ("ps", new LanguageInfo { EnglishName = "Pushto", NativeName = "پښتو", Name = "ps" });
      items.Add ("tk", new LanguageInfo { EnglishName = "Turkmen", NativeName = "Türkmençe", Name = "tk" });
      items.Add ("ca", new LanguageInfo { EnglishName = "Catalan", NativeName = "català", Name = "ca" });
      items.Add ("so", new LanguageInfo { EnglishName = "Somali", NativeName = "Af-Soomaali", Name = "so" });
      items.Add ("as", new LanguageInfo { EnglishName = "Assamese", NativeName = "অসমীয়া", Name = "as" });

      // Explicit parents are set before the loop below so that it skips them: "de-CH" falls back
      // to "de" and "ca" to "es", and those two then fall back to "en-US".
      items["de-CH"].Parent = items["de"];
      items["ca"].Parent = items["es"];
      // Every entry still without a parent, "en-US" itself included, is pointed at "en-US";
      // setting Parent does not change the dictionary, so assigning while enumerating Values is
      // allowed.
      foreach (var i in items.Values.Where (x => x.Parent == null))
        i.Parent = items["en-US"];
      // Undoes the self-reference the loop gave "en-US"; without it, a key missing from "en-US"
      // would make GetTranslatedText call itself on the same instance without end.
      items["en-US"].Parent = null;
    }

    LanguageInfo()
    {
    }

    /// <summary>
    /// Returns null for an unknown or differently cased code rather than throwing; a null name
    /// still throws from ContainsKey.
    /// </summary>
    public static LanguageInfo Get (string name)
    {
      if (!items.ContainsKey (name))
        return null;
      return items[name];
    }

    /// <summary>
    /// Builds a new array on each call, in the dictionary's enumeration order, so callers can sort
    /// or reorder it without touching the table.
    /// </summary>
    public static LanguageInfo[] GetAll()
    {
      return items.Values.ToArray();
    }

    /// <summary>
    /// Key and translated-text pairs for this language, null until the first lookup loads them,
    /// then reused for every later one.
    /// </summary>
    Tuple <string, string>[] translationCache;

    /// <summary>
    /// Returns the text for key from this language or, when it is absent or whitespace, from each
    /// parent in turn, and an empty string if no language in the chain has it. Example: a key
    /// missing in "de-CH" is tried in "de", then in "en-US", whose null Parent ends the search.
    /// </summary>
    string GetTranslatedText (string key)
    {
      if (translationCache == null)
      {
        // Property names cannot contain hyphens, so "zh-CN" is looked up as zh_CN.
        var prop = this.Name.Replace ('-', '_');
        // GetProperty returns null when Translations has no such public property, and the next
        // line then throws a NullReferenceException; each language asked for text needs a static
        // property returning Tuple<string, string>[].
        var getter = typeof (Translations).GetProperty (prop);
        translationCache = (Tuple <string, string>[])getter.GetGetMethod().Invoke (null, null);

      }

      // Linear search on every call; SingleOrDefault throws if the array holds the same key twice,
      // and null here means the key is absent.
      var translation = translationCache.SingleOrDefault (x => x.Item1 == key);
      var result = string.Empty;
      if (translation != null)
        result = translation.Item2;

      // Fall back to parents.
      if (string.IsNullOrWhiteSpace (result) && this.Parent != null)
        result = this.Parent.GetTranslatedText (key);

      return result;
    }

    public static void UpdateStrings (string languageCode)
    {
      // Unlike Get, the indexer throws KeyNotFoundException for an unknown code instead of
      // returning null.
      var language = items[languageCode];

      // Each public field's name serves as the translation key; SetValue with a null target works
      // only because these fields are static.
      foreach (var field in typeof (Strings).GetFields())
      {
        var translation = language.GetTranslatedText (field.Name);
        // A blank translation leaves the field as it was, so a field missing from the whole parent
        // chain keeps its earlier value, which may be text set by a previous call for another
        // language.
        if (!string.IsNullOrWhiteSpace (translation))
          field.SetValue (null, translation);
      }
    }
  }
}
