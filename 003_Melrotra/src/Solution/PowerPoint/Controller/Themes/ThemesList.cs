/*
 * Builds and caches, per theme definition type, a map from each theme entry to its resolved theme
 * file paths for a presentation. The definition string comes either from the injected
 * solution-level definition or from the presentation's own configuration XML. Its expressions are
 * resolved against the presentation, then it is split on ';' into entries and on '|' into paths.
 * GetList rebuilds the cached map for a type on every call, while GetThemeId only reads that
 * cache, so GetList must run first for the same type.
 */
using System.Collections.Generic;
using System.Linq;
using Ninject;
using Melrotra.Common;
using Melrotra.Common.StringExtensions;
using Melrotra.Office.Controller.Expressions;
using Melrotra.Solution.ContentConfiguration;
using Melrotra.Solution.DataItemContainer;
using Melrotra.Solution.PowerPoint.Interface;
using Melrotra.Solution.ThemeDefinitionContainer;

namespace Melrotra.Solution.PowerPoint.Controller.Themes
{
    public class ThemesList : IThemesList
    {
        private readonly ILegacyLogger logger;
        private readonly IFileSystemHandler fileSystemHandler;
        private readonly ISolutionFilePathResolver solutionFilePathResolver;
        private readonly IExpressionResolver expressionResolver;
        private readonly IContentThemesHandler contentThemesHandler;
        private readonly IThemeDefinitionToInstanceLoader themeDefinitionToInstanceLoader;
        private readonly IThemeDefinition themeDefinition;
        /// <summary>
        /// Cache keyed by definition type. Each inner key is the raw entry text, such as
        /// "Dark|DarkAlt", mapped to its resolved paths. A rebuild replaces the whole map for a
        /// type rather than merging into it.
        /// </summary>
        private readonly IDictionary<string, IDictionary<string, IList<string>>> themesList;

        public ThemesList([Named("SolutionThemeDefinitionBinding")] IThemeDefinition themeDefinition,
                          IThemeDefinitionToInstanceLoader themeDefinitionToInstanceLoader,
                          IContentThemesHandler contentThemesHandler,
                          IExpressionResolver expressionResolver,
                          ISolutionFilePathResolver solutionFilePathResolver,
                          IFileSystemHandler fileSystemHandler,
                          ILegacyLogger logger)
        {
            this.themeDefinition = themeDefinition;
            this.themeDefinitionToInstanceLoader = themeDefinitionToInstanceLoader;
            this.contentThemesHandler = contentThemesHandler;
            this.expressionResolver = expressionResolver;
            this.solutionFilePathResolver = solutionFilePathResolver;
            this.fileSystemHandler = fileSystemHandler;
            this.logger = logger;
            themesList = new Dictionary<string, IDictionary<string, IList<string>>>();
        }

        /// <summary>
        /// Always rebuilds before returning, so changes in the presentation or the definition show
        /// up. The caller receives the cached dictionary instance itself.
        /// </summary>
        public IDictionary<string, IList<string>> GetList(
            string themeDefinitionType, 
            IPresentation presentation)
        {
            UpdateThemesList(themeDefinitionType, presentation);
            return themesList[themeDefinitionType];
        }

        /// <summary>
        /// Reads the map built by the most recent GetList for this type and does not use
        /// presentation. Without a prior GetList the type lookup throws KeyNotFoundException, and
        /// an index outside the key count throws ArgumentOutOfRangeException from ElementAt.
        /// </summary>
        public string GetThemeId(
            IPresentation presentation,
            string themeDefinitionType, 
            int themeIndex)
        {
            return themesList[themeDefinitionType].Keys.ElementAt(themeIndex);
        }

        private void UpdateThemesList(
            string themeDefinitionType,
            IPresentation presentation)
        {
            // The old map is removed first so that the Add at the end succeeds, since
            // Dictionary.Add throws on an existing key.
            if (themesList.ContainsKey(themeDefinitionType))
            {
                themesList.Remove(themeDefinitionType);
            }

            var list = this.GetThemeFilesList(presentation, themeDefinitionType);
            var themesFilesList = new Dictionary<string, IList<string>>();
            
            foreach (var item in list)
            {
                // Every path of the entry is resolved, but only the first one is checked on disk.
                var themes =
                    item.Value
                    .Select(theme => solutionFilePathResolver.Resolve(theme)).ToList();
                if (!themes.Any())
                {
                    continue;
                }

                // Example: entry "Dark|DarkAlt" is kept with both resolved paths when the resolved
                // Dark file exists. Otherwise it is logged as a warning and left out of the list.
                if (fileSystemHandler.FileExists(themes.First()))
                {
                    themesFilesList.Add(item.Key, themes);
                    continue;
                }

                logger.Warn(string.Format("Theme file could not be found: {0}", themes.First()));
            }
            
            themesList.Add(themeDefinitionType, themesFilesList);
        }

