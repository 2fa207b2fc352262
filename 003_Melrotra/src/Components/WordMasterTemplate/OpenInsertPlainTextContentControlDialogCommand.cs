/*
 * Ribbon command that opens the plain-text content-control dialog. Each Execute creates a view
 * through the factory and shows it modally, and CanExecute always returns true.
 */
using Melrotra.PatternBase;

namespace Melrotra.Components.WordMasterTemplate
{
    public class OpenInsertPlainTextContentControlDialogCommand : IRibbonCommand
    {
        public const string CommandName = "OpenInsertPlainTextContentControlDialogCommand";
        private readonly IInsertContentControlViewFactory insertContentControlViewFactory;

        public OpenInsertPlainTextContentControlDialogCommand(IInsertContentControlViewFactory insertContentControlViewFactory)
        {
            this.insertContentControlViewFactory = insertContentControlViewFactory;
        }

        public void Execute()
        {
            var dialog = insertContentControlViewFactory.CreatePlainTextContentControlView();
            // The modal call blocks this command until the dialog closes, and the dialog result is
            // discarded.
            dialog.ShowDialog();
        }

        /// <summary>
        /// The command is unconditionally available.
        /// </summary>
        public bool CanExecute()
        {
            return true;
        }
    }
}
