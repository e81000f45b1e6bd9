/*
 * Holds the options for showing a module's record list. The constructor names the default partial
 * views for the explorer, table header, DataTables script and toolbar footer. It also puts the
 * component in a new location, shows detail in the preview, focuses the first table row and turns
 * off Ajax calls on selection change. Short p-prefixed properties such as pRole, pGuid and
 * pTblOnly pass through to ap_ members, so either name reads and writes the same value. The base
 * constructor runs first, so its preview, header and splitter defaults apply here too.
 */
using OBMERA.Core.NORSAVAN.Base;

namespace OBMERA.Core.MVC.LOB.Models
{
    public class AB_ModuleExplorerModel : AB_ModuleModelBase
    {
        //Constructors
        public AB_ModuleExplorerModel()
        {
            ap_PartialView_ModuleExplorer = "_OBMERA_ModuleExplorer";
            ap_PartialView_ModuleTableHeader = "_OBMERA_ModuleTableHeader";
            ap_PartialView_DataTablesScript = "_OBMERA_DataTablesScript";
            ap_PartialView_ToolbarFooter = "_OBMERA_ToolbarFooter";
            // The detail model starts at ExistingDom, while the explorer starts at New.
            ap_ComponentLocation = AB_ComponentLocation.New;
            ap_ShowDetailInPreview = true;
            ap_TableSetFirstRowFocus = true;
            ap_SelectionChangedAjaxTrigger = AB_SelectionChangedAjaxTrigger.None;
        }
        public AB_ComponentRole pRole
        {
            get { return ap_ComponentRole; }
            set { ap_ComponentRole = value; }
        }
        public string pGuid
        {
            get { return ap_Guid; }
            set { ap_Guid = value; }
        }
        public bool pTblOnly
        {
            get { return ap_TableMarkupOnly; }
            set { ap_TableMarkupOnly = value; }
        }
        public bool pTblOnlyTool
        {
            // pTblOnlyTool and pTblOnlySrch only store their own flags; this class does not link
            // them to ap_TableMarkupOnly.
            get { return ap_TableMarkupOnly_IncludeToolbars; }
            set { ap_TableMarkupOnly_IncludeToolbars = value; }
        }
        public bool pTblOnlySrch
        {
            get { return ap_TableMarkupOnly_IncludeSearch; }
            set { ap_TableMarkupOnly_IncludeSearch = value; }
        }
        public bool pTblDfrLoad
        {
            get { return ap_TableDeferLoading; }
            set { ap_TableDeferLoading = value; }
        }
        public bool pTblSetFirstRowFocus
        {
            get { return ap_TableSetFirstRowFocus; }
            set { ap_TableSetFirstRowFocus = value; }
        }
        public AB_ComponentRole ap_ComponentRole { get; set; }
        public string ap_Guid { get; set; }
        public bool ap_TableMarkupOnly { get; set; }
        public bool ap_TableMarkupOnly_IncludeToolbars { get; set; }
        public bool ap_TableMarkupOnly_IncludeSearch { get; set; }
        public bool ap_TableDeferLoading { get; set; }
        public bool ap_TableSetFirstRowFocus { get; set; }
        /// <summary>
        /// This is a plain stored value with no default, so it starts at 0. The search model
        /// computes its own limit separately.
        /// </summary>
        public int ap_MaxCount { get; set; }
        public bool ap_ShowDetailInPreview { get; set; }
        public string ap_PartialView_ModuleExplorer { get; set; }
        public string ap_PartialView_ModuleTableHeader { get; set; }
        public string ap_PartialView_DataTablesScript { get; set; }
        public string ap_PartialView_ToolbarFooter { get; set; }
        /// <summary>
        /// This has no default and stays null unless set.
        /// </summary>
        public string ap_PartialView_CustomExplorer { get; set; }
        public AB_SelectionChangedAjaxTrigger ap_SelectionChangedAjaxTrigger { get; set; }
    }
}
