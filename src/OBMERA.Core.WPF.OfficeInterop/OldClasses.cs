/*
 * Keeps two deprecated types in the old namespace that inherit from the newer implementations, so
 * existing callers still compile, with an obsolete warning, and get the base classes' behavior.
 */
using System.Collections.Generic;

namespace OBMERA.Core.WPF.OfficeInterop
{
    [System.Obsolete("Use OBMERA.Core.NORSAVAN.OfficeInterop.AB_ExcelExporter instead")]
    public class AB_ExcelExporter : OBMERA.Core.NORSAVAN.OfficeInterop.AB_ExcelExporter
    {
        public AB_ExcelExporter()
            : base()
        {
        }
    }
    [System.Obsolete("Use OBMERA.Core.NORSAVAN.OfficeInterop.AB_ExcelData instead")]
    public class AB_ExcelData : OBMERA.Core.NORSAVAN.OfficeInterop.AB_ExcelData
    {
        /// <summary>
        /// Passes both arguments straight to the base constructor and adds no state of its own.
        /// </summary>
        public AB_ExcelData(Dictionary<string, string> srcDataInfo, System.Collections.IList srcData) : base(srcDataInfo, srcData) { }
    }
}
