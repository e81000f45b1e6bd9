/*
 * String extensions that reformat names: one lowercases all but the first letter of each word
 * longer than two characters, and the other inserts spaces at word boundaries found from capitals,
 * digits and punctuation, using ASCII range checks.
 */
using System.Collections.Generic;
using System.Linq;

namespace OBMERA.CF.SchemaReaderBusinessProcess
{
    public static class AB_StringExtension
    {
        public static string am_NormalizeCase(this string original)
        {
            // Null, empty or all-space input is returned unchanged.
            if (string.IsNullOrWhiteSpace(original))
            {
                return original;
            }

            List<string> words = original.Split(' ').ToList();

            for (int i = 0; i < words.Count; i++)
            {
                // Words of one or two characters, such as "ID", keep their case; "CUSTOMER"
                // becomes "Customer".
                if (!string.IsNullOrWhiteSpace(words[i]) && words[i].Length > 2)
                {
                    words[i] = words[i][0] + words[i].Substring(1, words[i].Length - 1).ToLower();
                }
            }

            // Rejoins with single spaces; runs of spaces split into empty words, which are kept,
            // so the original spacing survives.
            return words.Aggregate((s, s1) => s + " " + s1);
        }

        public static string am_SeparateWordsBySpaces(this string original)
        {
            // offset counts spaces already queued, so each stored index points into the string
            // after the earlier insertions; for "orderNoDate", 'N' gives 5 and 'D' at 7 gives 8,
            // yielding "order No Date".
            int offset = 0;
            List<int> indexs = new List<int>();

            for (int i = 0; i != original.Length; ++i)
            {
                try
                {
                    if (i == 0)
                    {
                        continue;
                    }

                    // Because && binds tighter than ||, a split occurs before a digit or
                    // punctuation mark that follows a lowercase letter, or before a capital that
                    // follows a non-capital.
                    if (_isOtherPrintableCharacter(original[i]) && (!_isOtherPrintableCharacter(original[i - 1]) &&
                                                                    !_isCapitalLetter(original[i - 1])) ||
                        (_isCapitalLetter(original[i]) && !_isCapitalLetter(original[i - 1])))
                    {
                        // No space is added where the previous character is already a space.
                        if (!_isSpace(original[i - 1]))
                        {
                            indexs.Add(i + offset++);
                        }
                    }
                }
                catch (System.IndexOutOfRangeException) { }
            }

            return indexs.Aggregate(original, (current, index) => current.Insert(index, " "));
        }

        private static bool _isCapitalLetter(char c)
        {
            return c >= 'A' && c <= 'Z';
        }

        private static bool _isSpace(char c)
        {
            return c == ' ';
        }

        /// <summary>
        /// Covers ASCII digits and punctuation but not letters or the space character.
        /// </summary>
        private static bool _isOtherPrintableCharacter(char c)
        {
            return (c >= '!' && c <= '@') || (c >= '[' && c <= '`') || (c >= '{' && c <= '~');
        }
    }
}
