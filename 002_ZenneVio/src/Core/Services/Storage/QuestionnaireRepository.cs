/*
 * Maps questionnaires between the Dpo rows held by IZenneViosDatabase and the Questionnaire model
 * tree of sections, section groups, questions, answer types and answer type values. Reads rebuild
 * that tree one level at a time, with one query per child, and scope each child query by user id.
 * Saves and deletes walk the same tree and write or remove each child row before its parent's.
 * Children are only loaded and saved for a questionnaire marked Downloaded; otherwise only its
 * header row is stored.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ZenneVio.Core.Models.Dpos;
using ZenneVio.Models.Questionnaires;
using ZenneVio.Services.Storage;

namespace ZenneVio.Core.Services.Storage
{
	public class QuestionnaireRepository : IQuestionnaireRepository
	{
		private readonly IZenneViosDatabase _zenneViosDatabase;

		public QuestionnaireRepository(IZenneViosDatabase zenneViosDatabase)
		{
			_zenneViosDatabase = zenneViosDatabase;
		}

		/// <summary>
		/// With a userId, only that user's questionnaires are returned; with null, every stored
		/// questionnaire is returned.
		/// </summary>
		public async Task<List<Questionnaire>> GetQuestionnairesAsync(Guid? userId = null)
		{
			List<DpoQuestionnaire> dpoQuestionnaire;

			if (userId.HasValue)
			{
				dpoQuestionnaire = await _zenneViosDatabase.GetItemsWhereAsync<DpoQuestionnaire>(q => q.UserId == userId);
			}
			else
			{
				dpoQuestionnaire = await _zenneViosDatabase.GetItemsAsync<DpoQuestionnaire>();
			}

			return dpoQuestionnaire.Select(q => q.ToModel()).ToList();
		}

		/// <summary>
		/// Returns null when no row has this SqliteId. A questionnaire not marked Downloaded comes
		/// back as its header alone; otherwise its whole tree is loaded, using the questionnaire's
		/// own UserId.
		/// </summary>
		public async Task<Questionnaire> GetQuestionnaireAsync(int sqliteId)
		{
			var dpoQuestionnaire =
				await _zenneViosDatabase.GetItemAsync<DpoQuestionnaire>(sqliteId);

			if (dpoQuestionnaire == null)
			{
				return null;
			}

			var questionnaire = dpoQuestionnaire.ToModel();

			if (!questionnaire.Downloaded)
			{
				return questionnaire;
			}

			await PopulateQuestionnaire(questionnaire, questionnaire.UserId);

			return questionnaire;
		}

		/// <summary>
		/// Loads the sections, then for each section its optional group and its questions, then for
		/// each question its answer type and values. Every list is sorted with the model's default
		/// comparer after mapping. For example, 3 sections of 4 questions cost 1 + 3×2 + 12×2 = 31
		/// queries.
		/// </summary>
		private async Task PopulateQuestionnaire(Questionnaire questionnaire, Guid userId)
		{
			var dpoSections = await _zenneViosDatabase.GetItemsWhereAsync<DpoSection>(section =>
				section.QuestionnaireId == questionnaire.Id && section.UserId == userId);

			questionnaire.Sections = dpoSections.Select(s => s.ToModel()).ToList();
			questionnaire.Sections.Sort();

			foreach (var section in questionnaire.Sections)
			{
				var dpoSectionGroup = await _zenneViosDatabase
					.GetItemWhereAsync<DpoSectionGroup>(s => s.SectionId == section.Id && s.UserId == userId);

				if (dpoSectionGroup != null)
				{
					section.SectionGroup = dpoSectionGroup.ToModel();
				}

				var dpoQuestions = await _zenneViosDatabase.GetItemsWhereAsync<DpoQuestion>(question =>
					question.SectionId == section.Id &&
					question.QuestionnaireId == section.QuestionnaireId && question.UserId == userId);

				section.Questions = dpoQuestions.Select(q => q.ToModel()).ToList();
				section.Questions.Sort();

				foreach (var question in section.Questions)
				{
					var dpoAnswerType = await _zenneViosDatabase
						.GetItemWhereAsync<DpoAnswerType>(at =>
							at.QuestionId == question.Id &&
							at.QuestionnaireId == question.QuestionnaireId && at.UserId == userId);

					// This values query filters on the answer type's Id, so the answer type has to
					// be read first.
					var dpoAnswerTypeValues = await _zenneViosDatabase
						.GetItemsWhereAsync<DpoAnswerTypeValue>(atv =>
							atv.AnswerTypeId == dpoAnswerType.Id &&
							atv.QuestionId == question.Id &&
							atv.QuestionnaireId == question.QuestionnaireId && atv.UserId == userId);

					question.AnswerType = dpoAnswerType.ToModel();

					question.AnswerType.AnswerTypeValues =
						dpoAnswerTypeValues.Select(atv => atv.ToModel()).ToList();

					question.AnswerType.AnswerTypeValues.Sort();
				}
			}
		}

		/// <summary>
		/// Reloads the stored copy by SqliteId and deletes what that copy holds rather than what
		/// the caller passed. Rows go children first: values, then answer type and question, then
		/// section group and section, and the header last. Nothing happens when no row has that
		/// SqliteId.
		/// </summary>
		public async Task DeleteQuestionnaireAsync(Questionnaire questionnaire)
		{
			var localQuestionnaire = await GetQuestionnaireAsync(questionnaire.SqliteId);

			if (localQuestionnaire != null)
			{
				foreach (var section in localQuestionnaire.Sections)
				{
					foreach (var question in section.Questions)
					{
						foreach (var toBeDeletedAnswerTypeValue in question.AnswerType.AnswerTypeValues)
						{
							await _zenneViosDatabase.DeleteItemAsync(new DpoAnswerTypeValue(toBeDeletedAnswerTypeValue));
						}
						await _zenneViosDatabase.DeleteItemAsync(new DpoAnswerType(question.AnswerType));
						await _zenneViosDatabase.DeleteItemAsync(new DpoQuestion(question));
					}

					if (section.SectionGroup != null)
					{
						await _zenneViosDatabase.DeleteItemAsync(new DpoSectionGroup(section.SectionGroup));
					}

					await _zenneViosDatabase.DeleteItemAsync(new DpoSection(section));
				}
				await _zenneViosDatabase.DeleteItemAsync(new DpoQuestionnaire(localQuestionnaire));
			}
		}

		/// <summary>
		/// Saves children before parents and copies each Dpo's SqliteId back onto its model
		/// afterwards, so the model points at its stored row. DeleteQuestionnaireAsync later relies
		/// on questionnaire.SqliteId to find the row again. Sections are written only for
		/// Downloaded questionnaires.
		/// </summary>
		public async Task SaveQuestionnaireAsync(Questionnaire questionnaire)
		{
			if (questionnaire.Downloaded)
			{
				foreach (var section in questionnaire.Sections)
				{
					foreach (var question in section.Questions)
					{
						foreach (var answerTypeValue in question.AnswerType.AnswerTypeValues)
						{
							var dpoAnswerTypeValue = new DpoAnswerTypeValue(answerTypeValue);
							await _zenneViosDatabase.SaveItemAsync(dpoAnswerTypeValue);
							answerTypeValue.SqliteId = dpoAnswerTypeValue.SqliteId;
						}

						var dpoAnswerType = new DpoAnswerType(question.AnswerType);

						var dpoQuestion = new DpoQuestion(question);

						await _zenneViosDatabase.SaveItemAsync(dpoAnswerType);

						await _zenneViosDatabase.SaveItemAsync(dpoQuestion);

						question.AnswerType.SqliteId = dpoAnswerType.SqliteId;

						question.SqliteId = dpoQuestion.SqliteId;
					}


					if (section.SectionGroup != null)
					{
						var dpoSectionGroup = new DpoSectionGroup(section.SectionGroup);
						await _zenneViosDatabase.SaveItemAsync(dpoSectionGroup);
						section.SectionGroup.SqliteId = dpoSectionGroup.SqliteId;
					}
					var dpoSection = new DpoSection(section);
					await _zenneViosDatabase.SaveItemAsync(dpoSection);
					section.SqliteId = dpoSection.SqliteId;
				}

			}
			var dpoQuestionnaire = new DpoQuestionnaire(questionnaire);
			await _zenneViosDatabase.SaveItemAsync(dpoQuestionnaire);
			questionnaire.SqliteId = dpoQuestionnaire.SqliteId;
		}

		/// <summary>
		/// Returns only the questions whose answer type has DisplayForInProgress set, each with its
		/// sorted values, and sorts the whole list. It runs three bulk queries instead of one per
		/// question, filtering values and questions by the ids collected from the answer types.
		/// </summary>
		public async Task<List<Models.Questionnaires.Question>> GetTransectInformationQuestionsForQuestionnaireAsync(
			Guid questionnaireId, Guid userId)
		{
			var questions = new List<Models.Questionnaires.Question>();

			var answerTypeDpos = await _zenneViosDatabase.GetItemsWhereAsync<DpoAnswerType>(at =>
				at.UserId == userId && at.QuestionnaireId == questionnaireId &&
				at.DisplayForInProgress);

			var answerTypeIds = answerTypeDpos.Select(at => at.Id).Distinct();
			var questionIds = answerTypeDpos.Select(at => at.QuestionId).Distinct();

			var answerTypeValueDpos = await _zenneViosDatabase.GetItemsWhereAsync<DpoAnswerTypeValue>(atv =>
				atv.QuestionnaireId == questionnaireId && atv.UserId == userId &&
				answerTypeIds.Contains(atv.AnswerTypeId));

			foreach (var dpoQuestion in await _zenneViosDatabase
				.GetItemsWhereAsync<DpoQuestion>(q => questionIds.Contains(q.Id) &&
				                                      q.UserId == userId &&
				                                      q.QuestionnaireId == questionnaireId))
			{
				var question = dpoQuestion.ToModel();

				// When several flagged answer types share a question, the first one found is used.
				var answerType = answerTypeDpos.First(dpo => dpo.QuestionId == question.Id);

				var answerTypeValues = answerTypeValueDpos.Where(dpo => dpo.AnswerTypeId == answerType.Id);

				question.AnswerType = answerType.ToModel();

				question.AnswerType.AnswerTypeValues = answerTypeValues.Select(dpo => dpo.ToModel()).ToList();

				question.AnswerType.AnswerTypeValues.Sort();

				questions.Add(question);
			}

			questions.Sort();

			return questions;
		}
	}
}
