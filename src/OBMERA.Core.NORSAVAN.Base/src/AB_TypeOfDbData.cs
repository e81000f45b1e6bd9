/*
 * Database typing for a property's value, numbered 0 to 5; all the date-named aliases equal Date
 * (1).
 */
namespace OBMERA.Core.NORSAVAN.Base
{
    public enum AB_TypeOfDbData
    {        
        SameAsPropertyType,
        Date,       
        Time,
        Flag,

        DB_Type_Date = Date,
        DateTimeDate = Date,
        date = Date,
        DateTimeOffset = 4,
        StringType = 5,
    }
}
