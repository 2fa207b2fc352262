// Replacement for the Appccelerate library's generic event arguments, written from the callers in this repository.
namespace Appccelerate.Events
{
    using System;

    /// <summary>Event arguments carrying a single value.</summary>
    /// <typeparam name="T">Type of the carried value.</typeparam>
    public class EventArgs<T> : EventArgs
    {
        /// <summary>Initializes a new instance carrying <paramref name="value"/>.</summary>
        public EventArgs(T value)
        {
            this.Value = value;
        }

        /// <summary>Gets the carried value.</summary>
        public T Value { get; }
    }
}
