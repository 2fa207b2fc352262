/*
 * Triggers the loading of theme definitions, with no input or result passed through the call.
 */
namespace Melrotra.Solution.ThemeDefinitionContainer
{
    public interface IThemeDefinitionLoader
    {
        void Load();
    }
}
