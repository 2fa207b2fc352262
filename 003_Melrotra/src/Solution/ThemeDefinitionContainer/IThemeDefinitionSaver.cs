/*
 * Triggers the saving of theme definitions, with no input or result passed through the call.
 */
namespace Melrotra.Solution.ThemeDefinitionContainer
{
    public interface IThemeDefinitionSaver
    {
        void Save();
    }
}
