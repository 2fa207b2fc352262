/*
 * Holds the editable state of one page setup node: paper size and orientation with their
 * display-text dictionaries, the image source, horizontal and vertical placement, and its output
 * profile entries. The constructor creates the three collections empty, and their setters are
 * private, so callers fill them rather than replace them.
 */
using System;
using System.Collections.Generic;
using Melrotra.Solution.Word;

namespace Melrotra.Components.PictureConfiguration
{
    /// <summary>
    /// A picture's placement for one paper size and orientation, a leaf of the tree; the texts of
    /// the paper sizes and orientations are filled by the factory.
    /// </summary>
    [Serializable]
    public class PageSetupSpecificViewModel : PictureItemViewModel, IPageSetupSpecificViewModel
    {
        public PageSetupSpecificViewModel()
        {
            this.PaperSizes = new Dictionary<PaperSize, string>();
            this.Orientations = new Dictionary<Orientation, string>();
            this.OutputProfileSpecificViewModels = new List<IOutputProfileSpecificViewModel>();
        }

        public IDictionary<PaperSize, string> PaperSizes { get; private set; }

        public PaperSize PaperSize { get; set; }

        public IDictionary<Orientation, string> Orientations { get; private set; }

        public Orientation Orientation { get; set; }

        public string Source { get; set; }

        public HorizontalRelativeTo HorizontalRelativeTo { get; set; }

        public HorizontalAlignment HorizontalPositionAlignmnent { get; set; }

        /// <summary>
        /// The position as text of value and unit; PageSetupSpecificContainerPresenter converts it
        /// with CreateString and ParseString.
        /// </summary>
        public string HorizontalPositionValueAndUnit { get; set; }

        public VerticalRelativeTo VerticalRelativeTo { get; set; }

        public VerticalAlignment VerticalPositionAlignmnent { get; set; }

        public string VerticalPositionValueAndUnit { get; set; }

        /// <summary>
        /// Filled on Show and read on Save by OutputProfileSpecificContainerPresenter, in list
        /// order.
        /// </summary>
        public ICollection<IOutputProfileSpecificViewModel> OutputProfileSpecificViewModels { get; private set; }

        public override bool CanHaveChildren
        {
            get { return false; }
        }
    }
}
