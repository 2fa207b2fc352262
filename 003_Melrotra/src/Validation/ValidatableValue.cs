/*
 * Adds a typed Value; each set raises a change notification for Value, even when the new value
 * equals the old one.
 */
namespace Melrotra.Validation
{
    using System;

    [Serializable]
    public class ValidatableValue<T> : ValidatableValueBase, IValidatableValue<T>
    {
        private T value;

        public T Value
        {
            get
            {
                return this.value;
            }

            set
            {
                this.value = value;
                this.OnPropertyChanged(() => this.Value);
            }
        }
    }
}
