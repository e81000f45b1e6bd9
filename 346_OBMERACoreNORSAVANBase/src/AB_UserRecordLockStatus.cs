namespace OBMERA.Core.NORSAVAN.Base
{
    public enum AB_UserRecordLockStatus
    {
        None, // not locked and was not created
        Created, // lock record was created but still open for editing   
        LockedAndDisplay, // lock record was created and the record is "locked"
        LockedAndClose // this is when the record is "locked" and we're telling MSWin client to close the record
    }
}
