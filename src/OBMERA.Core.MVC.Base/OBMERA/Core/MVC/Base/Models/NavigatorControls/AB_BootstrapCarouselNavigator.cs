/*
 * Holds the options for showing a module list as a Bootstrap carousel. The constructor sets
 * defaults and gives ap_ElementID a fresh GUID string, so each instance has its own element ID.
 */
using System;
using System.Collections.Generic;

using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace OBMERA.Core.MVC.Base.Models.NavigatorControls
{
    public class AB_BootstrapCarouselNavigator : AB_NavigatorBase
    {
        public int ap_RotationInterval
        {
            get;
            set;
        }

        public bool ap_PauseOnHoverEvent
        {
            get;
            set;
        }

        public bool ap_WrapAroundRotation
        {
            get;
            set;
        }

        public bool ap_ShowIndicators
        {
            get;
            set;
        }

        public bool ap_ShowNavControls
        {
            get;
            set;
        }

        public bool ap_ShowCaptions
        {
            get;
            set;
        }

        /// <summary>
        /// Defaults rotate with an interval of 5000, pause on hover, wrap around, and show
        /// indicators and captions but not navigation controls; all of these can be changed after
        /// construction.
        /// </summary>
        public AB_BootstrapCarouselNavigator(IEnumerable<AB_ModuleEntity> moduleList)
        {
            this.ap_ModuleList = moduleList;

            // set defaults
            ap_RotationInterval = 5000;
            ap_PauseOnHoverEvent = true;
            ap_WrapAroundRotation = true;
            ap_ShowIndicators = true;
            ap_ShowNavControls = false;
            ap_ShowCaptions = true;

            // assign new guid to ID which is always used; we can use access it if needed
            ap_ElementID = Guid.NewGuid().ToString();
        }
    }
}
