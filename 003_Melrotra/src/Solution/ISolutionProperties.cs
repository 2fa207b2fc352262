/*
 * Loads solution properties and returns the last selected and default document languages.
 */
namespace Melrotra.Solution
{
	public interface ISolutionProperties
	{
		void Load();
		string GetLastSelectedDocumentLanguage();
		string GetDefaultDocumentLanguage();
	}
}
