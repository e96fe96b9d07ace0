/*
 * Supplies a data export page with a date window, the available exports, questionnaires and child
 * organisations, the chosen export type and paging info.
 */
using ZenneVio.BusinessObjects.DTOs;
using ZenneVio.Infrastructure.Enumerations;
using ZenneVio.Infrastructure.Helpers;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace ZenneVio.BusinessObjects.ViewModels.Concrete
{
    public class DataExportListViewModel : BaseViewModel
    {
        /// <summary>
        /// Defaults model to the last 30 days, up till now
        /// </summary>
        public DataExportListViewModel()
        {
            // DateTime.Now is read once for Start and again for End. Start is therefore 30 days
            // before a moment a few ticks earlier than End, both in local time.
            Start = DateTime.Now.AddDays(-30);
            End = DateTime.Now;
        }

        /// <summary>
        /// DisplayFormat renders the date as two-digit day, two-digit month and four-digit year, in
        /// edit forms as well. DataType.Text makes the editor a plain text box showing that format.
        /// </summary>
        [Required]
        [DisplayFormat(DataFormatString = "{0:dd/MM/yyyy}", ApplyFormatInEditMode = true), DataType(DataType.Text)]
        public DateTime Start { get; set; }

        [Required]
        [DisplayFormat(DataFormatString = "{0:dd/MM/yyyy}", ApplyFormatInEditMode = true), DataType(DataType.Text)]
        public DateTime End { get; set; }

        /// <summary>
        /// DataExports holds existing exports to list, separate from the Start/End filter values
        /// above.
        /// </summary>
        public IEnumerable<IDTODataExport> DataExports { get; set; }

        public IEnumerable<IDTOQuestionnaire> Questionnaires { get; set; }

        public IEnumerable<IDTOOrganisation> ChildOrganisations { get; set; }

        public DataExportType DataExportType { get; set; }

        public PagingInfo PagingInfo { get; set; }
    }
}
