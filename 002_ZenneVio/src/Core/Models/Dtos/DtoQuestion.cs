/*
 * Carries one question and its answer type, and converts both into the app's Question model.
 */
using System;

using ZenneVio.BusinessObjects.DTOs;
using ZenneVio.Core.Models.ExtensionMethods;
using ZenneVio.Core.Models.Questionnaires;

using Newtonsoft.Json;

namespace ZenneVio.Core.Models.Dtos
{
    public class DtoQuestion : IDTOQuestion
    {
        public Guid QuestionId { get; set; }
        public string QuestionText { get; set; }
        public int DisplayOrder { get; set; }
        /// <summary>
        /// Newtonsoft applies this converter, parameterised with DtoAnswerType, to the
        /// interface-typed property, and the cast in ToAnswerTypeModel needs that concrete class.
        /// </summary>
        [JsonConverter(typeof(ConcreteConverter<DtoAnswerType>))]
        public IDTOAnswerType AnswerType { get; set; }
        public string InfoUri { get; set; }

        /// <summary>
        /// QuestionText becomes the model's Text. A null AnswerType makes ToAnswerTypeModel throw
        /// NullReferenceException.
        /// </summary>
        public Question ToModel()
        {
            return new Question
            {
                AnswerType = AnswerType.ToAnswerTypeModel(),
                Id = QuestionId,
                DisplayOrder = DisplayOrder,
                Text = QuestionText,
                InfoUri = InfoUri
            };
        }
    }
}
