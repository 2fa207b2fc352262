/*
 * A single file property: an identifier and its text value.
 */
namespace Melrotra.Solution.FileProperties
{
    public class Property : IProperty
    {
        public Property()
        {
        }

        public string Id { get; set; }

        public string Value { get; set; }
    }
}
