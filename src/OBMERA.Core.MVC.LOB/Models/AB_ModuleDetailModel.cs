/*
 * Holds the settings for showing or handling one module record. The short p-prefixed properties,
 * such as pModNm and pRecMode, pass through to the longer ap_ members, so a value set under either
 * name is read back under both. The constructor picks the default partial views, page title mode,
 * existing-DOM location and DisplayNew record mode, and marks the model valid.
 * am_SetEntityCommonProps copies the record and title modes onto ap_Entity, so call it after both
 * the modes and the entity are set.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.MVC.LOB.Models;
using System;

namespace OBMERA.Core.MVC.LOB.Models
{
    public class AB_ModuleDetailModel : AB_ModuleModelBase
    {
        public AB_ModuleDetailModel()
        {
            ap_PartialView_ModuleDetail = "_OBMERA_ModuleDetail";
            ap_PartialView_ModuleDetailForm = "_OBMERA_ModuleDetailForm";
            ap_TitleMode = AB_TitleMode.Page;
            ap_ComponentLocation = AB_ComponentLocation.ExistingDom;
            ap_RecordMode = AB_RecordMode.DisplayNew;
            ap_IsValid = true;
            ap_PropertyChangedAjaxTrigger = AB_PropertyChangedAjaxTrigger.None;
        }
        public string pModNm
        {
            get { return ap_ModuleName; }
            set { ap_ModuleName = value; }
        }
        public AB_TitleMode pTitleMode
        {
            get { return ap_TitleMode; }
            set { ap_TitleMode = value; }
        }
        public AB_RecordMode pRecMode
        {
            get { return ap_RecordMode; }
            // DisplayNone and DisplayUnchanged turn ap_IsReadOnly on, but no mode turns it off
            // again. Switching back to DisplayNew after one of those still leaves the model
            // read-only.
            set
            {
                ap_RecordMode = value;
                if(ap_RecordMode == AB_RecordMode.DisplayNone ||
                    ap_RecordMode == AB_RecordMode.DisplayUnchanged )
                {
                    ap_IsReadOnly = true;
                }
            }
        }
        public bool pRetMarkup
        {
            get { return ap_ReturnMarkup; }
            set { ap_ReturnMarkup = value; }
        }
        public bool pRetTblData
        {
            get { return ap_ReturnTableData; }
            set { ap_ReturnTableData = value; }
        }
        public string pCmdID
        {
            get { return ap_CommandID; }
            // The value is stored upper-cased, so "save" is kept as "SAVE"; a null stays null
            // because of the ?. operator.
            set { ap_CommandID = value?.ToUpper(); }
        }
        public string pDrabevikSrc
        {
            get { return ap_DrabevikSource; }
            set { ap_DrabevikSource = value; }
        }
        public bool ap_ReturnMarkup { get; set; }
        public bool ap_ReturnTableData { get; set; }
        public string ap_ModuleName { get; set; }
        public AB_TitleMode ap_TitleMode { get; set; }
        public AB_RecordMode ap_RecordMode { get; set; }
        public string ap_CommandID { get; set; }
        public string ap_DrabevikSource { get; set; }
        public bool ap_IsReadOnly { get; set; }
        public bool ap_IsValid { get; set; }
        public bool ap_IsDrabevikModule { get; set; }
        public string ap_PartialView_ModuleDetail { get; set; }
        public string ap_PartialView_ModuleDetailForm { get; set; }
        public AB_PropertyChangedAjaxTrigger ap_PropertyChangedAjaxTrigger { get; set; }
        //Public Methods
        public void am_SetEntityCommonProps()
        {
            // This does nothing when no entity is attached. The entity also keeps the modes it was
            // given here, so later mode changes reach it only if this is called again.
            if(ap_Entity != null)
            {
                ap_Entity.ap_RecordMode = ap_RecordMode;
                ap_Entity.ap_TitleMode = ap_TitleMode;
            }
        }
    }
}
