/*
 * A WebView subclass that adds a bindable string Url property, stored through the bindable
 * property system instead of a backing field.
 */
namespace ZenneVio.Core.Controls
{
    using Xamarin.Forms;

    public class PdfView : WebView
    {
        public static readonly BindableProperty UrlProperty =
                BindableProperty.Create(nameof(Url), typeof(string), typeof(PdfView));

        public string Url
        {
            get => (string)this.GetValue(UrlProperty);
            set => this.SetValue(UrlProperty, value);
        }
    }
}
