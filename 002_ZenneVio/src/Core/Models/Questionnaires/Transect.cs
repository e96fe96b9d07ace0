/*
 * A survey of one questionnaire as it is kept on the device: in progress until Complete is set,
 * then waiting to be sent. Information holds the summary lines shown in the transects list.
 */
using ZenneVio.Infrastructure.Enumerations;
using ZenneVio.ViewModels.Base;
using System;
using System.Collections.Generic;

namespace ZenneVio.Core.Models.Questionnaires
{
    /// <summary>
    /// Answer rows take two values from here: CreateSubmitAnswer copies Id into each row's
    /// TransectId and TrackedItemId into its TrackedItemId. SqliteId is the local row key and is
    /// not sent in answer rows.
    /// </summary>
    public class Transect : ExtendedBindableObject
    {
        private int _sqliteId;
        private Guid _id;
        /// <summary>
        /// When this is null, every answer row built for this transect has a null TrackedItemId
        /// too.
        /// </summary>
        private Guid? _trackedItemId;
        private Guid _questionnaireId;
        private int _questionnaireSqliteId;
        private string _questionnaireDescription;
        private bool _complete;
        private Guid? _randomiserSetEntryId;
        private string _defaultAddress;
        private DateTime _created;
        private Guid _userId;
        private bool _isUpdate;
        private QuestionnaireType _questionnaireType;
        /// <summary>
        /// Location defines no value equality, so Location.Default must be recognised by reference:
        /// a separate location at (0, 0) is not equal to it.
        /// </summary>
        private Location _location;
        /// <summary>
        /// No list is created here, so Information stays null until one is assigned.
        /// </summary>
        private List<TransectInformation> _information;

        public int SqliteId { get => _sqliteId; set => SetProperty(ref _sqliteId, value); }
        public Guid Id { get => _id; set => SetProperty(ref _id, value); }
        public Guid? TrackedItemId { get => _trackedItemId; set => SetProperty(ref _trackedItemId, value); }
        public Guid QuestionnaireId { get => _questionnaireId; set => SetProperty(ref _questionnaireId, value); }
        public int QuestionnaireSqliteId { get => _questionnaireSqliteId; set => SetProperty(ref _questionnaireSqliteId, value); }
        public string QuestionnaireDescription { get => _questionnaireDescription; set => SetProperty(ref _questionnaireDescription, value); }
        public bool Complete { get => _complete; set => SetProperty(ref _complete, value); }
        public Guid? RandomiserSetEntryId { get => _randomiserSetEntryId; set => SetProperty(ref _randomiserSetEntryId, value); }
        public string DefaultAddress { get => _defaultAddress; set => SetProperty(ref _defaultAddress, value); }
        public DateTime Created { get => _created; set => SetProperty(ref _created, value); }
        public Guid UserId { get => _userId; set => SetProperty(ref _userId, value); }
        public bool IsUpdate { get => _isUpdate; set => SetProperty(ref _isUpdate, value); }
        public QuestionnaireType QuestionnaireType { get => _questionnaireType; set => SetProperty(ref _questionnaireType, value); }
        public Location Location { get => _location; set => SetProperty(ref _location, value); }
        public List<TransectInformation> Information { get => _information; set => SetProperty(ref _information, value); }
    }
}
