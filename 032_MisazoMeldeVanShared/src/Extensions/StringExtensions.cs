using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace Misazo.MeldeVan.Shared.Extensions
{
    public static class StringExtensions
    {
        /// <summary>
        /// Us this if you want to crop the string if it's too long, but do not fail if it's shorter than maxLength.
        /// </summary>
        /// <param name="value"></param>
        /// <param name="maxLength">Maximum char count</param>
        /// <returns></returns>
        public static string? Truncate(this string? value, int maxLength)
        {
            if (string.IsNullOrEmpty(value)) return value;
            // A negative maxLength makes Substring throw here, unlike Left.
            return value.Length <= maxLength ? value : value.Substring(0, maxLength);
        }

        /// <summary>
        /// Us this if you want to crop the string if it's too long, but do not fail if it's shorter than maxLength.
        /// </summary>
        /// <param name="value"></param>
        /// <param name="maxLength">Maximum char count</param>
        /// <returns></returns>
        public static string? Left(this string? value, int maxLength)
        {
            if (string.IsNullOrEmpty(value)) return value;
            
            // Math.Abs lets a negative length act like its positive value, e.g. -3 keeps 3 chars;
            // int.MinValue makes Math.Abs throw.
            maxLength = Math.Abs(maxLength);
            return value.Length <= maxLength ? value : value.Substring(0, maxLength);
        }

        /// <summary>
        /// Tries to parse a string into its int equavalent and return it. If the parse fails it will return null.
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static int? ToNullableInt(this string text)
        {
            // Uses current culture and rejects null, blanks, decimals and values outside int
            // range.
            if (int.TryParse(text, out var intValue)) return intValue;

            return null;
        }

        /// <summary>
        /// Determines whether a string contains a valid email address.
        /// <list type="bullet">
        /// <item> a) true if the mail address can be parsed and its Address field == the input parameter </item>
        /// <item> b) false otherwise, or if an exception arises (e.g. input parameter == null or empty</item>
        /// </list>
        /// </summary>
        /// <param name="email"></param>
        /// <returns></returns>
        public static bool IsValidEmail(this string? email)
        {
            if (string.IsNullOrWhiteSpace(email)) return false;

            try
            {
                var addr = new System.Net.Mail.MailAddress(email);
                return addr.Address == email;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Determines whether a given string contains valid XML string.
        /// </summary>
        /// <param name="xml"></param>
        /// <returns></returns>
        public static bool IsValidXml(this string? xml)
        {
            if (string.IsNullOrWhiteSpace(xml)) return false;

            try
            {
                // Needs a single well-formed root; fragments or text with several roots fail.
                var _ = System.Xml.Linq.XDocument.Parse(xml);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Replaces the invalid path chars of a given string, and replaces them/it with the value of {replaceWith}
        /// </summary>
        /// <param name="filename"></param>
        /// <param name="replaceWith">Value to replace invalid path chars with</param>
        /// <returns></returns>
        public static string ReplacePathInvalidChars(this string filename,string? replaceWith=null)
        {
            // Each invalid char, and each run of them, becomes one separator per boundary, e.g.
            // "a<<b" with "_" gives "a__b".
            return string.IsNullOrEmpty(filename) == false 
                ? string.Join(replaceWith ?? "_", filename.Split(Path.GetInvalidPathChars())) 
                : filename;
        }

        /// <summary>
        /// Replaces the invalid filename chars of a given string, and replaces them/it with the value of {replaceWith}
        /// </summary>
        /// <param name="filename"></param>
        /// <param name="replaceWith">Value to replace invalid filename chars with</param>
        /// <returns></returns>
        public static string ReplaceFileNameInvalidChars(this string filename, string? replaceWith = null)
        {
            return string.IsNullOrEmpty(filename) == false 
                ? string.Join(replaceWith ?? "_", filename.Split(Path.GetInvalidFileNameChars())) 
                : filename;
        }

        /// <summary>
        /// Makes a fuzzy comparison between two strings, based on a point system.<br />
        /// <example>Will return double, between 0 and 1 (inclusive) where 0 is no match and 1 is a perfect match.
        /// For example, if you enter the 'February 2022' and 'Febuary 2022' strings, the result will be about 0.87</example>
        /// </summary>
        /// <remarks>
        /// Implementation of Sorensen-Dice coefficient from: 
        /// https://en.wikipedia.org/wiki/S%C3%B8rensen%E2%80%93Dice_coefficient
        /// </remarks>
        /// <param name="strA"></param>
        /// <param name="strB"></param>
        /// <returns></returns>
        public static double DiceCoefficient(this string strA, string strB)
        {
            var pairs1 = new HashSet<string>();
            var pairs2 = new HashSet<string>();

            // Strings shorter than 2 chars yield no bigrams; bigrams are case sensitive and
            // counted once each.
            for (int i = 0; i < strA.Length - 1; i++)
            {
                pairs1.Add(strA.Substring(i, 2));
            }

            for (int i = 0; i < strB.Length - 1; i++)
            {
                pairs2.Add(strB.Substring(i, 2));
            }

            var intersection = new HashSet<string>(pairs1);
            intersection.IntersectWith(pairs2);

            // Two strings both under 2 chars give 0/0, which is NaN. Example: "ab" vs "abc" gives
            // 2*1/(1+2) ≈ 0.67.
            return ((double)(2 * intersection.Count)) / (pairs1.Count + pairs2.Count);
        }

        /// <summary>
        /// Create key/value pair from a given key and value.
        /// Useful for calling a method and providing custom parameters for it's execution.<br />
        ///
        /// <example>E.g. myMethod("bufferSize".PairedWith(2048)); // myMethod(KeyValuePair&lt;string, object&gt;)</example>
        /// </summary>
        /// <param name="key">Pair key</param>
        /// <param name="value">Pair value</param>
        /// <returns></returns>
        public static KeyValuePair<string, object> PairedWith(this string key, object value)
        {
            return new KeyValuePair<string, object>(key, value);
        }

        /// <summary>
        /// Returns a file name that does not exist yet, by appending a counter such as " (1)" before the extension.
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static string ToUniqueFileName(this string fileName)
        {
            // The counter always builds on the first name, so "a.txt" tries "a (1).txt", "a
            // (2).txt" rather than "a (1) (1).txt".
            var baseFilename = Path.ChangeExtension(fileName, null);
            var ext = Path.GetExtension(fileName);

            var i = 0;
            // Checks existence only; another process can still create the name before it is used.
            while (File.Exists(fileName))
            {
                i++;
                fileName = $"{baseFilename} ({i}){ext}";
            }

            return fileName;
        }

        /// <summary>
        /// Strip the surrounding quotes from a given string.
        /// Useful for adding double quotes to commands that consist of whitespaces.
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static string StripQuotes(this string s)
        {
            // Removes every run of leading or trailing quote chars of either kind, with adjacent
            // whitespace, unmatched or not: "'x\"" becomes "x".
            return Regex.Replace(s, @"^\s*['""]+|['""]+\s*$", "");
        }

        /// <summary>
        /// Joins all the members of the string using a given separator
        /// </summary>
        /// <param name="strings">Strings to be separated</param>
        /// <param name="separator">string with which to separate elements of strings array, could be null or empty also</param>
        /// <returns></returns>
        public static string JoinWithSeparator(this string separator, params string[] strings)
        {
            // Null and empty entries are dropped so no doubled separators appear; whitespace
            // entries are kept.
            return string.Join(separator, strings.Where(s => !string.IsNullOrEmpty(s)));
        }
    }
}
