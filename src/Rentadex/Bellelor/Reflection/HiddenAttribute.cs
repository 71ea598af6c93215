using System;

namespace Rentadex.Bellelor.Reflection
{
    /// <summary>
    /// Marks a data property that is listed with its record but not shown, e.g. a grid column that
    /// exists but is not visible. <see cref="DataLister"/> carries the mark into
    /// <see cref="Data.DataMemberType.IsHidden"/>, and a hidden reference hides every member listed
    /// through it.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, Inherited = true, AllowMultiple = false)]
    public sealed class HiddenAttribute : Attribute
    {
        public HiddenAttribute()
        {
        }
    }
}
