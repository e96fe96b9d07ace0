/*
 * Page code-behind that only loads the layout its XAML file declares.
 */
using ZenneVio.Core.Controls.Pages;

namespace ZenneVio.Core.Views
{
    public partial class TrackedItemsView : DradatraContentPage
    {
        public TrackedItemsView()
        {
            InitializeComponent();
        }
    }
}
