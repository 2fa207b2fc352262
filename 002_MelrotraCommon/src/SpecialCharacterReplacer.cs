namespace Melrotra.Common
{
    public class SpecialCharacterReplacer : ISpecialCharacterReplacer
    {
        /// <summary>
        /// Office text frames separate paragraphs with a carriage return only, so each line break
        /// becomes one.
        /// </summary>
        public string ReplaceSpecialCharacters(string text)
        {
            if (text == null)
            {
                return null;
            }

            return text.Replace("\r\n", "\r").Replace('\n', '\r');
        }
    }
}
