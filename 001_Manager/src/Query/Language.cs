/*
 * Turns the application-wide language setting, stored under the empty entity key, into a
 * LanguageInfo, falling back to Neutral.
 */
namespace Manager.Query
{
    using Manager.Globalization;
    using System;
    using System.Linq;

    public static class Language
    {
        /// <summary>
        /// Returns the language
        /// </summary>
        public static LanguageInfo GetLanguage(this ApplicationData objects)
        {
            var defaultValue = LanguageInfo.Neutral;

            var language = objects.Get(Guid.Empty).OfType<Model.Language>().SingleOrDefault(x => x.Key == Serialization.Language);

            // If Get returns null for the stored value, the Neutral default is kept.
            if (language != null)
                defaultValue = LanguageInfo.Get(language.Value) ?? defaultValue;

            return defaultValue;
        }
    }
}
