#region Using

using System;
using System.Collections;
using System.Collections.Generic;

using OBMERA.Core.NORSAVAN.FrameworkEntity;
using System.Data.Common;
using System.ComponentModel.DataAnnotations;

#endregion

namespace OBMERA.Core.MVC.Shared {

    public class AB_ExcelData {

        public AB_ExcelData() { }

        public AB_ExcelData(Dictionary<String, String> srcDataInfo, IList srcData) {
            ap_SourceDataInfo = srcDataInfo;
            ap_SourceData = srcData;
        }

        /// <summary>
        /// Key: Caption to use in excel, Value: property name to get excel data from
        /// </summary>
        public Dictionary<String, String> ap_SourceDataInfo { get; set; }

        /// <summary>
        /// The excel source data in IList
        /// </summary>
        public IList ap_SourceData { get; set; }

        public String ap_Caption { get; set; }
    }

}
