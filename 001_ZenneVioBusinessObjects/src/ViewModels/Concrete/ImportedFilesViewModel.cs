/*
 * Lists imported files for a view; Files is a public field rather than a property.
 */
using ZenneVio.BusinessObjects.DTOs;
using System.Collections.Generic;

namespace ZenneVio.BusinessObjects.ViewModels.Concrete
{
    public class ImportedFilesViewModel : BaseViewModel
    {
        public IEnumerable<IDTOImportedFile> Files;
    }
}
