/*
 * Checks a text by wrapping it in a made-up root element and parsing it as XML. The text passes
 * when it parses and each top-level element is a translate element with no child elements. Any
 * parse error counts as a failure, not an exception.
 */
namespace Melrotra.Validation.Descriptors
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text.RegularExpressions;
    using System.Xml;
    using System.Xml.Linq;
    using bbv.Common.RuleEngine;

    /// <summary>
    ///   The text may hold markup only as well formed &lt;translate&gt; elements, e.g.
    ///   "Save &lt;translate&gt;Document&lt;/translate&gt;".
    /// </summary>
    public class OnlyTranslateXmlDescriptor : StringValidationDescriptor
    {
        private const string TranslateElementName = "translate";

        public OnlyTranslateXmlDescriptor(Func<string> getValue)
            : base(getValue)
        {
        }

        public override IEnumerable<IRule<IValidationResult>> CreateRules()
        {
            // The message delegate reads the value again only when the check has failed.
            yield return new Rule(this, this.HoldsOnlyTranslateXml, () => string.Format("'{0}' may hold no markup but <translate> elements.", this.Value));
        }

        private bool HoldsOnlyTranslateXml()
        {
            try
            {
                // A plain ampersand is text, not markup.
                var text = Regex.Replace(this.Value, "&(?!(amp|lt|gt|quot|apos|#[0-9]+|#x[0-9a-fA-F]+);)", "&amp;");
                // The wrapper gives mixed text and elements one root. For example, "a < b" throws
                // here and fails, while "Tom & Jerry" passes once its ampersand has been escaped.
                var root = XElement.Parse("<root>" + text + "</root>");
                // Only direct children are checked: plain text passes, attributes are not looked
                // at, and nesting fails through HasElements. A text with no elements passes
                // because All is true on an empty sequence.
                return root.Elements().All(element => element.Name == TranslateElementName && !element.HasElements);
            }
            catch (XmlException)
            {
                return false;
            }
        }
    }
}
