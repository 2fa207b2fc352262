/*
 * Mutable layout set that ConfigurationSaver serializes; the page setup list is created empty here
 * and can be filled but not replaced from outside.
 */
using System.Collections.Generic;

namespace Melrotra.WordMasterTemplate.WordMargins
{
	public class LayoutSet : ILayoutSet
	{
		public LayoutSet()
		{
			this.PageSetups = new List<IPageSetup>();
		}

		public string IdName { get; set; }
		public string Label { get; set; }
		public ICollection<IPageSetup> PageSetups { get; private set; }
		public bool IsSelected { get; set; }
		public bool IsExpanded { get; set; }
	}
}
