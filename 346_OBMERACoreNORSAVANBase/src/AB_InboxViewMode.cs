namespace OBMERA.Core.NORSAVAN.Base
{
    public enum AB_InboxViewMode
    {
        All,
        Sent,
        Received
    }
}
