/*
 * Code-behind whose constructor just builds the page from its XAML.
 */
using ZenneVio.Core.Controls.Pages;

namespace ZenneVio.Core.Views
{
    public partial class SettingsView : DradatraContentPage
    {
        public SettingsView()
        {
            InitializeComponent();
        }
    }
}
