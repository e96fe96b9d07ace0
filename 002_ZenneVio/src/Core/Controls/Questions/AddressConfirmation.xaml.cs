/*
 * Lets the user confirm or edit an address answer, prefilled from the iteration's location, and
 * shows the location's ward when one exists. The constructor keeps the answer and iteration,
 * subscribes to the iteration's property changes, builds the XAML and then calls Setup. Setup
 * wires the entry so every edit is written back into the answer and validated. When the
 * iteration's Location is replaced, the handler refreshes the entry text and the ward display.
 */
namespace ZenneVio.Core.Controls.Questions
{
    using ZenneVio.Core.Helpers;
    using ZenneVio.Core.Models.Questionnaires;

    using Xamarin.Essentials;
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;

    public partial class AddressConfirmation : ContentView
    {
        private readonly TextAnswer _answer;
        private readonly Iteration _iteration;

        public AddressConfirmation(TextAnswer answer, Iteration iteration)
        {
            this._answer = answer;
            this.BindingContext = answer;
            this._iteration = iteration;
            this._iteration.PropertyChanged += this.Iteration_PropertyChanged;
            
            this.InitializeComponent();
            this.Setup(iteration.Location.Address, iteration.Location.Ward);

        }

        private void Iteration_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(Iteration.Location))
            {
                // Setup has already attached the TextChanged handler, so this assignment also
                // overwrites the answer's Value with the new address and revalidates it.
                this.Entry.Text = this._iteration.Location.Address;

                // An empty ward clears the label and hides the row, so a ward from the previous
                // location does not stay on screen.
                if (string.IsNullOrEmpty(this._iteration.Location.Ward))
                {
                    this.WardLabel.Text = null;
                    this.Ward.IsVisible = false;
                }
                else
                {
                    this.WardLabel.Text = this._iteration.Location.Ward;
                    this.Ward.IsVisible = true;
                }
            }
        }

        private void Setup(string address, string ward)
        {
            this.Entry.TextChanged += (s, e) =>
            {
                // Empty text is stored as null, so a cleared field becomes a null answer before
                // validation.
                this._answer.Value = string.IsNullOrEmpty(e.NewTextValue) ? null : e.NewTextValue;
                this._answer.Validate();
            };

            // The answer is prefilled only when it has no value, so an earlier answer wins over
            // the location's address.
            if (this._answer.Value == null)
            {
                this._answer.Value = address;
            }

            this.Entry.Text = this._answer.Value;

            if (!string.IsNullOrEmpty(ward))
            {
                this.WardLabel.Text = ward;
                this.Ward.IsVisible = true;
            }
        }
    }
}
