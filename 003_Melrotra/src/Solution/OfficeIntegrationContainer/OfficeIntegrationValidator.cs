using System.Collections.Generic;
using Melrotra.Validation;

namespace Melrotra.Solution.OfficeIntegrationContainer
{
    /// <summary>
    /// Represents the class to validate an office integration.
    /// </summary>
    public class OfficeIntegrationValidator : IOfficeIntegrationValidator
	{
		#region Constructor Injection Fields 

		/// <summary>
		/// The element.
		/// </summary>
		private readonly IOfficeIntegration officeIntegration;

		/// <summary>
		/// The factory.
		/// </summary>
		private readonly IValidatorFactory factory;

		#endregion
		
		/// <summary>
		/// Initializes a new instance of the <see cref="OfficeIntegrationValidator"/> class.
		/// </summary>
		/// <param name="officeIntegration">The element.</param>
		/// <param name="factory">The factory.</param>
		public OfficeIntegrationValidator( IOfficeIntegration officeIntegration, IValidatorFactory factory )
		{
			this.officeIntegration = officeIntegration;
			this.factory = factory;
		}

		#region Implementation of IModelValidator

		/// <summary>
		/// Validates this instance.
		/// </summary>
		/// <returns>If the attribute passes successfully the result is marked as IsValid. If the attribute fails the result has the failing message and the level of the failure.</returns>
		public IList<IValidationResult> Validate()
		{
			var result = new List<IValidationResult>();
			// Only the tabs are validated directly; groups and controls are reached through the
			// validator the factory creates for each tab.
			foreach( var command in officeIntegration.Tabs )
			{
				var validator = factory.CreateValidator( command );
				result.AddRange( validator.Validate() );
			}

			return result;
		}

		#endregion
	}
}
