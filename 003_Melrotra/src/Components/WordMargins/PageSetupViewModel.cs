using System;
using System.Collections.Generic;
using Melrotra.Localization.Engine;
using Melrotra.Solution.Components;
using Melrotra.Solution.Word;

namespace Melrotra.Components.WordMargins
{
    /// <summary>
    /// A page setup: paper size and orientation chosen from their texts, margins and distances as
    /// text with their unit, e.g. "2.5 cm".
    /// </summary>
    [Serializable]
    public class PageSetupViewModel : MarginItemViewModel, IPageSetupViewModel
    {
        /// <summary>
        /// The texts are taken in the user's language when the view model is made.
        /// </summary>
        public PageSetupViewModel(ILocalizationDictionary localizationDictionary)
        {
            this.PaperSizes = new Dictionary<PaperSize, string>();
            this.PaperSizes.PopulateWithPaperSize(localizationDictionary);
            this.Orientations = new Dictionary<Orientation, string>();
            this.Orientations.PopulateWithOrientation(localizationDictionary);
        }

        public IDictionary<PaperSize, string> PaperSizes { get; private set; }

        public PaperSize PaperSize { get; set; }

        public IDictionary<Orientation, string> Orientations { get; private set; }

        public Orientation Orientation { get; set; }

        public string TopMargin { get; set; }

        public string LeftMargin { get; set; }

        public string RightMargin { get; set; }

        public string BottomMargin { get; set; }

        public string Gutter { get; set; }

        public string HeaderDistance { get; set; }

        public string FooterDistance { get; set; }

        public override bool CanHaveChildren
        {
            get
            {
                return false;
            }
        }
    }
}
