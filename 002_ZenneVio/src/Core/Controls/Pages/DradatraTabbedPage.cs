/*
 * A tabbed page that adds no behaviour beyond Xamarin.Forms' own.
 */
using Xamarin.Forms;

namespace ZenneVio.Core.Controls.Pages
{
    public class DradatraTabbedPage : TabbedPage
    {
        public DradatraTabbedPage()
        {
        }
    }
}
