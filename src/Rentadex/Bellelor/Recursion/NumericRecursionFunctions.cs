/*
 * Builds a sequence of function results over consecutive indexes by handing index-stepping lambdas
 * to TailCallEliminator.Recurse.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Rentadex.Bellelor.Recursion
{
  public static class NumericRecursionFunctions
  {
    public static IEnumerable<T> RecurseForwardOnIndex<T>(this Func<int, T> function, int total, int index = 0)
    {
      // Lambdas, in order: stop test index == total, return the accumulated sequence, add 1 to the
      // index, append function(index).
      return TailCallEliminator.Recurse(index, Enumerable.Empty<T>(),
        (currentIndex, previousResults) => currentIndex == total,
        (currentIndex, previousResults) => previousResults,
        (currentIndex, previousResults) => currentIndex + 1,
        (currentIndex, previousResults) => previousResults.Concat(new[] { function(currentIndex) }));
    }
  }
}
