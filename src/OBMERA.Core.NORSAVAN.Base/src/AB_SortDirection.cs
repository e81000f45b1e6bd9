/*
 * Sort directions, with None (0) as the default value; Asc aliases Ascending (1).
 */
namespace OBMERA.Core.NORSAVAN.Base
{
    public enum AB_SortDirection
    {
        None,
        Ascending,
        Descending,

        Asc = Ascending,
    }
}
