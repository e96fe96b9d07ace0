/*
 * Holds a questionnaire section with its list of filled-in iterations, tracks whether the section
 * is shown and valid, and builds blank iterations with one answer per question. The starting
 * visibility comes from the strategy that SectionVisibilityFactory picks for the section.
 * UpdateVisiblity recomputes it from the current single-selection answers. Validate then applies
 * that visibility, the section's QuestionIterations limit and each iteration's own Validate.
 * Changes to Iterations re-raise notifications for the derived first-iteration properties so
 * bindings refresh.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using ZenneVio.Infrastructure.Enumerations;
using ZenneVio.ViewModels.Base;

namespace ZenneVio.Core.Models.Questionnaires
{
    public class SectionIterations : ExtendedBindableObject
    {
        private ISectionVisibility _sectionVisibility;

        public SectionIterations(Section section, IEnumerable<Iteration> iterations = null)
        {
            // The strategy is chosen once per section, so later changes to the section's
            // conditional fields do not switch between the conditional and standard logic.
            _sectionVisibility = SectionVisibilityFactory.Create(section);
            IsVisible = _sectionVisibility.DefaultIsVisible;
            // Starts valid so nothing shows as an error before Validate has run.
            IsValid = true;

            Section = section;
            // A null argument gives an empty collection, and the given items are copied into a new
            // collection owned by this object.
            Iterations = new ObservableCollection<Iteration>(iterations ?? Enumerable.Empty<Iteration>());

            // FirstIteration and FirstIterationIsValidIsIVisible have no setters and raise nothing
            // themselves, so this handler notifies bindings whenever items are added, removed,
            // replaced or cleared.
            Iterations.CollectionChanged += (sender, e) =>
            {
                OnPropertyChanged(nameof(FirstIteration));
                OnPropertyChanged(nameof(FirstIterationIsValidIsIVisible));
            };
        }

        public Section Section { get; private set; }

        public ObservableCollection<Iteration> Iterations { get; private set; }

        public Iteration FirstIteration => Iterations.FirstOrDefault();

        /// <summary>
        /// True only when a first iteration exists and its IsValid is false; an empty list gives
        /// null == false, which is false.
        /// </summary>
        public bool FirstIterationIsValidIsIVisible => FirstIteration?.IsValid == false;

        private bool _isVisible;
        public bool IsVisible
        {
            get { return _isVisible; }
            set { SetProperty(ref _isVisible, value); }
        }

        private bool _isValid;
        public bool IsValid
        {
            get { return _isValid; }
            set { SetProperty(ref _isValid, value); }
        }

        public void UpdateVisiblity(List<SingleSelectionAnswer> answers)
        {
            IsVisible = _sectionVisibility.Evaluate(answers);
        }

        public bool Validate()
        {
            // A hidden section counts as valid whatever its iterations hold, so a section the user
            // cannot see never blocks validation.
            if (!IsVisible)
            {
                // Every exit raises this notification so bindings re-read the first iteration's
                // state after a validation pass.
                OnPropertyChanged(nameof(FirstIterationIsValidIsIVisible));
                return IsValid = true;
            }
            
            // An empty list fails only when the limit is exactly 1; with QuestionIterations 3 and
            // no iterations, this check and the next both pass, the loop has nothing to check, and
            // the result is true.
            if (Section.QuestionIterations == 1 && !Iterations.Any())
            {
                OnPropertyChanged(nameof(FirstIterationIsValidIsIVisible));
                return IsValid = false;
            }

            // For example, a limit of 2 with 3 iterations fails here.
            if (Iterations.Count > Section.QuestionIterations)
            {
                OnPropertyChanged(nameof(FirstIterationIsValidIsIVisible));
                return IsValid = false;
            }

            // Stops at the first failing iteration, so later iterations are not validated on that
            // pass.
            foreach (var iteration in Iterations)
            {
                if (!iteration.Validate())
                {
                    OnPropertyChanged(nameof(FirstIterationIsValidIsIVisible));
                    return IsValid = false;
                }
            }

            OnPropertyChanged(nameof(FirstIterationIsValidIsIVisible));
            return IsValid = true;
        }

        public bool ContainsMaximumIterations()
        {
            // True once the count reaches the limit; with a limit of 2, two iterations give true.
            return Iterations.Count >= Section.QuestionIterations;
        }

        /// <summary>
        /// The new iteration is not added to Iterations here; its number is Count + 1, so with 2
        /// existing iterations it becomes 3.
        /// </summary>
        public Iteration CreateIteration()
        {
            // ToList runs the lazy iterator once, so the iteration gets a fixed set of answer
            // objects.
            var answers = CreateAnswers(Section.Questions).ToList();
            return new Iteration(Section, Iterations.Count + 1, answers);
        }

        private static IEnumerable<IAnswer> CreateAnswers(List<Question> questions)
        {
            // Sorts the section's own Questions list in place, so the section keeps the new order
            // and the answers follow it.
            questions.Sort();

            foreach (var question in questions)
            {
                var type = ParseQuestionType(question.AnswerType);

                // Any type without a case, including Unknown, yields nothing, so that question
                // gets no answer object.
                switch (type)
                {
                    case EQuestionType.SectionImages:
                        yield return new ImagesAnswer(question, type, null, false, null);
                        break;

                    case EQuestionType.DropdownList:
                        // Dropdown and radio questions both become SingleSelectionAnswer, the type
                        // that UpdateVisiblity evaluates.
                        yield return new SingleSelectionAnswer(question, type, null, false);
                        break;

                    case EQuestionType.AddressConfirmation:
                    case EQuestionType.MultiLineTextBox:
                    case EQuestionType.SingleLineTextBox:
                        yield return new TextAnswer(question, type, null, false);
                        break;

                    case EQuestionType.CheckboxMultiple:
                        yield return new MultipleSelectionAnswer(question, type, null, false);
                        break;

                    case EQuestionType.CheckboxSingle:
                        yield return new SingleSelectionAnswer(question, type, null, false);
                        break;

                    case EQuestionType.DateCalendar:
                        yield return new DateAnswer(question, type, null, false, null);
                        break;

                    case EQuestionType.TimeCalendar:
                        yield return new TimeAnswer(question, type, null, false, null);
                        break;

                    case EQuestionType.NumberTextBox:
                        yield return new NumberAnswer(question, type, null, false, null);
                        break;
                }
            }
        }

        /// <summary>
        /// The checks run in order and the first match wins, so a SectionImage system type beats
        /// any HTML input type; single-line text is split by value type, e.g. Date becomes
        /// DateCalendar and any other value type becomes SingleLineTextBox.
        /// </summary>
        private static EQuestionType ParseQuestionType(AnswerType answerType)
        {
            if (answerType.SystemType != null && answerType.SystemType == SystemType.SectionImage)
                return EQuestionType.SectionImages;

            if (answerType.HtmlInputType == QuestionnaireHtmlInputType.List)
                return EQuestionType.DropdownList;

            if (answerType.HtmlInputType == QuestionnaireHtmlInputType.Address)
                return EQuestionType.AddressConfirmation;

            if (answerType.HtmlInputType == QuestionnaireHtmlInputType.Checkbox)
                return EQuestionType.CheckboxMultiple;

            if (answerType.HtmlInputType == QuestionnaireHtmlInputType.Radio)
                return EQuestionType.CheckboxSingle;

            if (answerType.HtmlInputType == QuestionnaireHtmlInputType.SingleLineText)
            {
                if (answerType.ValueType == AnswerValueType.Date)
                    return EQuestionType.DateCalendar;

                if (answerType.ValueType == AnswerValueType.Time)
                    return EQuestionType.TimeCalendar;

                if (answerType.ValueType == AnswerValueType.Number)
                    return EQuestionType.NumberTextBox;

                return EQuestionType.SingleLineTextBox;
            }

            if (answerType.HtmlInputType == QuestionnaireHtmlInputType.MultiLineText)
                return EQuestionType.MultiLineTextBox;

            return EQuestionType.Unknown;
        }
    }
}
