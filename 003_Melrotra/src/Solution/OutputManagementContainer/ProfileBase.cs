/*
 * Shared base fields for profiles. The three strings start empty instead of null, and
 * DocumentSpecific starts false.
 */
namespace Melrotra.Solution.OutputManagementContainer
{
    public abstract class ProfileBase : IProfileBase
    {
        protected ProfileBase()
        {
            Id = string.Empty;
            IdName = string.Empty;
            Label = string.Empty;
        }

        public string Id { get; set; }
        public string IdName { get; set; }
        public string Label { get; set; }
        public bool DocumentSpecific { get; set; }
    }
}
