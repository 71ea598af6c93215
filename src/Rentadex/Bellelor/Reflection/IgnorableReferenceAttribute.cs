using System;

namespace Rentadex.Bellelor.Reflection
{
    /// <summary>
    /// Marks a property that holds a nested object whose own properties are data of the parent.
    /// <see cref="DataLister"/> lists the nested properties in place of the reference, and the
    /// reference's step in their member path is not displayable, so "Value / Depth" is shown as
    /// "Depth".
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, Inherited = true, AllowMultiple = false)]
    public sealed class IgnorableReferenceAttribute : Attribute
    {
        public IgnorableReferenceAttribute()
        {
        }
    }
}
