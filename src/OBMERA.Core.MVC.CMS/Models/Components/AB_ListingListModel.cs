using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Configuration;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.MVC.Base;
using OBMERA.Core.MVC.Base.Infrastructure.Extensions;
using ListingDataEntity = NORSAVAN.ListingDataEntity.ListingEntity;
using ListingVM = NORSAVAN.ListingViewModel.ListingVM;

namespace OBMERA.Core.MVC.CMS.Models.Components
{
    public class AB_ListingListModel
    {
        public int ap_ModuleId { get; private set; }

        public string ap_ModuleType { get; private set; }

        public string ap_ModuleName { get; private set; }

        public int ap_RecordCount { get; private set; }

        public List<AB_ListingModel> ap_OutputRecords { get; private set; }

        public AB_ListingListModel(int moduleId)
        {
            ap_ModuleId = moduleId;

            var fh = HttpContext.Current.ApplicationInstance.ap_FrameworkHelper();
            var module = fh.am_GetModuleByModuleNumber(moduleId);

            if (module == null) throw new System.ArgumentException($"Invalid module id: {moduleId}", nameof(moduleId));

            ListingVM view = new ListingVM();

            view.ModuleType = ListingVM.GetModuleType(module.ExplorerBarComponent);

            ListingDataEntity inputEntity = new ListingDataEntity();

            var args = new AB_SelectInputArgs<ListingDataEntity>(inputEntity);
            args.ap_Query = args.ap_InputEntity.am_BuildDefaultQuery();
            args.ap_Query.am_OverrideWhereClause(ListingDataEntity.ModuleIdProperty.ap_PropertyName, "=", moduleId);

            int maxCount;
            if (int.TryParse(ConfigurationManager.AppSettings["AB_ListingList.MaxCount"], out maxCount))
            {
                args.ap_MaxCount = maxCount;
            }
            else
            {
                args.ap_MaxCount = 50;
            }

            var returnArgs = view.am_Select(args);

            if (!returnArgs.ap_IsSuccess)
            {
                var errorMessage = string.Join("; ", returnArgs.am_MessageList());
                throw new System.InvalidOperationException(errorMessage);
            }

            UrlHelper urlHelper = new UrlHelper(HttpContext.Current.Request.RequestContext);
            var models = (returnArgs.ap_OutputRecords as ObservableCollection<ListingDataEntity>).Select(r => new AB_ListingModel(r, fh)
            {
                Link = urlHelper.Action("Detail", "Main", new { modulenum = module.ModuleNumber, record_unique_key = r.ap_UniqueKey })
            }).ToList();

            models = models.OrderByDescending(r => r.StartDate).ToList();

            ap_ModuleType = view.ModuleType.ToString();
            ap_ModuleName = module.ModuleName;
            ap_RecordCount = returnArgs.ap_RecordCount;
            ap_OutputRecords = models;
        }
    }
}
