/*
 * Page code-behind that only builds its layout from the XAML markup.
 */
using ZenneVio.Core.Controls.Pages;

namespace ZenneVio.Views
{
    public partial class QuestionnairesView : DradatraContentPage
    {
        public QuestionnairesView()
        {
            InitializeComponent();
        }
    }
}
