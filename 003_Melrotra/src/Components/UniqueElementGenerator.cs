using System.Collections.Generic;

namespace Melrotra.Components
{
    /// <summary>
    /// Makes a pasted value unique among the existing ones by appending the first free number
    /// from 2, e.g. "Title" among "Title" and "Title2" gives "Title3".
    /// </summary>
    public static class UniqueElementGenerator
    {
        /// <summary>
        /// A value that is empty or not yet taken stays as it is.
        /// </summary>
        public static string GetUniqueValue(ICollection<string> existingValues, string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return value;
            }

            var uniqueValue = value;
            for (var number = 2; existingValues.Contains(uniqueValue); number++)
            {
                uniqueValue = value + number;
            }

            return uniqueValue;
        }
    }
}
