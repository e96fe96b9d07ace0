/*
 * Merges two dictionaries into a newly built one, leaving both inputs untouched.
 */
using System.Collections.Generic;
using System.Linq;

namespace ZenneVio.Infrastructure.Helpers
{
    public static class DictionaryHelper
    {
        /// <summary>
        /// Gets the union of two dictionaries, 
        /// giving the key / value precedence where the key exists in the left 
        /// and if it doesn't then from the right.
        /// If the left is null, use the right
        /// </summary>
        /// <typeparam name="TKey">The type of the key.</typeparam>
        /// <typeparam name="TValue">The type of the value.</typeparam>
        /// <param name="left">The left.</param>
        /// <param name="right">The right.</param>
        /// <returns></returns>
        public static IDictionary<TKey, TValue> UnionWithLeftPrecedent<TKey, TValue>(this IDictionary<TKey, TValue> left, IDictionary<TKey, TValue> right)
        {
            left = left ?? new Dictionary<TKey, TValue>();
            // A null right side is treated as empty as well, so two nulls give an empty result.
            right = right ?? new Dictionary<TKey, TValue>();

            // Every key from either side appears once, e.g. left {a:1, b:2} and right {b:9, c:3}
            // give {a:1, b:2, c:3}. The result uses the default key comparer, whatever comparer
            // the inputs used.
            return left.Keys.Union(right.Keys).ToDictionary(
                k => k,
                k => left.ContainsKey(k) ? left[k] : right[k]
                );
        }
    }
}
