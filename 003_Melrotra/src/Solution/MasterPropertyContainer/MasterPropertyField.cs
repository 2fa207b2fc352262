/*
 * Field definition of a master property; the constants are the XML attribute names from which Id,
 * IdName and Label are read.
 */
namespace Melrotra.Solution.MasterPropertyContainer
{
    public class MasterPropertyField : IMasterPropertyField
    {
        public const string AttributeNameId = "UID";
        public const string AttributeNameIdName = "IDName";
        public const string AttributeNameLabel = "Label";

        public string Id { get; set; }
        public string IdName { get; set; }
        public string Label { get; set; }
    }
}
