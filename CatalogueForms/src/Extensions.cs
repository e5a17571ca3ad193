/*
 * Provides string-matching helpers that build regular expressions from word lists, plus small
 * collection, date, number and dictionary helpers. The matching helpers lower-case the input and
 * join the words into a pattern with word-boundary anchors. They return false on an empty word
 * list or when the regex throws. They differ in how the words combine: concatenated into one
 * prefix, each required separately, or any one as a whole word or as a prefix.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace CatalogueForms
{
    public static class Extensions
    {
        /// <summary>
        /// Concatenates the words with no separator, so ["red","car"] becomes the pattern \bredcar,
        /// which must appear at the start of a word. Words are not escaped, so regex metacharacters
        /// act as pattern syntax, and a pattern Regex cannot parse yields false through the catch.
        /// </summary>
        public static bool ContainsAll(this string obj, string[] wordsToFind)
        {
            if (wordsToFind.Length == 0) return false;
            string text = string.Empty;
            foreach (string item in wordsToFind)
            {
                text += item;
            }
            string searchString = "\\b" + text.Trim().ToLower();
            try
            {
                MatchCollection mathes = Regex.Matches(obj.ToLower(), searchString, RegexOptions.IgnoreCase);
                if (mathes != null && mathes.Count > 0)
                    return true;
            }
            catch
            {
                return false;
            }
            return false;
        }

        public static string ToShortRelativeString(this DateTime date, bool needTime = false)
        {
            if (date.Date == DateTime.Now.Date)
            {
                return date.ToString("HH:mm");
            }

            string s = needTime ? date.ToString(" HH:mm") : "";

            // Within a week either side of today, a weekday earlier in the week than today's
            // (Sunday excluded) shows as its abbreviated name, so on a Wednesday last Monday gives
            // "Mon". Other dates fall through to day.month, with a two-digit year added outside
            // the current year.
            if (date.Date > DateTime.Now.AddDays(-7) && date.Date < DateTime.Now.AddDays(7))
            {
                if (date.DayOfWeek < DateTime.Now.DayOfWeek && date.DayOfWeek != DayOfWeek.Sunday)
                {
                    return date.ToString("ddd") + s;
                }
            }

            if (date.Year == DateTime.Now.Year)
            {
                return date.ToString("dd.MM") + s;
            }

            return date.ToString("dd.MM.yy") + s;
        }

        public static void AddRange<T>(this ICollection<T> collection, IEnumerable<T> items)
        {
            if (collection != null && items != null)
                foreach (T t in items)
                    collection.Add(t);
        }

        public static void RemoveWhere<T>(this ICollection<T> collection, Func<T, bool> predicate)
        {
            // Walks indices backwards so removing an item does not shift the positions still to be
            // visited.
            for (int i=collection.Count - 1; i>=0; i--)
            {
                var item = collection.ElementAt(i);
                if (predicate(item))
                    collection.Remove(item);
            }
        }

        public static void ForEach<T>(this IEnumerable<T> source, Action<T> action)
        {
            foreach (var item in source)
                action(item);            
        }

        public static bool ContainsAllWords(this string obj, string[] wordsToFind)
        {
            if (wordsToFind.Length == 0) return false;
            int countMathes = 0;
            try
            {
                foreach (string word in wordsToFind)
                {
                    // Each word is anchored at both ends, so on "red sports car" ["red","car"]
                    // counts 2 of 2 and returns true, while ["red","cars"] counts 1 and returns
                    // false.
                    string searchString = "\\b" + word.Trim().ToLower() + "\\b";
                    MatchCollection mathes = Regex.Matches(obj.ToLower(), searchString, RegexOptions.IgnoreCase);
                    if (mathes != null && mathes.Count > 0)
                        countMathes++;
                }
                
            }
            catch
            {
                return false;
            }
            if (countMathes == wordsToFind.Length)
            {
                return true;
            }
            return false;
        }

        public static bool ContainsWord(this string obj, string[] wordsToFind)
        {
            string text = string.Empty;
            if (wordsToFind.Length == 0) return false;

            foreach (string item in wordsToFind)
            {
                // Builds an alternation such as \bred\b|\bcar\b, and the trailing bar is removed
                // below. Any single whole-word match is enough.
                text += "\\b" + item + "\\b" + "|";
            }
            text = text.Remove(text.Length - 1);
            try
            {
                MatchCollection mathes = Regex.Matches(obj.ToLower(), text, RegexOptions.IgnoreCase);
                var count = 0;
                foreach (var m in mathes)
                {
                    if(!string.IsNullOrEmpty(m.ToString()))
                        count++;
                };

                if (mathes.Count > 0 && mathes != null && count>0)
                    return true;
            }
            catch
            {
                return false;
            }
            return false;
        }

        public static bool ContainsIfOnlyWorld(this string obj, string[] wordsToFind)
        {
            string text = string.Empty;
            if (wordsToFind.Length == 0) return false;
            foreach (string item in wordsToFind)
            {
                // Only the start is anchored, so "car" also matches inside "cartoon".
                text += "\\b" + item + "|";
            }
            text = text.Remove(text.Length - 1);
            try
            {
                MatchCollection mathes = Regex.Matches(obj.ToLower(), text, RegexOptions.IgnoreCase);
                if (mathes.Count > 0 && mathes != null) return true;
            }
            catch
            {
                return false;
            }
            return false;
        }

        public static string[] GetWords(this string str)
        {
            // Treats commas as spaces and drops empty pieces, so "Red,car  blue" gives red, car,
            // blue.
            return str.Replace(',', ' ').ToLower().Split(new[] { ' ' }, System.StringSplitOptions.RemoveEmptyEntries);
        }

        public static string FirstCharacterToLower(this string str, bool ignoreAbbreviations = false)
        {
            if (String.IsNullOrEmpty(str) || Char.IsLower(str, 0))
                return str;
            // abbreviation (e.g.: SME, IT, CSS etc.)
            if (ignoreAbbreviations && str.Length > 1 && char.IsUpper(str, 1))
                return str;

            // An initial capital followed by another capital counts as an abbreviation only when
            // ignoreAbbreviations is set. Otherwise "SME" becomes "sME".
            return Char.ToLowerInvariant(str[0]) + str.Substring(1);
        }

        public static string ToCounterString(this int value)
        {
            // Integer division truncates, so 1,500 gives "1K" and 2,750,000 gives "2M". Zero and
            // negative values give an empty string.
            if (value >= 1000000)
                return value / 1000000 + "M";

            if (value >= 1000)
                return value / 1000 + "K";

            return value > 0 ? value.ToString() : string.Empty;
        }

        public static V GetOrDefault<K, V>(this IDictionary<K, V> dict, K key, V defValue = default(V))
        {
            // Returns defValue for a missing key rather than letting the indexer throw.
            if (!dict.ContainsKey(key))
                return defValue;

            return dict[key];
        }
    }
}
