/*
 * Reads one print profile from a Profile element: the factory creates the profile, and its fields
 * are then filled from the element's attributes.
 */
using System.Xml.Linq;

namespace Melrotra.Solution.OutputManagementContainer
{
    public class PrintProfileLoader : IPrintProfileLoader
    {
        private readonly IOutputManagementFactory outputManagementFactory;

        public PrintProfileLoader(IOutputManagementFactory outputManagementFactory)
        {
            this.outputManagementFactory = outputManagementFactory;
        }

        public IPrintProfile Load(XElement printProfileNode)
        {
            IPrintProfile printProfile = outputManagementFactory.CreatePrintProfile();
            // The XML attribute names differ from the property names: UID fills Id and IDName
            // fills IdName.
            printProfile.Id = printProfileNode.GetAttributeValueAsString("UID");
            printProfile.IdName = printProfileNode.GetAttributeValueAsString("IDName");
            printProfile.Label = printProfileNode.GetAttributeValueAsString("Label");
            printProfile.DefaultPaperType = printProfileNode.GetAttributeValueAsString("DefaultPaperType");
            // DocumentSpecific is stored as a number in the XML and read through a
            // numeric-to-boolean helper.
            printProfile.DocumentSpecific = printProfileNode.GetAttributeValueNumberAsBooleanDefaultFalse("DocumentSpecific");
            return printProfile;
        }
    }
}
