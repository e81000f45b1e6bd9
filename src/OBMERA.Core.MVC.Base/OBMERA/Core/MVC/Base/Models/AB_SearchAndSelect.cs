/*
 * Holds what a module's search-and-select dialog needs: the records, the module, and toolbar and
 * menu trays built from one shared command-bar collection for the current location. The trays and
 * the dialog ID are created on first read and then kept, so ap_CommandBars, ap_Location and
 * ap_Module must be set before those reads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.MVC.Base.Infrastructure.Extensions;
using OBMERA.Core.MVC.Base.Infrastructure.Helpers;
using System.Collections.ObjectModel;
using System.Web;
using System.Web.Mvc;
using System.Web.Mvc.Html;
using System.Web.WebPages;
using AngleSharp.Html.Parser;
using AngleSharp.Html.Dom;
using AngleSharp.Dom;
using System.Web.WebPages.Html;
using NORSAVAN.AcceleratorMaintenanceEntities;

namespace OBMERA.Core.MVC.Base.Models
{
	public class AB_SearchAndSelect
	{
		#region public properties

		public IEnumerable<AB_BusinessObjectEntityBase> ap_Records { get; set; }
		public AB_ModuleEntity ap_Module { get; set; }

		public String ap_Location { get; set; }

		private String _ap_DialogID;
		public ObservableCollection<AB_CommandBarEntity> ap_CommandBars { get; set; }

		private AB_ToolBarTray _ap_Toolbars;
		public AB_ToolBarTray ap_Toolbars
		{
			get
			{
				if (_ap_Toolbars != null)
					return _ap_Toolbars;

				// Built once; later changes to ap_CommandBars or ap_Location do not reach the
				// cached tray.
				return _ap_Toolbars = new AB_ToolBarTray(ap_CommandBars, AB_CommandBarType.TOOLBAR, ap_Location, true);
			}
		}

		private AB_ToolBarTray _ap_Menus;
		public AB_ToolBarTray ap_Menus
		{
			get
			{
				return _ap_Menus ?? (_ap_Menus = new AB_ToolBarTray(ap_CommandBars, AB_CommandBarType.MENUBAR, ap_Location, true));
			}
		}

		/// <summary>
		/// Reading this builds both trays if they do not exist yet.
		/// </summary>
		public Boolean ap_HasToolbars { get { return this.ap_Menus.ap_AnyCommandsAreVisible || this.ap_Toolbars.ap_AnyCommandsAreVisible; } }

		/// <summary>
		/// Only the exact location string MODULE_SEARCH_SELECT shows the pager.
		/// </summary>
		public Boolean ap_IsPagerVisible { get { return this.ap_Location == "MODULE_SEARCH_SELECT"; } }

		public string ap_PagerID { get { return ""; } }
		public string ap_PagerClass { get { return "pager-searchandselect"; } }

		public List<Object> ap_RecordPerPageOptions
		{
			get
			{
				// A fresh list of anonymous objects on each read, with 25 preselected.
				return new List<Object>() { 
					new { Text = 10, Value = 10, Selected=false},
					new { Text = 25, Value = 25, Selected=true},
					new { Text = 50, Value = 50, Selected=false},
					new { Text = 100, Value = 100, Selected=false},
					new { Text = 200, Value = 200, Selected=false}
				};
			}
		}

        public String ap_DialogID
        {
            get
            {
                // A null or blank ID from the constructor is replaced once by the module
                // namespace, a fixed infix and a new GUID, so repeated reads on this instance
                // return the same ID.
                if (String.IsNullOrWhiteSpace(this._ap_DialogID))
                    this._ap_DialogID = this.ap_Module.Namespace + "-SearchAndSelectDialog-" + Guid.NewGuid().ToString();

                return this._ap_DialogID;
            }
        }


		/// <summary>
		/// Needs ap_Module to be set.
		/// </summary>
		public String ap_DialogTitle { get { return this.ap_Module.ModuleName + " Search and Select"; } }

		#endregion

		#region ctor

		public AB_SearchAndSelect(String dialogID=null)
		{
			this._ap_DialogID = dialogID;
			
		}

		#endregion
	}
}
