/*
 * Declares one parameterless call that returns a language as a string.
 */
namespace Melrotra.Common
{
    public interface IDefaultUserLanguageProvider
    {
        string GetLanguage();
    }
}
