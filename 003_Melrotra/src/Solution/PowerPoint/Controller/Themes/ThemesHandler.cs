 /*
  * Applies themes from the themes list to presentations, slides and shapes. A theme definition is
  * a set of theme file paths. Its first file is applied to slides and sets the page size, all of
  * its files supply colors, and the concatenated file names form a tag stored on slides and
  * shapes. The reapply path sorts slides by tag: slides whose tag matches an available slide theme
  * get it re-applied, and all others get the first default theme. Definitions are picked by their
  * position in the dictionary's Values.
  */
 using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Melrotra.Common;
using Melrotra.Solution.PowerPoint.Interface;
using Melrotra.Theme.Facade;

namespace Melrotra.Solution.PowerPoint.Controller.Themes
{
	public class ThemesHandler : IThemesHandler
	{
		internal const char ThemeGroupSeparator = ';';
		/// <summary>
		/// Splits a theme id into its individual theme file names.
		/// </summary>
		internal const char ThemeSeparator = '|';

		private readonly IOfficeThemeFacade officeThemeFacade;
		private readonly IThemeColorsHandler themeColorsHandler;
		private readonly IFileSystemHandler fileSystemHandler;
		private readonly ILegacyLogger logger;
		private readonly IThemesList themesList;
		private readonly IThemesReader themesReader;

		public ThemesHandler
		(
			IThemesList themesList,
			IOfficeThemeFacade officeThemeFacade,
			IThemeColorsHandler themeColorsHandler,
			IFileSystemHandler fileSystemHandler,
			IThemesReader themesReader,
			ILegacyLogger logger)
		{
			this.themesList = themesList;
			this.officeThemeFacade = officeThemeFacade;
			this.themeColorsHandler = themeColorsHandler;
			this.fileSystemHandler = fileSystemHandler;
			this.themesReader = themesReader;
			this.logger = logger;
		}

		public void ApplyThemeToPresentation(IEnumerable<ISlide> slides, IPresentation presentation, string themeDefinitionType, int themeIndex, bool applyToShapes)
		{
			var firstPath = GetFirstThemePath(presentation, themeDefinitionType, themeIndex);
			if (!string.IsNullOrEmpty(firstPath) && fileSystemHandler.FileExists(firstPath))
			{
				// Applies the presentation-level theme only when the file exists. Afterwards every
				// slide of the presentation gets the same theme.
				presentation.ApplyTheme(firstPath);
			}

			ApplyThemeToSlides(presentation.Slides, presentation, themeDefinitionType, themeIndex, applyToShapes);
		}

		public void ApplyThemeToSlides(IEnumerable<ISlide> slides, IPresentation presentation, string themeDefinitionType, int themeIndex, bool applyToShapes)
		{
			var firstPath = GetFirstThemePath(presentation, themeDefinitionType, themeIndex);
			if (string.IsNullOrEmpty(firstPath))
			{
				return;
			}

			if (!fileSystemHandler.FileExists(firstPath))
			{
				logger.Warn(string.Format("Theme file could not be found: {0}", firstPath));
				return;
			}

			var slideSize = themesReader.GetSlideSize(firstPath);
			// The page size comes from the first theme file and is set before the slides are
			// themed.
			presentation.SetupPages(slideSize.HeightInPoints, slideSize.WidthInPoints);

			// Uses the same Values position as GetFirstThemePath, which already confirmed that the
			// index exists.
			var themeColors = themeColorsHandler.GetThemeColors(this.themesList.GetList(themeDefinitionType, presentation).Values.ElementAt(themeIndex));

			var themeId = themesList.GetThemeId(presentation, themeDefinitionType, themeIndex);
			// The tag is the concatenated file names of the theme id, e.g. "a.thmx|b.thmx" gives
			// "a.thmxb.thmx". The design is stored under it too, since reapplying looks the design
			// up by the slide's tag.
			var themeTag = GetThemeTagFromThemeDefinition(themeId.Split(ThemeSeparator));
			foreach (var slide in slides)
			{
				slide.ApplyTheme(themeTag, firstPath, presentation);
				slide.ThemeTag = themeTag;
				// Shapes keep their colors unless requested, and on that path they also keep their
				// old tag.
				if (applyToShapes)
				{
					ApplyThemeToShapes(slide.Shapes, presentation, themeColors, themeId);
				}
			}
		}

