using System.Collections.Generic;
using bbv.Common.RuleEngine;
using Melrotra.Validation;

namespace Melrotra.Solution.OfficeIntegrationContainer
{
	/// <summary>
	/// Represents the class to validate an office integration command.
	/// </summary>
	public class OfficeIntegrationCommandValidator : IValidator
	{
		#region Constructor Injection Fields 

		/// <summary>
		/// The rule engine.
		/// </summary>
		private readonly IRuleEngine ruleEngine;

		/// <summary>
		/// The office integration command.
		/// </summary>
		private readonly IOfficeIntegrationCommand officeIntegrationCommand;

		#endregion
		
		/// <summary>
		/// Initializes a new instance of the <see cref="OfficeIntegrationCommandValidator"/> class.
		/// </summary>
		/// <param name="ruleEngine">The rule engine.</param>
		/// <param name="officeIntegrationCommand">The office integration command.</param>
		public OfficeIntegrationCommandValidator( IRuleEngine ruleEngine, IOfficeIntegrationCommand officeIntegrationCommand )
		{
			this.ruleEngine = ruleEngine;
			this.officeIntegrationCommand = officeIntegrationCommand;
		}

		#region Implementation of IModelValidator

		/// <summary>
		/// Validates this instance.
		/// </summary>
		/// <returns>If the attribute passes successfully the result is marked as IsValid. If the attribute fails the result has the failing message and the level of the failure.</returns>
		public IList<IValidationResult> Validate()
		{
			var validationResults = new List<IValidationResult>();
			// Exactly one rule is evaluated: labels may contain only translation markup. The list
			// always holds one result, whether it passes or fails.
			var commandTypeValidationResult = ruleEngine.Evaluate<IRule<IValidationResult>, IValidationResult>( officeIntegrationCommand.LabelOnlyAllowsTranslateXmlDescriptor );
			validationResults.Add( commandTypeValidationResult );

			return validationResults;
		}

		#endregion
	}
}
