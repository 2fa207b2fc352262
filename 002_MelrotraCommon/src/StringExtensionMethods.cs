namespace Melrotra
{
    using System;
    using System.Text.RegularExpressions;

    /// <summary>
    ///   Helpers for strings.
    /// </summary>
    public static class StringExtensionMethods
    {
        /// <summary>
        /// Whether the whole text matches the pattern, ignoring case; * stands for any run of
        /// characters and ? for one character.
        /// </summary>
        public static bool IsLike(this string text, string pattern)
        {
            var regularExpression = "^" + Regex.Escape(pattern).Replace("\\*", ".*").Replace("\\?", ".") + "$";
            return Regex.IsMatch(text, regularExpression, RegexOptions.IgnoreCase | RegexOptions.Singleline);
        }

        /// <summary>
        /// Parses the enum value by name, ignoring case; the default when the text is no name of
        /// it.
        /// </summary>
        public static T ToEnum<T>(this string text, T defaultValue) where T : struct
        {
            T result;
            return Enum.TryParse(text, true, out result) ? result : defaultValue;
        }
    }
}
