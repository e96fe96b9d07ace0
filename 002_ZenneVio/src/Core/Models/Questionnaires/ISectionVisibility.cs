/*
 * Rule that evaluates single-selection answers to a visibility result, and also exposes a default
 * visibility.
 */
using System.Collections.Generic;

namespace ZenneVio.Core.Models.Questionnaires
{
    public interface ISectionVisibility
    {
        bool DefaultIsVisible { get; }

        bool Evaluate(List<SingleSelectionAnswer> answers);
    }
}
