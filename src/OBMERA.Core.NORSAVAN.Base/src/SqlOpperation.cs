/*
 * SQL operation kinds: Select to SelectCount take 0 to 4, the aliases reuse those values (Query
 * and Read equal Select, COUNT equals SelectCount), and Equal to Unknown take 5 to 9.
 */
namespace OBMERA.Core.NORSAVAN.Base
{
    public enum SqlOpperation
    {        
        Select,
        Update,
        Delete,
        Insert,        
        SelectCount,

        COUNT = SelectCount,
        Count = SelectCount,
        Query = Select,
        Read = Select,
        SELECT = Select,
        SELECTCOUNT = SelectCount,
        ap_Delete = Delete,
        Equal = 5,
        NONE = 6,
        Return = 7,
        SELECTDISTINCT = 8,
        Unknown = 9,
    }
}
