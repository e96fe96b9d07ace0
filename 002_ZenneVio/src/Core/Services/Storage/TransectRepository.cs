using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ZenneVio.Core.Models.Dpos;
using ZenneVio.Core.Models.Questionnaires;
using ZenneVio.Helpers;
using ZenneVio.Services.Storage;
using Xamarin.Forms;

namespace ZenneVio.Core.Services.Storage
{
    using Transect = ZenneVio.Core.Models.Questionnaires.Transect;

    public class TransectRepository : ITransectRepository
    {
        private readonly IZenneViosDatabase _zenneViosDatabase;
        private readonly IMessagingCenter _messagingCenter;
        private readonly IQuestionnaireRepository _questionnaireRepository;

        public TransectRepository(IZenneViosDatabase zenneViosDatabase, IMessagingCenter messagingCenter,
            IQuestionnaireRepository questionnaireRepository)
        {
            _zenneViosDatabase = zenneViosDatabase;
            _messagingCenter = messagingCenter;
            _questionnaireRepository = questionnaireRepository;
        }

        /// <summary>
        /// Builds the full saved answer tree for one transect. It loads the transect row, then
        /// fetches its questionnaire by QuestionnaireSqliteId, and walks that questionnaire's
        /// sections in order. For each section it gathers the section's iterations and each
        /// iteration's answers. The result holds one SectionIterations per section, including
        /// sections with no saved iterations, which get an empty list.
        /// </summary>
        public async Task<List<SectionIterations>> GetSectionIterationsForTransectAsync(Guid transectId)
        {
            var transect = await _zenneViosDatabase
                .GetItemWhereAsync<DpoTransect>(transect => transect.Id == transectId);

            // A missing transect throws here, whereas GetTransectAsync returns null for the same
            // case.
            if (transect == null)
            {
                throw new InvalidOperationException($"Can't load Transect {transectId}, not in database.");
            }

            var questionnaire = await _questionnaireRepository.GetQuestionnaireAsync(transect.QuestionnaireSqliteId);

            var sectionIterations = new List<SectionIterations>();
            foreach (var section in questionnaire.Sections)
            {
                await _zenneViosDatabase
                    .GetItemsAsync<DpoIteration>();

                // Iterations are matched on both the transect Guid and the section Id, so each
                // section only receives the iterations recorded against it.
                var dpoIterations = await _zenneViosDatabase
                    .GetItemsWhereAsync<DpoIteration>(iteration =>
                        iteration.TransectId == transectId && iteration.SectionId == section.Id);

                var iterations = new List<Iteration>();
                foreach (var dpoIteration in dpoIterations)
                {
                    // Answers link to their iteration through the iteration's SqliteId, not
                    // through the transect Guid.
                    var dpoAnswers = await _zenneViosDatabase
                        .GetItemsWhereAsync<DpoAnswer>(answer => answer.IterationId == dpoIteration.SqliteId);

                    var answers = new List<IAnswer>();
                    foreach (var dpoAnswer in dpoAnswers)
                    {
                        // Single throws if the stored QuestionId matches no question in this
                        // section, or more than one. Every saved answer must therefore belong to
                        // the section of its iteration.
                        var question = section.Questions.Single(q => q.Id == dpoAnswer.QuestionId);
                        var answer = await LoadAnswerAsync(dpoAnswer, question);
                        answers.Add(answer);
                    }

                    iterations.Add(dpoIteration.ToModel(section, answers));
                }

                sectionIterations.Add(new SectionIterations(section, iterations));
            }

            return sectionIterations;
        }

