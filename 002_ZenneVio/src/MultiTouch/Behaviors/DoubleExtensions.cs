/*
 * Adds a Clamp extension for double that bounds a value to a range. It raises the value to min
 * first, then lowers the result to max.
 */
using System;

namespace MultiTouch.Behaviors
{
    /// <summary>
    /// Extending double struct
    /// </summary>
    public static class DoubleExtensions
    {
        /// <summary>
        /// Extension method that can clamp a value between a min/max value
        /// </summary>
        /// <param name="self">The value.</param>
        /// <param name="min">The minimum.</param>
        /// <param name="max">The maximum.</param>
        /// <returns></returns>
        public static double Clamp(this double self, double min, double max)
        {
            var value = Math.Max(self, min);

            // Max is applied last, so it wins when min exceeds max. For example, Clamp(1, 4, 2)
            // gives Max(1,4)=4, then Min(2,4)=2, while Clamp(5, 0, 3) gives 3.
            return Math.Min(max, value);
        }
    }
}
