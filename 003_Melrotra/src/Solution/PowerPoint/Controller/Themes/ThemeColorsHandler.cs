 /*
  * Collects the color palettes of a set of theme files into one list and caches each palette by
  * its resolved path. Palettes are appended in input order and duplicates are kept. For example,
  * files A then B give A's colors followed by B's. An empty input gives an empty list.
  */
 using System.Collections.Generic;
using System.Drawing;
using Melrotra.Solution.DataItemContainer;
using Melrotra.Theme.Facade;

namespace Melrotra.Solution.PowerPoint.Controller.Themes
{
	public class ThemeColorsHandler : IThemeColorsHandler
	{
		private readonly ISolutionFilePathResolver solutionFilePathResolver;
		private readonly IOfficeThemeFacade officeThemeFacade;
		/// <summary>
		/// Keyed by resolved path, so two names that resolve to one file share an entry. Entries
		/// are never removed or refreshed.
		/// </summary>
		private readonly IDictionary<string, IList<Color>> themeColorCache;

		public ThemeColorsHandler(ISolutionFilePathResolver solutionFilePathResolver, IOfficeThemeFacade officeThemeFacade)
		{
			this.solutionFilePathResolver = solutionFilePathResolver;
			this.officeThemeFacade = officeThemeFacade;
			this.themeColorCache = new Dictionary<string, IList<Color>>();
		}

		public IList<Color> GetThemeColors(IEnumerable<string> themeFiles)
		{
			var colors = new List<Color>();
			foreach (var themeFile in themeFiles)
			{
				var resolvedThemeFile = solutionFilePathResolver.Resolve(themeFile);
				if (!themeColorCache.ContainsKey(resolvedThemeFile))
				{
					themeColorCache.Add(resolvedThemeFile, officeThemeFacade.GetColorPaletteFromTheme(resolvedThemeFile));
				}

				// Copies the cached colors into a new list, so the caller never holds the cached
				// list itself.
				colors.AddRange(themeColorCache[resolvedThemeFile]);
			}

			return colors;
		}
	}
}
