/*
 * Holds the level and text of a value's last validation and raises a change notification on every
 * assignment, even an unchanged one, so listeners see each update.
 */
namespace Melrotra.Validation
{
    using System;
    using Melrotra.PatternBase;

    [Serializable]
    public class ValidatableValueBase : NotifyPropertyChangedImplementation, IValidatableValue
    {
        private ValidationLevel validationLevel;
        /// <summary>
        /// The level starts as Default, the first enum value, and the text starts as null until a
        /// validation assigns it.
        /// </summary>
        private string validationText;

        public ValidationLevel ValidationLevel
        {
            get
            {
                return this.validationLevel;
            }

            set
            {
                this.validationLevel = value;
                this.OnPropertyChanged(() => this.ValidationLevel);
            }
        }

        public string ValidationText
        {
            get
            {
                return this.validationText;
            }

            set
            {
                this.validationText = value;
                this.OnPropertyChanged(() => this.ValidationText);
            }
        }
    }
}
