/*
 * Writes custom XML parts into the given Word template document.
 */
using Melrotra.Solution.Word.Api;

namespace Melrotra.Solution.Components.DataEndpointMapping
{
	public interface ICustomXmlPartsToWordTemplateSaver
	{
		void SaveTo(IApiDocument wordTemplate);
	}
}
