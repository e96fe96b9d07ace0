/*
 * System categories numbered zero to eight, covering section and questionnaire media, LCS category
 * integration, tracked items and reporting grades; zero is Default.
 */
namespace ZenneVio.Infrastructure.Enumerations
{
    public enum SystemType
    {       
        Default = 0,
        SectionImage = 1,
        QuestionnaireImage = 2,
        SectionVideo = 3,
        QuestionnaireVideo = 4,
        LCSCategoryIntegration = 5,
        TrackedItemType = 6,
        TrackedItemLayer = 7,
        ReportingGradeType = 8
    }
}
