/*
 * Serves the list-related GET actions of the entity controller. Index resolves the module from the
 * session's framework helper and fills ViewBag with sub-browsers and database views. It sets
 * sub-browser flags in TempData and then hands paging and rendering to am_Index. Page runs a
 * select itself and stores the results and parent context in TempData before redirecting, either
 * back to the Main list or to a single-record style action. RecordMenu loads one record by unique
 * key, adds it to the helper's history and renders the _RecordMenu partial.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.FrameworkEntityViewModel;
using OBMERA.Core.NORSAVAN.TwitterAPI;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.MVC.Base.Infrastructure.Attributes.Action;
using OBMERA.Core.MVC.Base.Infrastructure.Attributes.Filters;
using OBMERA.Core.MVC.Base.Infrastructure.Extensions;
using OBMERA.Core.MVC.Base.Infrastructure.Interfaces;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Reflection;
using System.Web;
using System.Web.Mvc;

namespace OBMERA.Core.MVC.Base.Controllers
{
	public abstract partial class AB_BusinessObjectEntityBaseController<Tentity, TviewModel, TdataMaps> : AB_BusinessObjectEntityBaseController
		where Tentity : AB_BusinessObjectEntityBase, new()
		where TviewModel : AB_ViewModel<Tentity>, new()
		where TdataMaps : AB_DataMaps, new()
	{
		#region HTTPGet FUNCTIONS

		#region INDEX FUNCTIONS
		[HttpGet]
		[AB_AjaxOrChildActionOnly]
		public virtual ActionResult Index(int? modulenum, string style, int? parentModuleNumber, string parentUniqueKey,
												string sortby, string sm, string pe, int? rpp)
		{
			// A missing module number is only logged; the lookup below then yields null and the
			// request ends in one of the not-found views.
			if (!modulenum.HasValue)
			{
				ap_Logger.am_WriteLog(this.GetType().Name, AB_LogLevel.DEBUG, "Index", $"Module /Index called with no module number. {this.Request.RawUrl}");
			}

			// currentModule stays null when there is no module number or no framework helper, so
			// the two branches below can tell the cases apart.
			var currentModule = modulenum.HasValue && ap_FrameworkHelper != null ? ap_FrameworkHelper.ap_ViewModel.am_GetModuleEntity(modulenum.Value) : null;
			// With no helper, this test is false even though currentModule is null, so control
			// falls to ModuleSessionNotFound instead of ModuleNotFound.
			if (currentModule == null && ap_FrameworkHelper != null)
			{
				if (modulenum.HasValue)
					ap_Logger.am_WriteLog(this.GetType().Name, AB_LogLevel.DEBUG, "Index", $"Module number {modulenum} not returned by am_GetModuleEntity. {this.Request.RawUrl}");

				ViewBag.ModuleNumber = modulenum;
				return View("ModuleNotFound");
			}
			else if (ap_FrameworkHelper == null)
			{
				ViewBag.ModuleNumber = modulenum;
				return View("ModuleSessionNotFound");
			}

			// The detail type is registered only the first time a module number is seen, so later
			// requests keep the first registration.
			if (!AB_MvcApplication.am_HasModuleDetailType(currentModule.ModuleNumber))
				AB_MvcApplication.am_AddModuleDetailType(currentModule.ModuleNumber, ap_ExternalDetailType);

			#region DETERMINE SEARCH METHOD
			// sm is parsed only when pe is also given; otherwise the search is a plain QUERY. A
			// value of sm that is not an AB_SearchMethods member name makes Enum.Parse throw.
			AB_SearchMethods search_method = AB_SearchMethods.QUERY;
			if (!string.IsNullOrWhiteSpace(sm) && !string.IsNullOrWhiteSpace(pe))
			{
				search_method = (AB_SearchMethods)Enum.Parse(typeof(AB_SearchMethods), sm);
			}
			#endregion

			// When rpp is omitted, 25 rows per page are used.
			int rpp_value = rpp ?? 25;

			var sortbyentity = this.am_CreateSearchEntity(parentModuleNumber, parentUniqueKey);
			var subbrowsers = ap_FrameworkHelper.am_GetSubBrowsersForModuleNumber(currentModule.ModuleNumber);

			ViewBag.SubBrowsers = subbrowsers;

			// Mobile layouts also show sub-browser counts and the parent record's title, built
			// from the parent module rather than the current one.
			if (AB_MvcApplication.am_GetDeviceType(this.HttpContext) == DisplayMode.Mobile)
			{ 
				var mobile_subbrowsercount_module = parentModuleNumber.HasValue ? ap_FrameworkHelper.ap_ViewModel.am_GetModuleEntity(parentModuleNumber.Value) : null;
				if (mobile_subbrowsercount_module != null)
				{
					var viewModelSubSubBrowsers = ap_FrameworkHelper.am_GetSubBrowsersForModuleNumber(mobile_subbrowsercount_module.ModuleNumber);
					ViewBag.SubBrowsersCount = this._LoadSubBrowserCounts(viewModelSubSubBrowsers, sortbyentity, mobile_subbrowsercount_module);

					var viewModel = AB_NORSAVANExtensions.am_CreateViewModel(mobile_subbrowsercount_module);
					var selectinputargs = Core.NORSAVAN.Base.AB_SelectInputArgs.am_CreateGenericSelectInputArgs(null, AB_SearchMethods.QUERY, sortbyentity, 1);
					var selectretargs = viewModel.am_Select(selectinputargs);
					// The parent title is set only when the select succeeds and returns exactly
					// one record. Zero or several matches leave it unset.
					if (selectretargs.ap_ReturnCode == "OK" && selectretargs.ap_OutputRecords.Count == 1)
					{ 
						ViewBag.SubBrowserParentTitle = (selectretargs.ap_OutputRecords[0] as AB_BusinessObjectEntityBase).ap_Title;
					}

				}
			}

			var views = ap_FrameworkHelper.am_GetViewsForModuleNumber(currentModule.ModuleNumber);
			// An empty sortby leaves every view's IsSelected as it was. Otherwise only the view
			// whose DataContext equals sortby is marked selected.
			if (!string.IsNullOrWhiteSpace(sortby))
			{
				foreach (var view in views)
				{
					view.IsSelected = view.DataContext.Equals(sortby);
				}
			}
			ViewBag.DbViews = views;

			// A parent module number of 0 is treated like a missing one, so both the number and
			// the key are needed to flag a sub-browser load.
			if (parentModuleNumber.GetValueOrDefault() != 0 && !string.IsNullOrWhiteSpace(parentUniqueKey))
			{
				TempData["LoadView"] = true;
				TempData["IsSubBrowser"] = true;
			}

			// "*ALL" is passed as the filter together with the resolved search method and the
			// parent-derived search entity.
			return am_Index(currentModule, sortby, null, "*ALL", rpp_value, pe, search_method, sortbyentity,
			style, ap_Selector);
		}
		#endregion
		#region PAGE FUNCTIONS
		[HttpGet]
		public virtual ActionResult Page(int? modulenum, string sortby, string record_unique_key, string style,
																										string sm, int? rpp, string parentUniqueKey, int? parentModuleNumber, string cs)
		{
			if (!modulenum.HasValue)
			{
				ap_Logger.am_WriteLog(this.GetType().Name, AB_LogLevel.DEBUG, "Page", $"Module /Page called with no module number. {this.Request.RawUrl}");
			}

			// Unlike Index, Page does not check ap_FrameworkHelper for null before using it.
			var currentModule = modulenum.HasValue ? ap_FrameworkHelper.ap_ViewModel.am_GetModuleEntity(modulenum.Value) : null;
			if (currentModule == null)
			{
				if (modulenum.HasValue)
					ap_Logger.am_WriteLog(this.GetType().Name, AB_LogLevel.DEBUG, "Page", $"Module number {modulenum} not returned by am_GetModuleEntity. {this.Request.RawUrl}");

				ViewBag.ModuleNumber = modulenum;
				return View("ModuleNotFound");
			}

			if (!AB_MvcApplication.am_HasModuleDetailType(currentModule.ModuleNumber))
				AB_MvcApplication.am_AddModuleDetailType(currentModule.ModuleNumber, ap_ExternalDetailType);

			#region PREPARE RPP
			int rpp_value = rpp ?? 25;
			#endregion
			#region PREPARE SEARCH METHOD
			// Here any parse failure of sm, including a null or unknown name, falls back to QUERY
			// instead of throwing.
			AB_SearchMethods search_method;
			try
			{
				search_method = (AB_SearchMethods)Enum.Parse(typeof(AB_SearchMethods), sm);
			}
			catch
			{
				search_method = AB_SearchMethods.QUERY;
			}
			#endregion

			AB_BusinessObjectEntityBase parent_entity = null;
			// The parent entity is rebuilt from its unique key so that the select can filter child
			// records. It is also passed on in TempData for the redirect target.
			if (parentModuleNumber.HasValue && !string.IsNullOrWhiteSpace(parentUniqueKey))
			{
				var parent_module = ap_FrameworkHelper.am_GetModuleByModuleNumber(parentModuleNumber.Value);
				parent_entity = AB_NORSAVANExtensions.am_CreateDataEntity(parent_module);
				parent_entity.ap_UniqueKey = parentUniqueKey;
				parent_entity.am_ParseUniqueKeyIntoProperties();

				TempData["ParentModuleNumber"] = parentModuleNumber.Value;
				TempData["ParentEntity"] = parent_entity;
			}

			AB_SelectReturnArgs retArgs = this._selectRecords(currentModule, sortby, "*ALL", rpp_value, record_unique_key, search_method, parent_entity);

			TempData["SelectRetArgs"] = retArgs;
			// The as cast gives null when the output records are not an ObservableCollection of
			// Tentity; the single-record branch then redirects with an empty recordkey.
			var selected_entities = retArgs.ap_OutputRecords as ObservableCollection<Tentity>;
			TempData["LoadView"] = true;
			TempData["CurrentSections"] = cs;

			// A missing rpp or a value above 1 goes back to the list. For example, rpp=1, or 0,
			// redirects to the style action with the first record's compact key.
			if (!rpp.HasValue || rpp.Value > 1)
			{
				return RedirectToAction("Index", "Main", new { modulenum, style, sortby, rpp });
			}
			else
			{
				if (selected_entities != null && selected_entities.Count > 0)
				{
					Tentity firstRecord = selected_entities.First();
					TempData["SearchEntity"] = firstRecord;
					return RedirectToAction(style, "Main", new { loadview = "Y", modulenum = modulenum, recordkey = firstRecord.ap_CompactUniqueKey });
				}
				else
				{
					TempData["SearchEntity"] = null;
					return RedirectToAction(style, "Main", new { loadview = "Y", modulenum = modulenum, recordkey = "" });
				}
			}
		}
		#endregion

		public virtual ActionResult RecordMenu(string modulenum, string record_unique_key)
		{
			// An entity carrying only the unique key serves as the match template for
			// am_FetchByMatch.
			Tentity sortby = new Tentity { ap_UniqueKey = record_unique_key };
			Tentity searchEntity = am_FetchByMatch(sortby);

			// int.Parse throws when modulenum is not numeric.
			var module = ap_FrameworkHelper.ap_ViewModel.am_GetModuleEntity(int.Parse(modulenum));
			ap_FrameworkHelper.am_AddHistory(module, searchEntity);
			
			var subbrowsers = ap_FrameworkHelper.am_GetSubBrowsersForModuleNumber(module.ModuleNumber);
			ViewBag.SubBrowsers = subbrowsers;
			ViewBag.UniqueKey = record_unique_key;
			ViewBag.Module = module;
			// The title is formatted with the module name attached.
			ViewBag.Title = searchEntity.am_GetTitle(AB_TitleMode.RETURN_FORMATTED_ENTITY_WITH_MODULE_NAME, module.ModuleName);
			return PartialView("_RecordMenu", module);
		}
		#endregion
    }
}
