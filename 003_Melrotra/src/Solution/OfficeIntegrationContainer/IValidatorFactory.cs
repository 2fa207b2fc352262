/*
 * Builds validators for an office integration command through two separate creation methods that
 * take the same command argument.
 */
using Melrotra.Validation;

namespace Melrotra.Solution.OfficeIntegrationContainer
{
    public interface IValidatorFactory
    {
        IValidator CreateValidator(IOfficeIntegrationCommand officeIntegrationCommand);

        IValidator CreateOfficeIntegrationValidator(IOfficeIntegrationCommand officeIntegrationCommand);
    }
}
