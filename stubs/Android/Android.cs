/*
 * Stands in for the app side of Mono.Android: Android.App (Activity, ActivityAttribute),
 * Android.Content (Context), Android.Content.Res (Resources), Android.OS (Bundle), Android.Util,
 * and Android.Resource (the framework's own ids). The runtime's part of an activity's life
 * (Android's hidden performCreate/performStart/performResume) is public here, for the host.
 */
using System;
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Util;
using Android.Views;

namespace Android
{
    public static class Resource
    {
        public static class Id
        {
            public const int Content = 16908290;
        }
    }
}

namespace Android.OS
{
    public class Bundle : Java.Lang.Object
    {
    }
}

namespace Android.Util
{
    public interface IAttributeSet
    {
    }

    public class DisplayMetrics : Java.Lang.Object
    {
        public float Density { get; set; } = 2f;
    }
}

namespace Android.Content.Res
{
    public class Resources : Java.Lang.Object
    {
        public static Resources System { get; } = new Resources();

        public DisplayMetrics DisplayMetrics { get; } = new DisplayMetrics();

        public class Theme : Java.Lang.Object
        {
        }
    }
}

namespace Android.Content
{
    public abstract class Context : Java.Lang.Object
    {
        public virtual Resources Resources => Resources.System;
    }
}

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }

        public string Icon { get; set; }

        public bool MainLauncher { get; set; }
    }

    public class Activity : Context
    {
        private readonly ViewGroup _content;

        public Activity()
        {
            _content = new ViewGroup(this) { Id = Android.Resource.Id.Content };
        }

        public View FindViewById(int id) => _content.FindViewById(id);

        public T FindViewById<T>(int id) where T : View => (T)FindViewById(id);

        protected virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        protected virtual void OnStart()
        {
        }

        protected virtual void OnResume()
        {
        }

        public void PerformCreate(Bundle savedInstanceState) => OnCreate(savedInstanceState);

        public void PerformStart() => OnStart();

        public void PerformResume() => OnResume();
    }
}
