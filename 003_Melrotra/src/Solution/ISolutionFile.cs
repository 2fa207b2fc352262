/*
 * A solution XML file that can report pending changes.
 */
namespace Melrotra.Solution
{
	public interface ISolutionFile : ISolutionXmlFile
	{
		bool HasChanges();
	}
}
