using System.ComponentModel;

namespace OBMERA.Core.NORSAVAN.Base
{
    [TypeConverter(typeof(AB_EnumToDescriptionTypeConverter))]
    public enum AB_ServerTypes
    {
        [Description("IBM i")]
        ISeries,
        [Description("SQL Server")]
        SQLServer,
        [Description("IBM z/OS")]
        Mainframe,
        [Description("XHarvest XML")]
        XHarvest
    }
}
