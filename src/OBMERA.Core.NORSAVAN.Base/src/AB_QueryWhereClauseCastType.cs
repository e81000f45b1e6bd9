/*
 * Cast types for where-clause values, numbered 0 to 3, with None (0) as the default value.
 */
namespace OBMERA.Core.NORSAVAN.Base
{
    public enum AB_QueryWhereClauseCastType
    {
        None,
        Varchar,

        Alpha = 2,
        CastToString = 3,
    }
}
