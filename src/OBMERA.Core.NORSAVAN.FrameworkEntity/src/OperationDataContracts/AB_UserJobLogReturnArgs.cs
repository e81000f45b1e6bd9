/*
 * Job-log result over user job log entities. It adds whether a log was created, system lock and
 * lock-warning flags, a lock message, and a nullable lockout time and time remaining to lockout.
 */
using System;
using System.Runtime.Serialization;

namespace OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts
{
    [DataContract]
    public class AB_UserJobLogReturnArgs : AB_FrameworkDalReturnArgsBase<AB_UserJobLogEntity>
    {
        [DataMember]
        public bool ap_UserJobLogCreated { get; set; }
        [DataMember]
        public bool ap_SystemLocked { get; set; }
        [DataMember]
        public bool ap_SystemLockedWarning { get; set; }
        [DataMember]
        public string ap_SystemLockedMessage { get; set; }
        [DataMember]
        public DateTime? ap_LockoutTime { get; set; }
        [DataMember]
        public TimeSpan? ap_TimeToLockout { get; set; }

        /// <summary>
        /// All the added fields start as false or null.
        /// </summary>
        public AB_UserJobLogReturnArgs() : base()
        {
        }
    }
}
