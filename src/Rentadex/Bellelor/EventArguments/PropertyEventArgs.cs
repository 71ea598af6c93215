using System;

namespace Rentadex.Bellelor.EventArguments
{
    /// <summary>
    /// Carries the current value of a property, for events that don't need the old one.
    /// </summary>
    /// <typeparam name="T">The type of the property.</typeparam>
    public class PropertyEventArgs<T> : EventArgs
    {
        public PropertyEventArgs(T value)
        {
            CurrentValue = value;
        }

        /// <summary>
        /// The property's value when the event was raised.
        /// </summary>
        public T CurrentValue { get; }
    }
}
