namespace Melrotra.Common
{
    using System;

    /// <summary>
    ///   Runs code on the user interface thread.
    /// </summary>
    public interface IUserInterfaceThreadSynchronizer
    {
        void Execute(Action action);

        T Execute<T>(Func<T> function);
    }
}
