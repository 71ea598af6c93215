using Newtonsoft.Json;
using System;
using System.ComponentModel;

namespace Rentadex.Bellelor.Data
{
    /// <summary>
    /// Hashing and equality use Name, DisplayName and IsDisplayable, all compared by value.
    /// </summary>
    public readonly struct PropertyReference : IEquatable<PropertyReference>
    {
        /// <summary>
        ///     The name of the property.
        /// </summary>
        public string Name { get; }

        /// <summary>
        ///     An optional display name for the property.
        /// </summary>
        [DisplayName("Display Name")]
        public string DisplayName { get; }

        /// <summary>
        ///     A value indicating whether or not the <see cref="DataMemberType" />
        ///     that contains this property in its path is displayable (i.e. should be included in a UI that displays <see cref="DataMemberType" /> paths).
        /// </summary>
        [DisplayName("Is Displayable?")]
        public bool IsDisplayable { get; }

        [JsonConstructor]
        public PropertyReference(string name, string displayName, bool isDisplayable)
        {
            Name = name;
            DisplayName = displayName;
            IsDisplayable = isDisplayable;
        }

        #region IEquatable Implementation:

        public bool Equals(PropertyReference other)
        {
            // Names are compared with ordinal, case-sensitive string equality, so "Id" and "ID"
            // are different references.
            return ((Name == null && other.Name == null) || (Name != null && Name.Equals(other.Name))) &&
                   ((DisplayName == null && other.DisplayName == null) || (DisplayName != null && DisplayName.Equals(other.DisplayName))) &&
                    IsDisplayable.Equals(other.IsDisplayable);
        }

        public override bool Equals(object obj)
        {
            if (obj is PropertyReference)
            {
                return Equals((PropertyReference)obj);
            }
            else return base.Equals(obj);
        }

        /// <summary>
        /// Only the first non-null of Name or DisplayName feeds the hash. Equal references carry
        /// the same strings, so they hash alike.
        /// </summary>
        public override int GetHashCode()
        {
            if (Name != null) return Name.GetHashCode();
            else if (DisplayName != null) return DisplayName.GetHashCode();
            else return IsDisplayable.GetHashCode();
        }

        #endregion

        public static bool operator ==(PropertyReference left, PropertyReference right)
        {
            return left.Equals(right);
        }

        public static bool operator !=(PropertyReference left, PropertyReference right)
        {
            return !left.Equals(right);
        }

        /// <summary>
        /// An empty display name counts as absent, so the name is shown instead. This may return
        /// null if the name is null too.
        /// </summary>
        public override string ToString()
        {
            if (!string.IsNullOrEmpty(DisplayName)) return DisplayName;
            else return Name;
        }
    }
}
