/*
 * Switches the shared Strings table through each listed language and checks that lookups fall back
 * from a regional language to its parent and from there to English.
 */
using System;
using System.Linq;
using Manager.Globalization;
using Xunit;

// Strings is shared by every test, so no test runs beside the one that switches languages.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Manager.Tests
{
    public class LanguagesTests
    {
        [Fact]
        public void EveryListedLanguageFillsStringsWithItsTextsThenItsParentsThenEnglish()
        {
            string english = Strings.Suspense;
            var failures = LanguageInfo.GetAll().Where(x =>
            {
                // Collects the names of all languages whose strings fail to load, so one report
                // lists every failure.
                try { LanguageInfo.UpdateStrings(x.Name); return false; } catch (Exception) { return true; }
            }).Select(x => x.Name).ToArray();
            Assert.Empty(failures);

            LanguageInfo.UpdateStrings("de");
            string german = Strings.Suspense;
            Assert.NotEqual(english, german);
            // de-CH yields the same text as de, taken from its parent.
            LanguageInfo.UpdateStrings("de-CH");
            Assert.Equal(german, Strings.Suspense);
            LanguageInfo.UpdateStrings("en-US");
            Assert.Equal(english, Strings.Suspense);
            Assert.Null(LanguageInfo.Get("xx"));
            Assert.All(TranslationProgress.Stats, x => Assert.Equal(x.Item2[0], x.Item2.Skip(1).Sum()));
            Assert.NotEmpty(Translators.Values);
        }
    }
}
