using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;

namespace Rentadex.Bellelor.Data
{
    public readonly struct DataMemberType : IEquatable<DataMemberType>
    {
        /// <summary>
        /// Joins each reference's ToString, which is its display name if set and otherwise its
        /// name. A path of "Customer" and "Address" with " / " gives "Customer / Address", and an
        /// empty path gives an empty string.
        /// </summary>
        public static string GetDisplayableDisplayPropertyPathString(IEnumerable<PropertyReference> displayablePropertyPath, string propertySeparationString)
        {
            return string.Join(propertySeparationString, displayablePropertyPath.Select((PropertyReference propertyReference) => propertyReference.ToString()));
        }

        /// <summary>
        /// Picks the text classification from the data type, in this order: enum, decimal, integer,
        /// boolean, then Text. IsAssignableFrom with these sealed value types only matches the
        /// exact type, so typeof(decimal) gives DecimalNumber, but a nullable such as int? matches
        /// nothing and becomes Text.
        /// </summary>
        public DataMemberType(IEnumerable<PropertyReference> memberPath, MemberInfo memberInfo, Type dataType, IEnumerable<IDataSymbol> dataSymbols, bool isKey, bool isHidden = false)
            : this(memberPath, memberInfo, dataType, dataSymbols, dataType.IsEnum ? TextPresentationDataClassification.Enumeration
                  : decimalDataTypes.Any((Type decimalDataType) => decimalDataType.IsAssignableFrom(dataType)) ? TextPresentationDataClassification.DecimalNumber
                  : integerDataTypes.Any((Type integerDataType) => integerDataType.IsAssignableFrom(dataType)) ? TextPresentationDataClassification.IntegerNumber
                  : booleanDataType.IsAssignableFrom(dataType) ? TextPresentationDataClassification.BooleanValue
                  : TextPresentationDataClassification.Text, isKey, isHidden)
        {
        }

        /// <summary>
        ///     The member path that leads from the root object to the represented data.
        /// </summary>
        [DisplayName("Member Path")]
        public IEnumerable<PropertyReference> MemberPath { get; }

        /// <summary>
        ///     Gets a path - from root object to the end point member info/property path of interest - of end point member infos/property paths that are displayable.
        /// </summary>
        /// <returns> An enumerable of memberinfos/property reference structs that contains the displayable property path. </returns>
        public IEnumerable<PropertyReference> GetDisplayablePropertyPath() => MemberPath.Where((PropertyReference propertyReference) => propertyReference.IsDisplayable);

        /// <summary>
        ///     Computes a string representing the displayable property path.
        /// </summary>
        /// <param name="propertySeparationString"> The separation string/character(s) between displayable property path members. </param>
        public string GetDisplayableDisplayPropertyPathString(string propertySeparationString)
        {
            // Only the displayable references take part, so the result can have fewer parts than
            // MemberPath.
            return GetDisplayableDisplayPropertyPathString(GetDisplayablePropertyPath(), propertySeparationString);
        }

        /// <summary>
        /// Value equality, with no reference identity involved, so two separately built instances
        /// with the same contents compare equal.
        /// </summary>
        public static bool operator ==(DataMemberType left, DataMemberType right)
        {
            return left.Equals(right);
        }

        public static bool operator !=(DataMemberType left, DataMemberType right)
        {
            return !left.Equals(right);
        }

        /// <summary>
        ///     The member info that redirectets to the endpoint member info that represents the data.
        /// </summary>
        [DisplayName("Member Information")]
        public MemberInfo MemberInfo { get; }

        /// <summary>
        ///     The data type for the endpoint member info/property represented by the member path.
        /// </summary>
        [DisplayName("Data Type")]
        public Type DataType { get; }

        /// <summary>
        ///     The data symbols defined for this data member if any (i.e. accepted values, e.g. for an enum type).
        /// </summary>
        [DisplayName("Data Symbols")]
        public IEnumerable<IDataSymbol> DataSymbols { get; }

        /// <summary>
        ///     A value / item in the <see cref="Data.TextPresentationDataClassification" /> enumeration that classifies this data member for textual presentation.
        /// </summary>
        [DisplayName("Text Presentation Data Classification")]
        public TextPresentationDataClassification TextPresentationDataClassification { get; }

        /// <summary>
        ///     A value indicating whether this data member is a record key that uniquely identifies the data that is stored in the record.
        /// </summary>
        [DisplayName("Is Record Key?")]
        public bool IsRecordKey { get; }

        /// <summary>
        ///     A value indicating whether the data member is hidden when it comes to displaying records.
        /// </summary>
        [DisplayName("Is Hidden?")]
        public bool IsHidden { get; }

        /// <summary>
        ///     Constructs a new data member with a member path, endpoint <see cref="System.Reflection.MemberInfo" /> and hidden flag.
        /// </summary>
        /// <param name="memberPath"> The member path that leads from the root object to the represented data. </param>
        /// <param name="memberInfo"> The member info that redirectets to the endpoint member info that represents the data. </param>
        /// <param name="dataType"> The data type for the endpoint member info/property represented by the member path. </param>
        /// <param name="dataSymbols"> The data symbols defined for this data member if any (i.e. accepted values, e.g. for an enum type). </param>
        /// <param name="textPresentationDataClassification"> A value / item in the <see cref="Data.TextPresentationDataClassification" /> enumeration that classifies this data member for textual presentation. </param>
        /// <param name="isRecordKey"> A value indicating whether this data member is a record key that uniquely identifies the data that is stored in the record. </param>
        /// <param name="isHidden"> A value indicating whether the data member is hidden when it comes to displaying records. </param>
        [JsonConstructor]
        private DataMemberType(IEnumerable<PropertyReference> memberPath, MemberInfo memberInfo, Type dataType, IEnumerable<IDataSymbol> dataSymbols, TextPresentationDataClassification textPresentationDataClassification, bool isRecordKey, bool isHidden)
        {
            MemberPath = memberPath;
            MemberInfo = memberInfo;
            DataType = dataType;
            DataSymbols = dataSymbols;
            TextPresentationDataClassification = textPresentationDataClassification;
            IsRecordKey = isRecordKey;
            IsHidden = isHidden;
        }

        #region IEquatable Implementation:

        /// <summary>
        /// Paths and symbols are compared item by item and in order, so the same symbols in a
        /// different order are not equal. A null collection equals only another null collection,
        /// never an empty one.
        /// </summary>
        public bool Equals(DataMemberType other)
        {
            return ((MemberPath == null && other.MemberPath == null) || (MemberPath != null && other.MemberPath != null && MemberPath.SequenceEqual(other.MemberPath))) &&
                    ((MemberInfo == null && other.MemberInfo == null) || (MemberInfo != null && other.MemberInfo != null && MemberInfo.Equals(other.MemberInfo))) &&
                    (DataType == null && other.DataType == null || DataType != null && other.DataType != null && DataType.Equals(other.DataType)) &&
                    ((DataSymbols == null && other.DataSymbols == null) || (DataSymbols != null && other.DataSymbols != null && DataSymbols.SequenceEqual(other.DataSymbols))) &&
                    TextPresentationDataClassification.Equals(other.TextPresentationDataClassification) &&
                    IsRecordKey.Equals(other.IsRecordKey) &&
                    IsHidden.Equals(other.IsHidden);
        }

        /// <summary>
        /// Any other type of object falls through to the value type comparison, which yields false
        /// for a different type.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is DataMemberType)
            {
                return Equals((DataMemberType)obj);
            }
            else return base.Equals(obj);
        }

