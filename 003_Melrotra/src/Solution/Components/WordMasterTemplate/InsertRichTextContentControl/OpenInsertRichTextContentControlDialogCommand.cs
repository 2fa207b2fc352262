/*
 * Ribbon command that opens the rich-text content-control dialog. Execute builds a view through
 * the factory and shows it modally, and the command has no enabling condition.
 */
using Melrotra.Components.WordMasterTemplate;
using Melrotra.PatternBase;

namespace Melrotra.Solution.Components.WordMasterTemplate.InsertRichTextContentControl
{
    public class OpenInsertRichTextContentControlDialogCommand : IRibbonCommand
    {
        public const string CommandName = "OpenInsertRichTextContentControlDialogCommand";
        private readonly IInsertContentControlViewFactory insertContentControlViewFactory;

        public OpenInsertRichTextContentControlDialogCommand(IInsertContentControlViewFactory insertContentControlViewFactory)
        {
            this.insertContentControlViewFactory = insertContentControlViewFactory;
        }

        public void Execute()
        {
            var dialog = insertContentControlViewFactory.CreateRichTextContentControlView();
            // The modal call blocks until the user or the view model closes the window, and its
            // result is not used.
            dialog.ShowDialog();
        }

        /// <summary>
        /// The command is always enabled.
        /// </summary>
        public bool CanExecute()
        {
            return true;
        }
    }
}
