using System;

namespace Rentadex.Bellelor.Reflection
{
    /// <summary>
    /// Marks a property that identifies the record it belongs to, such as its time stamp or log
    /// identifier. <see cref="DataLister"/> carries the mark into
    /// <see cref="Data.DataMemberType.IsRecordKey"/>.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, Inherited = true, AllowMultiple = false)]
    public sealed class RecordKeyAttribute : Attribute
    {
        public RecordKeyAttribute()
        {
        }
    }
}
