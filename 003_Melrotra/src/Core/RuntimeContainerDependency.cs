namespace Melrotra.Core
{
    using Ninject;
    using Ninject.Syntax;

    /// <summary>
    /// A dependency that is taken from the container each time its value is read, so its holders
    /// see what the container gives now, e.g. a configuration that is replaced while they live.
    /// </summary>
    public class RuntimeContainerDependency<T>
    {
        private readonly IResolutionRoot resolutionRoot;

        public RuntimeContainerDependency(IResolutionRoot resolutionRoot)
        {
            this.resolutionRoot = resolutionRoot;
        }

        public T Value
        {
            get { return this.resolutionRoot.Get<T>(); }
        }
    }
}
