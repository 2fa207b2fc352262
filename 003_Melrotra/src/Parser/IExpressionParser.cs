namespace Melrotra.Parser
{
    /// <summary>
    /// Resolves melrotra expressions: Translation(id), Profile(masterProperty, field),
    /// Once(expression) and PowerPointImage([id,] path), whose arguments are expressions again or
    /// quoted or plain text.
    /// </summary>
    public interface IExpressionParser
    {
        /// <summary>
        /// Takes the translations: a Translations root with one Translation (IDName, LangID, Value)
        /// per id and language.
        /// </summary>
        void Initialize(string translationsXml);

        /// <summary>
        /// Resolves one expression, with or without its [[ ]]; what cannot be resolved comes back
        /// as it was.
        /// </summary>
        string ResolveExpression(string expression, IParserContext parserContext);

        /// <summary>
        /// Replaces every [[...]] in the text by its value; the text around them stays, and so do
        /// the expressions that cannot be resolved.
        /// </summary>
        string ResolveExpressionInText(string text, IParserContext parserContext);
    }
}
