/*
 * Wraps a navigation stack so that every page leaving it, whether popped alone or removed by a pop
 * to the root, has its view model cleaned up and its binding context cleared. The parameterless
 * Cleanup applies the same teardown to every page still on the stack. Two attached properties hold
 * per-page toolbar icon settings, and this class only stores and returns them.
 */
using ZenneVio.ViewModels.Base;
using Xamarin.Forms;

namespace ZenneVio.Core.Controls.Pages
{
    public class DradatraNavigationPage : NavigationPage, IDradatraMainPage
    {
        public static readonly BindableProperty UseDefaultToolbarIcon = BindableProperty.CreateAttached(nameof(UseDefaultToolbarIcon), typeof(bool), typeof(DradatraNavigationPage), false);

        public static readonly BindableProperty ToolbarIcon = BindableProperty.CreateAttached(nameof(ToolbarIcon), typeof(byte[]), typeof(DradatraNavigationPage), null);

        public DradatraNavigationPage(Page root)
            : base(root)
        {
            Popped += Handle_Popped;

            PoppedToRoot += DradatraNavigationPage_PoppedToRoot;
        }

        private void DradatraNavigationPage_PoppedToRoot(object sender, NavigationEventArgs e)
        {
            // Only PoppedToRootEventArgs carries the list of removed pages, so any other argument
            // type is skipped.
            if (e is PoppedToRootEventArgs args)
            {
                foreach (Page page in args.PoppedPages)
                {
                    Cleanup(page);
                }
            }
        }

        void Handle_Popped(object sender, NavigationEventArgs e)
        {
            Cleanup(e.Page);
        }

        public void Cleanup()
        {
            // Pages stay on the stack, root included, but each ends up with a null binding
            // context.
            foreach (Page page in Navigation.NavigationStack)
            {
                Cleanup(page);
            }
        }

        private void Cleanup(Page page)
        {
            if (page.BindingContext is ViewModelBase viewModel)
            {
                viewModel.Cleanup();
            }

            // Runs even for contexts that are not a ViewModelBase, so plain objects are detached
            // too.
            page.BindingContext = null;
        }

        public void DisplaySnackbar(string message)
        {
            // The duration is in milliseconds, and both null arguments are passed on unchanged.
            ViewModelLocator.Resolve<Helpers.ISnackbarHelper>().Show(message, 3000d, null, null);
        }

        public static bool GetUseDefaultToolbarIcon(BindableObject view)
        {
            return (bool)view.GetValue(UseDefaultToolbarIcon);
        }

        public static void SetUseDefaultToolbarIcon(BindableObject view, bool value)
        {
            view.SetValue(UseDefaultToolbarIcon, value);
        }

        public static byte[] GetToolbarIcon(BindableObject view)
        {
            return (byte[])view.GetValue(ToolbarIcon);
        }

        public static void SetToolbarIcon(BindableObject view, byte[] value)
        {
            view.SetValue(ToolbarIcon, value);
        }
    }
}
