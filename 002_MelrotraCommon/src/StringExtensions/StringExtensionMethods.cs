/*
 * Checks whether a string is one well-formed xml document, and turns text into an integer with
 * zero as the fallback.
 */
namespace Melrotra.Common.StringExtensions
{
    using System.Xml;
    using System.Xml.Linq;

    /// <summary>
    ///   Helpers for strings that carry xml or numbers.
    /// </summary>
    public static class StringExtensionMethods
    {
        public static bool IsXml(this string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return false;
            }

            try
            {
                XDocument.Parse(text);
                return true;
            }
            catch (XmlException)
            {
                return false;
            }
        }

        public static int ToIntegerFallbackZero(this string text)
        {
            int number;
            // Null, empty, non-numeric and out-of-range text all give 0: "12" gives 12, while
            // "abc" and "99999999999" give 0.
            return int.TryParse(text, out number) ? number : 0;
        }
    }
}
