namespace Melrotra.CustomDialog
{
    /// <summary>
    /// Dialog view model with a title and a typed return value.
    /// </summary>
    public interface IDialogViewModel<TResult>
    {
        string Title { get; set; }
        TResult ReturnValue { get; set; }
    }
}
