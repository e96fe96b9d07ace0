/*
 * A batch of IDTOSubmitAnswer items, with a flag marking whether it is an update.
 */
using System.Collections.Generic;

namespace ZenneVio.BusinessObjects.DTOs
{
    public interface IDTOSubmitTransect
    {
        IEnumerable<IDTOSubmitAnswer> AnswersForUpload { get; set; }
        bool IsUpdate { get; set; }
    }
}
