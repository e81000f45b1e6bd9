/*
 * Plain holder for a list of recently used modules and a creation time; ap_Modules is null until
 * assigned.
 */
using System;
using System.Collections.Generic;

using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace OBMERA.Core.MVC.Base.Models
{
    public class AB_NavigatorRecentModel
    {
        public List<AB_ModuleEntity> ap_Modules
        {
            get;
            set;
        }

        public AB_NavigatorRecentModel()
            : base()
        {
        }

        public DateTime ap_CreateDate
        {
            get;
            set;
        }
    }
}
