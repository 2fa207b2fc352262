namespace Melrotra.Validation
{
    /// <summary>
    ///   How severe a validation finding is; a higher value is more severe.
    /// </summary>
    public enum ValidationLevel
    {
        Default,
        Warning,
        Error
    }
}
