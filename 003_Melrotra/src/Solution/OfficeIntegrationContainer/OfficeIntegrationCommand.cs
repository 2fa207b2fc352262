/*
 * Base for every ribbon command model, carrying identity, label and visibility, plus a validation
 * descriptor built over the label.
 */
using System;
using Melrotra.Validation.Descriptors;

namespace Melrotra.Solution.OfficeIntegrationContainer
{
    public abstract class OfficeIntegrationCommand : IOfficeIntegrationCommand
    {
        protected OfficeIntegrationCommand()
        {
            // The lambda reads Label when the descriptor calls it, so later label edits are
            // validated rather than the empty value set below.
            Func<string> labelOnlyAllowsTranslateXmlDescriptorFunctor = () => this.Label;
            this.LabelOnlyAllowsTranslateXmlDescriptor = new OnlyTranslateXmlDescriptor(labelOnlyAllowsTranslateXmlDescriptorFunctor);

            this.Id = string.Empty;
            this.IdName = string.Empty;
            this.Label = string.Empty;
        }

        public string Id {get; set;}

        public string IdName {get; set;}

        public string Label {get; set;}

        public bool Visible {get; set;}

        public IDomValidationDescriptor LabelOnlyAllowsTranslateXmlDescriptor { get; private set; }
    }
}
