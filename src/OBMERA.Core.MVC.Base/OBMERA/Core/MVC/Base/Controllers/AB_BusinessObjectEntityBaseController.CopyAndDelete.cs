/*
 * Handles copying and deleting records for a generic business-object controller. The GET copy
 * fetches a record, clears the fields that must not be copied and renders the Create partial view
 * in "Copy" style. The POST copy builds a new entity from the form, may link it to a parent held
 * in Session through _SetParentInfo, inserts it and then redirects by the action that
 * am_GetRedirectAction chose. Delete fetches and deletes each posted key in turn. Both POST paths
 * pass the returned messages to the next request through TempData["LastRetArgsMessages"].
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.MVC.Base.Infrastructure.Extensions;
using OBMERA.Core.MVC.Base.Infrastructure.Helpers;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;
using System.Dynamic;
using System.Linq;
using System.Linq.Expressions;
using System.Net.Mail;
using System.Reflection;
using System.Runtime.ConstrainedExecution;
using System.Web;
using System.Web.Mvc;


namespace OBMERA.Core.MVC.Base.Controllers
{
	public abstract partial class AB_BusinessObjectEntityBaseController<Tentity, TviewModel, TdataMaps> : AB_BusinessObjectEntityBaseController
		where Tentity : AB_BusinessObjectEntityBase, new()
		where TviewModel : AB_ViewModel<Tentity>, new()
		where TdataMaps : AB_DataMaps, new()
	{
		protected PartialViewResult am_Copy(Tentity searchEntity, string dbView = null)
		{
			// With no view name given, the controller's default view decides which columns are
			// shown.
			if (dbView == null)
				dbView = am_DefaultViewName();

			string modulenum = (Request.RequestContext.RouteData.Values["modulenum"] as string);			
			
			Tentity entity = am_FetchByMatch(searchEntity);

			// The fetched record is the template for the copy, so fields flagged as not copyable
			// are cleared before the form is filled.
			entity.am_ClearNoCopyProperties();
		
			// Textile # 10570
			if (!String.IsNullOrWhiteSpace(modulenum))
			{
				// Module and title are set only when the route carries a modulenum; otherwise
				// ViewBag.Module and ViewBag.Title stay unset.
				AB_ModuleEntity module = ap_FrameworkHelper.ap_ViewModel.am_GetModuleEntity(modulenum.am_ToInteger());
				ViewBag.Module = module;		
				ViewBag.Title = entity.am_GetTitle(AB_TitleMode.RecordCopy, module.ModuleName);
			}
			
			// Audit-stamp columns are left out so the user does not edit them on the copy form.
			ViewBag.DisplayColumns = am_DisplayColumns(dbView, true).Where(c => c.IsAuditStamp == false);

			ViewBag.Style = "Copy";

			am_SetOverridablePropertiesInViewBag();

			// The Create view is reused; ViewBag.Style "Copy" is what marks this as a copy.
			return PartialView("Create", entity);
		}

		/// <summary>
		/// Posts the modified/added data.  In this version, the UniqueKey field must be set.
		/// </summary>
		/// <returns></returns>
		[HttpPost]
		protected ActionResult am_Copy(FormCollection collection)
		{
			// The target is worked out before the insert so the submit button, context and return
			// URL decide where to go once it succeeds.
			string redirectAction = am_GetRedirectAction(collection["btnSubmit"], collection["ap_Context"], collection["ap_ReturnUrl"]);
			object modulenum = Request.RequestContext.RouteData.Values["modulenum"];

			try
			{
				Tentity oEntity = new Tentity();

				AB_EntityProperties.SetProperties(oEntity, collection);
				// Parent keys are applied after the form values, so they overwrite any matching
				// fields that came from the form.
				AB_ParentInfo parentInfo = _SetParentInfo(collection, oEntity);

				ObservableCollection<AB_Message> messages;
				if (!oEntity.am_ValidateEntity(out messages))
				{
					foreach (AB_Message msg in messages)
					{
						// Each validation message is stored in ModelState under its own UniqueKey.
						ModelState.AddModelError(msg.UniqueKey, msg.Text);
					}
				}

				AB_InsertInputArgs retArgsInput = AB_InsertInputArgs.am_CreateGenericInsertInputArgs(oEntity);
				AB_InsertReturnArgs retArgsOutput = ap_ViewModel.am_Insert(retArgsInput);

				// An "ER" return code is turned into an exception, which the catch below renders
				// with the ExceptionError view.
				if (retArgsOutput.ap_ReturnCode.Equals("ER"))
					throw new ApplicationException(String.Join("\n", retArgsOutput.am_MessageList()));

				// TempData keeps the insert messages through the redirect so the next page can
				// show them.
				TempData["LastRetArgsMessages"] = retArgsOutput.ap_Messages;

				// "Save and New" goes straight to an empty Create form, without the new record's
				// key.
				if (redirectAction == "Create")
					return RedirectToAction(redirectAction, "Main", new { modulenum = modulenum , ap_Context = collection["ap_Context"], ap_ReturnUrl = collection["ap_ReturnUrl"] });
				
				object routeValues;
				
				// Custom redirection
				if(parentInfo != null)
				{
					// When a parent matched, the user returns to the parent's SubBrowser, and the
					// current module is passed as container.
					routeValues = new {
						modulenum 	= parentInfo.ap_ModuleNumber.ToString(), 
						key 	= parentInfo.ap_UniqueKey.Trim(),
						container = modulenum,
						ap_Context = collection["ap_Context"],
						ap_ReturnUrl = collection["ap_ReturnUrl"]
					};
					redirectAction = "SubBrowser";
				}	
				else
				{
					routeValues = new {
						modulenum 	= modulenum, 
						key 	= retArgsOutput.ap_OutputEntity.ap_UniqueKey.Trim(),
						ap_Context = collection["ap_Context"],
						ap_ReturnUrl = collection["ap_ReturnUrl"]
					};
				}

				if(redirectAction == "Redirect")
				{
					// Only a local return URL is followed; any other URL falls back to the Detail
					// page of the new record.
					if (Url.IsLocalUrl(collection["ap_ReturnUrl"]))
						return Redirect(collection["ap_ReturnUrl"]);

					redirectAction = "Detail";
				}

				return RedirectToAction(redirectAction, "Main", routeValues);
				
			}
			catch (Exception ex)
			{
				return View("ExceptionError", ex);
			}
		}
		
		/// <summary>
		/// Sets the ParentInfo property of entity using info retrieved from the Session
		/// </summary>
		/// <param name="collection"></param>
		/// <param name="entity"></param>
		/// <returns>The parent info from the Session, or null when no matching parent is found</returns>
		private AB_ParentInfo _SetParentInfo(FormCollection collection, Tentity entity)
		{
			// The method returns null unless Session holds a parent, the form posts a parentInfo
			// value and that value matches the stored parent.
			if (Session["ParentInfo"] == null)
				return null;
			
			AB_ParentInfo parentInfo = Session["ParentInfo"] as AB_ParentInfo;
			
			try
			{
				if(parentInfo == null)
					return null;
				
				if(collection["parentInfo"] == null)
					return null;
				
				if(!parentInfo.ap_IsParentMatch(collection["parentInfo"]))
					return null;
				
				// Type.GetType returns null for a type name it cannot resolve, and the method then
				// returns null.
				Type parentControllerType = Type.GetType(parentInfo.ap_ControllerType);
				
				if(parentControllerType == null)
					return null;
				
				AB_BusinessObjectEntityBaseController cont = Activator.CreateInstance(parentControllerType) as AB_BusinessObjectEntityBaseController;
				
				Type contT = parentControllerType.BaseType;
				
				// Walks up the base types until it finds the generic controller base. For class X
				// : AB_BusinessObjectEntityBaseController<E,V,D>, the first BaseType is already
				// generic, so the loop stops at once and args[0] is E.
				while(contT != null && !contT.IsGenericType && contT.BaseType != typeof(AB_BusinessObjectEntityBaseController))
				{
					contT = contT.BaseType;
				}
				
				if(contT == null)
					return null;
				
				Type[] args = contT.GetGenericArguments();
				
				if(args.Length > 0)
				{
					AB_BusinessObjectEntityBase parentEntity = Activator.CreateInstance(args[0]) as AB_BusinessObjectEntityBase;
					
					parentEntity.ap_UniqueKey = parentInfo.ap_UniqueKey;
					
					// The parent is reloaded by its unique key through its own controller, so the
					// keys come from the stored record.
					parentEntity = cont.am_FetchFromExternal(parentEntity);
					
					if(parentEntity != null)
					{
						AB_ParentKeyGetter keyGetter = new AB_ParentKeyGetter();					
						// The parent or surrogate keys are read from the parent and then copied by
						// the setter into the matching foreign-key properties of the new entity.
						List<AB_KeyValueHolder> keyHolders = keyGetter.am_GetParentKeys(parentEntity, AB_DataShouldBePassed.ParentOrSurrogateKey, AB_TitleMode.Search, null);
						parentEntity.ap_TitleMode = AB_TitleMode.Default;
						
						AB_ForeignKeySetter keySetter = new AB_ForeignKeySetter(entity.GetType());
						keySetter.am_SetParentKeys(keyHolders, entity);
					}
				}
				
				return parentInfo;
			}
			catch(Exception)
			{
				// parentInfo is never null once code in the try can throw, so the exception goes
				// on to am_Copy's catch.
				if(parentInfo != null)
					throw;
			}
			
			return null;
		}

		/// <summary>
		/// Deletes the input records based on the key.
		/// </summary>
		/// <returns></returns>
		[HttpPost]
		protected ActionResult am_Delete(string modulenum, string[] record_unique_keys)
		{
			string redirectionAction = "Index";
			string redirectionUrl = null;
			
			// Textile # 10751
			if(modulenum == null && Request.RequestContext.RouteData.Values["modulenum"] != null)
			{
				// With no modulenum parameter, the route value is used so the redirect still
				// targets the same module.
				modulenum = Request.RequestContext.RouteData.Values["modulenum"].ToString();
			}
			
			try
			{
				List<AB_Message> compiledRetArgsMessages = new List<AB_Message>();

				// Keys are processed one at a time. The first "ER" stops the loop, and a null key
				// array throws inside the try; either way the user is sent to Index with the error
				// text in ExceptionError.
				foreach (string key in record_unique_keys)
				{
					Tentity entity = new Tentity();

					entity.ap_UniqueKey = key;
					Tentity fetchedEntity = am_FetchByMatch(entity);

					AB_PermDeleteInputArgs retArgsInput = AB_PermDeleteInputArgs.am_CreateGenericPermDeleteInputArgs(fetchedEntity);
					AB_PermDeleteReturnArgs retArgsOutput = ap_ViewModel.am_Delete(retArgsInput);

					if (retArgsOutput.ap_ReturnCode.Equals("ER"))
						throw new ApplicationException(String.Join("\n", retArgsOutput.am_MessageList()));

					compiledRetArgsMessages.AddRange(retArgsOutput.ap_Messages);
				}

				TempData["LastRetArgsMessages"] = compiledRetArgsMessages;
				
				if(!String.IsNullOrWhiteSpace(redirectionUrl))
					return Redirect(redirectionUrl);
				
				return RedirectToAction(redirectionAction, "Main", new { modulenum = modulenum });
			}
			catch (Exception ex)
			{
				return RedirectToAction(redirectionAction, "Main", new {modulenum = modulenum, ExceptionError = ex.Message });
			}
		}

		/// <summary>
		/// Is to be called if a controller needs to have it's visible properties set.
		/// </summary>
		protected void am_SetOverridablePropertiesInViewBag()
		{
			// This code is here just in case someone in the future virtualizes these properties
			ViewBag.ap_NextPreviousIsVisible = ap_NextPreviousIsVisible;
			// In search-and-select mode only the GridList style is offered, whatever the
			// controller allows.
			ViewBag.ap_AvailableListStyles = (ViewBag.IsSearchAndSelect as bool?) != true ? ap_AvailableListStyles : new List<string>() { "GridList" };
			ViewBag.ap_ViewDropdownIsVisible = ap_ViewDropdownIsVisible;
		}
		
		protected string am_GetRedirectAction(string submitAction, string context, string returnurl)
		{
			// The checks run in order and the first match wins. Submit null with context null
			// gives "Detail"; "save and new" in any case gives "Create"; an unknown button with
			// return URL "/x" gives "Redirect".
			if (submitAction == null && context == null)
				return "Detail";
			else if(submitAction == null && context == "RECORD_ACTIONS_MENU")
				return "Index";
			else if(String.Equals(submitAction, "SAVE", StringComparison.OrdinalIgnoreCase))
				return "Edit";
			else if(String.Equals(submitAction, "SAVE AND NEW", StringComparison.OrdinalIgnoreCase))
				return "Create";
			else if(String.Equals(submitAction, "SAVE AND COPY", StringComparison.OrdinalIgnoreCase))
				return "Copy";
			else if (!String.IsNullOrWhiteSpace(returnurl))
				return "Redirect";
			else if (context == "RECORD_ACTIONS_MENU")
				return "Index";

			return "Detail";
		}
	}
}
