/*
 * Fetches tracked items and their answers from the remote API. Each method builds a URI through
 * GlobalSetting, sends a GET with the stored access token through IRequestProvider, and maps the
 * returned DTO list to models.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ZenneVio.Core.Models.Dtos;
using ZenneVio.Core.Models.TrackedItems;
using ZenneVio.Helpers;
using ZenneVio.Services.RequestProvider;

namespace ZenneVio.Core.Services.TrackedItemService
{
	public class TrackedItemService : ITrackedItemService
	{
		private readonly IRequestProvider _requestProvider;
		/// <summary>
		/// Sent as the item count, together with the questionnaire id and position, in every
		/// tracked-items request.
		/// </summary>
		private const int ItemsToRequest = 100;

		public TrackedItemService(IRequestProvider requestProvider)
		{
			_requestProvider = requestProvider;
		}

		public async Task<List<TrackedItem>> GetTrackedItemsAsync(Guid questionnaireId, double latitude, double longitude)
		{
			var uri = GlobalSetting.Instance.GetTrackedItems(questionnaireId, latitude, longitude, ItemsToRequest);

			var trackedItems = await _requestProvider.GetAsync<List<DtoTrackedItem>>(uri, Settings.AuthAccessToken);

			return trackedItems.Select(ti => ti.ToModel()).ToList();
		}

		/// <summary>
		/// The answers returned belong to one tracked item within one iteration.
		/// </summary>
		public async Task<List<TrackedItemAnswer>> GetTrackedItemAnswersAsync(Guid trackedItemId, Guid iterationId)
		{
			var uri = GlobalSetting.Instance.GetTrackedItemIteration(trackedItemId, iterationId);

			var trackedItemAnswerDtos = await _requestProvider.GetAsync<List<DtoTrackedItemAnswer>>(uri, Settings.AuthAccessToken);

			return trackedItemAnswerDtos.Select(tia => tia.ToModel()).ToList();

		}
	}
}
