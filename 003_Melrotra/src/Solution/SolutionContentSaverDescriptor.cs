/*
 * Bundles a content saver with the caption and image path that label it; all three properties
 * start unset.
 */
namespace Melrotra.Solution
{
    public class SolutionContentSaverDescriptor
    {
        #region Public Properties

        public ISolutionContentSaver Saver { get; set; }

        public string Text { get; set; }

        public string ImageSource { get; set; }
        #endregion

        #region Constructors and Destructors
        public SolutionContentSaverDescriptor() { }
        #endregion
    }
}
