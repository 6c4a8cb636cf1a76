/*
 * Random helpers that order items by a fresh Guid each. Shuffle is deferred and reshuffles on
 * every enumeration. The single-item PickRandom throws on an empty source, and ContainsAll is true
 * when the second sequence is empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Utils
{
    public static class EnumerableExtension
    {
        public static T PickRandom<T>(this IEnumerable<T> source)
        {
            return source.PickRandom(1).Single();
        }

        public static IEnumerable<T> PickRandom<T>(this IEnumerable<T> source, int count)
        {
            return source.Shuffle().Take(count);
        }

        public static IEnumerable<T> Shuffle<T>(this IEnumerable<T> source)
        {
            return source.OrderBy(x => Guid.NewGuid());
        }

        public static bool ContainsAll<A>(this IEnumerable<A> l1, IEnumerable<A> l2)
        {
            return l2.All(e => l1.Contains(e));
        }
    }    
}
