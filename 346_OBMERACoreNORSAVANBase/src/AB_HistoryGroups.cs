namespace OBMERA.Core.NORSAVAN.Base
{

    public enum AB_HistoryGroups
    {
        ByDate,
        ByModule,
        ByMostRecent
    }
}
