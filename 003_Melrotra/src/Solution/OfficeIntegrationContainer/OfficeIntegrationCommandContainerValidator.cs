using System.Collections.Generic;
using Melrotra.Validation;

namespace Melrotra.Solution.OfficeIntegrationContainer
{
	/// <summary>
	/// Represents the class to validate an office integration command container.
	/// </summary>
	public class OfficeIntegrationCommandContainerValidator : IValidator
	{
		#region Constructor Injection Fields 

		/// <summary>
		/// The validator factory.
		/// </summary>
		private readonly IValidatorFactory validatorFactory;

		/// <summary>
		/// The office integration command container.
		/// </summary>
		private readonly IOfficeIntegrationCommandContainer commandContainer;

		#endregion
		
		/// <summary>
		/// Initializes a new instance of the <see cref="OfficeIntegrationCommandContainerValidator"/> class.
		/// </summary>
		/// <param name="validatorFactory">The validator factory.</param>
		/// <param name="commandContainer">The command container.</param>
		public OfficeIntegrationCommandContainerValidator( IValidatorFactory validatorFactory, IOfficeIntegrationCommandContainer commandContainer )
		{
			this.validatorFactory = validatorFactory;
			this.commandContainer = commandContainer;
		}

		#region Implementation of IModelValidator

		/// <summary>
		/// Validates this instance.
		/// </summary>
		/// <returns>If the attribute passes successfully the result is marked as IsValid. If the attribute fails the result has the failing message and the level of the failure.</returns>
		public IList<IValidationResult> Validate()
		{
			var result = new List<IValidationResult>();
			// The container's own rules run first, so their results come before those of the
			// children.
			var modelValidator = validatorFactory.CreateOfficeIntegrationValidator( commandContainer );
			result.AddRange( modelValidator.Validate() );

			// Only direct children are visited here; deeper levels are covered only if each
			// child's validator walks its own children.
			foreach( IOfficeIntegrationCommand command in commandContainer.Children )
			{
				var validator = validatorFactory.CreateValidator( command );
				result.AddRange( validator.Validate() );
			}

			return result;
		}

		#endregion
	}
}
