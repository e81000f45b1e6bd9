using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.MVC.Base.Infrastructure.Extensions;
using NORSAVAN.MSG_MessageDataEntity;
using NORSAVAN.MSG_MessageViewModel;
using System.Collections.ObjectModel;
using System.Web;

namespace OBMERA.Core.MVC.CMS.Models.Messages
{
    public class AB_MessagesModel
    {
        private const string UNREAD_CACHE_KEY = "__AB_MessagesModel_Unread_Messages__";

        public static List<MSG_MessageEntity> ap_UnreadMessages
        {
            get
            {
                var messages = HttpContext.Current.Cache[UNREAD_CACHE_KEY] as List<MSG_MessageEntity>;
                if (messages != null) return messages;

                AB_SelectInputArgs<MSG_MessageEntity> args = new AB_SelectInputArgs<MSG_MessageEntity>(new MSG_MessageEntity()
                {
                    HasRead = false
                })
                {
                    ap_Category = "REFERENCEONLY",
                    ap_MaxCount = int.MaxValue - 1
                };
                args.am_AddMiscParam("SelectUsers_AsSenders", false);
                args.am_AddMiscParam("SelectUsers_AsRecipients", true);

                var returnArgs = new MSG_MessageVM().am_Select(args);

                if (!returnArgs.ap_IsSuccess)
                {
                    AB_LoggerFactory.am_GetLogger().am_WriteLog(typeof(AB_MessagesModel).Name, AB_LogLevel.Error, "ap_UnreadMessages", string.Join("; ", returnArgs.am_MessageList()));
                }

                messages = returnArgs.ap_RecordCount > 0 ? (returnArgs.ap_OutputRecords as ObservableCollection<MSG_MessageEntity>).ToList() : new List<MSG_MessageEntity>();

                TimeSpan lookupFrequency;
                if (!TimeSpan.TryParse(ConfigurationManager.AppSettings["Feature.Messages.LookupFrequency"], out lookupFrequency))
                {
                    lookupFrequency = new TimeSpan(0, 1, 0); // one minute
                }
                
                HttpContext.Current.Cache.Add(UNREAD_CACHE_KEY, messages, null, DateTime.Now.Add(lookupFrequency), System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.Normal, null);

                return messages;
            }
        }

        public static IEnumerable<MSG_MessageEntity> am_UnreadMessages(string inReferenceToName)
        {
            return am_UnreadMessages(m => m.InReferenceToName == inReferenceToName);
        }

        public static IEnumerable<MSG_MessageEntity> am_UnreadMessages(string inReferenceToName, string inReferenceToKey)
        {
            inReferenceToName = inReferenceToName?.Trim();
            inReferenceToKey = inReferenceToKey?.Trim();

            return am_UnreadMessages(m => m.InReferenceToName.Trim() == inReferenceToName && m.InReferenceToKey.Trim() == inReferenceToKey);
        }

        public static IEnumerable<MSG_MessageEntity> am_UnreadMessages(Func<MSG_MessageEntity, bool> filter)
        {
            return ap_UnreadMessages.Where(filter);
        }

        public AB_MessagesPagingModel ap_PagingModel { get; protected set; }

        protected AB_MessagesPagingModel am_NewPagingModel<T>() where T : AB_MessagesPagingModel, new()
        {
            T model = new T();
            model.ap_PageSize = 25;
            model.ap_CurrentMethod = AB_SearchMethods.Search;
            model.ap_View = "MESSAGEINBOX";
            return model;
        }

        public AB_MessagesModel()
        {
            ap_PagingModel = am_NewPagingModel<AB_MessagesPagingModel>();
        }
    }
}
