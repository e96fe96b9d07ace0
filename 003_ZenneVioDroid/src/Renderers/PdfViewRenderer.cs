/*
 * Shows a PdfView by loading a viewer page bundled in the app's assets and passing the PDF
 * location to it as the file query parameter.
 */
using System;
using System.ComponentModel;
using Android.Content;
using Xamarin.Forms.Platform.Android;
using Xamarin.Forms;
using ZenneVio.Core.Controls;
using ZenneVio.Droid.Renderers;

[assembly: ExportRenderer(typeof(PdfView), typeof(PdfViewRenderer))]

namespace ZenneVio.Droid.Renderers
{
    public class PdfViewRenderer : WebViewRenderer
    {
        public PdfViewRenderer(Context context) : base(context) { }

        protected override void OnElementChanged(ElementChangedEventArgs<WebView> e)
        {
            base.OnElementChanged(e);
            if (e.NewElement != null)
            {
                // Lets script in the file-URL viewer page read content from any origin, including
                // the PDF named in Url.
                Control.Settings.AllowUniversalAccessFromFileURLs = true;
                // Runs the Url handling once for the new element, because its initial value raises
                // no property change.
                OnElementPropertyChanged(this, new PropertyChangedEventArgs(nameof(PdfView.Url)));
            }

        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Url is handled only here and is not passed to the base, so the base never loads it
            // as an ordinary page. All other properties go to the base.
            if (e.PropertyName == "Url")
            {
                var pdfView = (PdfView)Element;

                if (!string.IsNullOrEmpty(pdfView.Url))
                {
                    // Percent-escaping keeps the Url's own slashes, spaces and ampersands inside
                    // the file parameter, so "a b.pdf" becomes "a%20b.pdf". An empty or null Url
                    // loads nothing.
                    Control.LoadUrl("file:///android_asset/pdfjs/web/viewer.html?file=" + Uri.EscapeDataString(pdfView.Url));
                }
            }
            else
            {
                base.OnElementPropertyChanged(sender, e);
            }
        }
    }
}
