/*
 * Creates one new table of contents settings instance for the collection.
 */
namespace Melrotra.PowerPointMasterTemplate.TableOfContentsContainer
{
	public interface ITableOfContentsFactory
	{
		ITableOfContents CreateTableOfContents();
	}
}
