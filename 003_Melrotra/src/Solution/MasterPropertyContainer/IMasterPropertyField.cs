namespace Melrotra.Solution.MasterPropertyContainer
{
    /// <summary>
    /// Describes a single field of a MasterProperty that has an id value and 
    /// an id name that is displayed as the field's name.
    /// </summary>
    public interface IMasterPropertyField
    {
        /// <summary>
        /// Gets or sets the field id, which is unique to store the set of these data fields 
        /// in a MasterProperty.xml and to associate them with a translated version
        /// of their id names for the right locale. 
        /// </summary>
        /// <value>The id.</value>
        string Id { get; set;}

        /// <summary>
        /// Gets or sets the id name. While the id is only to be understood by developers, the idName 
        /// can be made readable for end users. Fieldnames, which are only stored in the fields
        /// with interface assignment e01 to e10 are not translated and remain the same. In other fields
        /// these names can be replaced by language specific translations.
        /// </summary>
        /// <value>The name of the id.</value>
        string IdName { get; set;}

        /// <summary>
        /// Gets or sets the label. Formerly determined with "Überschrift" in the content chooser.
        /// Is not displayed anymore.
        /// </summary>
        /// <value>The label.</value>
        string Label { get; set;}
    }
}
