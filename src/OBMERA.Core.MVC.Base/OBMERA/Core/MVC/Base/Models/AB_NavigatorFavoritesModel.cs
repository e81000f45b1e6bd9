/*
 * Plain holder for a list of favorite modules and a creation time; ap_Modules stays null until a
 * caller assigns it.
 */
using System;
using System.Collections.Generic;
using System.Web;

using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.DataController;

namespace OBMERA.Core.MVC.Base.Models
{
    public class AB_NavigatorFavoritesModel
    {
        public List<AB_ModuleEntity> ap_Modules
        {
            get;
            set;
        }

        public AB_NavigatorFavoritesModel()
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
