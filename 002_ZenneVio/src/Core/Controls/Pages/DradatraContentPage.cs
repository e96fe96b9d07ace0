/*
 * Lets a single page release its view model when closed and show a three-second pop-up message.
 */
using ZenneVio.ViewModels.Base;

namespace ZenneVio.Core.Controls.Pages
{
    public class DradatraContentPage : Xamarin.Forms.ContentPage, IDradatraMainPage
    {
        public void Cleanup()
        {
            if (BindingContext is ViewModelBase viewModel)
            {
                viewModel.Cleanup();
            }

            // Cleared whatever the context type, so the page never keeps a stale binding.
            BindingContext = null;
        }

        public void DisplaySnackbar(string message)
        {
            ViewModelLocator.Resolve<Helpers.ISnackbarHelper>().Show(message, 3000d, null, null);
        }
    }
}
