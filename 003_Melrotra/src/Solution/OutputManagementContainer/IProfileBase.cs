namespace Melrotra.Solution.OutputManagementContainer
{
    /// <summary>
    /// Describes the properties of a profile.
    /// </summary>
    public interface IProfileBase
    {
        /// <summary>
        /// Gets or sets the id.
        /// </summary>
        /// <value>The id.</value>
        string Id { get; set; }

        /// <summary>
        /// Gets or sets the id name.
        /// </summary>
        /// <value>The id name.</value>
        string IdName { get; set; }  

        /// <summary>
        /// Gets or sets the label.
        /// </summary>
        /// <value>The label.</value>
        string Label { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether is a document specific profile.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if a document specific profile; otherwise, <c>false</c>.
        /// </value>
        bool DocumentSpecific { get; set; }
    }
}
