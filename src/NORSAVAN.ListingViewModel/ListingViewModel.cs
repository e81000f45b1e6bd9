/*
 * Shows or hides a listing entity's detail fields depending on which module (events, news or
 * newsletter) is being edited. Each module has its own list of property metadata, and a shared
 * audit list is shown in every module. am_SetParentProperties supplies the business-process
 * settings: the remote proxy type name, the in-process type ListingBP, the service name and an
 * override key. ModuleType must be set before detail setup, for example from GetModuleType. Detail
 * setup then applies visibility, locks ModuleId as read-only and gives new records a fresh
 * ListingId.
 */
#region Directives
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.ViewModel;
using NORSAVAN.ListingBusinessProcess;
using NORSAVAN.ListingDataEntity;
#endregion

namespace NORSAVAN.ListingViewModel
{
    public class ListingVM : AB_ViewModel<ListingEntity>
    {
        /// <summary>
        /// Fields visible in the Events module, together with AuditProperties. This is the widest
        /// set, adding end date, venue, address, map flag and cost.
        /// </summary>
        protected readonly List<AB_IPropertyMetadata> EventsProperties = new List<AB_IPropertyMetadata>
        {
            ListingEntity.TitleProperty,
            ListingEntity.StartDateProperty,
            ListingEntity.EndDateProperty,
            ListingEntity.VenueNameProperty,
            ListingEntity.AddressProperty,
            ListingEntity.ShowGoogleMapProperty,
            ListingEntity.EventCostProperty,
            ListingEntity.ContactNameProperty,
            ListingEntity.ContactPhoneProperty,
            ListingEntity.ContactEmailProperty,
            ListingEntity.SummaryHtmlProperty,
            ListingEntity.DetailHtmlProperty,
            ListingEntity.FeaturedMediaIdProperty,
        };

        /// <summary>
        /// News drops the end date, venue, address, map flag and cost from the Events set but keeps
        /// the contact fields.
        /// </summary>
        protected readonly List<AB_IPropertyMetadata> NewsProperties = new List<AB_IPropertyMetadata>
        {
            ListingEntity.TitleProperty,
            ListingEntity.StartDateProperty,
            ListingEntity.ContactNameProperty,
            ListingEntity.ContactPhoneProperty,
            ListingEntity.ContactEmailProperty,
            ListingEntity.SummaryHtmlProperty,
            ListingEntity.DetailHtmlProperty,
            ListingEntity.FeaturedMediaIdProperty,
        };

        /// <summary>
        /// Newsletter is the only set with Edition, and it has no contact fields.
        /// </summary>
        protected readonly List<AB_IPropertyMetadata> NewsletterProperties = new List<AB_IPropertyMetadata>
        {
            ListingEntity.EditionProperty,
            ListingEntity.TitleProperty,
            ListingEntity.StartDateProperty,
            ListingEntity.SummaryHtmlProperty,
            ListingEntity.DetailHtmlProperty,
            ListingEntity.FeaturedMediaIdProperty,
        };

        /// <summary>
        /// Added to every defined module's set, so for example IsDeleted is visible for Events,
        /// News and Newsletter alike.
        /// </summary>
        protected readonly List<AB_IPropertyMetadata> AuditProperties = new List<AB_IPropertyMetadata>
        {
            ListingEntity.ModuleIdProperty,
            ListingEntity.CreateDateProperty,
            ListingEntity.CreateUserProperty,
            ListingEntity.LastChangeDateProperty,
            ListingEntity.LastChangeUserProperty,
            ListingEntity.DeletedDateProperty,
            ListingEntity.DeletedUserProperty,
            ListingEntity.IsDeletedProperty,
        };

        /// <summary>
        /// Picks the visibility list in am_SetUpVisualModelForDetail. If it is never assigned it
        /// holds the enum default, Events, because that member has value 0.
        /// </summary>
        public ListingModuleType ModuleType { get; set; }

