/*
 * Treats two doubles as equal when they differ by no more than rounding error: a millionth of a
 * millionth of the larger of the two, or of 1 where both are smaller.
 */
using System;

namespace ZenneVio.Infrastructure.Extensions
{
    public static class DoubleExtensions
    {
        public static bool IsEqual(this double original, double other)
        {
            return Math.Abs(original - other) <= 1e-12 * Math.Max(1, Math.Max(Math.Abs(original), Math.Abs(other)));
        }
    }
}
