/*
 * Page code-behind; the constructor only builds the layout from XAML markup.
 */
using ZenneVio.Core.Controls.Pages;

namespace ZenneVio.Core.Views
{
    public partial class RandomiserSetView : DradatraContentPage
    {
        public RandomiserSetView()
        {
            InitializeComponent();
        }
    }
}
