/*
 * Checks that the server's full questionnaire converts into the app's model. It covers section
 * order and grouping, the section id each question takes, value aliases and system type, and the
 * single geographic area. It also checks which minimum app versions the model supports.
 */
using System.Linq;
using Xunit;
using ZenneVio.Core.Models.Dtos;
using ZenneVio.Core.Models.ExtensionMethods;
using ZenneVio.Infrastructure.Enumerations;
using ZenneVio.Models.Questionnaires;

namespace ZenneVio.Tests.App
{
    public class ConversionTests
    {
        [Fact]
        public void TheServersFullQuestionnaireBecomesTheAppsTree()
        {
            var full = TestDevice.Questionnaire();
            var questionnaire = full.Questionnaire.ToQuestionnaireModel();

            Assert.Equal(new[] { "Start", "Street", "Indoors", "End" }, questionnaire.Sections.Select(s => s.Name));
            var street = questionnaire.Sections[1];
            // The group's SectionId is expected to equal the id of the section holding it, and
            // every question takes that section's id.
            Assert.Equal(("Outside", street.Id), (street.SectionGroup.Name, street.SectionGroup.SectionId));
            Assert.All(street.Questions, q => Assert.Equal(street.Id, q.SectionId));
            Assert.Equal(new[] { "Paper", "Glass", "Plastic" }, street.Questions[7].AnswerType.AnswerTypeValues.Select(v => v.Alias));
            Assert.Equal(SystemType.SectionImage, street.Questions[9].AnswerType.SystemType);
            Assert.Equal("North ward", ((DtoGeographicArea)full.GeographicAreas.Single()).ToModel().Description);
        }

        [Fact]
        public void OnlyTheKnownAppVersionsAreSupported()
        {
            Assert.True(TestDevice.Questionnaire().Questionnaire.ToQuestionnaireModel().IsSupported);
            Assert.True(new Questionnaire { MinimumMobileAppVersion = MobileAppVersion.Version1 }.IsSupported);
            // A number outside the enum's members is expected to be unsupported.
            Assert.False(new Questionnaire { MinimumMobileAppVersion = (MobileAppVersion)102 }.IsSupported);
        }
    }
}
