/*
 * Carries one allowed value of an answer type and converts it into the app's AnswerTypeValue
 * model.
 */
using ZenneVio.BusinessObjects.DTOs;

using ZenneVio.Core.Models.Questionnaires;

using System;

namespace ZenneVio.Core.Models.Dtos
{
    public class DtoAnswerTypeValue : IDTOAnswerTypeValue
    {
        public Guid AnswerTypeValueId { get; set; }
        public Guid AnswerTypeId { get; set; }
        public string Value { get; set; }
        public bool Enabled { get; set; }
        public string Alias { get; set; }

        /// <summary>
        /// Copies Alias, AnswerTypeId, Id and Value; Enabled is left out of the model.
        /// </summary>
        public AnswerTypeValue ToModel()
        {
            return new AnswerTypeValue
            {
                Alias = Alias,
                AnswerTypeId = AnswerTypeId,
                Id = AnswerTypeValueId,
                Value = Value
            };
        }
    }
}
