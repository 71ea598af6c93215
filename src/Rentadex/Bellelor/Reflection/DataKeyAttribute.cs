using System;

namespace Rentadex.Bellelor.Reflection
{
    /// <summary>
    /// Marks the property that identifies an object when another object refers to it. When
    /// <see cref="DataLister"/> meets a reference (a property not marked
    /// <see cref="IgnorableReferenceAttribute"/>) to an object of a type with a data key, it lists
    /// the key's value under the key's name instead of the object itself.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, Inherited = true, AllowMultiple = false)]
    public sealed class DataKeyAttribute : Attribute
    {
        public DataKeyAttribute()
        {
        }
    }
}
