/*
 * Gives loader helpers two shared XML routines: one copies the common Id, IdName, Label and
 * Visible attributes onto a command, and the other tests whether a node has a nonempty Id.
 */
using System.Xml.Linq;

namespace Melrotra.Solution.OfficeIntegrationContainer
{
    public class LoaderHelperBase
    {
        protected static void GetBaseValues(XElement node, IOfficeIntegrationCommand command)
        {
            command.Id = node.GetAttributeValueAsString("Id");
            command.IdName = node.GetAttributeValueAsString("IdName");
            command.Label = node.GetAttributeValueAsString("Label");
            command.Visible = node.GetAttributeValueAsBooleanDefaultTrue("Visible");
        }

        protected static bool HasId(XElement node)
        {
            // A missing Id attribute and an empty Id attribute both count as having no Id.
            return !string.IsNullOrEmpty(node.GetAttributeValueAsString("Id"));
        }
    }
}
