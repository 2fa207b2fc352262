/*
 * Bundles a content loader with the caption and image path that label it.
 */
namespace Melrotra.Solution
{
    public class SolutionContentLoaderDescriptor
    {
        #region Public Properties

        public string Text { get; set; }

        public string ImageSource { get; set; }

        public ISolutionContentLoader Loader { get; set; }
        #endregion
    }
}
