namespace Melrotra.Validation
{
    using System.Collections.Generic;

    /// <summary>
    ///   The worst level and the reasons of a component's validation, as the user interface shows
    ///   them.
    /// </summary>
    public class UiValidationDescriptor
    {
        public UiValidationDescriptor()
        {
            this.Violations = new List<string>();
        }

        public ValidationLevel Level { get; set; }

        public IList<string> Violations { get; set; }
    }
}
