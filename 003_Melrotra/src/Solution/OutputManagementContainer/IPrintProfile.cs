namespace Melrotra.Solution.OutputManagementContainer
{
    /// <summary>
    /// Describes a profile for printing.
    /// </summary>
    public interface IPrintProfile : IProfileBase
    {
        /// <summary>
        /// Gets or sets the tray name.
        /// </summary>
        /// <value>The default paper tray.</value>
        string DefaultPaperType { get; set; }
    }
}
