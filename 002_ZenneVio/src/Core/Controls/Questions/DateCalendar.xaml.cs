/*
 * Binds a date question to a nullable date picker, writing each picked date into the answer and
 * revalidating it.
 */
using ZenneVio.Core.Models.Questionnaires;
using Xamarin.Forms;

namespace ZenneVio.Core.Controls.Questions
{
	public partial class DateCalendar
	{
        private readonly DateAnswer _answer;

        public DateCalendar (DateAnswer answer)
		{
            _answer = answer;
			
            BindingContext = _answer;

			InitializeComponent ();

            Setup();
        }

        void Setup()
        {
            Date.NullableDateSelected += (s, e) =>
            {
                _answer.Value = Date.NullableDate;
                _answer.Validate();
            };

            // A missing answer leaves the picker's date unset rather than giving it a default.
            if (_answer.Value.HasValue)
            {
                Date.NullableDate = _answer.Value.Value;
            }
        }
    }
}
