/*
 * Pairs report data rows with the questions they relate to, so a chart view can render both.
 */
using ZenneVio.BusinessObjects.DTOs;
using System.Collections.Generic;

namespace ZenneVio.BusinessObjects.ViewModels.Concrete
{
    public class ChartDataViewModel : BaseViewModel
    {
        public IEnumerable<IDTOReportData> Data { get; set; }

        public IEnumerable<IDTOQuestion> Questions { get; set; }
    }
}
