/*
 * Android navigation page renderer that shows a per-page icon in a toolbar ImageView found by
 * resource id. The view is looked up when an element is attached. The icon is refreshed whenever
 * the current page or either attached icon property changes. A page's byte array is decoded into a
 * bitmap; without one, the default logo or no image is shown, depending on UseDefaultToolbarIcon.
 * Errors are reported to App Center Crashes instead of being thrown.
 */
using System;
using Xamarin.Forms.Platform.Android.AppCompat;
using ZenneVio.Core.Controls.Pages;
using Xamarin.Forms.Platform.Android;
using System.ComponentModel;
using Xamarin.Forms;
using Microsoft.AppCenter.Crashes;
using Android.Content;
using System.Threading.Tasks;
using Android.Graphics;
using Android.Widget;
using ZenneVio.Droid.Renderers;

[assembly: ExportRenderer(typeof(DradatraNavigationPage), typeof(DradatraNavigationPageRenderer))]

namespace ZenneVio.Droid.Renderers
{
    public class DradatraNavigationPageRenderer : NavigationPageRenderer
    {
        /// <summary>
        /// Ensures the managed cleanup in Dispose runs only once.
        /// </summary>
        private bool _disposed;
        /// <summary>
        /// Null when the lookup failed. Every update is then skipped.
        /// </summary>
        private ImageView _toolbarIcon;

        public DradatraNavigationPageRenderer(Context context)
            : base(context) { }


        /// <summary>
        /// Because this is async void, the icon setup finishes after base handling has returned.
        /// </summary>
        protected override async void OnElementChanged(ElementChangedEventArgs<NavigationPage> e)
        {
            base.OnElementChanged(e);

            if (e.NewElement != null)
            {
                await SetupToolbarIconAsync();
            }
        }

        protected override async void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);

            // Icon values are attached properties of the child page, so switching pages must
            // refresh the icon as well.
            if (e.PropertyName == NavigationPage.CurrentPageProperty.PropertyName
                || e.PropertyName == DradatraNavigationPage.ToolbarIcon.PropertyName
                || e.PropertyName == DradatraNavigationPage.UseDefaultToolbarIcon.PropertyName)
            {
                await UpdateToolbarIconAsync();
            }
        }

        private async Task SetupToolbarIconAsync()
        {
            try
            {
                _toolbarIcon = FindViewById<ImageView>(Resource.Id.page_toolbar_icon);
            }
            catch (Exception e)
            {
                // A lookup failure is reported and leaves _toolbarIcon null, which turns later
                // updates into no-ops.
                Crashes.TrackError(e);
            }

            await UpdateToolbarIconAsync();
        }

        private async Task UpdateToolbarIconAsync()
        {
            if (_toolbarIcon == null)
            {
                return;
            }

            try
            {
                // Reads the attached values from the current child page, not from the navigation
                // page itself.
                var pageIconByteArray = DradatraNavigationPage.GetToolbarIcon(Element.CurrentPage);
                if (pageIconByteArray == null)
                {
                    if (DradatraNavigationPage.GetUseDefaultToolbarIcon(Element.CurrentPage))
                    {
                        _toolbarIcon.SetImageResource(Resource.Mipmap.ic_nav_logo);
                    }
                    else
                    {
                        _toolbarIcon.SetImageDrawable(null);
                    }
                }
                else
                {
                    // The bytes are decoded asynchronously, and the resulting bitmap replaces
                    // whatever image was shown before.
                    var bitmap = await BitmapFactory.DecodeByteArrayAsync(pageIconByteArray, 0, pageIconByteArray.Length);
                    _toolbarIcon.SetImageBitmap(bitmap);
                }
            }
            catch (Exception e)
            {
                Crashes.TrackError(e);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Only drops the reference to the ImageView. Base disposal runs on every call.
            if (disposing && !_disposed)
            {
                _disposed = true;
                _toolbarIcon = null;
            }

            base.Dispose(disposing);
        }
    }
}
