/*
 * Code-behind whose constructor just loads the page from its XAML.
 */
using ZenneVio.Core.Controls.Pages;

namespace ZenneVio.Views
{
    public partial class LoginView : DradatraContentPage
    {
        public LoginView()
        {
            InitializeComponent();
        }
    }
}
