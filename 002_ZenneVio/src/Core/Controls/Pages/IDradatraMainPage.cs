/*
 * Contract for a page that can show a snackbar message with DisplaySnackbar and release what it
 * holds through Cleanup.
 */
using ZenneVio.Core.Models.Questionnaires;
using ZenneVio.Services.RequestProvider;
using ZenneVio.ViewModels.Base;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZenneVio.Core.Controls.Pages
{
    public interface IDradatraMainPage
    {
        void DisplaySnackbar(string message);
        void Cleanup();
    }
}
