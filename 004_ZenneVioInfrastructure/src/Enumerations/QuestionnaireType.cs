/*
 * Two questionnaire kinds; Standard is zero and so is the default value.
 */
namespace ZenneVio.Infrastructure.Enumerations
{
		public enum QuestionnaireType
    {
        Standard = 0,
        TrackedItem = 1
    }
}