        /// <summary>
        /// Fills in the three values that name the business process. One is the proxy client type
        /// as a full type-name string, one is the direct type ListingBP, and one is the service
        /// file name.
        /// </summary>
        private void RG_SetParentProperties()
        {
            ap_RemoteBPTypeFullName = "NORSAVAN.ListingViewModel.ServiceProxy.ListingBPServiceContractClient";
            ap_DirectBPType = typeof(ListingBP);
            ap_RemoteBPServiceName = "ListingBP.svc";
        }

        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
            // The override key is assigned after the shared values.
            ap_BPServiceOverrideKey = "A4DNBP";
        }

        protected override void am_OnBPObjectInitialized()
        {
        }

        public override void am_SetUpVisualModelForContent(AB_VisualModelInitArgs inputArgs, IList currentSelectedItems,
            ListingEntity focusedItem)
        {
            switch (inputArgs.ap_SelectionState)
            {
                case AB_SelectionState.InitialInitialized:
                    break;
                case AB_SelectionState.NoneSelected:
                    break;
                case AB_SelectionState.ItemSelected:
                    break;
            }
        }

        public override void am_SetUpVisualModelForDetail(AB_VisualModelInitArgs inputArgs,
            ListingEntity currentDataContext)
        {
            // Each property in the entity's metadata gets ap_IsVisible set to true only if it is
            // in the module's list or the audit list. For example, ShowGoogleMap becomes visible
            // under Events and hidden under News. Undefined matches no case, so it leaves every
            // property's visibility as it was.
            switch (ModuleType)
            {
                case ListingModuleType.Events:
                    currentDataContext.ap_PropertyMetaDataObjects.Values.ForEach(x =>
                        currentDataContext.am_GetPropertyModelObject(x).ap_IsVisible =
                            EventsProperties.Contains(x) || AuditProperties.Contains(x)
                    );
                    break;
                case ListingModuleType.News:
                    currentDataContext.ap_PropertyMetaDataObjects.Values.ForEach(x =>
                        currentDataContext.am_GetPropertyModelObject(x).ap_IsVisible =
                            NewsProperties.Contains(x) || AuditProperties.Contains(x)
                    );
                    break;
                case ListingModuleType.Newsletter:
                    currentDataContext.ap_PropertyMetaDataObjects.Values.ForEach(x =>
                        currentDataContext.am_GetPropertyModelObject(x).ap_IsVisible =
                            NewsletterProperties.Contains(x) || AuditProperties.Contains(x)
                    );
                    break;
            }

            // Applied whatever ModuleType is, including Undefined.
            currentDataContext.am_GetPropertyModelObject(ListingEntity.ModuleIdProperty).ap_IsReadOnly = true;

            // In New mode, each detail setup replaces any existing ListingId with a freshly
            // generated Guid. Other modes keep the current value.
            switch (inputArgs.ap_Mode)
            {
                case AB_RecordMode.New:
                    currentDataContext.ListingId = Guid.NewGuid();
                    break;
            }
        }

        protected override void am_OnCurrentEntityPropertyChanged(AB_VisualModelInitArgs inputArgs, string propertyName,
            ListingEntity currentEntity)
        {
        }

        /// <summary>
        /// Matching is exact and case-sensitive. Any other string, including null, falls to the
        /// default case and returns Undefined.
        /// </summary>
        public static ListingModuleType GetModuleType(string explorerBarComponent)
        {
            switch (explorerBarComponent)
            {
                case "EventsExpBarSearch":
                    return ListingModuleType.Events;
                case "NewsExpBarSearch":
                    return ListingModuleType.News;
                case "NewsletterExpBarSearch":
                    return ListingModuleType.Newsletter;
                default:
                    return ListingModuleType.Undefined;
            }
        }
    }

    /// <summary>
    /// Events comes first, so it is the value 0 and the default for an unset ModuleType.
    /// </summary>
    public enum ListingModuleType
    {
        Events,
        News,
        Newsletter,
        Undefined,
    }
}
