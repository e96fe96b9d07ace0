/*
 * Binds an upload form: a data set name, the chosen questionnaire, the questionnaire options and
 * the uploaded file.
 */
using ZenneVio.BusinessObjects.DTOs;
using Microsoft.AspNetCore.Http;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace ZenneVio.BusinessObjects.ViewModels.Concrete
{
    public class ImportFileViewModel : BaseViewModel
    {
        /// <summary>
        /// The ErrorMessage text is shown when validation fails, and DisplayName supplies the field
        /// label.
        /// </summary>
        [Required(ErrorMessage = "Please enter a description for the imported file")]
        [MaxLength(250)]
        [DisplayName("Data set name")]
        public string Notes { get; set; }

        [Required(ErrorMessage = "Please select a questionnaire")]
        [DisplayName("Select the questionnaire you want to import data for")]
        public Guid QuestionnaireId { get; set; }

        /// <summary>
        /// Option list for the questionnaire picker. It is not validated and must be refilled
        /// before the form is shown again.
        /// </summary>
        public IEnumerable<IDTOList> Questionnaires { get; set; }


        /// <summary>
        /// IFormFile is filled by ASP.NET Core from a multipart form post.
        /// </summary>
        [Required(ErrorMessage = "You must select a file to import")]
        [DisplayName("The file you want to import")]
        public IFormFile UploadedFile { get; set; }
    }
}
