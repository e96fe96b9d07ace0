using ZenneVio.Core.Controls.Pages;
using Xamarin.Forms;
using ZenneVio.Helpers;

namespace ZenneVio.Core.Views
{
    public partial class MainView : DradatraTabbedPage
    {
        public MainView()
        {
            InitializeComponent();

            // The toolbar shows the organisation's branding (its field lacks the "Property" suffix XAML needs).
            SetBinding(DradatraNavigationPage.ToolbarIcon, new Binding("ToolbarBranding"));

            // Only organisations that survey tracked items get their tab.
            if (!Settings.TrackedItemsEnabled)
            {
                Children.Remove(TrackedItems);
            }
        }
    }
}