        /// <summary>
        /// Only the first non-null of MemberPath or MemberInfo feeds the hash. Equal instances
        /// share these values, so they still hash alike.
        /// </summary>
        public override int GetHashCode()
        {
            if (MemberPath != null)
            {
                // XOR does not depend on order, so paths holding the same references in a
                // different order hash alike. They still compare unequal.
                return MemberPath.Select(item => item.GetHashCode()).Aggregate(0, (hashCode1, hashCode2) => hashCode1 ^ hashCode2);
            }
            else if (MemberInfo != null)
            {
                return MemberInfo.GetHashCode();
            }
            else
            {
                var result = DataType.GetHashCode();
                if (DataSymbols != null) return result ^ DataSymbols.Select((IDataSymbol item) => item?.GetHashCode() ?? 0).Aggregate(0, (hashCode1, hashCode2) => hashCode1 ^ hashCode2);
                return TextPresentationDataClassification.GetHashCode() ^ IsRecordKey.GetHashCode() ^ IsHidden.GetHashCode();
            }
        }

        #endregion

        /// <summary>
        /// Classification for bool uses an exact type match, so bool? is classified as Text.
        /// </summary>
        private static Type booleanDataType = typeof(bool);

        /// <summary>
        /// Only the built-in floating point and decimal types count as DecimalNumber.
        /// </summary>
        private static readonly Type[] decimalDataTypes = new[] { typeof(float), typeof(double), typeof(decimal) };

        /// <summary>
        /// All eight built-in integer widths, signed and unsigned, count as IntegerNumber. Char is
        /// not among them, so it is classified as Text.
        /// </summary>
        private static readonly Type[] integerDataTypes = new[] { typeof(sbyte), typeof(byte), typeof(Int16), typeof(UInt16), typeof(Int32), typeof(UInt32), typeof(Int64), typeof(UInt64) };
    }
}
