using Melrotra.Solution;

namespace Melrotra.MasterTemplate
{
	/// <summary>
	/// A master template package with its configuration and properties files and the template
	/// document opened in Office.
	/// </summary>
	public interface IMasterTemplateFile<TDocument> : IMelrotraFileBase, IOfficeFileHolder<TDocument>, IModifiableConfigFile, IPropertiesFile
	{
	}
}
