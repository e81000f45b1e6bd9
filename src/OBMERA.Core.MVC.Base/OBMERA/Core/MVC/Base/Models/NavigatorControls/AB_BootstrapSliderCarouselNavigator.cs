using System;
using System.Collections.Generic;

using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace OBMERA.Core.MVC.Base.Models.NavigatorControls
{
    public class AB_BootstrapSliderCarouselNavigator : AB_NavigatorBase
    {
        public AB_BootstrapSliderCarouselNavigator(IEnumerable<AB_ModuleEntity> moduleList)
        {
            this.ap_ModuleList = moduleList;

            // assign new guid to ID which is always used; we can use access it if needed
            ap_ElementID = Guid.NewGuid().ToString();
        }
    }
}