		public void UpdateSlidesThemeReapplyExisting(IEnumerable<ISlide> slides, IPresentation presentation, string[] slideThemeDefinition, string[] objectThemeDefinition, string defaultThemeDefinition)
		{
			ApplyDefaultThemeAndReapplyCurrentThemeIfRequired(
				slides,
				presentation,
				true,
				slideThemeDefinition,
				objectThemeDefinition,
				defaultThemeDefinition);
		}

		/// <summary>
		/// Returns early when neither slide nor object themes exist. When only object themes exist,
		/// the slide loop below selects nothing.
		/// </summary>
		private void ApplyDefaultThemeAndReapplyCurrentThemeIfRequired(IEnumerable<ISlide> slides, IPresentation presentation, bool reapplyCurrentThemes, IEnumerable<string> slideThemeDefinition, IEnumerable<string> objectThemeDefinition, string defaultThemeDefinition)
		{
			var avaliableSlideThemes = GetAvaliableSlideThemesList(presentation, slideThemeDefinition);
			var avaliableObjectThemes = GetAvaliableObjectThemesList(presentation, avaliableSlideThemes, objectThemeDefinition);
			if (!avaliableSlideThemes.Any() && !avaliableObjectThemes.Any())
			{
				return;
			}

			var unsupportedSlideThemes = new List<ISlide>();
			var slidesToUpdate = new List<ISlide>();
			foreach (var slide in slides)
			{
				if (avaliableSlideThemes.Any())
				{
					// A slide's ThemeTag must equal a key of concatenated file names. Slides with
					// an unknown or empty tag fall back to the default.
					if (!avaliableSlideThemes.ContainsKey(slide.ThemeTag))
					{
						unsupportedSlideThemes.Add(slide);
					}
					else if (reapplyCurrentThemes)
					{
						slidesToUpdate.Add(slide);
					}
				}
			}

			if (reapplyCurrentThemes && slidesToUpdate.Any())
			{
				foreach (var slide in slidesToUpdate)
				{
					// Re-applies the first file of the definition that matches the slide's
					// existing tag.
					slide.ApplyTheme(slide.ThemeTag, avaliableSlideThemes[slide.ThemeTag].FirstOrDefault(), presentation);
				}
			}

			if (unsupportedSlideThemes.Any())
			{
				// Falls back to the first default definition (position 0) and leaves shapes
				// untouched.
				ApplyThemeToSlides(unsupportedSlideThemes, presentation, defaultThemeDefinition, 0, false);
			}
		}

		private bool ApplySlideDesignFromSourceSlideIfAvailable(ISlide destinationSlide, IPresentation presentation, int sourceSlideindex)
		{
			// sourceSlideindex is 1-based, so 1 means the first slide.
			var sourceSlide = presentation.Slides.ElementAt(sourceSlideindex - 1);
			if (!string.IsNullOrEmpty(sourceSlide.ThemeTag))
			{
				destinationSlide.Design = sourceSlide.Design;
				var themeTag = destinationSlide.Design.ThemeId;
				var themeFileSet = themeTag.Split(ThemeSeparator).ToList();
				var themeColors = this.themeColorsHandler.GetThemeColors(themeFileSet);
				ApplyThemeToShapes(destinationSlide.Shapes, presentation, themeColors, themeTag);
				return true;
			}

			return false;
		}

