/*
 * Describes one imported file by its descriptions, import and questionnaire Guids and file name,
 * with ImportWhen held as a string, not a DateTime.
 */
using System;

namespace ZenneVio.BusinessObjects.DTOs
{
    public interface IDTOImportedFile
    {
        string QuestionnaireDescription { get; set; }
        string ImportDescription { get; set; }
        string ImportWhen { get; set; }
        Guid ImportId { get; set; }
        Guid QnrId { get; set; }
        string FileName { get; set; }
    }
}
