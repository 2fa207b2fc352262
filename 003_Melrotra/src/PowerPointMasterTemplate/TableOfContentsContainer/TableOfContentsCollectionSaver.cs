/*
 * Writes the shared table of contents list back into the configuration XML, under a
 * TableOfContentsCollection element of the root. It writes one TableOfContents element per entry,
 * with one child element per property. An existing collection element is emptied and refilled in
 * place, so entries removed from the list disappear and the element keeps its position among the
 * root's children. A missing collection element is created and appended at the end of the root.
 */
using System.Xml.Linq;

using Melrotra.Common;
using Melrotra.Solution;

namespace Melrotra.PowerPointMasterTemplate.TableOfContentsContainer
{
    public class TableOfContentsCollectionSaver : ITableOfContentsCollectionSaver
    {
        #region Private Fields

        private readonly ITableOfContentsCollection tableOfContentsCollection;

        private readonly IModifiableConfigFile configFile;

        #endregion

        #region Constructors

        public TableOfContentsCollectionSaver(ITableOfContentsCollection tableOfContentsCollection,
                                              IModifiableConfigFile configFile)
        {
            this.tableOfContentsCollection = tableOfContentsCollection;
            this.configFile = configFile;
        }

        #endregion

        #region ITableOfContentSaver Members

        /// <summary>
        /// Requires the configuration document to have a root element, because Root is dereferenced
        /// without a check.
        /// </summary>
        public void Save()
        {
            var tableOfContentsCollectionElement = configFile.ConfigFile.Root.Element("TableOfContentsCollection");
            if (tableOfContentsCollectionElement == null)
            {
                tableOfContentsCollectionElement =
                    new XElement("TableOfContentsCollection");
                configFile.ConfigFile.Root.Add(tableOfContentsCollectionElement);
            }
            else
            {
                // Removes all child nodes, including text and comments, but keeps the element
                // itself and its attributes.
                tableOfContentsCollectionElement.Nodes().Remove();
            }

            // Entries are written in list order, which the loader keeps on the way back in.
            foreach (var tableOfContents in tableOfContentsCollection.TableOfContentsList)
            {
                var tableOfContentsElement = 
                    new XElement("TableOfContents");
                // A null property value produces an empty element.
                tableOfContentsElement.Add(new XElement("Id", tableOfContents.Id));
                tableOfContentsElement.Add(new XElement("IdName", tableOfContents.IdName));
                tableOfContentsElement.Add(new XElement("Label", tableOfContents.Label));
                tableOfContentsElement.Add(new XElement("ImageMso", tableOfContents.ImageMso));
                tableOfContentsElement.Add(new XElement("Image", tableOfContents.Image));
                // LINQ to XML writes a bool as true or false, which the loader reads back with
                // GetChildElementValueAsBoolean.
                tableOfContentsElement.Add(new XElement("ShowToc", tableOfContents.ShowToc));
                tableOfContentsElement.Add(new XElement("Layout", tableOfContents.Layout));
                tableOfContentsElement.Add(new XElement("TableOfContentsTitle", tableOfContents.TableOfContentsTitle));
                tableOfContentsElement.Add(new XElement("Insert", tableOfContents.Insert));
                // The enum is written as its name, for example Before, which the loader converts
                // back with ToEnum.
                tableOfContentsElement.Add(new XElement("InsertRelativePosition", tableOfContents.TableOfContentsInsertRelativePosition));
                tableOfContentsElement.Add(new XElement("Level1", tableOfContents.Level1));
                tableOfContentsElement.Add(new XElement("Level2", tableOfContents.Level2));
                tableOfContentsElement.Add(new XElement("Level3", tableOfContents.Level3));
                tableOfContentsElement.Add(new XElement("Level4", tableOfContents.Level4));
                tableOfContentsElement.Add(new XElement("Level5", tableOfContents.Level5));
                tableOfContentsElement.Add(new XElement("ShowPositionIndicatorSlides", tableOfContents.ShowPositionIndicatorSlides));
                tableOfContentsElement.Add(new XElement("UseSeparatePositionIndicatorSlides", tableOfContents.UseSeparatePositionIndicatorSlides));
                tableOfContentsElement.Add(new XElement("PositionIndicatorSlidesLayout", tableOfContents.PositionIndicatorSlidesLayout));
                tableOfContentsElement.Add(new XElement("PositionIndicatorSlidesTitle", tableOfContents.PositionIndicatorSlidesTitle));
                tableOfContentsElement.Add(new XElement("PositionIndicatorSlidesInsertRelativePosition", tableOfContents.PositionIndicatorSlidesInsertRelativePosition));
                tableOfContentsElement.Add(new XElement("PositionIndicatorSlidesLevel1", tableOfContents.PositionIndicatorSlidesLevel1));
                tableOfContentsElement.Add(new XElement("PositionIndicatorSlidesLevel2", tableOfContents.PositionIndicatorSlidesLevel2));
                tableOfContentsElement.Add(new XElement("PositionIndicatorSlidesLevel3", tableOfContents.PositionIndicatorSlidesLevel3));
                tableOfContentsElement.Add(new XElement("PositionIndicatorSlidesLevel4", tableOfContents.PositionIndicatorSlidesLevel4));
                tableOfContentsElement.Add(new XElement("IsSelected", tableOfContents.IsSelected));
                tableOfContentsElement.Add(new XElement("IsExpanded", tableOfContents.IsExpanded));

                // The entry element is appended only after all its children have been built.
                tableOfContentsCollectionElement.Add(tableOfContentsElement);
            }
        }

        #endregion
    }
}
