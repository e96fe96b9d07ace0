/*
 * Page code-behind that does nothing beyond loading its XAML-defined layout.
 */
using ZenneVio.Core.Controls.Pages;

namespace ZenneVio.Core.Views
{
    public partial class StartTrackedItemView : DradatraContentPage
    {
        public StartTrackedItemView()
        {
            InitializeComponent();
        }
    }
}
