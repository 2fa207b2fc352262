namespace Melrotra.Components.EmptyWorkspace
{
    /// <summary>
    /// Presenter handling the logic when showing the empty workspace.
    /// </summary>
    public sealed class EmptyWorkspacePresenter : ComponentPresenter
    {
        /// <summary>
        /// Shows the component.
        /// </summary>
        public override void Show()
        {
            // Do nothing when requesting to show.
        }

        /// <summary>
        /// Saves this instance.
        /// </summary>
        public override void Save()
        {
            // Do nothing when requesting to save.
        }
    }
}
