/*
 * Marks every view model derived from it, such as gallery, group and menu nodes, as able to hold
 * children by always returning true from CanHaveChildren.
 */
namespace Melrotra.Components.OfficeIntegration
{
    using System;

    using Melrotra.Common;
    using Melrotra.Localization;
    using Melrotra.Validation;

    [Serializable]
    public abstract class OfficeIntegrationContainerViewModel : OfficeIntegrationViewModel
    {
        public override bool CanHaveChildren
        {
            get
            {
                return true;
            }
        }
    }
}
