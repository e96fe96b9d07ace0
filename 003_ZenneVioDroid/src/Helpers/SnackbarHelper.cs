/*
 * Shows a Snackbar on the content view of whichever activity is current at the time of the call,
 * optionally with a single action button.
 */
using System;
using Android.Support.Design.Widget;
using ZenneVio.Core.Helpers;
using Plugin.CurrentActivity;

namespace ZenneVio.Droid.Helpers
{
    public class SnackbarHelper : ISnackbarHelper
    {
        public void Show(string message, double duration, string actionText = null, Action<object> callback = null)
        {
            var rootLayout = CrossCurrentActivity.Current.Activity.FindViewById(Android.Resource.Id.Content);
            // The duration is cast to int before it is passed as the Snackbar length, so a
            // fractional value is truncated: 2500.9 becomes 2500.
            var snackbar = Snackbar.Make(rootLayout, message, (int)duration);

            // The action is attached only when both the text and the callback are given. Either
            // one alone is ignored.
            if (actionText != null && callback != null)
            {
                snackbar.SetAction(actionText, callback);
            }

            snackbar.Show();
        }
    }
}
