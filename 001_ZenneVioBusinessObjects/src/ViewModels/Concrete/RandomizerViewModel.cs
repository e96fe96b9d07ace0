using System;
using System.Collections.Generic;
using ZenneVio.BusinessObjects.DTOs;
using Microsoft.AspNetCore.Http;

namespace ZenneVio.BusinessObjects.ViewModels.Concrete
{
    public class RandomizerViewModel : BaseViewModel
    {
        /// <summary>
        /// How long before the allocation should expire (days)
        /// </summary>
        public int ValidityDays { get; set; }


        /// <summary>
        /// Maximum number of allocations for a single property
        /// </summary>
        public int MaxAllocation { get; set; }

        /// <summary>
        /// File containing data to be imported
        /// </summary>
        public IFormFile CSVImportData { get; set; }


        /// <summary>
        /// The list of unique Ward names found in the imported data set
        /// </summary>
        public IEnumerable<string> ImportWards { get; set; }


        /// <summary>
        /// The list of unique Interview Types found in the imported data set
        /// </summary>
        public IEnumerable<string> ImportTypes { get; set; }


        /// <summary>
        /// The Survey Users to which imported teams should be allocated to
        /// </summary>
        public IEnumerable<IDTOUser> AssignableUsers { get; set; }


        /// <summary>
        /// The mappings users will see when assigning imported teams to survey users
        /// </summary>
        public IEnumerable<IDTORandomizerImportDataAssignment> ImportDataAssignments { get; set; }


        /// <summary>
        /// The mappings between an Interview Type and a questionnaire / Survey
        /// </summary>
        public IEnumerable<IDTORandomizerImportTypeQuestionnaire> ImportTypeQuestionnaireMappings { get; set; }


        /// <summary>
        /// The Questionnaires that may be selected
        /// </summary>
        public IEnumerable<IDTOQuestionnaire> AssignableQuestionnaires { get; set; }


        public IDictionary<string, int> TypeWardCounts { get; set; }
    }
}
