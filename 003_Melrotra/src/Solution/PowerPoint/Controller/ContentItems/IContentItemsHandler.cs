using System.Xml.Linq;
using Melrotra.PowerPointSmartContent.SmartContentSettings;
using Melrotra.Solution.PowerPoint.Interface;

namespace Melrotra.Solution.PowerPoint.Controller.ContentItems
{
    /// <summary>
    /// Describes a class that is inserting desired content from a Smart Objects file or Smart Content file into a PPT-file
    /// </summary>
    public interface IContentItemsHandler
    {
        /// <summary>
        /// Inserts the items of a holder at the given position.
        /// </summary>
        void InsertContentItems(IContentItemsHolder contentItemsHolder, IPresentation presentation, InsertContentPosition insertPosition);
        /// <summary>
        /// Lets the user pick content in the chooser first.
        /// </summary>
        void InsertContentWithContentChooser(IPresentation presentation);
        /// <summary>
        /// Inserts content as described by the given XML.
        /// </summary>
        void InsertContent(IPresentation presentation, XElement instructionsXml);
    }
}
