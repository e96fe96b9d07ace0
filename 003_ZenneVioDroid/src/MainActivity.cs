/*
 * Android entry activity that initialises the platform libraries and then loads the shared Forms
 * App. It hands the App pairs, each made of an Android helper type and a shared interface type.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.OS;
using Plugin.CurrentActivity;
using Xamarin.Forms.Platform.Android;
using ZenneVio.Core.Helpers;
using ZenneVio.Droid.Helpers;
using ZenneVio.Helpers;

namespace ZenneVio.Droid
{
    [Activity(Label = "ZenneVio", Icon = "@mipmap/ic_nav_logo", MainLauncher = true)]
    public class MainActivity : FormsAppCompatActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            // This is set before base.OnCreate so that the Forms activity uses this layout for its
            // toolbar.
            ToolbarResource = Resource.Layout.toolbar;

            base.OnCreate(savedInstanceState);

            global::Xamarin.Essentials.Platform.Init(this, savedInstanceState);
            CrossCurrentActivity.Current.Init(this, savedInstanceState);
            // Essentials and the current-activity plugin receive the activity before Forms and
            // Maps start.
            global::Xamarin.Forms.Forms.Init(this, savedInstanceState);
            global::Xamarin.FormsMaps.Init(this, savedInstanceState);

            LoadApplication(new App(new List<Tuple<Type, Type>>
            {
                Tuple.Create(typeof(SnackbarHelper), typeof(ISnackbarHelper)),
                Tuple.Create(typeof(FileHelper), typeof(IFileHelper))
            }));
        }
    }
}
