/*
 * Header for a section whose iterations can repeat. It exposes commands for adding and for editing
 * an iteration as bindable properties. Both default to two-way binding and have no change
 * callback, so this code-behind never reads or runs them.
 */
using System.Windows.Input;
using Xamarin.Forms;

namespace ZenneVio.Core.Controls
{
    public partial class MultipleIterationSection
    {
        public MultipleIterationSection()
        {
            InitializeComponent();
        }

        #region Properties

		/// <summary>
		/// Command for adding a new iteration to the section; stored only, with no propertyChanged
		/// hook, so a new value takes effect solely through whatever binds to it.
		/// </summary>
		public static readonly BindableProperty AddIterationCommandProperty =
			BindableProperty.Create(nameof(AddIterationCommand), typeof(ICommand),
				typeof(MultipleIterationSection), defaultBindingMode: BindingMode.TwoWay);
		public ICommand AddIterationCommand
		{
			get => (ICommand)GetValue(AddIterationCommandProperty);
			set => SetValue(AddIterationCommandProperty, value);
		}

		/// <summary>
		/// Command for editing an existing iteration; like the add command, it is two-way and
		/// carries no change callback.
		/// </summary>
		public static readonly BindableProperty EditIterationCommandProperty =
			BindableProperty.Create(nameof(EditIterationCommand), typeof(ICommand),
				typeof(MultipleIterationSection), defaultBindingMode: BindingMode.TwoWay);
		public ICommand EditIterationCommand
		{
		    get => (ICommand)GetValue(EditIterationCommandProperty);
		    set => SetValue(EditIterationCommandProperty, value);
		}
        #endregion
    }
}
