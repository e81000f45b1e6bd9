/*
 * Record-lock result over user record lock entities, adding a locked-by-other-user flag that
 * starts as false.
 */
using System.Runtime.Serialization;

namespace OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts
{
    [DataContract]
    public class AB_UserRecordLockReturnArgs : AB_FrameworkDalReturnArgsBase<AB_UserRecordLockEntity>
    {
        [DataMember]
        public bool ap_LockedByOtherUser { get; set; }

        public AB_UserRecordLockReturnArgs() : base()
        {
        }
    }
}
