/*
 * Page code-behind that only loads its layout from the XAML markup.
 */
using ZenneVio.Core.Controls.Pages;

namespace ZenneVio.Core.Views
{
    public partial class AnswerTransectView : DradatraContentPage
    {
        public AnswerTransectView()
        {
            InitializeComponent();
        }
    }
}
