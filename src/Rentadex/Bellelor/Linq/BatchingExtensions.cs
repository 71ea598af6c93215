/*
 * Splits a sequence into consecutive batches of a fixed size. Each element is paired with its
 * zero-based position and grouped by position divided by the batch size. One overload takes the
 * size as an int and the other as a uint; both defer all work until the result is enumerated.
 */
using System.Collections.Generic;
using System.Linq;
using Rentadex.Bellelor.ExceptionManagement;

namespace Rentadex.Bellelor.Linq
{
    public static class BatchingExtensions
    {
        public static IEnumerable<IEnumerable<T>> Batchify<T>(this IEnumerable<T> items, int batchSize)
        {
            // With batchSize 3, positions 0 to 6 give keys 0,0,0,1,1,1,2, so the batches hold 3, 3
            // and 1 items in source order. The size check sits inside the key selector, so it runs
            // only during enumeration and never runs for an empty source.
            return items.Select((item, index) => new
            {
                item,
                index
            })
                .GroupBy(indexedItem => indexedItem.index / batchSize.ThrowArgumentOutOfRangeExceptionIfOutOfRange(nameof(batchSize), 1, int.MaxValue))
                .Select(groupedIndexedItems => from groupedIndexedItem in groupedIndexedItems select groupedIndexedItem.item);
        }
        
        public static IEnumerable<IEnumerable<T>> Batchify<T>(this IEnumerable<T> items, uint batchSize)
        {
            // Dividing the int position by a uint size yields a long key; grouping is otherwise
            // identical to the int overload.
            return items.Select((item, index) => new
            {
                item,
                index
            })
                .GroupBy(indexedItem => indexedItem.index / batchSize.ThrowArgumentOutOfRangeExceptionIfOutOfRange(nameof(batchSize), 1u, uint.MaxValue))
                .Select(groupedIndexedItems => from groupedIndexedItem in groupedIndexedItems select groupedIndexedItem.item);
        }
    }
}
