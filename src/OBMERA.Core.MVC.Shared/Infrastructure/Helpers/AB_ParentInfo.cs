/*
 * Serializable reference to a parent module whose identity string is "uniquekey|-|modulenumber";
 * matching compares a string against exactly that form.
 */
using System;
using System.Web.Mvc;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts;
using OBMERA.Core.NORSAVAN.FrameworkViewModel_ThreadSafe;
using System.Runtime.Serialization;

namespace OBMERA.Core.MVC.Shared.Infrastructure.Helpers
{
    [DataContract]
    public class AB_ParentInfo
    {
        [DataMember]
        public string ap_UniqueKey { get; set; }
        [DataMember]
        public string ap_ControllerType { get; set; }
        [DataMember]
        public int    ap_ModuleNumber   { get; set; }

        public bool   ap_IsParentMatch(string parentInfo) {return ap_ParentInfo.Equals(parentInfo);}
        /// <summary>
        /// Example: key " abc " with module 5 gives "abc|-|5"; a null ap_UniqueKey throws here.
        /// </summary>
        public string ap_ParentInfo { get { return String.Format("{0}|-|{1}", ap_UniqueKey.Trim(), ap_ModuleNumber); } }
    }
}
