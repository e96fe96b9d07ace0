/*
 * Code-behind whose constructor only builds this page from XAML.
 */
using ZenneVio.Core.Controls.Pages;

namespace ZenneVio.Views
{
    public partial class QuestionsView : DradatraContentPage
    {
        public QuestionsView()
        {
            InitializeComponent();
        }
    }
}
