/*
 * Answers, for each presentation, whether the solution's theme definition is used and whether
 * theme selectors are shown.
 */
using Melrotra.Solution.PowerPoint.Interface;

namespace Melrotra.Solution.ContentConfiguration
{
	public interface IContentThemesHandler
	{
		bool UseSolutionThemeDefinition(IPresentation presentation);
		bool ShowThemeSelectors(IPresentation presentation);
	}
}
