using Melrotra.Solution.PowerPoint.Interface;

namespace Melrotra.Solution.PowerPoint.Controller.Content
{
    /// <summary>
    /// Describes the class that compiles content from the content tagged with Expressions in the PPT file
    /// </summary>
    /// <seealso cref="PowerPoint.Controller.ContentItems.IContentItemsHandler"/>
    public interface IContentHandler
    {
        /// <summary>
        /// Processes the expressions on the presentation.
        /// </summary>
        /// <param name="presentation">The presentation.</param>
        void ProcessExpressionsOnPresentation(IPresentation presentation);

        /// <summary>
        /// Processes the expressions on the slides contained in the presentation and updates the PPT content.
        /// </summary>
        /// <param name="slides">The slides.</param>
        /// <param name="presentation">The presentation.</param>
        void ProcessExpressionsOnSlides(System.Collections.Generic.IEnumerable<ISlide> slides, IPresentation presentation);
    }
}
