/*
 * Writes a button command back to XML by casting it to a button and letting the saver helper build
 * the element, with no child elements added.
 */
using System.Xml.Linq;
using Melrotra.Common;

namespace Melrotra.Solution.OfficeIntegrationContainer
{
    public class ButtonSaveStrategy: ISaveStrategy
    {
        private readonly IOfficeIntegrationSaverHelper saverHelper;

        public ButtonSaveStrategy(IOfficeIntegrationSaverHelper saverHelper)
        {
            this.saverHelper = saverHelper;
        }

        public XElement Save(IOfficeIntegrationCommand command)
        {
            var button = command.CastTo<IOfficeIntegrationButton>();
            
            return saverHelper.CreateXmlElement(button);
        }
    }
}
