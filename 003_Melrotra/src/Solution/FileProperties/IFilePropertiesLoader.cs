/*
 * Exposes one parameterless Load call, so any source or target comes from the implementing object.
 */
namespace Melrotra.Solution.FileProperties
{
    public interface IFilePropertiesLoader
    {
        void Load();
    }
}
