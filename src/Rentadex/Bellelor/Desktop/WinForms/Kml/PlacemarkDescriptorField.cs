using System;
using Newtonsoft.Json;

namespace Rentadex.Bellelor.Desktop.WinForms.Kml
{
    /// <summary>
    /// One field that a placemark descriptor can show: the name of the data it comes from, the
    /// header shown for it, what kind of value it is, the group it is listed under and where in
    /// the descriptor it is written.
    /// </summary>
    public readonly struct PlacemarkDescriptorField : IEquatable<PlacemarkDescriptorField>
    {
        #region ..properties
        /// <summary>
        /// The name of the data member (and of its settings) the field is read from.
        /// </summary>
        public string Name { get; }

        /// <summary>
        /// The text shown for the field, in the dialog's lists and in the descriptor.
        /// </summary>
        public string Header { get; }

        public PlacemarkDescriptorType PlacemarkDescriptorType { get; }

        public PlacemarkDescriptorDataGroup Group { get; }

        public PlacemarkDescriptorSection Section { get; }

        /// <summary>
        /// The position of the field within its <see cref="Section"/>; -1 for a section without
        /// an order.
        /// </summary>
        public int SectionFieldOrder { get; }
        #endregion

        #region ..constructor
        [JsonConstructor]
        public PlacemarkDescriptorField(string name, string header, PlacemarkDescriptorType placemarkDescriptorType, PlacemarkDescriptorDataGroup group, PlacemarkDescriptorSection section, int sectionFieldOrder)
        {
            Name = name;
            Header = header;
            PlacemarkDescriptorType = placemarkDescriptorType;
            Group = group;
            Section = section;
            SectionFieldOrder = sectionFieldOrder;
        }
        #endregion

        #region ..overrides
        /// <summary>
        /// Every property is compared. Name and Header comparisons are ordinal and case-sensitive,
        /// and a null string equals only another null string.
        /// </summary>
        public bool Equals(PlacemarkDescriptorField other)
        {
            return (Name == null ? other.Name == null : Name.Equals(other.Name)) &&
                   (Header == null ? other.Header == null : Header.Equals(other.Header)) &&
                   PlacemarkDescriptorType.Equals(other.PlacemarkDescriptorType) &&
                   Group.Equals(other.Group) &&
                   Section.Equals(other.Section) &&
                   SectionFieldOrder.Equals(other.SectionFieldOrder);
        }

        public override bool Equals(object obj)
        {
            return obj is PlacemarkDescriptorField e ? Equals(e) : base.Equals(obj);
        }

        public override int GetHashCode()
        {
            return (Name?.GetHashCode() ?? 0) ^
                   (Header?.GetHashCode() ?? 0) ^
                   PlacemarkDescriptorType.GetHashCode() ^
                   Group.GetHashCode() ^
                   Section.GetHashCode() ^
                   SectionFieldOrder.GetHashCode();
        }
        #endregion
    }
}
