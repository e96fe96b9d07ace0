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

            // The toolbar shows the organisation's branding, else the app's logo (their fields lack the "Property" suffix XAML needs).
            SetBinding(DradatraNavigationPage.ToolbarIcon, new Binding("ToolbarBranding"));
            DradatraNavigationPage.SetUseDefaultToolbarIcon(this, true);

            // Only organisations that survey tracked items get their tab.
            if (!Settings.TrackedItemsEnabled)
            {
                Children.Remove(TrackedItems);
            }
        }
    }
}
