/*
 * Sets a language on a set of slides, with the owning presentation passed alongside.
 */
using Melrotra.Solution.PowerPoint.Interface;
using System.Collections.Generic;

namespace Melrotra.Solution.PowerPoint.Controller.Language
{
    public interface ILanguageHandler
    {
        void SetPresentationLanguageOnSlides(IEnumerable<ISlide> slides, IPresentation presentation);
    }
}
