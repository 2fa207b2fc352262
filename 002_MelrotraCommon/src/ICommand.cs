namespace Melrotra.Common
{
    /// <summary>
    ///   A command that can be executed.
    /// </summary>
    public interface ICommand
    {
        void Execute();
    }
}