        /// <summary>
        /// Turns a stored answer row into a model answer. It chooses how to read the DpoAnswerValue
        /// rows keyed by the answer's SqliteId from the answer's type, then passes the value to
        /// ToModel. The value stays null when no value row exists, which is how
        /// SaveNewIterationAsync records an answer whose Value was null.
        /// </summary>
        private async Task<IAnswer> LoadAnswerAsync(DpoAnswer dpoAnswer, Question question)
        {
            // These calls return a list for databse consistency, but since we won't support multiselection across a single value 
            // shouldn't be multiple items, just take the first in this case.
            object value = null;

            // Multi-selection stores one value row per chosen option. For example, rows holding
            // option ids 3 and 7 yield the question's options 3 and 7 as a list, in the order the
            // question lists its options rather than the row order. A stored id that the question
            // no longer has is dropped silently.
            if (dpoAnswer.AnswerType == EAnswerType.MultiSelection)
            {
                var dpoAnswerValuesMult = await _zenneViosDatabase
                    .GetItemsWhereAsync<DpoAnswerValue>(answerValue => answerValue.AnswerId == dpoAnswer.SqliteId);

                if (dpoAnswerValuesMult.Any())
                {
                    var atvIds =
                        dpoAnswerValuesMult.Select(av => av.AnswerTypeValueId);
                    value = question.AnswerType.AnswerTypeValues
                        .Where(atv => atvIds.Contains(atv.Id)).ToList();
                }
            }
            else if (dpoAnswer.AnswerType == EAnswerType.Images)
            {
                // Images store one value row per image, each carrying an ArrayValue. The value
                // becomes the sequence of those arrays.
                var dpoAnswerValuesImages = await _zenneViosDatabase
                    .GetItemsWhereAsync<DpoAnswerValue>(answerValue => answerValue.AnswerId == dpoAnswer.SqliteId);

                if (dpoAnswerValuesImages.Any())
                {
                    value = dpoAnswerValuesImages.Select(av => av.ArrayValue);
                }
            }
            else
            {
                // Every other type writes at most one value row per answer, so a single lookup is
                // enough.
                var answerValue = await _zenneViosDatabase
                    .GetItemWhereAsync<DpoAnswerValue>(avSinglar => avSinglar.AnswerId == dpoAnswer.SqliteId);

                if (answerValue != null)
                {
                    // The switch uses the value row's own AnswerType to choose which typed column
                    // to read.
                    switch (answerValue.AnswerType)
                    {
                        case EAnswerType.Date:
                            value = answerValue.DateValue;
                            break;
                        case EAnswerType.Number:
                            value = answerValue.DoubleValue;
                            break;
                        case EAnswerType.SingleSelection:
                            // Single throws if the stored option id is not among the question's
                            // options.
                            value = question.AnswerType.AnswerTypeValues.Single(atv =>
                                atv.Id == answerValue.AnswerTypeValueId);
                            break;
                        case EAnswerType.Text:
                            value = answerValue.StringValue;
                            break;
                        case EAnswerType.Time:
                            value = answerValue.TimeValue;
                            break;
                        // These two types are read by the branches above and never reach this
                        // switch with a value to take.
                        case EAnswerType.MultiSelection:
                        case EAnswerType.Images:
                            break;
                        default:
                            break;
                    }
                }
            }

            return dpoAnswer.ToModel(question, value);
        }

