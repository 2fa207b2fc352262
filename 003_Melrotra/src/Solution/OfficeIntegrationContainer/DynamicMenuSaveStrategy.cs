/*
 * Writes a dynamic menu command to XML by casting it and letting the saver helper build the
 * element, and unlike a gallery, no child commands are saved here.
 */
using System.Xml.Linq;
using Melrotra.Common;

namespace Melrotra.Solution.OfficeIntegrationContainer
{
    public class DynamicMenuSaveStrategy: ISaveStrategy
    {
        private readonly IOfficeIntegrationSaverHelper saverHelper;

        public DynamicMenuSaveStrategy(IOfficeIntegrationSaverHelper saverHelper)
        {
            this.saverHelper = saverHelper;
        }

        public XElement Save(IOfficeIntegrationCommand command)
        {
            var dynamicMenu = command.CastTo<IOfficeIntegrationDynamicMenu>();
            
            return saverHelper.CreateXmlElement(dynamicMenu);
        }
    }

}
