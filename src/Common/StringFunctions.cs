using System.Linq;
using System.Text.RegularExpressions;

namespace FastPhotoRenamer.Common
{
    internal static class StringFunctions
    {
        /// <summary>
        /// The characters Windows does not allow in a file name.
        /// </summary>
        private static readonly char[] InvalidFileNameChars =
            "\"<>|:*?\\/".Concat(Enumerable.Range(0, 32).Select(i => (char)i)).ToArray();

        /// <summary>
        /// Form 1 is yyyyMMdd (20240105), form 2 is yyyy-MM-dd (2024-01-05). The date must not
        /// sit inside a longer run of digits.
        /// </summary>
        internal static Match ContainsDate(string vText, int vForm)
        {
            string vSep = vForm == 2 ? "-" : "";
            return Regex.Match(vText, @"(?<!\d)(19|20)\d\d" + vSep + @"(0[1-9]|1[0-2])" + vSep + @"(0[1-9]|[12]\d|3[01])(?!\d)");
        }

        /// <summary>
        /// Form 1 is HHmmss (143005), form 2 is HH.mm.ss (14.30.05). The time must not sit inside
        /// a longer run of digits.
        /// </summary>
        internal static Match ContainsTime(string vText, int vForm)
        {
            string vSep = vForm == 2 ? @"\." : "";
            return Regex.Match(vText, @"(?<!\d)([01]\d|2[0-3])" + vSep + @"[0-5]\d" + vSep + @"[0-5]\d(?!\d)");
        }

        /// <summary>
        /// A resolution as ProcessFileTemplate writes it, for example [4000X3000].
        /// </summary>
        internal static Match ContainsResolution(string vText)
        {
            return Regex.Match(vText, @"\[\d+X\d+\]", RegexOptions.IgnoreCase);
        }

        internal static string RemoveInvalidCharacters(string vText)
        {
            return string.Concat(vText.Where(c => !InvalidFileNameChars.Contains(c)));
        }

        /// <summary>
        /// Every run of two or more spaces becomes vReplacement; leading and trailing spaces go.
        /// </summary>
        internal static string ReplaceExcessSpaces(string vText, string vReplacement)
        {
            return Regex.Replace(vText, " {2,}", vReplacement).Trim();
        }

        /// <summary>
        /// Title Case: each word starts with a capital and the rest is lower case, except words
        /// already all in capitals (IMG, DSC). Anything but a letter, digit or apostrophe ends a
        /// word, so "my_holiday photo" gives "My_Holiday Photo".
        /// </summary>
        internal static string ToCamelCase(string vText)
        {
            return Regex.Replace(vText, @"[\p{L}\p{N}']+", m =>
                m.Value.Any(char.IsLower) ? char.ToUpper(m.Value[0]) + m.Value.Substring(1).ToLower() : m.Value);
        }

        /// <summary>
        /// Keeps the first occurrence of vWord (any case) and removes every later one.
        /// </summary>
        internal static string removeDuplicates(string vText, string vWord)
        {
            bool vFirst = true;
            return Regex.Replace(vText, Regex.Escape(vWord), m =>
            {
                if (!vFirst) return string.Empty;
                vFirst = false;
                return m.Value;
            }, RegexOptions.IgnoreCase);
        }
    }
}
