namespace Melrotra.Localization
{
    using System.Globalization;

    /// <summary>
    ///   Replaces the &lt;translate&gt; segments of a text by their translations.
    /// </summary>
    public interface IMultisegmentStringResolver
    {
        /// <summary>
        ///   Resolves in the dictionary's culture.
        /// </summary>
        string Resolve(string text);

        string Resolve(string text, CultureInfo culture);
    }
}