		private void ApplyThemeToShapes(IEnumerable<IShape> shapes, IPresentation presentation, IList<Color> themeColors, string themeId)
		{
			foreach (var shape in shapes)
			{
				var mergedThemeDefinitions = new List<string>();

				// Rebuilt for each shape from the fixed type lists. Object themes override slide
				// themes that share a tag.
				var avaliableObjectThemes = GetAvaliableObjectThemesList(presentation, GetAvaliableSlideThemesList(presentation, GetSlideThemeDefinitionList()), GetObjectThemeDefinitionList());
				if (avaliableObjectThemes.ContainsKey(shape.ThemeTag))
				{
					mergedThemeDefinitions.AddRange(avaliableObjectThemes[shape.ThemeTag]);
				}

				var themeColorsForShape = themeColorsHandler.GetThemeColors(mergedThemeDefinitions);
				// A shape whose tag matches no theme gets an empty shape-specific color list next
				// to the slide theme colors.
				shape.SetColors(themeColors, themeColorsForShape);
				// Re-tags the shape with the current theme id so later lookups find it.
				shape.ThemeTag = GetThemeTagFromThemeDefinition(themeId.Split(ThemeSeparator));
			}
		}

		private string GetFirstThemePath(IPresentation presentation, string themeDefinitionType, int themeIndex)
		{
			var themes = this.themesList.GetList(themeDefinitionType, presentation);
			// An index past the end returns empty. With 3 themes, index 3 fails because 3 < 4.
			if (themes.Count < themeIndex + 1)
			{
				return string.Empty;
			}

			var firstOrDefault = themes.Values.ElementAt(themeIndex).FirstOrDefault();
			// An empty definition also gives an empty path, which callers treat as no theme.
			return firstOrDefault ?? string.Empty;
		}

		private IDictionary<string, IEnumerable<string>> GetAvaliableThemesList(IEnumerable<string> themeDefinitionTypes, IPresentation presentation)
		{
			var avaliableThemesList = new Dictionary<string, IEnumerable<string>>();
			foreach (var themeDefinitionType in themeDefinitionTypes)
			{
				var themeDefinitions = themesList.GetList(themeDefinitionType, presentation).Values;
				foreach (var themeDefinition in themeDefinitions)
				{
					var themeTag = GetThemeTagFromThemeDefinition(themeDefinition);
					// When two definitions give the same tag, the first in type order and then in
					// value order is kept.
					if (!avaliableThemesList.ContainsKey(themeTag))
					{
						avaliableThemesList.Add(themeTag, themeDefinition);
					}
				}
			}

			return avaliableThemesList;
		}

		private IDictionary<string, IEnumerable<string>> GetAvaliableObjectThemesList(IPresentation presentation, IEnumerable<KeyValuePair<string, IEnumerable<string>>> avaliableSlideThemes, IEnumerable<string> themeDefinitionTypes)
		{
			var avaliableObjectThemes = GetAvaliableThemesList(themeDefinitionTypes, presentation);
			// Adds only the slide themes whose tag is not already an object theme.
			var slideOnlyThemes = avaliableSlideThemes.Where(avaliableSlideTheme => !avaliableObjectThemes.ContainsKey(avaliableSlideTheme.Key));
			foreach (var avaliableSlideTheme in slideOnlyThemes)
			{
				avaliableObjectThemes.Add(avaliableSlideTheme);
			}

			return avaliableObjectThemes;
		}

		private IDictionary<string, IEnumerable<string>> GetAvaliableSlideThemesList(IPresentation presentation, IEnumerable<string> themeDefinitionTypes)
		{
			return GetAvaliableThemesList(themeDefinitionTypes, presentation);
		}

		private string GetThemeTagFromThemeDefinition(IEnumerable<string> themeFileSet)
		{
			// File names are joined with no separator, and an empty set gives an empty string.
			return themeFileSet.Aggregate(string.Empty, (current, themeFile) => current + fileSystemHandler.GetFileName(themeFile));
		}

		private IEnumerable<string> GetObjectThemeDefinitionList()
		{
			string[] result = { "ObjectThemeDefinition" };
			return result;
		}

		private IEnumerable<string> GetSlideThemeDefinitionList()
		{
			// This order decides which definition wins when tags are duplicated in
			// GetAvaliableThemesList.
			string[] result = { "DefaultThemeDefinition", "PresentationThemeDefinition", "SlideThemeDefinition" };
			return result;
		}
	}
}
