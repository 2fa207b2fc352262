/*
 * Loads a master template file that wraps an Office file. It offers two separate entry points,
 * Load and LoadTemplate.
 */
using Melrotra.Office.Interface;

namespace Melrotra.MasterTemplate
{
    public interface IMasterTemplateLoader
    {
        void Load(IMasterTemplateFile<IOfficeFile> masterTemplateFile);

		void LoadTemplate(IMasterTemplateFile<IOfficeFile> masterTemplateFile);
	}
}
