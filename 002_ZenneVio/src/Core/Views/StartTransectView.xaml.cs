/*
 * Page code-behind; construction only loads the layout declared in XAML.
 */
using ZenneVio.Core.Controls.Pages;

namespace ZenneVio.Core.Views
{
    public partial class StartTransectView : DradatraContentPage
    {
        public StartTransectView()
        {
            InitializeComponent();
        }
    }
}
