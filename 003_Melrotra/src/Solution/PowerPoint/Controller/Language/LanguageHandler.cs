/*
 * Applies the presentation's language LCID to every shape on the given slides, reading the LCID
 * once and calling SetLanguage on each shape of each slide.
 */
using System.Collections.Generic;
using System.Linq;
using Melrotra.Office.Interface;
using Melrotra.Solution.PowerPoint.Interface;

namespace Melrotra.Solution.PowerPoint.Controller.Language
{
    public class LanguageHandler : ILanguageHandler
    {
        public void SetPresentationLanguageOnSlides(IEnumerable<ISlide> slides, IPresentation presentation)
        {
            var languageLcid = presentation.GetLanguageLcid();
            foreach (var shape in slides.SelectMany(slide => slide.Shapes))
            {
                shape.SetLanguage(languageLcid);
            }
        }
    }
}
