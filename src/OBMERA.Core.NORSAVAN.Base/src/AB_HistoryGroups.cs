/*
 * History grouping choices; the upper-case names alias the first three values, and NAME takes 3.
 */
namespace OBMERA.Core.NORSAVAN.Base
{

    public enum AB_HistoryGroups
    {
        ByDate,
        ByModule,
        ByMostRecent,

        DATETIME = ByDate,
        MODULE = ByModule,
        Recent = ByMostRecent,
        NAME = 3,
    }
}
