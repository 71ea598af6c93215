/*
 * Copies a sequence of rows into a two-dimensional array indexed by row, then column, sizing it
 * from the row count and longest row before filling each cell.
 */
using System.Collections.Generic;
using System.Linq;

namespace Rentadex.Bellelor.Linq
{
    public static class MultipleDimensionalArrayExtensions
    {
        public static T[,] ToRectangularArray<T>(this IEnumerable<IEnumerable<T>> arrays)
        {
            // Materializes the outer sequence once, so the later Count and ElementAt calls index
            // an array rather than re-running the source.
            arrays = arrays.ToArray();
            // Width is the longest row. Shorter rows keep default(T) at the end, e.g. rows {1,2}
            // and {3} give [1,1] = 0.
            var rectangularArray = new T[arrays.Count(), arrays.Select(array => array.Count()).DefaultIfEmpty(0).Max()];
            // With no rows, DefaultIfEmpty stops Max from throwing, so the result is a 0 by 0
            // array.
            for (var x = 0; x < arrays.Count(); x++)
            {
                var array = arrays.ElementAt(x);
                for (var y = 0; y < array.Count(); y++)
                {
                    rectangularArray[x, y] = array.ElementAt(y);
                }
            }

            return rectangularArray;
        }
    }
}
