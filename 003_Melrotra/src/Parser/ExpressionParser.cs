using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Melrotra.Common;

namespace Melrotra.Parser
{
    /// <summary>
    /// Resolves [[...]] expressions against the translations it was initialized with and the
    /// profile data of the context. Function names are matched case-insensitively.
    /// </summary>
    public class ExpressionParser : IExpressionParser
    {
        private static readonly Regex ExpressionInText = new Regex(@"\[\[(.*?)\]\]", RegexOptions.Singleline);
        private static readonly Regex FunctionCall = new Regex(@"^(\w+)\s*\((.*)\)$", RegexOptions.Singleline);
        private static readonly XNamespace ProfilesDataNamespace = "http://schemas.melrotra.com/ProfilesData";
        private static readonly XNamespace MasterPropertiesDataNamespace = "http://schemas.melrotra.com/MasterPropertiesData";
        private static readonly XNamespace CommonNamespace = "http://schemas.melrotra.com/Common";

        private readonly IArgumentSplitter argumentSplitter;
        private readonly Dictionary<string, string> translations = new Dictionary<string, string>();

        public ExpressionParser(IArgumentSplitter argumentSplitter)
        {
            this.argumentSplitter = argumentSplitter;
        }

        public void Initialize(string translationsXml)
        {
            this.translations.Clear();
            foreach (var translation in XElement.Parse(translationsXml).Elements("Translation"))
            {
                // The first value of an id and language wins.
                var key = TranslationKey((string)translation.Element("IDName"), (string)translation.Element("LangID"));
                if (!this.translations.ContainsKey(key))
                {
                    this.translations.Add(key, (string)translation.Element("Value"));
                }
            }
        }

        public string ResolveExpression(string expression, IParserContext parserContext)
        {
            var trimmed = expression.Trim();
            var match = ExpressionInText.Match(trimmed);
            var inner = match.Success && match.Index == 0 && match.Length == trimmed.Length ? match.Groups[1].Value : trimmed;
            return this.Evaluate(inner, parserContext) ?? expression;
        }

        public string ResolveExpressionInText(string text, IParserContext parserContext)
        {
            return ExpressionInText.Replace(text, match => this.Evaluate(match.Groups[1].Value, parserContext) ?? match.Value);
        }

        private static string TranslationKey(string id, string language)
        {
            return id + "|" + language;
        }

        /// <summary>
        /// The value of an expression, or null when it cannot be resolved: an unknown function, a
        /// wrong number of arguments, an unbalanced bracket, or data that is not there.
        /// </summary>
        private string Evaluate(string expression, IParserContext parserContext)
        {
            expression = expression.Trim();
            if (expression.Length > 1 && (expression[0] == '"' || expression[0] == '\'') && expression[expression.Length - 1] == expression[0])
            {
                return expression.Substring(1, expression.Length - 2);
            }

            var call = FunctionCall.Match(expression);
            if (!call.Success)
            {
                // Plain text is its own value; nothing at all, or a bracket outside a call, is
                // malformed.
                return expression.Length > 0 && expression.IndexOfAny(new[] { '(', ')', '[', ']' }) < 0 ? expression : null;
            }

            var arguments = new List<string>();
            foreach (var argument in this.argumentSplitter.Split(call.Groups[2].Value))
            {
                var value = this.Evaluate(argument, parserContext);
                if (value == null)
                {
                    return null;
                }

                arguments.Add(value);
            }

            switch (call.Groups[1].Value.ToLowerInvariant())
            {
                case "translation":
                    return arguments.Count == 1 ? this.Translate(arguments[0], parserContext.Language) : null;
                case "profile":
                    return arguments.Count == 2 ? GetProfileValue(parserContext, arguments[0], arguments[1]) : null;
                case "once":
                    return arguments.Count == 1 ? arguments[0] : null;
                case "powerpointimage":
                    // As the content handler reads it: the path alone, or an element id and the path.
                    return arguments.Count == 1 || arguments.Count == 2 ? arguments.Last() : null;
                default:
                    return null;
            }
        }

        private string Translate(string id, int language)
        {
            string value;
            return this.translations.TryGetValue(TranslationKey(id, language.ToString()), out value) ? value : null;
        }

        /// <summary>
        /// The Default value of the field in the master property's data of the context's profile.
        /// </summary>
        private static string GetProfileValue(IParserContext parserContext, string masterProperty, string field)
        {
            if (string.IsNullOrEmpty(parserContext.ProfilesDataXml))
            {
                return null;
            }

            var value = XElement.Parse(parserContext.ProfilesDataXml)
                .Elements(ProfilesDataNamespace + "ProfileData").Where(profile => (string)profile.Attribute("Name") == parserContext.ProfileName)
                .Elements(MasterPropertiesDataNamespace + "MasterPropertyData").Where(data => (string)data.Attribute("Name") == masterProperty)
                .Elements(CommonNamespace + "MultilingualValue").Where(data => (string)data.Attribute("Name") == field)
                .Elements(CommonNamespace + "Default").FirstOrDefault();
            return value == null ? null : value.Value;
        }
    }
}
