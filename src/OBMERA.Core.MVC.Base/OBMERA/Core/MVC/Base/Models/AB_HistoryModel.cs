/*
 * Plain holder for a history entry: a title, the module it refers to, and an optional last-visited
 * time.
 */
using System;
using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace OBMERA.Core.MVC.Base.Models
{
    public class AB_HistoryModel
    {
        public string Title
        {
            get;
            set;
        }

        public AB_ModuleEntity Module
        {
            get;
            set;
        }

        public DateTime? LastVistedDate
        {
            get;
            set;
        }
    }
}
