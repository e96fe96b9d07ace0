/*
 * Page code-behind that only loads its layout from its XAML markup.
 */
using ZenneVio.Core.Controls.Pages;

namespace ZenneVio.Core.Views
{
    public partial class FinishTransectView : DradatraContentPage
    {
        public FinishTransectView()
        {
            InitializeComponent();
        }
    }
}
