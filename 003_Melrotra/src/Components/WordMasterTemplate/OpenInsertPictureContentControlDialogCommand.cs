/*
 * Ribbon command that opens the picture content-control dialog. Each Execute asks the factory for
 * a new view and shows it modally, and the command is always enabled.
 */
using Melrotra.PatternBase;

namespace Melrotra.Components.WordMasterTemplate
{
    public class OpenInsertPictureContentControlDialogCommand : IRibbonCommand
    {
        public const string CommandName = "OpenInsertPictureContentControlDialogCommand";
        private readonly IInsertContentControlViewFactory insertContentControlViewFactory;

        public OpenInsertPictureContentControlDialogCommand(IInsertContentControlViewFactory insertContentControlViewFactory)
        {
            this.insertContentControlViewFactory = insertContentControlViewFactory;
        }

        public void Execute()
        {
            var dialog = insertContentControlViewFactory.CreatePictureContentControlView();
            // The call blocks until the window closes, and its result is ignored.
            dialog.ShowDialog();
        }

        /// <summary>
        /// There is no precondition, so the ribbon button is never disabled.
        /// </summary>
        public bool CanExecute()
        {
            return true;
        }
    }
}
