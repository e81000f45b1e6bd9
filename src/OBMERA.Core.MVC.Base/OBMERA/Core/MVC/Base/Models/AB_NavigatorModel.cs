/*
 * Builds the navigator's list of sections for a display mode and keeps the navigator's pinned,
 * closed or overlay state in the HTTP session. The module list and current module must be set
 * before the sections are built, because the Navigator and Search sections take them as their
 * models.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Configuration;
using System.Text.RegularExpressions;

using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.DataController;

namespace OBMERA.Core.MVC.Base.Models
{
    public class AB_NavigatorModel : NavigatorControls.AB_NavigatorBase
    {
        const string NAVIGATORDISPLAYSTATE = "AB_NavigatorModel.NavigatorDisplayState";

        public string CurrentState
        {
            get
            {
                // Inside a request, the session value is used and defaults to "pinned" when unset;
                // with no session, the NavigatorDefaultDisplayState app setting is used, also
                // defaulting to "pinned".
                if (ap_Session != null)
                    return ap_Session[NAVIGATORDISPLAYSTATE] as string ?? "pinned";

                // non-web use is likely a test environment
                // use app config value to determine navigator presentation
                string displayState = ConfigurationManager.AppSettings["NavigatorDefaultDisplayState"] ?? "pinned";
                return displayState;
            }
            set
            {
                // Only "pinned", "closed" or "overlay" are stored, and any other value throws
                // ArgumentException; with no session, the value is dropped without being checked.
                if (ap_Session != null)
                    if (Regex.IsMatch(value, "^(pinned|closed|overlay)$"))
                        ap_Session[NAVIGATORDISPLAYSTATE] = value;
                    else
	                    throw new ArgumentException("Invalid navigator state");
            }
        }

        public List<AB_NavigatorSectionModel> Sections
        {
            get;
            private set;
        }

		public DisplayMode DisplayMode { get; private set; }

		/// <summary>
		/// Leaves the module list and current module null and builds no sections.
		/// </summary>
		public AB_NavigatorModel() {
			DisplayMode = DisplayMode.Desktop;
			Sections = new List<AB_NavigatorSectionModel>() {
			};
		}

        public AB_NavigatorModel(DisplayMode displayMode, IEnumerable<AB_ModuleEntity> moduleList, AB_ModuleEntity currentModule = null)
        {
            this.DisplayMode = displayMode;
            // Assigned before the switch because the Navigator section captures ap_ModuleList as
            // its model.
            this.ap_ModuleList = moduleList;
            this.ap_CurrentModule = currentModule;
            switch (this.DisplayMode)
            {
                case DisplayMode.Desktop:
                case DisplayMode.Tablet:

                    // Desktop and Tablet share these four sections, and only Navigator starts
                    // expanded; Mobile and any other mode get none.
                    Sections = new List<AB_NavigatorSectionModel>() {
						new AB_NavigatorSectionModel("_NavigatorItems", new MVC_NavigatorSectionViewModel(), false, "MVC/link.png", "My Links"),
						new AB_NavigatorSectionModel("_Navigator", ap_ModuleList, true, "AcceleratorCore/Navigator.png", "Navigator"),
						new AB_NavigatorSectionModel("_History", new MVC_NavigatorSectionViewModel(), false, "AcceleratorCore/ModuleHistory.png", "My History"),
						new AB_NavigatorSectionModel("_Folders", new MVC_NavigatorSectionViewModel(), false, "AcceleratorCore/Folders.png", "Shared Folders"),
					};
                    break;
                case DisplayMode.Mobile:
                    Sections = new List<AB_NavigatorSectionModel>() {
					};
                    break;
                default:
                    Sections = new List<AB_NavigatorSectionModel>() {
                    };
                    break;
            }
			
			if (ap_CurrentModule != null) {
				// Math.Min keeps the index in range: with the four desktop sections, Search lands
				// at index 1 right after My Links, and with an empty list it goes to index 0.
				Sections.Insert(Math.Min(1, Sections.Count), new AB_NavigatorSectionModel("_ModuleSearch", ap_CurrentModule, false, "AcceleratorCore/Find_24_24_32.png", "Search"));
			}
        }
    }
}
