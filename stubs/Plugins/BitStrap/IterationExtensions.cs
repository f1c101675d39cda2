// Stand-in for BitStrap's iteration helpers: Each walks a collection as foreach does.
using System.Collections.Generic;

namespace BitStrap
{
    public static class IterationExtensions
    {
        public static IEnumerable<T> Each<T>(this IEnumerable<T> collection)
        {
            foreach (var item in collection) yield return item;
        }
    }
}
