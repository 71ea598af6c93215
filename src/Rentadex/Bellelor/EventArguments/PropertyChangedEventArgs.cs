using System;

namespace Rentadex.Bellelor.EventArguments
{
    /// <summary>
    /// Carries the value a property had before a change and the value it has now.
    /// </summary>
    /// <typeparam name="T">The type of the property.</typeparam>
    public class PropertyChangedEventArgs<T> : EventArgs
    {
        /// <summary>
        /// The handler of a property change; the event's sender is the owner of the property.
        /// </summary>
        public delegate void PropertyChangedEvent(object sender, PropertyChangedEventArgs<T> e);

        public PropertyChangedEventArgs(T oldValue, T currentValue)
        {
            OldValue = oldValue;
            CurrentValue = currentValue;
        }

        /// <summary>
        /// The value before the change.
        /// </summary>
        public T OldValue { get; }

        /// <summary>
        /// The value after the change.
        /// </summary>
        public T CurrentValue { get; }
    }
}
