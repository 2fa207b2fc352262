/*
 * Fills an existing page setup from one "PageSetup" element in the format PageSetupSaver writes.
 * Names and enums come from attributes. Each of the seven margin and distance values comes from a
 * child element, whose text is the number and whose "Unit" attribute is the unit. A number that
 * cannot be parsed is logged and stored as 0, and the load continues.
 */
using System.Globalization;
using System.Xml.Linq;
using Melrotra.Common;
using Melrotra.MasterTemplate;
using Melrotra.Solution.Word;

namespace Melrotra.WordMasterTemplate.WordMargins
{
	public class PageSetupLoader : IPageSetupLoader
	{
		private readonly ILegacyLogger logger;

		public PageSetupLoader(ILegacyLogger logger)
		{
			this.logger = logger;
		}

		public void Load(XElement pageSetupNode, IPageSetup pageSetup)
		{
			// IdName, Label, PaperSize and Orientation are required, because reading .Value of a
			// missing attribute throws.
			pageSetup.IdName = pageSetupNode.Attribute("IdName").Value;
			pageSetup.Label = pageSetupNode.Attribute("Label").Value;
			pageSetup.PaperSize = EnumHelper.StringToEnum<PaperSize>(pageSetupNode.Attribute("PaperSize").Value);
			pageSetup.Orientation = EnumHelper.StringToEnum<Orientation>(pageSetupNode.Attribute("Orientation").Value);

			// These calls update the target IValueWithUnit objects in place, so the page setup
			// must already hold them.
			this.TryReadChildNodeDoubleValue(pageSetup.TopMargin, pageSetupNode, "TopMargin");
			this.TryReadChildNodeDoubleValue(pageSetup.LeftMargin, pageSetupNode, "LeftMargin");
			this.TryReadChildNodeDoubleValue(pageSetup.RightMargin, pageSetupNode, "RightMargin");
			this.TryReadChildNodeDoubleValue(pageSetup.BottomMargin, pageSetupNode, "BottomMargin");
			this.TryReadChildNodeDoubleValue(pageSetup.Gutter, pageSetupNode, "Gutter");
			this.TryReadChildNodeDoubleValue(pageSetup.HeaderDistance, pageSetupNode, "HeaderDistance");
			this.TryReadChildNodeDoubleValue(pageSetup.FooterDistance, pageSetupNode, "FooterDistance");

			pageSetup.IsSelected = pageSetupNode.GetAttributeValueAsBooleanDefaultFalse("IsSelected");
		}

		private void TryReadChildNodeDoubleValue(IValueWithUnit valueWithUnit, XElement pageSetupNode, string elementName)
		{
			var element = pageSetupNode.Element(elementName);
			double result;
			// The text is parsed independently of the current culture, accepting either a comma or
			// a dot as the decimal separator.
			if (double.TryParse(element.Value.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out result))
			{
				valueWithUnit.Value = result;
			}
			else
			{
				// Example: "12,5" becomes "12.5" and parses to 12.5, while "1,234.5" becomes
				// "1.234.5", fails to parse and is stored as 0.
				logger.LogConvertionToDoubleFailed(element.Value);
				valueWithUnit.Value = 0;
			}

			// The unit is read even when the number failed to parse; a missing child element or a
			// missing "Unit" attribute throws.
			valueWithUnit.Unit = element.Attribute("Unit").Value;
		}
	}
}
