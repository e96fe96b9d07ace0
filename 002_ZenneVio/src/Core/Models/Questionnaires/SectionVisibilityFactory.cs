/*
 * Uses the conditional visibility strategy when either trigger question is set on a section, and
 * the standard strategy otherwise.
 */
namespace ZenneVio.Core.Models.Questionnaires
{
    public static class SectionVisibilityFactory
    {
        public static ISectionVisibility Create(Section section)
        {
            if (section.ConditionalQuestion1 != null || section.ConditionalQuestion2 != null)
                return new SectionVisibilityConditional(section);

            return new SectionVisibilityStandard();
        }
    }
}
