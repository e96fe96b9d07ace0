/*
 * Bundles one questionnaire and a collection of geographic areas in a single DTO; it has no
 * ToModel of its own.
 */
using ZenneVio.BusinessObjects.DTOs;

using Newtonsoft.Json;

using System.Collections.Generic;

namespace ZenneVio.Core.Models.Dtos
{
    public class DtoQuestionnaireFull : IDTOQuestionnaireFull
    {
        [JsonConverter(typeof(ConcreteConverter<DtoQuestionnaire>))]
        public IDTOQuestionnaire Questionnaire { get; set; }
        [JsonConverter(typeof(ConcreteConverter<List<DtoGeographicArea>>))]
        public IEnumerable<IDTOGeographicArea> GeographicAreas { get; set; }
    }
}
