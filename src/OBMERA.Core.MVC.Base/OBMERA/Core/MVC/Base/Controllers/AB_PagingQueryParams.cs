using OBMERA.Core.NORSAVAN.Base;
using System;

namespace OBMERA.Core.MVC.Base.Controllers
{
    /// <summary>
    /// The record information and search/paging information used to retrieve a specific row from the paged results
    /// </summary>
    public class AB_PagingQueryParams
    {
        /// <summary>
        /// Module number
        /// </summary>
        public int ap_ModuleNumber { get; set; }
        /// <summary>
        /// Row's unique key
        /// </summary>
        public string ap_RecordUniqueKey { get; set; }
        /// <summary>
        /// Record/Page search method (e.g. Anchor/EQ, StartsWith, Like, etc.)
        /// </summary>
        public AB_SearchMethods ap_SearchMethod { get; set; }
        /// <summary>
        /// Attribute field being searched on/key to start querying from
        /// </summary>
        public string ap_PagingEntityKey { get; set; }
        /// <summary>
        /// Number of records per page
        /// </summary>
        public int ap_RecordsPerPage { get; set; }
        /// <summary>
        /// Parent Module, if any
        /// </summary>
        public int? ap_ParentModuleNumber { get; set; }
        /// <summary>
        /// Parent unique key value, if any
        /// </summary>
        public string ap_ParentUniqueKey { get; set; }
        /// <summary>
        /// Current display style (table/summary), if any
        /// </summary>
        public string ap_DisplayStyle { get; set; }

        public AB_PagingQueryParams() { }

        public AB_PagingQueryParams(AB_PagingQueryParams copyFrom)
        {
            this.ap_ModuleNumber = copyFrom.ap_ModuleNumber;
            this.ap_RecordUniqueKey = copyFrom.ap_RecordUniqueKey;
            this.ap_SearchMethod = copyFrom.ap_SearchMethod;
            this.ap_PagingEntityKey = copyFrom.ap_PagingEntityKey;
            this.ap_RecordsPerPage = copyFrom.ap_RecordsPerPage;
            this.ap_ParentModuleNumber = copyFrom.ap_ParentModuleNumber;
            this.ap_ParentUniqueKey = copyFrom.ap_ParentUniqueKey;
            this.ap_DisplayStyle = copyFrom.ap_DisplayStyle;
        }

    
        /// <summary>
        /// Property for usage as html element id
        /// </summary>
        public object ap_Params // for id
        {
            get
            {
                return new { ap_ModuleNumber, ap_RecordUniqueKey, ap_SearchMethod = ap_SearchMethod.ToString(), ap_PagingEntityKey, ap_RecordsPerPage, ap_ParentModuleNumber, ap_ParentUniqueKey, ap_DisplayStyle };
            }
        }

        public override string ToString()
        {
            return ap_Params.ToString();
        }
    }
}