        /// <summary>
        /// Creates the transect only when no row with this Guid exists yet. Otherwise it returns
        /// the stored transect as it is and does not save the in-progress iterations, so a repeated
        /// call does not duplicate rows.
        /// </summary>
        public async Task<Transect> SaveNewTransectAsync(InProgressTransect inProgressTransect)
        {
            var dpoTransect = await _zenneViosDatabase.GetItemWhereAsync<DpoTransect>(t => t.Id == inProgressTransect.TransectId);

            Transect transect;
            if (dpoTransect == null)
            {
                // Created is stamped in UTC, UserId comes from the current Settings, and Complete
                // starts false. The questionnaire's Id, SqliteId, description and type are copied
                // onto the transect.
                transect = new Transect
                {
                    Id = inProgressTransect.TransectId,
                    TrackedItemId = inProgressTransect.TrackedItemId,
                    QuestionnaireId = inProgressTransect.Questionnaire.Id,
                    QuestionnaireSqliteId = inProgressTransect.Questionnaire.SqliteId,
                    QuestionnaireDescription = inProgressTransect.Questionnaire.Description,
                    DefaultAddress = inProgressTransect.DefaultAddress,
                    Location = inProgressTransect.Location,
                    IsUpdate = inProgressTransect.IsUpdate,
                    RandomiserSetEntryId = inProgressTransect.RandomiserSetEntryId,
                    QuestionnaireType = inProgressTransect.Questionnaire.Type,
                    Created = DateTime.UtcNow,
                    UserId = Settings.UserId,
                    Complete = false
                };

                dpoTransect = new DpoTransect(transect);
                await _zenneViosDatabase.SaveItemAsync(dpoTransect);
                // The row's SqliteId is copied back after the save, so the returned model carries
                // the same key as its row.
                transect.SqliteId = dpoTransect.SqliteId;

                // Iterations are written only after the transect row. Each one is linked by the
                // transect Guid.
                foreach (var sectionIteration in inProgressTransect.SectionIterations)
                {
                    foreach (var iteration in sectionIteration.Iterations)
                    {
                        await SaveNewIterationAsync(iteration, inProgressTransect.TransectId);
                    }
                }
            }
            else
            {
                transect = dpoTransect.ToModel();
            }

            return transect;
        }

        /// <summary>
        /// Writes an iteration, then each of its answers linked to the iteration's SqliteId, then
        /// each answer's value rows linked to the answer's SqliteId. Parents are saved first
        /// because every child row needs its parent's key. SqliteIds are written back onto the
        /// model objects, which is what SaveExistingIterationAsync later uses to find value rows.
        /// </summary>
        public async Task SaveNewIterationAsync(Iteration iteration, Guid transectId)
        {
            var dpoIteration = new DpoIteration(iteration, transectId);
            await _zenneViosDatabase.SaveItemAsync(dpoIteration);
            iteration.SqliteId = dpoIteration.SqliteId;

            foreach (var answer in iteration.Answers)
            {
                var dpoAnswer = new DpoAnswer(answer, dpoIteration.SqliteId);
                await _zenneViosDatabase.SaveItemAsync(dpoAnswer);
                answer.SqliteId = dpoAnswer.SqliteId;

                if (dpoAnswer.AnswerType == EAnswerType.MultiSelection)
                {
                    // The stored AnswerType decides the concrete answer class. A model whose type
                    // and class disagree throws InvalidCastException here.
                    var multiSelectionAnswer = (MultipleSelectionAnswer) answer;
                    if (multiSelectionAnswer.Value != null)
                    {
                        // One value row is written per selected option. A null or empty selection
                        // writes no rows, and LoadAnswerAsync then reads it back as a null value.
                        foreach (var atv in multiSelectionAnswer.Value)
                        {
                            var dpoAnswerValue =
                                new DpoAnswerValue(dpoAnswer.SqliteId, EAnswerType.MultiSelection, atv.Id);
                            await _zenneViosDatabase.SaveItemAsync(dpoAnswerValue);
                        }
                    }
                }
                else if (dpoAnswer.AnswerType == EAnswerType.Images)
                {
                    var imagesAnswer = (ImagesAnswer) answer;
                    if (imagesAnswer.Value != null)
                    {
                        foreach (var image in imagesAnswer.Value)
                        {
                            // Each image becomes its own value row under this answer.
                            var dpoAnswerValue = new DpoAnswerValue(dpoAnswer.SqliteId, image);
                            await _zenneViosDatabase.SaveItemAsync(dpoAnswerValue);
                        }
                    }
                }
                else
                {
                    // Single-valued types write at most one row, and nothing when their Value is
                    // null. Types not listed in the switch leave dpoAnswerValue null, so no value
                    // row is saved for them.
                    DpoAnswerValue dpoAnswerValue = null;
                    switch (answer.AnswerType)
                    {
                        case EAnswerType.Date:
                            if (((DateAnswer) answer).Value != null)
                            {
                                dpoAnswerValue = new DpoAnswerValue(dpoAnswer.SqliteId, ((DateAnswer) answer).Value.Value);
                            }

                            break;
                        case EAnswerType.Number:
                            if (((NumberAnswer) answer).Value != null)
                            {
                                dpoAnswerValue = new DpoAnswerValue(dpoAnswer.SqliteId, ((NumberAnswer) answer).Value.Value);
                            }

                            break;
                        case EAnswerType.SingleSelection:
                            if (((SingleSelectionAnswer) answer).Value != null)
                            {
                                dpoAnswerValue = new DpoAnswerValue(dpoAnswer.SqliteId, EAnswerType.SingleSelection,
                                    ((SingleSelectionAnswer) answer).Value.Id);
                            }

                            break;
                        case EAnswerType.Text:
                            if (((TextAnswer) answer).Value != null)
                            {
                                dpoAnswerValue = new DpoAnswerValue(dpoAnswer.SqliteId, ((TextAnswer) answer).Value);
                            }

                            break;
                        case EAnswerType.Time:
                            if (((TimeAnswer) answer).Value != null)
                            {
                                dpoAnswerValue = new DpoAnswerValue(dpoAnswer.SqliteId, ((TimeAnswer) answer).Value.Value);
                            }

                            break;
                    }

                    if (dpoAnswerValue != null)
                    {
                        await _zenneViosDatabase.SaveItemAsync(dpoAnswerValue);
                    }
                }
            }
        }

