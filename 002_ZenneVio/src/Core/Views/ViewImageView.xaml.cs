using ZenneVio.Core.Controls.Pages;
using ZenneVio.Core.Helpers;
using ZenneVio.Core.ViewModels;

namespace ZenneVio.Core.Views
{
    public partial class ViewImageView : DradatraContentPage
    {
        public ViewImageView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the view model's image bytes full screen once it has been given them.
        /// </summary>
        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();

            if (BindingContext is ViewImageViewModel viewModel)
            {
                viewModel.PropertyChanged += (sender, e) => Image.Source = viewModel.Image?.ToImageSource();
            }
        }
    }
}
