/*
 * Runs the content chooser as a modal branded dialog and reports whether the user accepted and
 * which containers came back. ShowContentChooser embeds the chooser view in the branded dialog and
 * initializes both presenters. For the dialog's lifetime it links the chooser's chosen-items event
 * to the branded presenter's accept handler. It then shows the dialog on the UI thread, saves,
 * unhooks the handler and copies out the result. The order matters: initialization before Show,
 * and Save plus the result reads only after the modal call returns.
 */
namespace Melrotra.CustomDialog.ContentChooser
{
    using System.Collections.Generic;
    using Melrotra.Common;
    using Melrotra.Localization.Engine;
    using Melrotra.Solution.ContentReader;
    using Melrotra.Solution.DataItemContainer;

    public class ContentChooser : IContentChooser
    {
        private readonly IContentChooserDialogView contentChooserDialogView;
        private readonly IContentChooserDialogPresenter contentChooserDialogPresenter;
        private readonly IBrandedDialogView brandedDialogView;
        private readonly IBrandedDialogPresenter brandedDialogPresenter;
        private readonly IContentFileReaderStrategies contentFileReaderStrategies;
        private readonly IUserInterfaceThreadSynchronizer userInterfaceThreadSynchronizer;
        private readonly ILocalizationDictionary localizationDictionary;

        public ContentChooser(
            IContentChooserDialogView contentChooserDialogView,
            IContentChooserDialogPresenter contentChooserDialogPresenter,
            IBrandedDialogView brandedDialogView,
            IBrandedDialogPresenter brandedDialogPresenter,
            IContentFileReaderStrategies contentFileReaderStrategies,
            IUserInterfaceThreadSynchronizer userInterfaceThreadSynchronizer,
            ILocalizationDictionary localizationDictionary)
        {
            this.contentChooserDialogView = contentChooserDialogView;
            this.contentChooserDialogPresenter = contentChooserDialogPresenter;
            this.brandedDialogView = brandedDialogView;
            this.brandedDialogPresenter = brandedDialogPresenter;
            this.contentFileReaderStrategies = contentFileReaderStrategies;
            this.userInterfaceThreadSynchronizer = userInterfaceThreadSynchronizer;
            this.localizationDictionary = localizationDictionary;
        }

        /// <summary>
        /// Copied from the branded presenter's DialogResult at the end of ShowContentChooser. It is
        /// false before the first call.
        /// </summary>
        public bool UserPressedOk { get; private set; }

        /// <summary>
        /// This is the chooser presenter's Result, which is the same contentContainers list passed
        /// in. The caller gets back its own container objects, with chosen items appended to their
        /// SelectedItems.
        /// </summary>
        public IEnumerable<IContentContainer> Result { get; private set; }

        public void ShowContentChooser(
            string dialogId,
            IEnumerable<IChooserRootDataItem> chooserRoots,
            IList<IContentContainer> contentContainers,
            IList<string> selectedItems,
            string configurationFileName,
            string title,
            string acceptButtonCaption)
        {
            this.brandedDialogView.SetDialogId(dialogId);

            // Embedding the child view touches UI controls, so it is marshalled through the
            // synchronizer.
            this.userInterfaceThreadSynchronizer.Execute(() =>
            {
                this.brandedDialogView.InitializeChildView(this.contentChooserDialogView);
            });

            // The filter is read once here and handed to the chooser presenter. That presenter
            // passes it on to its source and search panes and to the use command.
            var itemsFilter = this.contentFileReaderStrategies.GetItemsFilter();

            this.contentChooserDialogPresenter.Initialize(chooserRoots, contentContainers, selectedItems, itemsFilter);
            this.brandedDialogPresenter.Initialize(
                this.contentChooserDialogPresenter,
                title,
                acceptButtonCaption,
                this.localizationDictionary.GetLocalizedObject("MelrotraContentChooser.Cancel", "Cancel", "Cancel"));

            // While the dialog is open, each change to the target pane's items tells the branded
            // presenter whether accepting is possible.
            this.contentChooserDialogPresenter.RaiseControlHasChosenItemsChanged +=
                this.brandedDialogPresenter.HandleDialogCanAcceptChanged;
            this.brandedDialogPresenter.Show();

            // Save and the result reads below run only after this call returns, so they see the
            // state the user left when the dialog closed.
            this.userInterfaceThreadSynchronizer.Execute(() => { this.brandedDialogView.ShowAsDialog(); });

            // Save is invoked here whatever the dialog result was. Callers should check
            // UserPressedOk before relying on Result.
            this.brandedDialogPresenter.Save();

            // Removing the handler keeps repeated calls on the same presenter instances from
            // stacking subscriptions.
            this.contentChooserDialogPresenter.RaiseControlHasChosenItemsChanged -=
                this.brandedDialogPresenter.HandleDialogCanAcceptChanged;

            this.UserPressedOk = this.brandedDialogPresenter.DialogResult;
            this.Result = this.contentChooserDialogPresenter.Result;
        }
    }
}
