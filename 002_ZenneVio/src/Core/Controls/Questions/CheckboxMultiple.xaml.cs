/*
 * Shows a multiple-choice question as one checkbox per allowed answer value and keeps the answer's
 * collection of chosen values in step with them. Setup builds a row object per value, seeded from
 * the current answer, and hands each the UpdateAnswer callback, which adds or removes that value
 * and revalidates. A help button, shown only when the question has a local info reference,
 * broadcasts it as a "ShowPdf" message.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using ZenneVio.Core.Models.Questionnaires;
using ZenneVio.ViewModels.Base;
using Xamarin.Forms;

namespace ZenneVio.Core.Controls.Questions
{
	public partial class CheckboxMultiple
	{
        private readonly IMessagingCenter _messagingCenter;

        private MultipleSelectionAnswer _answer;

		public CheckboxMultiple (MultipleSelectionAnswer answer)
		{
            _answer = answer;

            BindingContext = _answer;

            _messagingCenter = ViewModelLocator.Resolve<IMessagingCenter>();

            InitializeComponent ();

            // Runs after InitializeComponent because it fills the Checkboxes layout and wires the
            // Help button, both of which the XAML creates.
            Setup();
        }

        private void Setup()
        {
            var values = new List<CheckboxValue>();
            foreach (var answerType in _answer.Question.AnswerType.AnswerTypeValues)
            {
                // The initial state is written straight to the field, so building rows never calls
                // UpdateAnswer; a null answer means nothing is ticked.
                values.Add(new CheckboxValue(answerType, _answer.Value?.Contains(answerType) ?? false, UpdateAnswer));
            }

            BindableLayout.SetItemsSource(Checkboxes, values);

            if (!string.IsNullOrEmpty(_answer.Question.LocalInfoUri))
            {
                Help.IsVisible = true;
                Help.Clicked += Help_Clicked;
            }
        }

        class CheckboxValue
        {
            private readonly Action<AnswerTypeValue, bool> _isSelectedToggled;
            private bool _isSelected;

            public CheckboxValue(AnswerTypeValue answerTypeValue, bool isSelected, Action<AnswerTypeValue, bool> isSelectedToggled)
            {
                AnswerTypeValue = answerTypeValue;
                _isSelected = isSelected;
                _isSelectedToggled = isSelectedToggled;
            }

            public AnswerTypeValue AnswerTypeValue { get; private set; }

            public bool IsSelected
            {
                get => _isSelected;
                set
                {
                    _isSelected = value;
                    // Runs on every set, even when the value is unchanged; the Contains checks in
                    // UpdateAnswer keep a value from being added twice.
                    _isSelectedToggled(AnswerTypeValue, IsSelected);
                }
            }
        }

        private void Help_Clicked(object sender, EventArgs e)
        {
            var pdfFileName = _answer.Question.LocalInfoUri;
            _messagingCenter.Send<ContentView, string>(this, "ShowPdf", pdfFileName );
        }

        private void UpdateAnswer(AnswerTypeValue value, bool isSelected)
        {
            if (isSelected && _answer.Value == null)
            {
                _answer.Value = new ObservableCollection<AnswerTypeValue>();
            }

            if (isSelected && !_answer.Value.Contains(value))
            {
                _answer.Value.Add(value);
            }
            else if (!isSelected && _answer.Value.Contains(value))
            {
                _answer.Value.Remove(value);
            }

            // An empty selection is stored as null, not as an empty collection: unticking the only
            // chosen value leaves Value null before validation.
            if (!_answer.Value.Any())
            {
               _answer.Value = null;
            }

            _answer.Validate();
        }
    }
}
