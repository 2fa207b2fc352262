// Replacement for the Appccelerate library's formatters, written from the callers in this repository.
namespace Appccelerate.Formatters
{
    using System;
    using System.Collections.Generic;

    /// <summary>String formatting helpers.</summary>
    public static class FormatHelper
    {
        /// <summary>Joins <paramref name="strings"/> with <paramref name="separator"/> between items (null items become empty).</summary>
        public static string ConvertToString(IEnumerable<string> strings, string separator)
        {
            if (strings == null)
            {
                throw new ArgumentNullException(nameof(strings));
            }

            return string.Join(separator ?? string.Empty, strings);
        }
    }
}
