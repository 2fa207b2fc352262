namespace Melrotra.Solution.Components.WordMasterTemplate.InsertRichTextContentControl
{
    /// <summary>
    /// The dialog that asks for the tag of a rich text content control and inserts it.
    /// </summary>
    public partial class InsertRichTextContentControlView : IInsertRichTextContentControlView
    {
        public InsertRichTextContentControlView(IInsertRichTextContentControlViewModel insertRichTextContentControlViewModel)
        {
            this.InitializeComponent();
            this.DataContext = insertRichTextContentControlViewModel;
            // The window closes once the insert command has finished.
            insertRichTextContentControlViewModel.CloseRequest += delegate { this.Close(); };
        }

        bool? IInsertRichTextContentControlView.ShowDialog()
        {
            return this.ShowDialog();
        }
    }
}
