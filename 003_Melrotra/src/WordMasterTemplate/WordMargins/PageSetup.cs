/*
 * Plain data holder for one page setup; PageSetupLoader fills it and PageSetupSaver writes it out.
 */
using Melrotra.MasterTemplate;
using Melrotra.Solution.Word;

namespace Melrotra.WordMasterTemplate.WordMargins
{
	public class PageSetup : IPageSetup
	{
		public string IdName { get; set; }
		public string Label { get; set; }

		public PaperSize PaperSize { get; set; }

		public Orientation Orientation { get; set; }

		/// <summary>
		/// The loader writes into these objects instead of assigning new ones, so each one must be
		/// set before loading.
		/// </summary>
		public IValueWithUnit TopMargin { get; set; }
		public IValueWithUnit LeftMargin { get; set; }
		public IValueWithUnit RightMargin { get; set; }
		public IValueWithUnit BottomMargin { get; set; }
		public IValueWithUnit Gutter { get; set; }
		public IValueWithUnit HeaderDistance { get; set; }
		public IValueWithUnit FooterDistance { get; set; }

		public bool IsSelected { get; set; }
	}
}
