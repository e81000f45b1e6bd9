/*
 * Flattens a listing data entity into read-only properties for views and JSON, and turns the
 * listing's featured media id into the attachment's retrieval URL through the framework helper's
 * view model. Only Link can be set after construction.
 */
using System;
using System.Web;
using System.Web.Script.Serialization;
using NORSAVAN.ListingDataEntity;
using p = OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace OBMERA.Core.MVC.CMS.Models.Components
{
	public class AB_ListingModel
	{
		public Guid? ListingId { get; private set; }
		public string Edition { get; private set; }
		public string Title { get; private set; }
		public DateTime? StartDate { get; private set; }
		public DateTime? EndDate { get; private set; }
		public string VenueName { get; private set; }
		public string Address { get; private set; }
		public bool? ShowGoogleMap { get; private set; }
		public decimal? EventCost { get; private set; }
		public string ContactName { get; private set; }
		public string ContactPhone { get; private set; }
		public string ContactEmail { get; private set; }
		public string SummaryHtml { get; private set; }
		public string DetailHtml { get; private set; }
		public string FeaturedMediaUrl { get; private set; }
		public string Link { get; set; }

		[ScriptIgnore] // the entity itself is not JSON (its metadata refers to itself): the Listings data are the fields above
		public ListingEntity ap_Entity { get; private set; }

		public AB_ListingModel(ListingEntity entity, Base.AB_FrameworkHelper fh)
		{
			ap_Entity = entity;

			ListingId = entity.ListingId;
			Edition = entity.Edition;
			Title = entity.Title;
			StartDate = entity.StartDate;
			EndDate = entity.EndDate;
			VenueName = entity.VenueName;
			Address = entity.Address;
			ShowGoogleMap = entity.ShowGoogleMap;
			EventCost = entity.EventCost;
			ContactName = entity.ContactName;
			ContactPhone = entity.ContactPhone;
			ContactEmail = entity.ContactEmail;
			SummaryHtml = entity.SummaryHtml;
			DetailHtml = entity.DetailHtml;

			// The URL stays null unless there is a media id and the lookup succeeds with at least
			// one record; only the first record is used.
			FeaturedMediaUrl = null;
			if (entity.FeaturedMediaId.HasValue)
			{
				// This lookup runs while the model is built, so building one model per listing
				// does one document lookup per listing that has media.
				var featuredMedia = fh.ap_ViewModel.GetDocumentByID(entity.FeaturedMediaId.Value);

				if (featuredMedia != null && featuredMedia.ap_IsSuccess && featuredMedia.ap_RecordCount > 0)
				{
					var featuredImageAttachment = featuredMedia.ap_OutputRecords[0] as p.AB_AttachmentEntity;

					FeaturedMediaUrl = featuredImageAttachment.RetrievalURL;
				}
			}

		}


	}
}
