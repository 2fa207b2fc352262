/*
 * Supplies the fixed name MasterTemplateConfiguration for the root element of the configuration
 * file.
 */
namespace Melrotra.PowerPointMasterTemplate
{
    public class PowerPointRootElementNameProvider: Melrotra.Solution.IConfigurationFileRootElementNameProvider
    {
        public string ConfigurationFileRootElementName
        {
            get
            {
                return "MasterTemplateConfiguration";
            }
        }
    }
}
