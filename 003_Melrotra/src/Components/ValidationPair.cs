namespace Melrotra.Components
{
    using Melrotra.Validation;
    using Melrotra.Validation.Descriptors;

    /// <summary>
    ///   A value shown for editing and a descriptor whose rules check it.
    /// </summary>
    public class ValidationPair
    {
        public ValidationPair(IValidatableValue validatableValue, IDomValidationDescriptor validationDescriptor)
        {
            this.ValidatableValue = validatableValue;
            this.ValidationDescriptor = validationDescriptor;
        }

        public IValidatableValue ValidatableValue { get; private set; }

        public IDomValidationDescriptor ValidationDescriptor { get; private set; }
    }
}
