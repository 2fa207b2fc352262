/*
 * Common members of every ribbon command: identifiers, label, visibility, and a get-only
 * validation descriptor tied to the label.
 */
using Melrotra.Validation.Descriptors;

namespace Melrotra.Solution.OfficeIntegrationContainer
{
    public interface IOfficeIntegrationCommand
    {
        string Id { get; set; }

        string IdName { get; set; }

        string Label { get; set; }

        bool Visible { get; set; }

        IDomValidationDescriptor LabelOnlyAllowsTranslateXmlDescriptor { get; }
    }
}
