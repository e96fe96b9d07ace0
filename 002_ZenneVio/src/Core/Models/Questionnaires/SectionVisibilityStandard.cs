using System.Collections.Generic;

namespace ZenneVio.Core.Models.Questionnaires
{
    /// <summary>
    /// A section without conditions is always shown, whatever the answers.
    /// </summary>
    public class SectionVisibilityStandard : ISectionVisibility
    {
        public bool DefaultIsVisible => true;

        public bool Evaluate(List<SingleSelectionAnswer> answers)
        {
            return DefaultIsVisible;
        }
    }
}
