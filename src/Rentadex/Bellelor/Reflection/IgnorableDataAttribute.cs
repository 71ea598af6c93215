using System;

namespace Rentadex.Bellelor.Reflection
{
    /// <summary>
    /// Marks a property whose data a consumer may do without, e.g. device internals beside the
    /// measurements. <see cref="DataLister.EnumerateDataProperties"/> leaves such properties, and
    /// everything listed through them, out when it is asked not to include unknown data.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, Inherited = true, AllowMultiple = false)]
    public sealed class IgnorableDataAttribute : Attribute
    {
        public IgnorableDataAttribute()
        {
        }
    }
}
