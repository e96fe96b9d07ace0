/*
 * Bundles a Questionnaire with a list of GeographicArea items and a SqliteId, each set through the
 * base class's SetProperty. Nothing here links the list to the questionnaire beyond holding both
 * side by side.
 */
using ZenneVio.Models.Questionnaires;
using ZenneVio.ViewModels.Base;
using System.Collections.Generic;

namespace ZenneVio.Core.Models.Questionnaires
{
    public class QuestionnaireFull : ExtendedBindableObject
    {
        private int _sqliteId;
        private Questionnaire _questionnaire;
        private List<GeographicArea> _geographicalArea;

        public int SqliteId { get => _sqliteId; set => SetProperty(ref _sqliteId, value); }
        public Questionnaire Questionnaire { get => _questionnaire; set => SetProperty(ref _questionnaire, value); }
        public List<GeographicArea> GeographicAreas { get => _geographicalArea; set => SetProperty(ref _geographicalArea, value); }
    }
}