        private IEnumerable<KeyValuePair<string, IList<string>>> GetThemeFilesList(
            IPresentation presentation,
            string themeDefinitionType)
        {
            var themesFilesList = new Dictionary<string, IList<string>>();
            var themeListString = this.GetThemeListString(presentation, themeDefinitionType);

            // An empty definition yields no entries, so the type ends up with an empty map.
            if (themeListString.Length > 0)
            {
                var themeDefinitionList = themeListString.Split(';');

                // Example: "Dark|DarkAlt;Light;Light" gives "Dark|DarkAlt" -> [Dark, DarkAlt] and
                // "Light" -> [Light]. The repeated "Light" is skipped because keys are whole entry
                // strings.
                foreach (var item in themeDefinitionList)
                {
                    if (themesFilesList.Keys.Contains(item))
                    {
                        continue;
                    }

                    themesFilesList.Add(item, item.Split('|').ToList());
                }
            }
            return themesFilesList;
        }

        private string GetThemeListString(IPresentation presentation, string themeDefinitionType)
        {
            string themeDefinitionString;
            // The handler decides per presentation whether the solution-wide definition or the
            // presentation's embedded one applies. Either way the text passes through expression
            // resolution before it is split.
            if (contentThemesHandler.UseSolutionThemeDefinition(presentation))
            {
                themeDefinitionString = GetThemeDefinition(themeDefinition, themeDefinitionType);
            }
            else
            {
                themeDefinitionString = this.LoadThemeDefinitionFromMasterTemplate(presentation, themeDefinitionType);
            }

            return this.expressionResolver.ResolveExpressionInText(themeDefinitionString, presentation);
        }

        private string LoadThemeDefinitionFromMasterTemplate(IPresentation presentation, string themeDefinitionType)
        {
            var themeDefinitionString = string.Empty;
            var melrotraConfigurationString = presentation.GetMelrotraConfiguration();

            // Configuration that is not XML leaves the definition empty. Otherwise the XML is
            // expected to have a MasterTemplateConfiguration root holding a ThemeDefinition
            // element, which the loader turns into an IThemeDefinition.
            if (melrotraConfigurationString.IsXml())
            {
                var melrotraConfiguration = System.Xml.Linq.XDocument.Parse(melrotraConfigurationString);
                var contentThemesElement = melrotraConfiguration
                    .Element("MasterTemplateConfiguration")
                    .Element("ThemeDefinition");

                var contentThemes = themeDefinitionToInstanceLoader.LoadInstance(contentThemesElement);
                themeDefinitionString = this.GetThemeDefinition(contentThemes, themeDefinitionType);
            }

            return themeDefinitionString;
        }

        private string GetThemeDefinition(IThemeDefinition definition, string themeDefinitionType)
        {
            var themeDefinitionString = string.Empty;
            // Type names are matched case-insensitively by lowercasing both sides, so
            // "slidethemedefinition" selects SlideThemesDefinition. A type that matches none of
            // these returns an empty string.
            if (themeDefinitionType.ToLower() == "DefaultThemeDefinition".ToLower())
            {
                themeDefinitionString = definition.DefaultThemesDefinition;
            }

            if (themeDefinitionType.ToLower() == "PresentationThemeDefinition".ToLower())
            {
                themeDefinitionString = definition.PresentationThemesDefinition;
            }
            
            if (themeDefinitionType.ToLower() == "SlideThemeDefinition".ToLower())
            {
                themeDefinitionString = definition.SlideThemesDefinition;
            }

            if (themeDefinitionType.ToLower() == "ObjectThemeDefinition".ToLower())
            {
                themeDefinitionString = definition.ObjectThemesDefinition;
            }

            if (themeDefinitionType.ToLower() == "SmartObjectThemesDefinition".ToLower())
            {
                themeDefinitionString = definition.SmartObjectThemesDefinition;
            }

            return themeDefinitionString;
        }
    }
}
