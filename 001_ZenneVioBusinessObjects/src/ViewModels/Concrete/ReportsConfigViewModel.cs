/*
 * Gathers the pieces of a report configuration page. It holds grouped and photo question configs,
 * sections and questions as Guid/text pairs, the questionnaire and report ids, and which partial
 * view and script to include.
 */
using ZenneVio.BusinessObjects.Objects;
using ZenneVio.BusinessObjects.ViewModels.Abstract;
using ZenneVio.Infrastructure.Enumerations;
using Microsoft.AspNetCore.Http;
using System;
using System.Collections.Generic;
using System.Security.Claims;

namespace ZenneVio.BusinessObjects.ViewModels.Concrete
{
    public class ReportsConfigViewModel : BaseViewModel
    {
        public IList<ReportConfigItem> Config { get; set; }

        public IList<PairedQuestion> PhotoConfig { get; set; }

        /// <summary>
        /// Each Tuple holds a Guid as Item1 and display text as Item2.
        /// </summary>
        public IList<Tuple<Guid, string>> ReportSections { get; set; }

        public IList<Tuple<Guid, string>> Questions { get; set; }

        /// <summary>
        /// AllQuestions is kept apart from Questions, so the full set stays available when the
        /// shorter list changes.
        /// </summary>
        public IList<Tuple<Guid, string>> AllQuestions { get; set; }

        public Guid QuestionnaireId { get; set; }

        public bool ConfigNeeded { get; set; }

        public string PartialName { get; set; }

        /// <summary>
        /// Flag handed to the view; nothing in this class removes entries itself.
        /// </summary>
        public bool RemoveQuestionFromListWhenUsed { get; set; }

        /// <summary>
        /// Dynamic, so the view checks its members only at run time.
        /// </summary>
        public dynamic JavascriptInclude { get; set; }

        public int ReportId { get; set; }
    }
}