        /// <summary>
        /// Removes the value rows belonging to the iteration's answers, then rewrites the
        /// iteration, its answers and fresh value rows through SaveNewIterationAsync. The delete
        /// comes first so that old values are not read back alongside the new ones. The answer ids
        /// are used in the query before SaveNewIterationAsync writes SqliteIds back onto the
        /// answers.
        /// </summary>
        public async Task SaveExistingIterationAsync(Iteration iteration, Guid transectId)
        {
            var answerIds = iteration.Answers.Select(a => a.SqliteId);
            var answerValuesToDelete = await _zenneViosDatabase
                .GetItemsWhereAsync<DpoAnswerValue>(av => answerIds.Contains(av.AnswerId));

            foreach (var avd in answerValuesToDelete)
            {
                await _zenneViosDatabase.DeleteItemAsync(avd);
            }

            await SaveNewIterationAsync(iteration, transectId);
        }

        /// <summary>
        /// Returns every transect owned by the given user as a model, and an empty list if they
        /// have none.
        /// </summary>
        public async Task<List<Transect>> GetAllTransectsAsync(Guid userId)
        {
            var dpoTransects = await _zenneViosDatabase.GetItemsWhereAsync<DpoTransect>(t => t.UserId == userId);
            return dpoTransects.Select(t => t.ToModel()).ToList();
        }

        /// <summary>
        /// Narrows the user's transects to those created from one questionnaire, matched by its
        /// SqliteId.
        /// </summary>
        public async Task<List<Transect>> GetTransectsForQuestionnaireAsync(Guid userId, int questionnaireSqliteId)
        {
            var dpoTransects = await _zenneViosDatabase.GetItemsWhereAsync<DpoTransect>(t =>
                t.UserId == userId && t.QuestionnaireSqliteId == questionnaireSqliteId);
            return dpoTransects.Select(t => t.ToModel()).ToList();
        }

        public async Task<Transect> GetTransectAsync(Guid transectId)
        {
            var dpoTransect = await _zenneViosDatabase.GetItemWhereAsync<DpoTransect>(t => t.Id == transectId);
            // Returns null when no transect has this Guid.
            return dpoTransect?.ToModel();
        }

        /// <summary>
        /// Saves only the transect row built from the model. Its iterations, answers and values are
        /// left untouched.
        /// </summary>
        public async Task SaveTransectAsync(Transect transect)
        {
            var dpoTransect = new DpoTransect(transect);
            await _zenneViosDatabase.SaveItemAsync(dpoTransect);
        }

