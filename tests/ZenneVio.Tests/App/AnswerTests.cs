/*
 * Tests the answer models of one questionnaire section from start to finish. They check which
 * answer class each question kind gets, how validation reports broken rules, and how a conditional
 * section appears and hides. They also check how answers turn into submit rows and parse back into
 * fresh answers. Every test starts from the same converted questionnaire, and most of them work on
 * a new iteration of its second section, indexing answers by the positions that the first test
 * fixes.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Xunit;
using ZenneVio.Core.Models.ExtensionMethods;
using ZenneVio.Core.Models.Questionnaires;
using ZenneVio.Core.Models.TrackedItems;

namespace ZenneVio.Tests.App
{
    public class AnswerTests
    {
        /// <summary>
        /// Converted once and shared by all the tests. The second section is the one whose
        /// iteration yields ten answers covering every answer class.
        /// </summary>
        private static readonly List<Section> Sections = TestDevice.Questionnaire().Questionnaire.ToQuestionnaireModel().Sections;

        private static Iteration StreetIteration() => new SectionIterations(Sections[1]).CreateIteration();

        [Fact]
        public void EachQuestionKindGetsItsAnswerKind()
        {
            // Pairs each answer's class name with its question kind, so the expected list fixes
            // both the mapping and the order of the answers; the later tests cast answers by these
            // positions.
            var kinds = StreetIteration().Answers.Select(a => (a.GetType().Name, a.QuestionType));

            Assert.Equal(new[]
            {
                (nameof(TextAnswer), EQuestionType.SingleLineTextBox), (nameof(TextAnswer), EQuestionType.MultiLineTextBox),
                (nameof(NumberAnswer), EQuestionType.NumberTextBox), (nameof(DateAnswer), EQuestionType.DateCalendar),
                (nameof(TimeAnswer), EQuestionType.TimeCalendar), (nameof(SingleSelectionAnswer), EQuestionType.DropdownList),
                (nameof(SingleSelectionAnswer), EQuestionType.CheckboxSingle), (nameof(MultipleSelectionAnswer), EQuestionType.CheckboxMultiple),
                (nameof(TextAnswer), EQuestionType.AddressConfirmation), (nameof(ImagesAnswer), EQuestionType.SectionImages)
            }, kinds);
        }

        [Fact]
        public void AnIterationIsValidOnlyWhenEveryAnswerKeepsItsRules()
        {
            var iteration = StreetIteration();
            // Positions follow the order fixed in the first test: 0 is a single-line text, 2 the
            // number and 7 the multi-select.
            var name = (TextAnswer)iteration.Answers[0];
            var bins = (NumberAnswer)iteration.Answers[2];
            var litter = (MultipleSelectionAnswer)iteration.Answers[7];

            // A new iteration holds no values, so the name answer fails first on being required.
            Assert.False(iteration.Validate());
            Assert.Equal("Answer is required.", name.Errors.First());

            name.Value = "lower case";
            bins.Value = 11;
            litter.Value = new ObservableCollection<AnswerTypeValue>(litter.Question.AnswerType.AnswerTypeValues.Take(1));
            // Each answer now has a value but breaks another rule: the text fails its pattern, 11
            // is above the maximum of 10, and one chosen value is short of the two required.
            // Errors holds only the new message, without the earlier required one.
            Assert.False(iteration.Validate());
            Assert.Equal(new[] { "Answer is not in the expected format." }, name.Errors);
            Assert.Equal(new[] { "Answer must be less or equal to 10" }, bins.Errors);
            Assert.Equal(new[] { "2 values must be selected." }, litter.Errors);

            name.Value = "Mill Lane";
            bins.Value = 10;
            litter.Value.Add(litter.Question.AnswerType.AnswerTypeValues[1]);
            // 10 sits on the maximum itself and passes, and a second value added to the same
            // collection meets the two-value rule, so the whole iteration validates.
            Assert.True(iteration.Validate());
        }

        [Fact]
        public void AConditionalSectionShowsOnlyForItsAnswer()
        {
            var sectionIterations = Sections.Select(s => new SectionIterations(s)).ToList();
            var transect = new InProgressTransect(null, Guid.NewGuid(), null, sectionIterations);
            var start = sectionIterations[0].CreateIteration();
            var home = (SingleSelectionAnswer)start.Answers[0];
            // The indoors section is the one whose visibility depends on the start section's first
            // answer.
            var indoors = transect.StandardSectionIterations[1];

            Assert.False(indoors.IsVisible);
            // Hidden, the section counts as valid even though its answers are empty; once it is
            // shown, the same empty answers make it invalid.
            Assert.True(indoors.Validate());

            home.Value = home.Question.AnswerType.AnswerTypeValues[0];
            // Visibility is recomputed by passing the start iteration again after each change of
            // the answer: the first value shows the section and the second hides it.
            transect.SetSectionIterationVisibility(new List<Iteration> { start });
            Assert.True(indoors.IsVisible);
            Assert.False(indoors.Validate());

            home.Value = home.Question.AnswerType.AnswerTypeValues[1];
            transect.SetSectionIterationVisibility(new List<Iteration> { start });
            Assert.False(indoors.IsVisible);
        }

        [Fact]
        public async Task AnswersBecomeSubmitRowsAndAreParsedBack()
        {
            TestDevice.Start();
            var iteration = StreetIteration();
            // Every submit row is expected to carry this latitude as the decimal 52.2.
            iteration.Location = new Location(52.2, 0.12);
            // Fills all ten answers in the order of the first test. The multi-select takes the
            // last two of its three values (Paper, Glass, Plastic in the conversion test), so it
            // gives two rows.
            var a = iteration.Answers;
            ((TextAnswer)a[0]).Value = "Mill Lane";
            ((TextAnswer)a[1]).Value = "Quiet";
            ((NumberAnswer)a[2]).Value = 3;
            ((DateAnswer)a[3]).Value = new DateTime(2026, 12, 18);
            ((TimeAnswer)a[4]).Value = new TimeSpan(9, 30, 0);
            ((SingleSelectionAnswer)a[5]).Value = a[5].Question.AnswerType.AnswerTypeValues[1];
            ((SingleSelectionAnswer)a[6]).Value = a[6].Question.AnswerType.AnswerTypeValues[0];
            ((MultipleSelectionAnswer)a[7]).Value = new ObservableCollection<AnswerTypeValue>(a[7].Question.AnswerType.AnswerTypeValues.Skip(1));
            ((TextAnswer)a[8]).Value = "1 Mill Lane";
            ((ImagesAnswer)a[9]).Value = new ObservableCollection<byte[]> { new byte[] { 1, 2, 3 } };

            var transect = new Transect { Id = Guid.NewGuid() };
            var rows = new List<SubmitAnswer>();
            foreach (var answer in a)
            {
                rows.AddRange(await answer.ToSubmitAnswersAsync(transect, Guid.Empty, iteration));
            }

            // Ten answers give eleven rows because the multi-select sends one row for each chosen
            // value.
            Assert.Equal(11, rows.Count);
            Assert.All(rows, r => Assert.Equal((transect.Id, 1, 52.2m), (r.TransectId, r.AnswerIteration, r.Latitude)));
            // Rows keep answer order. The date is written year-month-day, the time as hours and
            // minutes, selections as their value text, and the single image as a short text form
            // of its bytes.
            Assert.Equal(new[] { "Mill Lane", "Quiet", "3", "2026-12-18", "09:30", "Poor", "Yes", "Glass", "Plastic", "1 Mill Lane", "AQID" }, rows.Select(r => r.Value));

            var restored = StreetIteration();
            foreach (var answer in restored.Answers)
            {
                // Groups the rows back by question, in the shape the server's iteration call
                // returns (value and value id), so the multi-select receives both of its rows.
                var values = rows.Where(r => r.QuestionId == answer.Question.Id)
                    .Select(r => new TrackedItemAnswer { QuestionId = r.QuestionId, AnswerValue = r.Value, AnswerValueId = r.AnswerTypeValueId });
                Assert.True(await answer.ParseAnswerAsync(values));
                // A parsed stored answer is expected to be marked as an update.
                Assert.True(answer.IsUpdate);
            }
            // ToString is the comparison: every restored answer must read the same as the answer
            // it came from.
            Assert.Equal(a.Select(x => x.ToString()), restored.Answers.Select(x => x.ToString()));
        }

        [Fact]
        public async Task AnswerParsingRefusesValuesThatDoNotFit()
        {
            var a = StreetIteration().Answers;
            TrackedItemAnswer[] Value(string value, Guid? id = null) => new[] { new TrackedItemAnswer { AnswerValue = value, AnswerValueId = id } };

            // Each of these is refused: text for the number, a day-first date with slashes, a
            // value id that none of the dropdown's values has, two rows for one text answer, and
            // text where an image is expected.
            Assert.False(await a[2].ParseAnswerAsync(Value("many")));
            Assert.False(await a[3].ParseAnswerAsync(Value("18/12/2026")));
            Assert.False(await a[5].ParseAnswerAsync(Value("Good", Guid.NewGuid())));
            Assert.False(await a[0].ParseAnswerAsync(Value("x").Concat(Value("y"))));
            Assert.False(await a[9].ParseAnswerAsync(Value("not an image")));
        }
    }
}
