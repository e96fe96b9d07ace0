using ZenneVio.Core.Controls.Pages;
using ZenneVio.Helpers;

namespace ZenneVio.Core.Views
{
    public partial class MainView : DradatraTabbedPage
    {
        public MainView()
        {
            InitializeComponent();

            // Only organisations that survey tracked items get their tab.
            if (!Settings.TrackedItemsEnabled)
            {
                Children.Remove(TrackedItems);
            }
        }
    }
}
