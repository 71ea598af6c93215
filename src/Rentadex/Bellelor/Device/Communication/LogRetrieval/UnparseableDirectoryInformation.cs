using System;
using System.Linq;
using Newtonsoft.Json;
using Rentadex.Bellelor.Text;

namespace Rentadex.Bellelor.Device.Communication.LogRetrieval
{
    /// <summary>
    /// Keeps a directory entry's raw values and optional date-time when they cannot be decoded,
    /// with value equality over both.
    /// </summary>
    public readonly struct UnparseableDirectoryInformation : IEquatable<UnparseableDirectoryInformation>
    {
        public string[] RawCommaSeparatedValues { get; }

        public string? Iso8601ComposedDateTimeString { get; }

        /// <param name="rawCommaSeparatedValues">
        /// In order of HDPR01105 conversation service manual:
        /// - Directory entry (DE)
        /// - File name (FN)
        /// - DE file size (FS)
        /// - path cluster (PC)
        /// - Locked (LK)
        /// - Read only (RO)
        /// - Archive (AC)
        /// - System (SY)
        /// - Volume label (VL)
        /// - Sub-directory (SD)
        /// - Previous unknown value (UN1)
        /// - Hidden (HI)
        /// - Cluster (CL)
        /// - Total number of block used (TMB)
        /// - Total number of bytes put in local file (TPL)
        /// - Previous unknown value (UN2)
        /// </param>
        /// <param name="iso8601ComposedDateTimeString"></param>
        [JsonConstructor]
        public UnparseableDirectoryInformation(string[] rawCommaSeparatedValues,string? iso8601ComposedDateTimeString)
        {
            RawCommaSeparatedValues=rawCommaSeparatedValues;
            Iso8601ComposedDateTimeString=iso8601ComposedDateTimeString;
        }

        /// <summary>
        /// A null array equals only a null array. Otherwise the arrays are compared element by
        /// element in order.
        /// </summary>
        public bool Equals(UnparseableDirectoryInformation other)=>
            (RawCommaSeparatedValues is null ? other.RawCommaSeparatedValues is null : other.RawCommaSeparatedValues!=null&&RawCommaSeparatedValues.SequenceEqual(other.RawCommaSeparatedValues))&&
            (Iso8601ComposedDateTimeString is null ? other.Iso8601ComposedDateTimeString is null : Iso8601ComposedDateTimeString.Equals(other.Iso8601ComposedDateTimeString));

        /// <summary>
        /// Objects of any other type are never equal.
        /// </summary>
        public override bool Equals(object obj)=>obj is UnparseableDirectoryInformation other ? Equals(other) : base.Equals(obj);

        /// <summary>
        /// XOR of element hashes ignores order, so reordered arrays share a hash while staying
        /// unequal. The date string only contributes when the array is null.
        /// </summary>
        public override int GetHashCode()=>
            RawCommaSeparatedValues?.Select(item=>item?.GetHashCode() ?? 0).Aggregate(0,(hashCode1,hashCode2)=>hashCode1^hashCode2) ?? Iso8601ComposedDateTimeString?.GetHashCode() ?? 0;

        public static bool operator ==(UnparseableDirectoryInformation left,UnparseableDirectoryInformation right)=>left.Equals(right);

        public static bool operator !=(UnparseableDirectoryInformation left,UnparseableDirectoryInformation right)=>!left.Equals(right);

        /// <summary>
        /// The first raw value is shown as the directory index, or "[null]" when the array is
        /// empty. The date line is left out when there is no date.
        /// </summary>
        public override string ToString()=>string.Join(Environment.NewLine,new[]
        {
            $"{"DirectoryIndex".ToTitleCase()}: {RawCommaSeparatedValues?.FirstOrDefault() ?? "[null]"}",
            Iso8601ComposedDateTimeString is null ? null : $"{"DirectoryDateTime".ToTitleCase()}: {Iso8601ComposedDateTimeString}"
        }.Where(line=>line!=null));
    }
}
