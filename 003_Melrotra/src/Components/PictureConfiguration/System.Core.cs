namespace Melrotra.Components.PictureConfiguration
{
    using Ninject;
    using Melrotra.PatternBase;
    using Melrotra.Components.Base;
    using Melrotra.Components.ClipboardContainer;

    /// <summary>
    /// Defines the <see cref="PictureConfigurationCutCommand" />
    /// </summary>
    public class PictureConfigurationCutCommand : ComponentCutCommand
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PictureConfigurationCutCommand"/> class.
        /// </summary>
        /// <param name="copyCommand">The copyCommand<see cref="ICopyCommand"/></param>
        /// <param name="deleteElementCommand">The deleteElementCommand<see cref="IRibbonCommand"/></param>
        public PictureConfigurationCutCommand(ICopyCommand copyCommand, [Named("DeletePictureConfigurationItemCommand")] IRibbonCommand deleteElementCommand)
            : base(copyCommand, deleteElementCommand)
        {
        }
    }
}
