/*
 * Stands in for the Android support libraries 003 uses (Android.Support.Design.Widget.Snackbar,
 * Android.Support.V4.Content.Res.ResourcesCompat), for Plugin.CurrentActivity, and for the
 * Android half of Xamarin.Essentials (Platform.Init): the served Essentials package has no
 * Android build here. A snackbar is shown by printing it on the screen (the console).
 */
using System;
using Android.App;
using Android.Content.Res;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Views;

namespace Android.Support.Design.Widget
{
    public class Snackbar : Java.Lang.Object
    {
        private readonly string _text;
        private string _actionText;

        private Snackbar(string text)
        {
            _text = text;
        }

        public static Snackbar Make(View view, string text, int duration) => new Snackbar(text);

        public Snackbar SetAction(string text, Action<View> clickHandler)
        {
            _actionText = text;
            return this;
        }

        public void Show() => Console.WriteLine(_actionText == null ? $"[snackbar] {_text}" : $"[snackbar] {_text} ({_actionText})");
    }
}

namespace Android.Support.V4.Content.Res
{
    public static class ResourcesCompat
    {
        public static Drawable GetDrawable(Resources res, int id, Resources.Theme theme) => new Drawable(id);
    }
}

namespace Plugin.CurrentActivity
{
    public interface ICurrentActivity
    {
        Activity Activity { get; }

        void Init(Activity activity, Bundle bundle);
    }

    public static class CrossCurrentActivity
    {
        public static ICurrentActivity Current { get; } = new CurrentActivityImplementation();
    }

    internal class CurrentActivityImplementation : ICurrentActivity
    {
        public Activity Activity { get; private set; }

        public void Init(Activity activity, Bundle bundle) => Activity = activity;
    }
}

namespace Xamarin.Essentials
{
    public static class Platform
    {
        public static Activity CurrentActivity { get; private set; }

        public static void Init(Activity activity, Bundle bundle) => CurrentActivity = activity;
    }
}
