/*
 * Exposes a StringCollection as a lazily cast string sequence. A null collection yields an empty
 * sequence instead of failing.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;

namespace Rentadex.Bellelor.Linq
{
    public static class StringCollectionExtensions
    {
        public static IEnumerable<string> AsEnumerable(this StringCollection stringCollection)
        {
            return stringCollection?.Cast<string>() ?? Enumerable.Empty<string>();
        }
    }
}
