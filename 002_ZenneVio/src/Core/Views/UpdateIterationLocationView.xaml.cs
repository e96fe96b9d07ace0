/*
 * Page code-behind with no logic of its own beyond loading its XAML layout.
 */
using ZenneVio.Core.Controls.Pages;

namespace ZenneVio.Core.Views
{
    public partial class UpdateIterationLocationView : DradatraContentPage
    {
        public UpdateIterationLocationView()
        {
            InitializeComponent();
        }
    }
}
