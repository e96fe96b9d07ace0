/*
 * The survey being answered: its questionnaire's sections, each with its iterations, split into
 * start, standard and end sections, and the location of the survey. A tracked item's survey, and a
 * randomiser entry's when only the list's location is to be used, stays at its given location;
 * any other survey takes the device's location each time one is asked for.
 */
using Plugin.Geolocator.Abstractions;
using ZenneVio.Helpers;
using ZenneVio.Infrastructure.Enumerations;
using ZenneVio.Models.Questionnaires;
using ZenneVio.Services.LocationService;
using ZenneVio.ViewModels.Base;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace ZenneVio.Core.Models.Questionnaires
{
    public class InProgressTransect : ExtendedBindableObject
    {
        private readonly ILocationService _locationService;
        private Location _location;

        public InProgressTransect(ILocationService locationService, Guid transectId, Questionnaire questionnaire, List<SectionIterations> sectionIterations,
            Location location = null, string defaultAddress = "", Guid? randomiserSetEntryId = null, Guid? trackedItemId = null, bool isUpdate = false)
        {
            _locationService = locationService;
            TransectId = transectId;
            Questionnaire = questionnaire;
            SectionIterations = sectionIterations;
            Location = location;
            DefaultAddress = defaultAddress;
            RandomiserSetEntryId = randomiserSetEntryId;
            TrackedItemId = trackedItemId;
            IsUpdate = isUpdate;

            PreSectionIterations = sectionIterations.Where(s => s.Section.SectionType == SectionType.Start).ToList();
            StandardSectionIterations = sectionIterations.Where(s => s.Section.SectionType == SectionType.Default).ToList();
            PostSectionIterations = sectionIterations.Where(s => s.Section.SectionType == SectionType.End).ToList();
        }

        public Guid TransectId { get; }
        public Questionnaire Questionnaire { get; }
        public string DefaultAddress { get; }
        public Guid? RandomiserSetEntryId { get; }
        public Guid? TrackedItemId { get; }
        public bool IsUpdate { get; }

        public List<SectionIterations> SectionIterations { get; }
        public List<SectionIterations> PreSectionIterations { get; }
        public List<SectionIterations> StandardSectionIterations { get; }
        public List<SectionIterations> PostSectionIterations { get; }

        public Location Location { get => _location; set => SetProperty(ref _location, value); }

        public async Task<Location> GetLocationAsync(bool deepload)
        {
            if (TrackedItemId.HasValue || (RandomiserSetEntryId.HasValue && Settings.RandomiserUseListLocationOnly))
            {
                return Location;
            }

            return Location = await _locationService.GetLocationAsync(deepload, DefaultAddress);
        }

        public async Task UpdateLocationAsync(double latitude, double longitude)
        {
            Location = await _locationService.DeeploadPositionAsync(new Position(latitude, longitude), DefaultAddress);
        }

        /// <summary>
        /// Shows or hides each conditional section by the single-choice answers of the given iterations.
        /// </summary>
        public void SetSectionIterationVisibility(List<Iteration> iterations)
        {
            var answers = iterations.SelectMany(i => i.Answers).OfType<SingleSelectionAnswer>().ToList();

            foreach (var sectionIterations in SectionIterations)
            {
                sectionIterations.UpdateVisiblity(answers);
            }
        }
    }
}
