/*
 * Holds a section id, as a string, with the question and answer type pairs for that section.
 */
using System.Collections.Generic;

namespace ZenneVio.BusinessObjects.DTOs
{
    public interface IDTOUpdateSectionQuestion
    {
        string SectionId { get; set; }
        IEnumerable<IDTOQuestionAnswerType> QuestionAnswerTypes { get; set; }
    }
}
