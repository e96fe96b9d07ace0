/*
 * Code-behind whose constructor only loads the page's XAML layout.
 */
using ZenneVio.Core.Controls.Pages;

namespace ZenneVio.Core.Views
{
    public partial class TransectsView : DradatraContentPage
    {
        public TransectsView()
        {
            InitializeComponent();
        }
    }
}
