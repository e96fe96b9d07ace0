/*
 * Carries one geographic area from the server and converts it into the app's GeographicArea model.
 */
using ZenneVio.BusinessObjects.DTOs;
using ZenneVio.Core.Models.Questionnaires;
using ZenneVio.Infrastructure.Enumerations;

using System;

namespace ZenneVio.Core.Models.Dtos
{
    public class DtoGeographicArea : IDTOGeographicArea
    {
        public Guid GeographicAreaId { get; set; }
        public string Description { get; set; }
        public GeographicAreaType GeographicAreaType { get; set; }

        /// <summary>
        /// Copies every field and renames GeographicAreaId to Id; nothing is converted or checked.
        /// </summary>
        public GeographicArea ToModel()
        {
            return new GeographicArea
            {
                Description = Description,
                GeographicAreaType = GeographicAreaType,
                Id = GeographicAreaId
            };
        }
    }
}
