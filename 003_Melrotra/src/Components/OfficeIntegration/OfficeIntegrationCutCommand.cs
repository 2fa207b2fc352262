/*
 * Builds a cut command for office integration elements from a copy command and the matching delete
 * command, via ComponentCutCommand.
 */
using Melrotra.Components.Base;
using Melrotra.Components.ClipboardContainer;
using Melrotra.PatternBase;

namespace Melrotra.Components.OfficeIntegration
{
    public class OfficeIntegrationCutCommand : ComponentCutCommand
    {
        /// <summary>
        /// Adds no logic of its own; both commands go straight to the base constructor.
        /// </summary>
        public OfficeIntegrationCutCommand(ICopyCommand copyCommand, DeleteOfficeIntegrationElementCommand deleteElementCommand)
            : base(copyCommand, deleteElementCommand) { }
    }
}