        /// <summary>
        /// Deletes a transect together with all its iterations, answers and answer values, and
        /// returns false if the transect is not found. Every descendant row is collected first, and
        /// the deletes then run children before parents: values, then answers, then iterations,
        /// then the transect. This way no remaining row refers to a parent that has already been
        /// removed.
        /// </summary>
        public async Task<bool> DeleteTransectAsync(Guid transectId)
        {
            var dpoTransect = await _zenneViosDatabase.GetItemWhereAsync<DpoTransect>(transect => transect.Id == transectId);
            if (dpoTransect == null)
            {
                return false;
            }

            var dpoIterations = await _zenneViosDatabase
                .GetItemsWhereAsync<DpoIteration>(iteration => iteration.TransectId == transectId);

            var dpoAnswers = new List<DpoAnswer>();
            foreach (var dpoIteration in dpoIterations)
            {
                // Answers are fetched per iteration by its SqliteId and pooled into one list.
                dpoAnswers.AddRange(await _zenneViosDatabase.GetItemsWhereAsync<DpoAnswer>(answer =>
                    answer.IterationId == dpoIteration.SqliteId));
            }

            var dpoAnswerValues = new List<DpoAnswerValue>();
            foreach (var dpoAnswer in dpoAnswers)
            {
                dpoAnswerValues.AddRange(await _zenneViosDatabase.GetItemsWhereAsync<DpoAnswerValue>(answerValue =>
                    answerValue.AnswerId == dpoAnswer.SqliteId));
            }

            foreach (var dpoAnswerValue in dpoAnswerValues)
            {
                await _zenneViosDatabase.DeleteItemAsync(dpoAnswerValue);
            }

            foreach (var dpoAnswer in dpoAnswers)
            {
                await _zenneViosDatabase.DeleteItemAsync(dpoAnswer);
            }

            foreach (var dpoIteration in dpoIterations)
            {
                await _zenneViosDatabase.DeleteItemAsync(dpoIteration);
            }

            await _zenneViosDatabase.DeleteItemAsync(dpoTransect);

            return true;
        }

        /// <summary>
        /// Fills transect.Information with text pairs for the questionnaire's transect-information
        /// questions, as supplied by the questionnaire repository for this user. Each of those
        /// questions that has an answer in any of the transect's iterations contributes its
        /// question text and the answer rendered as a string. Unanswered questions are skipped, so
        /// the list can end up empty.
        /// </summary>
        public async Task PopulateTransectInformationAsync(Transect transect)
        {
            var transectInformations = new List<TransectInformation>();

            var questions = await _questionnaireRepository
                .GetTransectInformationQuestionsForQuestionnaireAsync(transect.QuestionnaireId, transect.UserId);

            var dpoIterations = await _zenneViosDatabase
                .GetItemsWhereAsync<DpoIteration>(i => i.TransectId == transect.Id);

            var questionIds = questions.Select(q => q.Id).Distinct();
            var iterationIds = dpoIterations.Select(i => i.SqliteId).Distinct();

            // A single query fetches every relevant answer, limited both to this transect's
            // iterations and to the information questions.
            var answers = await _zenneViosDatabase.GetItemsWhereAsync<DpoAnswer>(
                a => iterationIds.Contains(a.IterationId) && questionIds.Contains(a.QuestionId));

            foreach (var question in questions)
            {
                // If the same question was answered in several iterations, only the first matching
                // row is used.
                var answer = answers.FirstOrDefault(a => a.QuestionId == question.Id);
                if (answer != null)
                {
                    var value = await LoadAnswerAsync(answer, question);
                    // The text is whatever the loaded answer model's ToString returns for its
                    // type.
                    transectInformations.Add(new TransectInformation(question.Text, value.ToString()));
                }
            }
            transect.Information = transectInformations;
        }
    }
}
