/*
 * Holds a multiple-choice answer as an observable collection of selected AnswerTypeValue items and
 * keeps TimeAnswered current as the selection changes. The constructor's PropertyChanging handler
 * detaches the outgoing collection, and its PropertyChanged handler attaches the new one and
 * restamps the time. Adding or removing items restamps it too. ParseAnswerAsync fills the
 * selection from stored answers by id, and ToSubmitAnswersAsync makes one record per selected
 * value.
 */
using ZenneVio.Core.Models.TrackedItems;
using ZenneVio.Core.Validations;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;

namespace ZenneVio.Core.Models.Questionnaires
{
    public class MultipleSelectionAnswer : Answer<ObservableCollection<AnswerTypeValue>>
    {
        /// <summary>
        /// Used by Copy to carry over IsValid and Errors, which the public constructor does not
        /// take.
        /// </summary>
        private MultipleSelectionAnswer(Question question, EQuestionType questionType, DateTime? timeAnswered, bool isUpdate, IEnumerable<AnswerTypeValue> value, int sqliteId, bool isValid, List<string> errors)
          : this(question, questionType, timeAnswered, isUpdate, value, sqliteId)
        {
            IsValid = isValid;
            Errors = errors;
        }

        public MultipleSelectionAnswer(Question question, EQuestionType questionType, DateTime? timeAnswered = null, bool isUpdate = false, IEnumerable<AnswerTypeValue> value = null, int sqliteId = 0)
            : base(question, questionType, EAnswerType.MultiSelection, timeAnswered, isUpdate, sqliteId)
        {
            // Value is set before the handlers below are attached, so the supplied timeAnswered
            // survives. The collection is hooked directly here because the handler that normally
            // hooks it is not yet subscribed.
            if (value != null)
            {
                Value = new ObservableCollection<AnswerTypeValue>(value);
                Value.CollectionChanged += ValueCollectionChanged;
            }

            SetupValidation(question.AnswerType);

            // Unhooks the collection that is about to be replaced, so later edits to it no longer
            // restamp this answer.
            this.PropertyChanging += (s, e) =>
           {
               if (e.PropertyName == nameof(Value))
               {
                   if (Value != null)
                   {
                       Value.CollectionChanged -= ValueCollectionChanged;
                   }
               }
           };

            this.PropertyChanged += (s, e) =>
                    {
                        if (e.PropertyName == nameof(Value))
                        {
                            if (Value != null)
                            {
                                TimeAnswered = DateTime.UtcNow;
                                Value.CollectionChanged += ValueCollectionChanged;
                            }
                            else
                            {
                                TimeAnswered = null;
                            }
                        }
                    };
        }

        public override IAnswer Copy()
        {
            // A new collection is made so that adding or removing items on the copy leaves this
            // answer's selection alone. The AnswerTypeValue items themselves are shared.
            var collection = Value == null ? null : new ObservableCollection<AnswerTypeValue>(Value);
            return new MultipleSelectionAnswer(Question, QuestionType, TimeAnswered, IsUpdate, collection, SqliteId, IsValid, Errors);
        }

        public override Task<IEnumerable<SubmitAnswer>> ToSubmitAnswersAsync(Transect transect, Guid questionnaireId, Iteration iteration)
        {
            if (Value == null)
            {
                return Task.FromResult(Enumerable.Empty<SubmitAnswer>());
            }

            var answers = new List<SubmitAnswer>();

            // Makes one record per selected value, all sharing the iteration index, location, time
            // and ids; three ticked options give three records that differ only in
            // AnswerTypeValueId and Value. An empty selection gives an empty list. Expects
            // iteration.Location and TimeAnswered to be set.
            foreach (var val in Value)
            {
                answers.Add(new SubmitAnswer
                {
                    AnswerIteration = iteration.Index,
                    AnswerTypeId = Question.AnswerType.Id,
                    AnswerTypeValueId = val.Id,
                    Latitude = (decimal)iteration.Location.Latitude,
                    Longitude = (decimal)iteration.Location.Longitude,
                    QuestionId = Question.Id,
                    Value = val.Value,
                    TimeAnswered = TimeAnswered.Value,
                    TransectId = transect.Id,
                    TrackedItemId = transect.TrackedItemId,
                    QuestionnaireId = questionnaireId
                });
            }

            return Task.FromResult<IEnumerable<SubmitAnswer>>(answers);
        }

        public override string ToString()
        {
            if (Value == null) return null;

            // Quotes each alias and joins them with commas: aliases A and B give "A","B". A null
            // Value gives null, not an empty string.
            return string.Join(",", Value.Select(v => $"\"{v.Alias}\""));
        }

        private void ValueCollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            TimeAnswered = DateTime.UtcNow;
        }

        private void SetupValidation(AnswerType answerType)
        {
            if (answerType.Mandatory)
            {
                Validations.Add(new IsNotNullOrDefault<ObservableCollection<AnswerTypeValue>>("Answer is required."));
            }

            // MinRequiredAnswers 3 gives "3 values must be selected." and 1 gives "1 value must be
            // selected.". This count rule is added even when the answer is not mandatory.
            string requiredCountFormat = answerType.MinRequiredAnswers > 1 ? "{0} values must be selected." : "{0} value must be selected.";
            Validations.Add(new HasRequiredNumberOfValues<ObservableCollection<AnswerTypeValue>>(answerType.MinRequiredAnswers, string.Format(requiredCountFormat, answerType.MinRequiredAnswers)));
        }

        public override Task<bool> ParseAnswerAsync(IEnumerable<TrackedItemAnswer> values)
        {
            var parsedAnswers = new ObservableCollection<AnswerTypeValue>();

            foreach (var v in values)
            {
                var matchingValue = Question?.AnswerType?.AnswerTypeValues?.FirstOrDefault(atv => atv.Id == v.AnswerValueId);

                // Any id not found among the question's answer type values fails the whole parse
                // before Value is touched, so the current selection stays as it was.
                if (matchingValue == null) return Task.FromResult(false);

                parsedAnswers.Add(matchingValue);
            }

            // Empty input returns true with Value unchanged. Otherwise the new collection is
            // assigned, and the PropertyChanged handler stamps TimeAnswered with the current time
            // and hooks the collection.
            if (parsedAnswers.Any())
            {
                this.Value = parsedAnswers;
                IsUpdate = true;
            }

            return Task.FromResult(true);
        }
    }
}
