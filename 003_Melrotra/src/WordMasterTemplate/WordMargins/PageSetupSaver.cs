/*
 * Turns one page setup into a "PageSetup" element that PageSetupLoader can read back. Enums are
 * written by name so EnumHelper can parse them on load, and each margin or distance gets its own
 * child element.
 */
using System.Xml.Linq;
using Melrotra.MasterTemplate;
using Melrotra.Solution.Word;

namespace Melrotra.WordMasterTemplate.WordMargins
{
	public class PageSetupSaver : IPageSetupSaver
	{
		public XElement Save(IPageSetup pageSetup)
		{
			var result = new XElement(
				"PageSetup",
				new XAttribute("IdName", pageSetup.IdName),
				new XAttribute("Label", pageSetup.Label),
				new XAttribute("PaperSize", pageSetup.PaperSize),
				new XAttribute("Orientation", pageSetup.Orientation),
				new XAttribute("IsSelected", pageSetup.IsSelected));

			// The loader finds these children by name, so their order here does not matter to it.
			result.Add(ReadValueWithUnit("TopMargin", pageSetup.TopMargin));
			result.Add(ReadValueWithUnit("LeftMargin", pageSetup.LeftMargin));
			result.Add(ReadValueWithUnit("RightMargin", pageSetup.RightMargin));
			result.Add(ReadValueWithUnit("BottomMargin", pageSetup.BottomMargin));
			result.Add(ReadValueWithUnit("Gutter", pageSetup.Gutter));
			result.Add(ReadValueWithUnit("HeaderDistance", pageSetup.HeaderDistance));
			result.Add(ReadValueWithUnit("FooterDistance", pageSetup.FooterDistance));

			return result;
		}

		/// <summary>
		/// Example: a Value of 2.5 under a culture with a decimal comma is written as "2,5", and
		/// the loader reads it back as 2.5.
		/// </summary>
		private XElement ReadValueWithUnit(string nodeName, IValueWithUnit valueWithUnit)
		{
			// The number is written with the current culture; the load reads a comma or a dot as
			// the decimal separator.
			return new XElement(nodeName, new XAttribute("Unit", valueWithUnit.Unit), valueWithUnit.Value.ToString());
		}
	}
}
