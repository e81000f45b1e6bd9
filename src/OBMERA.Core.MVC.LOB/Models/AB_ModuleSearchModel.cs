/*
 * Carries the paging and search options for a module search, plus the records it returns and their
 * total count. The constructor sets the stored limit to 100. Reading ap_MaxCount works the limit
 * out again from length, start and ap_TotalCount. The nested AB_DataTableData holds a table
 * response with draw number, totals, rows, return code and message text.
 */
using OBMERA.Core.NORSAVAN.Base;
using System;
using System.Collections.Generic;

namespace OBMERA.Core.MVC.LOB.Models
{
    public class AB_ModuleSearchModel : AB_ModuleModelBase
    {
        private int _MaxCount;
        //Constructors
        public AB_ModuleSearchModel()
        {
            ap_MaxCount = 100;
        }
        public bool pRetCnt
        {
            get { return ap_ReturnSearchCountOnly; }
            set { ap_ReturnSearchCountOnly = value; }
        }
        public bool pRetExcelURL
        {
            get { return ap_ReturnExcelUrlOnly; }
            set { ap_ReturnExcelUrlOnly = value; }
        }
        public AB_SearchMethods PublicSearchMethod
        {
            get { return ap_SearchMethod; }
            set { ap_SearchMethod = value; }
        }
        public int DrawNumber
        {
            get { return ap_DrawCount; }
            set { ap_DrawCount = value; }
        }

        /// <summary>
        /// Any nonzero length, including -1 for all rows, replaces the stored limit whenever
        /// ap_MaxCount is read.
        /// </summary>
        public int start { get; set; }
        public int length { get; set; }
        public bool ap_ReturnSearchCountOnly { get; set; }
        public bool ap_ReturnExcelUrlOnly { get; set; }
        public AB_SearchMethods ap_SearchMethod { get; set; }
        public int ap_DrawCount { get; set; }
        public int ap_TotalCount { get; set; }
        public string ap_FilterResultsParams { get; set; }
        public IEnumerable<AB_BusinessObjectEntityBase> ap_OutputRecords { get; set; }
        public int ap_MaxCount
        {
            get
            {
                // With length 0 the stored value, 100 by default, is used. The check below can
                // never lower it then, because no remainder can be both below 0 and above 0.
                if (length != 0) _MaxCount = length;
                if (_MaxCount == -1)
                {
                    //display all the records
                    _MaxCount = Int32.MaxValue;
                    return _MaxCount;
                }
                else
                {
                    //check to see if the value makes sense with the search count
                    int maxAllowable = ap_TotalCount - start;
                    // The limit is cut to the rows left after start when that number is positive
                    // and less than length. For example, with ap_TotalCount 25, start 20 and
                    // length 10, the result is 5.
                    if (maxAllowable < length && maxAllowable > 0) _MaxCount = maxAllowable;
                    return _MaxCount;
                }
            }
            set { _MaxCount = value; }
        }

        /// <summary>
        /// Response for one page of table data. Rows holds one dictionary per row, and returnCode
        /// and messages carry the outcome as text.
        /// </summary>
        public class AB_DataTableData
        {
            public int Draw { get; set; }
            public int recordsTotal { get; set; }
            public int recordsFiltered { get; set; }
            public List<Dictionary<string, object>> Rows { get; set; }
            public string returnCode { get; set; }
            public string messages { get; set; }
        }
    }
}
