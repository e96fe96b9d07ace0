using System;
using Android.Content.Res;

namespace ZenneVio.Droid.Helpers
{
    /// <summary>
    /// Converts density-independent pixels to the screen's pixels.
    /// </summary>
    public static class Dp
    {
        public static int ToPixels(int dp)
        {
            return (int)Math.Round(dp * Resources.System.DisplayMetrics.Density);
        }
    }
}
