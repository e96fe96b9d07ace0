/*
 * A photo answer holds the images of a section as a collection of byte arrays. Value stays null
 * until photos are given or loaded. On submit, each photo is saved through the blob service in
 * turn, and each saved result becomes one row. On reload, every stored row is decoded from base 64
 * into one photo. Copy keeps the photos, the timing and the validation state.
 */
using ZenneVio.Core.Models.TrackedItems;
using ZenneVio.Core.Services.BlobService;
using ZenneVio.Core.Validations;
using ZenneVio.ViewModels.Base;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;

namespace ZenneVio.Core.Models.Questionnaires
{
    /// <summary>
    /// The photos of a section; each is sent as a row whose value is where the blob service stored it.
    /// </summary>
    public sealed class ImagesAnswer : Answer<ObservableCollection<byte[]>>
    {
        private ImagesAnswer(Question question, EQuestionType questionType, DateTime? timeAnswered, bool isUpdate, IEnumerable<byte[]> value, int sqliteId, bool isValid, List<string> errors)
            : this(question, questionType, timeAnswered, isUpdate, value, sqliteId)
        {
            IsValid = isValid;
            Errors = errors;
        }

        public ImagesAnswer(Question question, EQuestionType questionType, DateTime? timeAnswered = null, bool isUpdate = false, IEnumerable<byte[]> value = null, int sqliteId = 0)
            : base(question, questionType, EAnswerType.Images, timeAnswered, isUpdate, sqliteId)
        {
            // A null value leaves Value null instead of an empty collection; ToString then returns
            // null and submitting gives no rows.
            if (value != null)
            {
                // The collection constructor copies the items into a new collection, so a copy
                // made through Copy gets its own list holding the same byte arrays.
                Value = new ObservableCollection<byte[]>(value);
            }

            if (question.AnswerType.Mandatory)
            {
                Validations.Add(new IsNotNullOrDefault<ObservableCollection<byte[]>>("Answer is required."));
            }

            // Adding or removing a photo raises the change of Value too.
            TimeEachAnswer();
        }

        public override IAnswer Copy()
        {
            return new ImagesAnswer(Question, QuestionType, TimeAnswered, IsUpdate, Value, SqliteId, IsValid, Errors);
        }

        public override async Task<IEnumerable<SubmitAnswer>> ToSubmitAnswersAsync(Transect transect, Guid questionnaireId, Iteration iteration)
        {
            var answers = new List<SubmitAnswer>();

            if (Value == null)
            {
                return answers;
            }

            // The blob service is looked up only when there are photos to send.
            var blobService = ViewModelLocator.Resolve<IBlobService>();

            foreach (var image in Value)
            {
                // The photos are saved one after another in collection order, each save awaited
                // before the next starts; if one save throws, the rows built so far are dropped
                // and the exception reaches the caller.
                answers.Add(CreateSubmitAnswer(transect, questionnaireId, iteration, await blobService.SaveSectionImageAsync(image)));
            }

            return answers;
        }

        public override string ToString()
        {
            if (Value == null) return null;

            // Three photos, for example, give "3 image(s)".
            return $"{Value.Count} image(s)";
        }

        /// <summary>
        /// Each value is a photo as the blob service sent it, its bytes in base 64.
        /// </summary>
        public override Task<bool> ParseAnswerAsync(IEnumerable<TrackedItemAnswer> values)
        {
            try
            {
                // Unlike the other kinds, any number of rows is accepted here, and none gives an
                // empty collection. The collection constructor enumerates the Select at once, so a
                // bad base 64 string throws inside the try and Value keeps its old photos.
                this.Value = new ObservableCollection<byte[]>(values.Select(v => Convert.FromBase64String(v.AnswerValue)));
            }
            catch (FormatException)
            {
                return Task.FromResult(false);
            }

            IsUpdate = true;

            return Task.FromResult(true);
        }
    }
}
