/*
 * Code-behind whose constructor only builds the page from its XAML.
 */
using ZenneVio.Core.Controls.Pages;

namespace ZenneVio.Core.Views
{
    public partial class PdfView : DradatraContentPage
    {
        public PdfView()
        {
            InitializeComponent();
        }
    }
}
