/*
 * Picks a validator for an office integration command by its interface. Containers get a container
 * validator that holds this factory so it can build validators for its children. Leaf commands get
 * a validator backed by the rule engine.
 */
namespace Melrotra.Solution.OfficeIntegrationContainer
{
    using System;
    using bbv.Common.RuleEngine;
    using Melrotra.Validation;

    public class OfficeValidatorFactory : IValidatorFactory
    {
        private readonly IRuleEngine ruleEngine;

        public OfficeValidatorFactory(
            IRuleEngine ruleEngine)
        {
            this.ruleEngine = ruleEngine;
        }

        /// <summary>
        /// Tabs, groups, menus and galleries get a container validator that builds validators for
        /// their children through this factory. Leaf commands get a rule-engine validator.
        /// </summary>
        public IValidator CreateValidator(IOfficeIntegrationCommand officeIntegrationCommand)
        {
            // These types are converted with as to IOfficeIntegrationCommandContainer. A type
            // listed here that does not implement that interface would hand the container
            // validator null.
            if (officeIntegrationCommand is IOfficeIntegrationTab || officeIntegrationCommand is IOfficeIntegrationGroup || officeIntegrationCommand is IOfficeIntegrationMenu
                || officeIntegrationCommand is IOfficeIntegrationGallery)
            {
                return new OfficeIntegrationCommandContainerValidator(this, officeIntegrationCommand as IOfficeIntegrationCommandContainer);
            }
            // Dynamic menus fall in the leaf branch, so their children, if any, are not walked.
            if (officeIntegrationCommand is IOfficeIntegrationDynamicMenu || officeIntegrationCommand is IOfficeIntegrationButton
                || officeIntegrationCommand is IOfficeIntegrationOfficeControl || officeIntegrationCommand is IOfficeIntegrationOfficeGroup)
            {
                return new OfficeIntegrationCommandValidator(ruleEngine, officeIntegrationCommand);
            }
            // Any command type not named in either check throws here.
            throw new ArgumentException("The officeIntegrationCommand has no validator");
        }

        /// <summary>
        /// Always returns a rule-engine validator, even for a container, so only the command itself
        /// is checked and its children are not.
        /// </summary>
        public IValidator CreateOfficeIntegrationValidator(IOfficeIntegrationCommand officeIntegrationCommand)
        {
            return new OfficeIntegrationCommandValidator(ruleEngine, officeIntegrationCommand);
        }
    }
}
