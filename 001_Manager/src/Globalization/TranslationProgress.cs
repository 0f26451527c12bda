/*
 * Supplies a fixed table that pairs 77 culture tags, from "af" to "zh-TW", each with a row of five
 * integer counts. Nothing here computes or updates the values. The static initializer builds the
 * whole array once, before the type is first used, and every reader then shares that same array
 * and its inner int arrays. Rows are keyed only by the tag string, so finding a language means
 * scanning the array and comparing tags exactly, including region suffixes such as those in
 * "de-CH" or "zh-HK".
 */
namespace Manager.Globalization
{
    using System;

    /// <summary>
    /// Being static and having no methods, the class only holds the table: it cannot be
    /// instantiated, and its single field is reached through the type name.
    /// </summary>
    public static class TranslationProgress
    {
        /// <summary>
        /// In every row the first count is 682 and the other four sum to it, so the last four split
        /// one shared total into parts; for "af", 0 + 592 + 14 + 76 = 682. Keep that sum when you
        /// edit a row, and if the total changes, change the first value in every row. Leading zeros
        /// are only padding: C# has no octal literals, so 014 is fourteen and 076 is seventy-six.
        /// The second count is 0 in every row except "be", where it is 1 (1 + 0 + 535 + 146 = 682).
        /// Rows are listed in ordinal order of their tags.
        /// </summary>
        public static Tuple<string, int[]>[] Stats = new[]
        {
            new Tuple<string, int[]>("af", new[] { 682, 0, 592, 014, 076 }),
            new Tuple<string, int[]>("ar", new[] { 682, 0, 147, 033, 502 }),
            new Tuple<string, int[]>("as", new[] { 682, 0, 000, 682, 000 }),
            new Tuple<string, int[]>("az", new[] { 682, 0, 000, 481, 201 }),
            new Tuple<string, int[]>("be", new[] { 682, 1, 000, 535, 146 }),
            new Tuple<string, int[]>("bg", new[] { 682, 0, 000, 453, 229 }),
            new Tuple<string, int[]>("bn", new[] { 682, 0, 001, 275, 406 }),
            new Tuple<string, int[]>("bo", new[] { 682, 0, 000, 674, 008 }),
            new Tuple<string, int[]>("bs", new[] { 682, 0, 260, 168, 254 }),
            new Tuple<string, int[]>("ca", new[] { 682, 0, 001, 138, 543 }),
            new Tuple<string, int[]>("cs", new[] { 682, 0, 000, 556, 126 }),
            new Tuple<string, int[]>("da", new[] { 682, 0, 001, 314, 367 }),
            new Tuple<string, int[]>("de", new[] { 682, 0, 027, 263, 392 }),
            new Tuple<string, int[]>("de-CH", new[] { 682, 0, 001, 078, 603 }),
            new Tuple<string, int[]>("dv", new[] { 682, 0, 001, 181, 500 }),
            new Tuple<string, int[]>("el", new[] { 682, 0, 000, 078, 604 }),
            new Tuple<string, int[]>("en-US", new[] { 682, 0, 682, 000, 000 }),
            new Tuple<string, int[]>("es", new[] { 682, 0, 114, 047, 521 }),
            new Tuple<string, int[]>("et", new[] { 682, 0, 682, 000, 000 }),
            new Tuple<string, int[]>("fa", new[] { 682, 0, 070, 082, 530 }),
            new Tuple<string, int[]>("fi", new[] { 682, 0, 001, 333, 348 }),
            new Tuple<string, int[]>("fr", new[] { 682, 0, 002, 084, 596 }),
            new Tuple<string, int[]>("fy", new[] { 682, 0, 000, 555, 127 }),
            new Tuple<string, int[]>("gl", new[] { 682, 0, 000, 554, 128 }),
            new Tuple<string, int[]>("gu", new[] { 682, 0, 008, 656, 018 }),
            new Tuple<string, int[]>("he", new[] { 682, 0, 000, 520, 162 }),
            new Tuple<string, int[]>("hi", new[] { 682, 0, 122, 519, 041 }),
            new Tuple<string, int[]>("hr", new[] { 682, 0, 427, 091, 164 }),
            new Tuple<string, int[]>("ht", new[] { 682, 0, 000, 682, 000 }),
            new Tuple<string, int[]>("hu", new[] { 682, 0, 019, 338, 325 }),
            new Tuple<string, int[]>("hy", new[] { 682, 0, 000, 665, 017 }),
            new Tuple<string, int[]>("id", new[] { 682, 0, 669, 011, 002 }),
            new Tuple<string, int[]>("is", new[] { 682, 0, 194, 000, 488 }),
            new Tuple<string, int[]>("it", new[] { 682, 0, 001, 433, 248 }),
            new Tuple<string, int[]>("ja", new[] { 682, 0, 000, 633, 049 }),
            new Tuple<string, int[]>("ka", new[] { 682, 0, 001, 562, 119 }),
            new Tuple<string, int[]>("kk", new[] { 682, 0, 000, 626, 056 }),
            new Tuple<string, int[]>("km", new[] { 682, 0, 000, 629, 053 }),
            new Tuple<string, int[]>("kn", new[] { 682, 0, 000, 665, 017 }),
            new Tuple<string, int[]>("ko", new[] { 682, 0, 001, 330, 351 }),
            new Tuple<string, int[]>("ku", new[] { 682, 0, 105, 503, 074 }),
            new Tuple<string, int[]>("lt", new[] { 682, 0, 073, 024, 585 }),
            new Tuple<string, int[]>("lv", new[] { 682, 0, 000, 655, 027 }),
            new Tuple<string, int[]>("mk", new[] { 682, 0, 237, 177, 268 }),
            new Tuple<string, int[]>("ml", new[] { 682, 0, 001, 541, 140 }),
            new Tuple<string, int[]>("mn", new[] { 682, 0, 000, 424, 258 }),
            new Tuple<string, int[]>("mr", new[] { 682, 0, 000, 682, 000 }),
            new Tuple<string, int[]>("ms", new[] { 682, 0, 001, 253, 428 }),
            new Tuple<string, int[]>("mt", new[] { 682, 0, 000, 665, 017 }),
            new Tuple<string, int[]>("my", new[] { 682, 0, 004, 260, 418 }),
            new Tuple<string, int[]>("ne", new[] { 682, 0, 000, 488, 194 }),
            new Tuple<string, int[]>("nl", new[] { 682, 0, 079, 000, 603 }),
            new Tuple<string, int[]>("no", new[] { 682, 0, 001, 272, 409 }),
            new Tuple<string, int[]>("pl", new[] { 682, 0, 001, 352, 329 }),
            new Tuple<string, int[]>("ps", new[] { 682, 0, 000, 681, 001 }),
            new Tuple<string, int[]>("pt", new[] { 682, 0, 024, 000, 658 }),
            new Tuple<string, int[]>("ro", new[] { 682, 0, 001, 089, 592 }),
            new Tuple<string, int[]>("ru", new[] { 682, 0, 056, 159, 467 }),
            new Tuple<string, int[]>("si", new[] { 682, 0, 001, 127, 554 }),
            new Tuple<string, int[]>("sk", new[] { 682, 0, 001, 143, 538 }),
            new Tuple<string, int[]>("sl", new[] { 682, 0, 002, 091, 589 }),
            new Tuple<string, int[]>("so", new[] { 682, 0, 000, 605, 077 }),
            new Tuple<string, int[]>("sq", new[] { 682, 0, 076, 003, 603 }),
            new Tuple<string, int[]>("sr", new[] { 682, 0, 071, 019, 592 }),
            new Tuple<string, int[]>("sv", new[] { 682, 0, 027, 053, 602 }),
            new Tuple<string, int[]>("sw", new[] { 682, 0, 000, 643, 039 }),
            new Tuple<string, int[]>("ta", new[] { 682, 0, 004, 142, 536 }),
            new Tuple<string, int[]>("te", new[] { 682, 0, 006, 116, 560 }),
            new Tuple<string, int[]>("th", new[] { 682, 0, 088, 264, 330 }),
            new Tuple<string, int[]>("tk", new[] { 682, 0, 000, 682, 000 }),
            new Tuple<string, int[]>("tr", new[] { 682, 0, 140, 000, 542 }),
            new Tuple<string, int[]>("uk", new[] { 682, 0, 000, 487, 195 }),
            new Tuple<string, int[]>("ur", new[] { 682, 0, 009, 319, 354 }),
            new Tuple<string, int[]>("vi", new[] { 682, 0, 027, 178, 477 }),
            new Tuple<string, int[]>("zh-CN", new[] { 682, 0, 022, 294, 366 }),
            new Tuple<string, int[]>("zh-HK", new[] { 682, 0, 679, 003, 000 }),
            new Tuple<string, int[]>("zh-TW", new[] { 682, 0, 100, 387, 195 })
        };
    }
}
