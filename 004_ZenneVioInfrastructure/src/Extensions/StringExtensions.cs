/*
 * Two string helpers: one turns the &amp; entity back into &, and the other reduces a string to
 * characters usable in a CSS selector and pads it.
 */
using ZenneVio.Infrastructure.Constants;
using System.Text.RegularExpressions;

namespace ZenneVio.Infrastructure.Extensions
{
    public static class StringExtensions
    {
        /// <summary>
        /// Resolves the encoded characters.
        /// </summary>
        /// <param name="stringWithEncodedChars">The string with encoded chars.</param>
        /// <returns></returns>
        public static string ResolveEncodedCharacters(this string stringWithEncodedChars) 
        {
            // Only &amp; is replaced, in a single pass, so "&amp;lt;" becomes "&lt;".
            if (string.IsNullOrWhiteSpace(stringWithEncodedChars))
                return stringWithEncodedChars; 
            return stringWithEncodedChars.Replace("&amp;", "&");
        }

        /// <summary>
        /// Sanitizes string to be CSS safe
        /// Must start with an	_, -,	a-z or A-Z /// cannot include at least 2 leading hyphens /// cannot start with a hyphen followed by a digit
        /// </summary>
        /// <param name="theString">The string.</param>
        /// <returns></returns>
        public static string ToCSSSafeSelectorString(this string theString)
        {
            // Anchored at the start, this removes every leading digit, hyphen pair, hyphen before a
            // digit and character the next step drops, e.g. "-3col", "12col" and ".5col" all become
            // "col"; null input makes Regex.Replace throw.
            var pattern = "^([0-9]|\\-\\d|\\-\\-|[^\\w\\s\\-])+";
            theString = Regex.Replace(theString, pattern, "", RegexOptions.Compiled);
            // Anything other than word characters, whitespace or hyphens is then dropped, e.g.
            // "a.b#c" becomes "abc".
            pattern = "[^\\w\\s\\-]+";
            theString = Regex.Replace(theString, pattern, "", RegexOptions.Compiled);

            // Short results are padded to two characters, so "" gives "xx" and "a" gives "ax".
            return theString.PadRight(2, 'x');
        }
    }
}
