/*
 * Resolves [[...]] expressions in text against an Office file by driving an expression parser.
 * Initialize gives the parser an XML list of every string translation in the localization
 * dictionary; this list is built once and cached. Each resolve call first rewrites the one
 * injected parser context with the file's language and a profiles document built from the file's
 * master properties data. Only then does it ask the parser for the result. Calls on one instance
 * therefore share that context and overwrite it.
 */
using System;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using System.Xml.XPath;
using Melrotra.Common;
using Melrotra.Localization.Engine;
using Melrotra.Office.Interface;
using Melrotra.Parser;
using Melrotra.Solution.MasterPropertyContainer;

namespace Melrotra.Office.Controller.Expressions
{
    public class ExpressionResolver : IExpressionResolver
    {
        private readonly IExpressionParser expressionParser;
        private readonly IParserContext parserContext;
        private readonly ILocalizationDictionary localizationDictionary;
        private readonly IMasterProperties masterProperties;

        /// <summary>
        /// The translations XML is cached on the first Initialize and reused, so translations
        /// registered later never reach the parser.
        /// </summary>
        private string translationsXml;

        private readonly XNamespace defaultNamespace = "http://schemas.melrotra.com/ProfilesData";
        private readonly XNamespace masterPropertiesDataNamespace = "http://schemas.melrotra.com/MasterPropertiesData";
        private readonly XNamespace commonNamespace = "http://schemas.melrotra.com/Common";

        public ExpressionResolver(IExpressionParser expressionParser,
                                  IParserContext parserContext,
                                  ILocalizationDictionary localizationDictionary,
                                  IMasterProperties masterProperties)
        {
            this.expressionParser = expressionParser;
            this.parserContext = parserContext;
            this.localizationDictionary = localizationDictionary;
            this.masterProperties = masterProperties;
        }

        /// <summary>
        /// This is the only place the parser receives the translations, and repeated calls pass the
        /// same cached XML.
        /// </summary>
        public void Initialize()
        {
            expressionParser.Initialize(GetTranslationsXml());
        }

        public bool ContainsExpression(string text)
        {
            // True when "[[" appears somewhere before a later "]]"; Singleline lets the match span
            // line breaks. "a [[b]] c" matches, "]] [[" does not.
            Regex r = new Regex(@".*\[\[.*\]\].*", RegexOptions.Singleline);
            return r.IsMatch(text);
        }

        public string ResolveExpression(string expression, IOfficeFile officeFile)
        {
            GetContextFromFile(officeFile);
            return expressionParser.ResolveExpression(expression, parserContext);
        }

        public string ResolveExpressionInText(string text, IOfficeFile officeFile)
        {
            // Text without an expression is returned unchanged, and the file is not read.
            if (ContainsExpression(text))
            {
                GetContextFromFile(officeFile);
                return expressionParser.ResolveExpressionInText(text, parserContext);
            }

            return text;
        }

        private string GetProfilesDataXml(IOfficeFile officeFile, string userProfileName)
        {
            // Expected shape: a root element with DocProp children that carry a UID attribute,
            // each holding Field children with Name and Value attributes. XDocument.Parse throws
            // on malformed XML.
            var xml = officeFile.GetMasterPropertiesData();

            var profilesDataXElement = new XElement(defaultNamespace + "ProfilesData");

            // Empty data yields a ProfilesData element with no ProfileData child.
            if (xml.Length > 0)
            {
                var masterPropertiesDataXDocument = XDocument.Parse(xml);

                var profileDataXElement = new XElement(defaultNamespace + "ProfileData", new XAttribute("Name", userProfileName));

                var masterPropertiesDataXElement = masterPropertiesDataXDocument.Root;
                if (masterPropertiesDataXElement != null)
                {
                    // Iterate over all docprops in current file type.
                    var docPropXElements = masterPropertiesDataXElement.XPathSelectElements("DocProp");

                    foreach (var docPropXElement in docPropXElements)
                    {
                        // Each DocProp becomes a MasterPropertyData element named after the master
                        // property IdName looked up from its UID. The path "DocProp" selects only
                        // children that have no namespace.
                        var masterPropertyXElement = new XElement(masterPropertiesDataNamespace + "MasterPropertyData",
                                                                  new XAttribute("Name", masterProperties.GetMasterPropertyIdName(docPropXElement.GetAttributeValueAsString("UID"))));

                        // Iterate over all fields in the docprop.
                        var fieldXElements = docPropXElement.XPathSelectElements("Field");

                        foreach (var fieldXElement in fieldXElements)
                        {
                            // The field value is stored only as a Default entry, with no
                            // per-language values.
                            var valueXElement = new XElement(commonNamespace + "MultilingualValue",
                                                             new XAttribute("Name", fieldXElement.GetAttributeValueAsString("Name")),
                                                             new XElement(commonNamespace + "Default",
                                                                          fieldXElement.GetAttributeValueAsString("Value")));
                            masterPropertyXElement.Add(valueXElement);
                        }

                        profileDataXElement.Add(masterPropertyXElement);
                    }
                }

                profilesDataXElement.Add(profileDataXElement);
            }

            return new XDocument(profilesDataXElement).ToString();
        }

        private void GetContextFromFile(IOfficeFile officeFile)
        {
            // The context's profile name and the ProfileData Name attribute use the same literal
            // and must stay equal, so the context names the profile that the generated document
            // contains.
            parserContext.Language = officeFile.GetLanguageLcid();
            parserContext.ProfileName = "ProfileName";
            parserContext.ProfilesDataXml = GetProfilesDataXml(officeFile, "ProfileName");
        }

        private string GetTranslationsXml()
        {
            if (translationsXml == null)
            {
                translationsXml = GetXElementFromTranslationsList().ToString();
            }

            return translationsXml;
        }

        private XDocument GetXElementFromTranslationsList()
        {
            var doc = new XDocument();
            var translationsRootXElement = new XElement("Translations");

            // Produces one Translation element per Id and culture: an Id with en-GB and de-DE
            // values gives two elements with the same IDName. ID is a fresh GUID on each build,
            // and LangID is the LCID written in invariant digits.
            foreach (var enumerable in localizationDictionary.GetLocalizationListByType<string>())
            {
                var translationId = enumerable.Key;
                foreach (var keyValuePair in enumerable.Value)
                {
                    var translationXElement = new XElement("Translation");
                    translationXElement.Add(new XElement("ID", Guid.NewGuid().ToString()));
                    translationXElement.Add(new XElement("LangID", keyValuePair.Key.LCID.ToString(CultureInfo.InvariantCulture)));
                    translationXElement.Add(new XElement("IDName", translationId));
                    translationXElement.Add(new XElement("Value", keyValuePair.Value));

                    translationsRootXElement.Add(translationXElement);
                }
            }

            doc.Add(translationsRootXElement);

            return doc;
        }
    }
}
