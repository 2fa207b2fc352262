/*
 * A file that holds content items. It combines disposal, change tracking and file and temp folder
 * paths with config and properties XML and a root element name, and it exposes the item file
 * extension, the slide, object and default theme definitions, and whether theme selectors show.
 */
using System.Collections.Generic;
using Melrotra.Solution.ContentItems;

namespace Melrotra.Solution
{
	public interface IContentItemsHolder : IMelrotraFileBase, IModifiableConfigFile, IPropertiesFile, IConfigurationFileRootElementNameProvider
	{
		IList<IContentItem> ContentItems { get; }

		string ContentItemsFileExtension { get; }

		bool ShowThemeSelectors { get; }

		string[] GetSlideThemeDefinition();

		string[] GetObjectThemeDefinition();

		string GetDefaultThemeDefinition();
	}
}
