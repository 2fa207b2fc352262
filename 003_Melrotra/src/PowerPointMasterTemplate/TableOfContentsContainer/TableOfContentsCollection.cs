using System.Collections.Generic;
using System.Linq;

using Melrotra.Validation.Descriptors;

namespace Melrotra.PowerPointMasterTemplate.TableOfContentsContainer
{
    /// <summary>
    /// Holds the table-of-contents list and three uniqueness checks over it. The module binds this
    /// as a singleton, so the loader, the saver and other users share one list.
    /// </summary>
    public class TableOfContentsCollection: ITableOfContentsCollection
    {
        public TableOfContentsCollection()
        {
            TableOfContentsList = new List<ITableOfContents>();
            // Each descriptor reads TableOfContentsList through a lambda. If the list is replaced
            // through its setter, the checks follow the new list.
            UniqueTableOfContentsIdsDescriptor = 
                new UniqueElementsDescriptor(() => TableOfContentsList.Select(tableOfContents => tableOfContents.Id));
            UniqueTableOfContentsIdNamesDescriptor = 
                new UniqueElementsDescriptor(() => TableOfContentsList.Select(tableOfContents => tableOfContents.IdName));
            UniqueTableOfContentsLabelsDescriptor = 
                new UniqueElementsDescriptor(() => TableOfContentsList.Select(tableOfContents => tableOfContents.Label));
        }

        #region ITableOfContentsCollection Members

        public IList<ITableOfContents> TableOfContentsList
        {
            get; 
            set;
        }
        
        /// <summary>
        /// Describes a "unique elements descriptor" for items in <see cref="TableOfContentsList"/> 
        /// Property <see cref="ITableOfContents.Id"/>.
        /// </summary>
        public IDomValidationDescriptor UniqueTableOfContentsIdsDescriptor
        {
            get;
            private set;
        }

        /// <summary>
        /// Describes a "unique elements descriptor" for items in <see cref="TableOfContentsList"/> 
        /// Property <see cref="ITableOfContents.IdName"/>.
        /// </summary>
        public IDomValidationDescriptor UniqueTableOfContentsIdNamesDescriptor
        {
            get;
            private set;
        }

        /// <summary>
        /// Describes a "unique elements descriptor" for items in <see cref="TableOfContentsList"/> 
        ///  Property <see cref="ITableOfContents.Label"/>.
        /// </summary>
        public IDomValidationDescriptor UniqueTableOfContentsLabelsDescriptor
        {
            get;
            private set;
        }

        #endregion
    }
}
