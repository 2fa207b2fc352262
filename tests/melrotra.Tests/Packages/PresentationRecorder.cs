using System;
using System.Collections.Generic;
using LinFu.DynamicProxy;
using Melrotra.Solution.PowerPoint.Interface;

namespace Melrotra.Tests.Packages
{
    /// <summary>
    /// Plays PowerPoint's part in the package tests: an open presentation without slides that
    /// keeps the last value each of its methods was handed.
    /// </summary>
    public class PresentationRecorder : IInterceptor
    {
        private static readonly ProxyFactory Factory = new ProxyFactory();

        public Dictionary<string, object> Handed { get; } = new Dictionary<string, object>();

        public IPresentation Open()
        {
            return Factory.CreateProxy<IPresentation>(this);
        }

        public object Intercept(InvocationInfo info)
        {
            if (info.Arguments.Length == 1)
            {
                this.Handed[info.TargetMethod.Name] = info.Arguments[0];
            }

            var type = info.TargetMethod.ReturnType;
            if (type == typeof(IList<ISlide>))
            {
                return new List<ISlide>();
            }

            return type == typeof(bool) ? true : type.IsValueType && type != typeof(void) ? Activator.CreateInstance(type) : null;
        }
    }
}
