/*
 * Shows a single-choice question as checkboxes that act like radio buttons, one per allowed answer
 * value. Each row raises a property change when IsSelected is set and forwards it to UpdateAnswer.
 * UpdateAnswer unticks every other row and stores the picked value, or clears the answer when the
 * row is unticked. The rows are kept in _values so that UpdateAnswer can reach them. The help
 * button broadcasts the question's local info reference as a "ShowPdf" message when one exists.
 */
using System;
using System.Collections.Generic;
using ZenneVio.Core.Models.Questionnaires;
using ZenneVio.ViewModels.Base;
using Xamarin.Forms;

namespace ZenneVio.Core.Controls.Questions
{
    public partial class CheckboxSingle
    {
        private readonly IMessagingCenter _messagingCenter;

        private SingleSelectionAnswer _answer;

        private List<CheckboxValue> _values;

        public CheckboxSingle(SingleSelectionAnswer answer)
        {
            _answer = answer;

            BindingContext = _answer;

            _messagingCenter = ViewModelLocator.Resolve<IMessagingCenter>();

            InitializeComponent();

            Setup();
        }

        private void Setup()
        {
            var values = new List<CheckboxValue>();
            foreach (var answerType in _answer.Question.AnswerType.AnswerTypeValues)
            {
                // A row starts ticked only if it equals the stored answer, and the field is set
                // directly so setup does not call UpdateAnswer.
                values.Add(new CheckboxValue(answerType, _answer.Value != null && _answer.Value == answerType, UpdateAnswer));
            }

            _values = values;

            BindableLayout.SetItemsSource(Checkboxes, _values);

            if (!string.IsNullOrEmpty(_answer.Question.LocalInfoUri))
            {
                Help.IsVisible = true;
                Help.Clicked += Help_Clicked;
            }
        }

        private void Help_Clicked(object sender, EventArgs e)
        {
            var pdfFileName = _answer.Question.LocalInfoUri;
            _messagingCenter.Send<ContentView, string>(this, "ShowPdf", pdfFileName);
        }

        private void UpdateAnswer(AnswerTypeValue value, bool isSelected)
        {
            if (isSelected)
            {
                // Unticking another row can re-enter UpdateAnswer with isSelected false, which
                // nulls the answer and validates it; this is why the value is assigned after this
                // loop and not before it.
                foreach (var checkboxValue in _values)
                {
                    if (checkboxValue.AnswerTypeValue != value)
                    {
                        checkboxValue.IsSelected = false;
                    }
                }

                _answer.Value = value;
            }
            else
            {
                _answer.Value = null;
            }

            _answer.Validate();
        }

        class CheckboxValue : ExtendedBindableObject
        {
            private readonly Action<AnswerTypeValue, bool> _isSelectedToggled;
            private bool _isSelected;

            public CheckboxValue(AnswerTypeValue answerTypeValue, bool isSelected, Action<AnswerTypeValue, bool> isSelectedToggled)
            {
                AnswerTypeValue = answerTypeValue;
                _isSelected = isSelected;
                _isSelectedToggled = isSelectedToggled;

                // The row listens to its own change event, so the callback runs when SetProperty
                // raises the IsSelected notification.
                PropertyChanged += CheckboxValue_PropertyChanged;
            }

            public AnswerTypeValue AnswerTypeValue { get; private set; }

            public bool IsSelected
            {
                get => _isSelected;
                set => SetProperty(ref _isSelected, value);
            }

            void CheckboxValue_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
            {
                if (e.PropertyName == nameof(IsSelected))
                {
                    _isSelectedToggled(AnswerTypeValue, IsSelected);
                }
            }
        }
    }
}
