namespace OBMERA.Core.NORSAVAN.Base
{
    public enum AB_QueryWhereClauseCastType
    {
        None,
        Varchar,
    }
}
