/*
 * Command bar locations numbered 0 to 6 in declaration order, each with an upper-case Description
 * text; conversions go through AB_EnumToDescriptionTypeConverter.
 */
using System.ComponentModel;

namespace OBMERA.Core.NORSAVAN.Base
{
    [TypeConverter(typeof(AB_EnumToDescriptionTypeConverter))]
    public enum AB_CommandBarLocations
    {
        [Description("SYSTEM")]
        System,
        [Description("MODULE")]
        Module,
        /// <summary>
        /// Here the Description has a hyphen that the member name lacks.
        /// </summary>
        [Description("SUB-MODULE")]
        SubModule,
        [Description("SYSTEM_SEARCH_SELECT")]
        SystemSearchSelect,
        [Description("MODULE_SEARCH_SELECT")]
        ModuleSearchSelect,
        [Description("DETAIL")]
        Detail,
        [Description("RECORD_ACTION")]
        RecordAction
    }
}
