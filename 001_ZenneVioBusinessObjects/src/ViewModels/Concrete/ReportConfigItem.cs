/*
 * Three plain classes describe report configuration. ReportConfigItem names a group, gives it an
 * order and lists its questions. Question pairs a string question id with an order. PairedQuestion
 * ties a photo question id to a notes id within a section, with its own order.
 */
using System.Collections.Generic;

namespace ZenneVio.BusinessObjects.ViewModels.Concrete
{
    public class ReportConfigItem
    {
        public string Name { get; set; }
        public int GroupOrder { get; set; }
        /// <summary>
        /// Questions is not initialised, so it is null until assigned.
        /// </summary>
        public List<Question> Questions { get; set; }
    }

    public class Question
    {
        public string QuestionId { get; set; }
        public int Order { get; set; }
    }

    public class PairedQuestion
    {
        public string PhotoQuestionId { get; set; }

        public string PhotoNotesId { get; set; }

        public string Section { get; set; }

        public int Order { get; set; }
    }
}
