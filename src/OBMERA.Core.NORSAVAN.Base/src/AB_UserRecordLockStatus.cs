namespace OBMERA.Core.NORSAVAN.Base
{
    public enum AB_UserRecordLockStatus
    {
        None, // not locked and was not created
        Created, // lock record was created but still open for editing   
        LockedAndDisplay, // lock record was created and the record is "locked"
        LockedAndClose, // this is when the record is "locked" and we're telling MSWin client to close the record

        Display = 4,
        Failed = 5,
        LockedByCurrentUser = 6,
        LockedByOtherUser = 7,
        NoLockingActivitySpecified = 8,
        Successful = 9,
    }
}
