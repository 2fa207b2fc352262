/*
 * Declares a store of name-value tags, read by index and deleted by name.
 */
namespace Melrotra.Solution.PowerPoint.Interface
{
    public interface ITags
    {
        void Add(string name, string value);
        string Value(int index);
        string Name(int index);
        void Delete(string name);
    }
}
