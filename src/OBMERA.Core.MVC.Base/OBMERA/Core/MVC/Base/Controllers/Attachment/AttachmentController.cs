/*
 * Attachment controller on the generic business-object base controller; it sets an external detail
 * type string and adjusts select arguments for sub-browser searches. In SUBBROWSER mode it tags
 * the arguments as "SubMod". If an input entity is present, it fills that attachment entity with
 * the system number, the parent module number from request values and the search entity's unique
 * key. It then passes everything on to the base implementation.
 */
using System.Web.Security;
using System.Web.Mvc;

using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.DataController;

using NORSAVAN.AttachmentViewModel;
using NORSAVAN.AttachmentDataMaps;

namespace OBMERA.Core.MVC.Base.Controllers.Attachment
{
	public class AttachmentController : AB_BusinessObjectEntityBaseController<AB_AttachmentEntity, AttachmentVM, AttachmentMaps>
	{
		public AttachmentController()
		{
			ap_ExternalDetailType = "WPF.Attachment.AttachmentDetail, WPF.Attachment";
		}
		#region Customize Hooks
		protected override AB_SelectInputArgs am_CustomizeSelectInputArgs(SelectSearchMode mode, AB_SelectInputArgs inArgs, AB_ModuleEntity module, string dbView, string category, int? maxCount, string pagingEntityKey, AB_SearchMethods searchMethod, AB_BusinessObjectEntityBase searchEntity, AB_AttachmentEntity expBarSearchEntity)
		{
			if (mode == SelectSearchMode.SUBBROWSER)
			{
				inArgs.ap_MiscellaneousInput = "SubMod";
				if (inArgs.ap_InputEntity != null)
				{
					var ent = inArgs.ap_InputEntity as AB_AttachmentEntity;
					ent.SystemNumber = AB_DataPropertyController.ap_SystemNumber;
					// Converts the request value parentModuleNumber to int, so a sub-browser
					// request must supply the parent module number.
					ent.ModuleNumber = (int?)ValueProvider.GetValue("parentModuleNumber").ConvertTo(typeof(int));
					ent.FileObjectKey = searchEntity.ap_UniqueKey;
				}
			}

			return base.am_CustomizeSelectInputArgs(mode, inArgs, module, dbView, category, maxCount, pagingEntityKey, searchMethod, searchEntity, expBarSearchEntity);
		}
		#endregion
	}
}
