/*
 * Immutable value pairing an integer position with an item. Two instances are equal only when both
 * the index and the item match, using the item type's default comparer. The JsonConstructor
 * attribute makes Newtonsoft.Json build instances through the constructor, matching its parameters
 * to the read-only properties.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Rentadex.Bellelor.Linq
{
    public readonly struct IndexedItem<TItem> : IEquatable<IndexedItem<TItem>>
    {
        public static bool operator ==(IndexedItem<TItem> left, IndexedItem<TItem> right)
        {
            return left.Equals(right);
        }
        
        public static bool operator !=(IndexedItem<TItem> left, IndexedItem<TItem> right)
        {
            return !(left == right);
        }
        
        public int Index { get; }
        
        public TItem Item { get; }
        
        [JsonConstructor]
        public IndexedItem(int index, TItem item)
        {
            Index = index;
            Item = item;
        }

        public bool Equals(IndexedItem<TItem> other)
        {
            return Index.Equals(other.Index) && EqualityComparer<TItem>.Default.Equals(Item, other.Item);
        }

        public override bool Equals(object obj)
        {
            // Objects that are not an IndexedItem of the same item type fall back to the base
            // struct equality.
            return obj is IndexedItem<TItem> other ? Equals(other) : base.Equals(obj);
        }

        public override int GetHashCode()
        {
            // A null item contributes 0, so index 4 with a null item hashes to the same value as
            // index 4 alone.
            return Index.GetHashCode() ^ (Item?.GetHashCode() ?? 0);
        }
    }
}
