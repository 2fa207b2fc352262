namespace Melrotra.PatternBase
{
    using Melrotra.Common;

    /// <summary>
    ///   A command behind a ribbon control.
    /// </summary>
    public interface IRibbonCommand : ICommand
    {
        bool CanExecute();
    }
}
