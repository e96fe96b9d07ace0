/*
 * Builds the question list for one iteration of a section shown without a map. Setting Iteration
 * runs Setup, which sets the title from the section name and creates an input control for each
 * answer according to its question type. The controls are first collected in a new StackLayout,
 * which is then added to QuestionsContainer as a single child. An images answer becomes a
 * SectionImages view in its own container. The image tap command reaches that view either when
 * Setup creates it or later through the change callback, so the order of setting the two does not
 * matter.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows.Input;
using ZenneVio.Core.Controls.Questions;
using ZenneVio.Core.Models.Questionnaires;
using Xamarin.Forms;

namespace ZenneVio.Core.Controls
{
    [SuppressMessage("ReSharper", "All")]
    public partial class NoMapQuestionList
    {
        public NoMapQuestionList()
        {
            InitializeComponent();
        }

        #region Properties

        public static readonly BindableProperty IterationProperty = BindableProperty.Create(nameof(Iteration),
            typeof(Iteration), typeof(NoMapQuestionList), defaultBindingMode: BindingMode.TwoWay, propertyChanged: IterationChanged);
        public Iteration Iteration
        {
            get => (Iteration)GetValue(IterationProperty);
            set => SetValue(IterationProperty, value);
        }
        private static void IterationChanged(BindableObject bindable, object oldValue, object newValue)
            => ((NoMapQuestionList)bindable).Setup();

        public static readonly BindableProperty SectionImageTappedCommandProperty = BindableProperty.Create(
            nameof(SectionImageTappedCommand), typeof(ICommand), typeof(NoMapQuestionList),
            defaultBindingMode: BindingMode.TwoWay, propertyChanged: SectionImageTappedCommandChanged);
        public ICommand SectionImageTappedCommand
        {
            get => (ICommand)GetValue(SectionImageTappedCommandProperty);
            set => SetValue(SectionImageTappedCommandProperty, value);
        }
        /// <summary>
        /// Does nothing while SectionImages is null; Setup then applies the current command when it
        /// creates the view.
        /// </summary>
        public static void SectionImageTappedCommandChanged(BindableObject bindable, object oldValue, object newValue)
        {
            NoMapQuestionList view = (NoMapQuestionList)bindable;
            if (view.SectionImages != null)
            {
                view.SectionImages.ImageTappedCommand = (ICommand)newValue;
            }
        }

        /// <summary>
        /// Assigned only in Setup; it stays null when the iteration has no images answer.
        /// </summary>
        public SectionImages SectionImages { get; private set; }
        #endregion

        private void Setup()
        {
            // With no iteration there is nothing to build, so the title and containers are left
            // unchanged.
            if (Iteration == null)
            {
                return;
            }

            SectionTitle.Text = Iteration.Section.Name;

            SectionImages = null; // Clear previous section images (if any) to avoid duplicates
            QuestionsContainer.Children.Clear();
            SectionImagesContainer.Children.Clear();
            SectionImagesContainer.IsVisible = false;
            // A fresh layout on each Setup call keeps one iteration's controls grouped as one
            // child of QuestionsContainer.
            StackLayout questionsLayout = new StackLayout();
            foreach (IAnswer answer in Iteration.Answers)
            {
                View control = null;
                // The casts rely on each answer's runtime type matching its QuestionType; any
                // mismatch throws InvalidCastException partway through the loop.
                switch (answer.QuestionType)
                {
                    case EQuestionType.CheckboxMultiple:
                        control = new CheckboxMultiple((MultipleSelectionAnswer)answer);
                        break;
                    case EQuestionType.CheckboxSingle:
                        control = new CheckboxSingle((SingleSelectionAnswer)answer);
                        break;
                    case EQuestionType.DateCalendar:
                        control = new DateCalendar((DateAnswer)answer);
                        break;
                    case EQuestionType.DropdownList:
                        control = new DropDownList((SingleSelectionAnswer)answer);
                        break;
                    case EQuestionType.MultiLineTextBox:
                        control = new MultiLineTextBox((TextAnswer)answer);
                        break;
                    case EQuestionType.SingleLineTextBox:
                        control = new SingleLineTextBox((TextAnswer)answer);
                        break;
                    case EQuestionType.TimeCalendar:
                        control = new TimeCalendar((TimeAnswer)answer);
                        break;
                    case EQuestionType.NumberTextBox:
                        control = new NumberTextBox((NumberAnswer)answer);
                        break;
                    case EQuestionType.AddressConfirmation:
                        // This control alone also gets the whole iteration alongside its answer.
                        control = new AddressConfirmation((TextAnswer)answer, Iteration);
                        break;
                    case EQuestionType.SectionImages:
                        // Goes to its own container instead of the question list; if there are
                        // several images answers, the last one replaces the earlier ones.
                        SectionImages = new SectionImages((ImagesAnswer)answer)
                        { ImageTappedCommand = SectionImageTappedCommand };
                        break;
                    case EQuestionType.Unknown:
                        break;
                }

                // SectionImages, Unknown and unlisted types leave control null and add nothing
                // here.
                if (control != null)
                {
                    questionsLayout.Children.Add(control);
                }
            }
            
            // Added even when no answer produced a control, so QuestionsContainer always holds one
            // child after a Setup call.
            QuestionsContainer.Children.Add(questionsLayout);

            // The images container is made visible only in this branch.
            if (SectionImages != null)
            {
                SectionImagesContainer.Children.Add(SectionImages);
                SectionImagesContainer.IsVisible = true;
            }
        }
    }
}
