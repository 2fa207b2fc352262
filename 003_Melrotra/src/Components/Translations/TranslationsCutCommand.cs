/*
 * Makes the shared cut behaviour work on translations by handing the base class a copy command and
 * a translation-specific delete command.
 */
using Melrotra.Components.Base;
using Melrotra.PatternBase;
using Ninject;
using Melrotra.Components.ClipboardContainer;


namespace Melrotra.Components.Translations
{



    public class TranslationsCutCommand : ComponentCutCommand
    {
        /// <summary>
        /// Ninject supplies the delete command by this binding name, so a binding with this exact
        /// name must be registered.
        /// </summary>
        public TranslationsCutCommand(ICopyCommand copyCommand,
                                          [Named("topic://DeleteTranslationCommand")] IRibbonCommand deleteElementCommand)
            : base(copyCommand, deleteElementCommand)
        {
        }
    }
}
