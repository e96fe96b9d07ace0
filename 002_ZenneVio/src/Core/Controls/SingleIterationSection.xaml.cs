/*
 * Header for a section that has a single iteration, so it offers only an edit command and no add
 * command. The command is a bindable property that defaults to two-way binding.
 */
using System.Windows.Input;
using Xamarin.Forms;

namespace ZenneVio.Core.Controls
{
    public partial class SingleIterationSection
    {
        public SingleIterationSection()
        {
            InitializeComponent();
        }

        #region Properties

		/// <summary>
		/// No change callback is registered, so setting the command only stores it for bindings to
		/// use.
		/// </summary>
		public static readonly BindableProperty EditIterationCommandProperty =
			BindableProperty.Create(nameof(EditIterationCommand), typeof(ICommand), typeof(SingleIterationSection),
				defaultBindingMode: BindingMode.TwoWay);
		public ICommand EditIterationCommand
		{
			get { return (ICommand)GetValue(EditIterationCommandProperty); }
			set { SetValue(EditIterationCommandProperty, value); }
		}

		#endregion

	}
}
