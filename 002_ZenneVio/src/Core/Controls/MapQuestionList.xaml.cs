/*
 * Builds the question list for one iteration of a questionnaire section that is shown beside a
 * map. Setting Iteration runs Setup, which puts the section name in the title and turns each
 * answer into an input control chosen by its question type. Those controls replace the previous
 * iteration's in QuestionsContainer, while an images answer becomes a SectionImages view placed in
 * its own container. The map tap command is passed straight to IterationMap. The image tap command reaches
 * SectionImages either at creation or through its change callback, so Iteration and that command
 * may be set in either order.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows.Input;
using ZenneVio.Core.Controls.Questions;
using ZenneVio.Core.Models.Questionnaires;
using Xamarin.Forms;

namespace ZenneVio.Core.Controls
{
    [SuppressMessage("ReSharper", "All")]
    public partial class MapQuestionList
    {
        public MapQuestionList()
        {
            InitializeComponent();
        }

        #region Properties

        public static readonly BindableProperty IterationProperty = BindableProperty.Create(nameof(Iteration),
            typeof(Iteration), typeof(MapQuestionList), null,
            BindingMode.TwoWay, propertyChanged: IterationChanged);
        public Iteration Iteration
        {
            get => (Iteration)GetValue(IterationProperty);
            set => SetValue(IterationProperty, value);
        }
        /// <summary>
        /// Runs on every change of Iteration, including the first binding, so the control list is
        /// built from whatever iteration was last assigned.
        /// </summary>
        private static void IterationChanged(BindableObject bindable, object oldValue, object newValue)
            => ((MapQuestionList)bindable).Setup();

        public static readonly BindableProperty MapTappedCommandProperty = BindableProperty.Create(
            nameof(MapTappedCommand), typeof(ICommand), typeof(MapQuestionList), defaultBindingMode: BindingMode.TwoWay,
            propertyChanged: MapTappedCommandChanged);
        public ICommand MapTappedCommand
        {
            get => (ICommand)GetValue(MapTappedCommandProperty);
            set => SetValue(MapTappedCommandProperty, value);
        }
        /// <summary>
        /// Forwards each new command to IterationMap, so the map only ever holds the latest value
        /// and needs no separate sync step.
        /// </summary>
        public static void MapTappedCommandChanged(BindableObject bindable, object oldValue, object newValue) =>
            ((MapQuestionList)bindable).IterationMap.TappedCommand = (ICommand)newValue;

        public static readonly BindableProperty SectionImageTappedCommandProperty = BindableProperty.Create(
            nameof(SectionImageTappedCommand), typeof(ICommand), typeof(MapQuestionList),
            defaultBindingMode: BindingMode.TwoWay, propertyChanged: SectionImageTappedCommandChanged);
        public ICommand SectionImageTappedCommand
        {
            get => (ICommand)GetValue(SectionImageTappedCommandProperty);
            set => SetValue(SectionImageTappedCommandProperty, value);
        }
        /// <summary>
        /// When the command is bound before Iteration, SectionImages is still null and this does
        /// nothing; Setup then copies the command in when it creates the view.
        /// </summary>
        public static void SectionImageTappedCommandChanged(BindableObject bindable, object oldValue, object newValue)
        {
            MapQuestionList view = (MapQuestionList)bindable;
            if (view.SectionImages != null)
            {
                view.SectionImages.ImageTappedCommand = (ICommand)newValue;
            }
        }

        /// <summary>
        /// Set only by Setup, and only when the iteration has an images answer; it stays null
        /// otherwise.
        /// </summary>
        public SectionImages SectionImages { get; private set; }
        #endregion

        private void Setup()
        {
            // A null Iteration returns at once, leaving the title and containers as they were.
            if(Iteration == null)
            {
                return;
            }

            SectionTitle.Text = Iteration.Section.Name;

            // Resetting here means a later iteration without an images answer leaves SectionImages
            // null, and both containers empty, instead of keeping the previous iteration's views.
            SectionImages = null; // Clear previous section images (if any) to avoid duplicates
            QuestionsContainer.Children.Clear();
            SectionImagesContainer.Children.Clear();
            SectionImagesContainer.IsVisible = false;
            foreach (IAnswer answer in Iteration.Answers)
            {
                View control = null;
                // Each cast assumes the answer's runtime type matches its QuestionType; a mismatch
                // throws InvalidCastException and stops the rest of Setup.
                switch (answer.QuestionType)
                {
                    case EQuestionType.CheckboxMultiple:
                        control = new CheckboxMultiple((MultipleSelectionAnswer) answer);
                        break;
                    case EQuestionType.CheckboxSingle:
                        control = new CheckboxSingle((SingleSelectionAnswer) answer);
                        break;
                    case EQuestionType.DateCalendar:
                        control = new DateCalendar((DateAnswer) answer);
                        break;
                    case EQuestionType.DropdownList:
                        control = new DropDownList((SingleSelectionAnswer) answer);
                        break;
                    case EQuestionType.MultiLineTextBox:
                        control = new MultiLineTextBox((TextAnswer) answer);
                        break;
                    case EQuestionType.SingleLineTextBox:
                        control = new SingleLineTextBox((TextAnswer) answer);
                        break;
                    case EQuestionType.TimeCalendar:
                        control = new TimeCalendar((TimeAnswer) answer);
                        break;
                    case EQuestionType.NumberTextBox:
                        control = new NumberTextBox((NumberAnswer) answer);
                        break;
                    case EQuestionType.AddressConfirmation:
                        // Unlike the other controls, this one also receives the whole iteration,
                        // not just its own answer.
                        control = new AddressConfirmation((TextAnswer) answer, Iteration);
                        break;
                    case EQuestionType.SectionImages:
                        // This creates no list control. If an iteration holds several images
                        // answers, each one replaces the previous, so only the last is shown.
                        SectionImages = new SectionImages((ImagesAnswer) answer)
                            {ImageTappedCommand = SectionImageTappedCommand};
                        break;
                    case EQuestionType.Unknown:
                        break;
                }

                // Null for SectionImages, Unknown and any type not listed, so those add nothing to
                // the question list.
                if (control != null)
                {
                    QuestionsContainer.Children.Add(control);
                }
            }

            if (SectionImages != null)
            {
                SectionImagesContainer.Children.Add(SectionImages);
                SectionImagesContainer.IsVisible = true;
            }
        }
    }
}
