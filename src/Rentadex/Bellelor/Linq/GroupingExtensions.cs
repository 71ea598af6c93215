/*
 * Lazily splits a sequence into runs of neighbouring elements. The predicate compares each element
 * with the one just before it, not with the first element of the run.
 */
using System;
using System.Collections.Generic;

namespace Rentadex.Bellelor.Linq
{
    public static class GroupingExtensions
    {
        public static IEnumerable<IEnumerable<T>> GroupAdjacentBy<T>(this IEnumerable<T> source, Func<T, T, bool> predicate)
        {
            using var enumerator = source.GetEnumerator();
            // An empty source yields no groups at all.
            if (enumerator.MoveNext())
            {
                var list = new List<T> { enumerator.Current };
                var current = enumerator.Current;
                while (enumerator.MoveNext())
                {
                    // For example, with (a, b) => b == a + 1, the input 1,2,3,7,8 yields [1,2,3]
                    // and then [7,8].
                    if (predicate(current, enumerator.Current))
                    {
                        list.Add(enumerator.Current);
                    }
                    else
                    {
                        yield return list;
                        // A new list is started after each yield, so a list already returned is
                        // not changed later.
                        list = new List<T> { enumerator.Current };
                    }
                
                    current = enumerator.Current;
                }
                yield return list;
            }
        }
    }
}
