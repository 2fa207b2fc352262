/*
 * Base for tree nodes that stand for Office commands. Command name and argument start empty, and
 * CanHaveChildren is false, so these nodes are always leaves.
 */
using System;

namespace Melrotra.Components.OfficeIntegration
{
    [Serializable]
    public abstract class OfficeIntegrationCommandViewModel : OfficeIntegrationViewModel, IOfficeIntegrationCommandViewModel
    {
        protected OfficeIntegrationCommandViewModel()
        {
            CommandName = string.Empty;
            CommandArgument = string.Empty;
        }

        public string CommandName { get; set; }
        public string CommandArgument { get; set; }
        public override bool CanHaveChildren { get { return false; } }
    }
}
