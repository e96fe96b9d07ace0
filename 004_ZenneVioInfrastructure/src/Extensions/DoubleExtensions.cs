/*
 * Treats two doubles as equal when they differ by at most Double.Epsilon, the smallest positive
 * double value.
 */
using System;

namespace ZenneVio.Infrastructure.Extensions
{
    public static class DoubleExtensions
    {
        public static bool IsEqual(this double original, double other)
        {
            return Math.Abs(original - other) <= Double.Epsilon;
        }
    }
}
