using Melrotra.Solution;

namespace Melrotra.PowerPointSmartContent
{
	/// <summary>
	/// A PowerPoint smart content package (.opct): content items per language and the smart content
	/// settings in its configuration file.
	/// </summary>
	public interface IPowerPointSmartContentFile : IContentItemsHolder
	{
	}
}
