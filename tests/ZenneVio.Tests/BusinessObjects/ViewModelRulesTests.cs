/*
 * Checks the defaults and small derived rules of the view models and of PagingInfo: starting
 * values, when a section counts as conditional, when a user is new, and how the page count rounds.
 */
using System;
using ZenneVio.BusinessObjects.ViewModels.Concrete;
using ZenneVio.Infrastructure.Enumerations;
using ZenneVio.Infrastructure.Helpers;
using Xunit;

namespace ZenneVio.Tests.BusinessObjects
{
    public class ViewModelRulesTests
    {
        [Fact]
        public void NewModelsStartWithTheirDefaults()
        {
            var questionnaire = new QuestionnaireViewModel();
            Assert.Equal(MobileAppVersion.Version1, questionnaire.MinimumMobileAppVersion);
            // The questionnaire's default period is a forward range.
            Assert.True(questionnaire.Start < questionnaire.End);

            var answerType = new AnswerTypeViewModel();
            Assert.Equal(ReportingDataType.Other, answerType.ReportingDataType);
            Assert.Equal(1, answerType.MinRequiredAnswers);

            var export = new DataExportListViewModel();
            // Rounding lets a span a few hours off 30 days still pass.
            Assert.Equal(30, Math.Round((export.End - export.Start).TotalDays));
        }

        [Fact]
        public void ASectionIsConditionalWhenEitherConditionalQuestionIsSet()
        {
            // A new section asks its questions once.
            Assert.Equal(1, new SectionViewModel().QuestionIterations);
            Assert.False(new SectionViewModel().ConditionalSection);
            // Setting only the second conditional question is enough to make the section
            // conditional.
            Assert.True(new SectionViewModel { ConditionalQuestion2 = Guid.NewGuid() }.ConditionalSection);
        }

        [Fact]
        public void AUserIsNewUntilItHasAnId()
        {
            Assert.True(new UserEditViewModel().IsNewUser());
            // Any id, even a fresh random one, makes the user no longer new.
            Assert.False(new UserEditViewModel { Id = Guid.NewGuid() }.IsNewUser());
        }

        [Fact]
        public void TotalPagesRoundsUp()
        {
            // 45 items at 20 a page is 2.25, rounded up to 3.
            Assert.Equal(3, new PagingInfo { TotalItems = 45, ItemsPerPage = 20 }.TotalPages);
            // 40 at 20 divides exactly, so no extra page.
            Assert.Equal(2, new PagingInfo { TotalItems = 40, ItemsPerPage = 20 }.TotalPages);
        }
    }
}
