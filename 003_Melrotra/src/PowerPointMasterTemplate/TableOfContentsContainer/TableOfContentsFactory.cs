/*
 * Creates table of contents entries; each call returns a new TableOfContents with its constructor
 * defaults.
 */
namespace Melrotra.PowerPointMasterTemplate.TableOfContentsContainer
{
    public class TableOfContentsFactory: ITableOfContentsFactory
    {
        #region ITableOfContentsFactory Members

        public ITableOfContents CreateTableOfContents()
        {
            return new TableOfContents();
        }

        #endregion
    }
}
