/*
 * Rebuilds the shared table of contents list from the configuration XML. It clears the list, then
 * creates one entry through the factory for each TableOfContents child of the root's
 * TableOfContentsCollection element and fills it from child elements. Because clearing comes
 * first, a missing root or collection element leaves the list empty rather than keeping old
 * entries. The element names match those TableOfContentsCollectionSaver writes, so a save followed
 * by a load restores the same values in the same order.
 */
using System.Xml.Linq;

using Melrotra.Common;
using Melrotra.Solution;

namespace Melrotra.PowerPointMasterTemplate.TableOfContentsContainer
{
    public class TableOfContentsCollectionLoader : ITableOfContentsCollectionLoader
    {
        #region Private Fields

        /// <summary>
        /// Filled by Load. The module binds it as a singleton, so every consumer resolved from the
        /// same kernel, including the saver, sees this list.
        /// </summary>
        private readonly ITableOfContentsCollection tableOfContentsCollection;

        /// <summary>
        /// Produces each new entry, so fields not set below keep the constructor defaults.
        /// </summary>
        private readonly ITableOfContentsFactory tableOfContentsFactory;

        /// <summary>
        /// Source of the configuration XML read in Load.
        /// </summary>
        private readonly IModifiableConfigFile configFile;

        #endregion

        #region Constructors

        public TableOfContentsCollectionLoader(ITableOfContentsCollection tableOfContentsCollection,
                                               ITableOfContentsFactory tableOfContentsFactory,
                                               IModifiableConfigFile configFile)
        {
            this.tableOfContentsCollection = tableOfContentsCollection;
            this.tableOfContentsFactory = tableOfContentsFactory;
            this.configFile = configFile;
        }

        #endregion

        #region ITableOfContentsCollectionLoader Members

        /// <summary>
        /// Clearing before any check means a document without a root, or without a collection
        /// element, yields an empty list.
        /// </summary>
        public void Load()
        {
            tableOfContentsCollection.TableOfContentsList.Clear();

            // Root is null when the document has no root element.
            var root = configFile.ConfigFile.Root;
            if (root == null)
                return;

            var tableOfContentsCollectionElement = root.Element("TableOfContentsCollection");
            if (tableOfContentsCollectionElement == null)
                return;

            // Takes only direct children named TableOfContents, in document order, and ignores any
            // other elements. The list order therefore follows the file, and the saver writes
            // entries back in list order.
            foreach (var tableOfContentsElement in tableOfContentsCollectionElement.Elements("TableOfContents"))
            {
                LoadTableOfContents(tableOfContentsElement);
            }
        }
        
        /// <summary>
        /// Loads the table of contents.
        /// </summary>
        /// <param name="tableOfContentsXml">The table of contents xml.</param>
        private void LoadTableOfContents(XElement tableOfContentsXml)
        {
            // Each entry starts from the factory's defaults before the XML values are applied.
            var tableOfContents = tableOfContentsFactory.CreateTableOfContents();     
            tableOfContents.Id =                                                  
                tableOfContentsXml.GetChildElementValueAsString("Id");
            tableOfContents.IdName =                                              
                tableOfContentsXml.GetChildElementValueAsString("IdName");
            tableOfContents.Label =                                               
                tableOfContentsXml.GetChildElementValueAsString("Label");
            tableOfContents.ImageMso =                                            
                tableOfContentsXml.GetChildElementValueAsString("ImageMso");
            tableOfContents.Image =                                               
                tableOfContentsXml.GetChildElementValueAsString("Image");
            // ShowToc is the only flag read with true as its default; the other four flags default
            // to false.
            tableOfContents.ShowToc =                                             
                tableOfContentsXml.GetChildElementValueAsBoolean("ShowToc", true);
            tableOfContents.Layout =                                              
                tableOfContentsXml.GetChildElementValueAsString("Layout");
            tableOfContents.TableOfContentsTitle =                                
                tableOfContentsXml.GetChildElementValueAsString("TableOfContentsTitle");
            tableOfContents.Insert =                                              
                tableOfContentsXml.GetChildElementValueAsString("Insert");
            // The element is named InsertRelativePosition, not after the property, and must match
            // the name the saver writes. Before is given to ToEnum as the fallback.
            tableOfContents.TableOfContentsInsertRelativePosition =               
                tableOfContentsXml.GetChildElementValueAsString("InsertRelativePosition").ToEnum<RelativePosition>(RelativePosition.Before);
            tableOfContents.Level1 =                                              
                tableOfContentsXml.GetChildElementValueAsString("Level1");
            tableOfContents.Level2 =                                              
                tableOfContentsXml.GetChildElementValueAsString("Level2");
            tableOfContents.Level3 =                                              
                tableOfContentsXml.GetChildElementValueAsString("Level3");
            tableOfContents.Level4 =                                              
                tableOfContentsXml.GetChildElementValueAsString("Level4");
            tableOfContents.Level5 =                                              
                tableOfContentsXml.GetChildElementValueAsString("Level5");
            tableOfContents.ShowPositionIndicatorSlides =                         
                tableOfContentsXml.GetChildElementValueAsBoolean("ShowPositionIndicatorSlides", false);
            tableOfContents.UseSeparatePositionIndicatorSlides =                  
                tableOfContentsXml.GetChildElementValueAsBoolean("UseSeparatePositionIndicatorSlides", false);
            tableOfContents.PositionIndicatorSlidesLayout =                       
                tableOfContentsXml.GetChildElementValueAsString("PositionIndicatorSlidesLayout");
            tableOfContents.PositionIndicatorSlidesTitle =                       
                tableOfContentsXml.GetChildElementValueAsString("PositionIndicatorSlidesTitle");
            // Read like the other position, with Before as the fallback.
            tableOfContents.PositionIndicatorSlidesInsertRelativePosition =           
                tableOfContentsXml.GetChildElementValueAsString("PositionIndicatorSlidesInsertRelativePosition").ToEnum<RelativePosition>(RelativePosition.Before);
            tableOfContents.PositionIndicatorSlidesLevel1 =                       
                tableOfContentsXml.GetChildElementValueAsString("PositionIndicatorSlidesLevel1");
            tableOfContents.PositionIndicatorSlidesLevel2 =                       
                tableOfContentsXml.GetChildElementValueAsString("PositionIndicatorSlidesLevel2");
            tableOfContents.PositionIndicatorSlidesLevel3 =                       
                tableOfContentsXml.GetChildElementValueAsString("PositionIndicatorSlidesLevel3");
            tableOfContents.PositionIndicatorSlidesLevel4 =                       
                tableOfContentsXml.GetChildElementValueAsString("PositionIndicatorSlidesLevel4");
            // The view flags are restored as well, defaulting to false.
            tableOfContents.IsSelected =                                          
                tableOfContentsXml.GetChildElementValueAsBoolean("IsSelected", false);
            tableOfContents.IsExpanded =                                          
                tableOfContentsXml.GetChildElementValueAsBoolean("IsExpanded", false);

            // The entry is added only after all its fields have been assigned.
            tableOfContentsCollection.TableOfContentsList.Add(tableOfContents);
        }

        #endregion
    }
}
