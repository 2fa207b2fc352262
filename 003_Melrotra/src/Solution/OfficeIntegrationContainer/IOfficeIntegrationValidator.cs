namespace Melrotra.Solution.OfficeIntegrationContainer
{
    using Melrotra.Validation;

    /// <summary>
    /// Validates the ribbon of one Office product.
    /// </summary>
    public interface IOfficeIntegrationValidator : IValidator
    {
    }
}
