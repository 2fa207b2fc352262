namespace Melrotra.Validation
{
    using System.ComponentModel;

    /// <summary>
    ///   A value shown for editing, with the outcome of its last validation.
    /// </summary>
    public interface IValidatableValue : INotifyPropertyChanged
    {
        ValidationLevel ValidationLevel { get; set; }

        string ValidationText { get; set; }
    }

    /// <summary>
    ///   A validatable value of type T.
    /// </summary>
    public interface IValidatableValue<T> : IValidatableValue
    {
        T Value { get; set; }
    }
}
