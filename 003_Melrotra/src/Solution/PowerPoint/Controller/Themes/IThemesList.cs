/*
 * Lists themes for a definition type as a dictionary from string keys to string lists, and
 * resolves a theme id from type and index.
 */
using System.Collections.Generic;
using Melrotra.Solution.PowerPoint.Interface;

namespace Melrotra.Solution.PowerPoint.Controller.Themes
{
    public interface IThemesList
    {
        IDictionary<string, IList<string>> GetList(string themeDefinitionType, IPresentation presentation);
        string GetThemeId(IPresentation presentation, string themeDefinitionType, int themeIndex);
    }
}
