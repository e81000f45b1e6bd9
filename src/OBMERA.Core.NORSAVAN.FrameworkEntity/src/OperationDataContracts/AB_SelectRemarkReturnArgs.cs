/*
 * Returns remark records in its own ap_OutputRecords collection rather than a generic record set,
 * with the return code and messages from the non-generic base. Both constructors turn null
 * messages and null records into empty collections, and they differ only in taking the return code
 * as an enum, stored via ToString, or as a string.
 */
using System.Runtime.Serialization;
using System.Collections.ObjectModel;
using UsersDataEntity = NORSAVAN.UsersDataEntity;
using RemarkDataEntity = NORSAVAN.RemarkDataEntity;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using System.Collections.Generic;

namespace OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts
{
    [DataContract]
    public class AB_SelectRemarkReturnArgs : AB_FrameworkDalReturnArgsBase
    {
        [DataMember]
        public ObservableCollection<RemarkDataEntity.RemarkEntity> ap_OutputRecords { get; set; }

        /// <summary>
        /// Example: passing (code) alone yields an empty message list and zero output records, so
        /// readers can iterate both without a null check.
        /// </summary>
        public AB_SelectRemarkReturnArgs(AB_ReturnCodes returnCode, List<AB_Message> messages = null, ObservableCollection<RemarkDataEntity.RemarkEntity> outputRecords = null)
        {
            ap_ReturnCode = returnCode.ToString();
            ap_Messages = messages ?? new List<AB_Message>();
            ap_OutputRecords = outputRecords ?? new ObservableCollection<RemarkDataEntity.RemarkEntity>();
        }

        public AB_SelectRemarkReturnArgs(string returnCode, List<AB_Message> messages = null, ObservableCollection<RemarkDataEntity.RemarkEntity> outputRecords = null)
        {
            ap_ReturnCode = returnCode;
            ap_Messages = messages ?? new List<AB_Message>();
            ap_OutputRecords = outputRecords ?? new ObservableCollection<RemarkDataEntity.RemarkEntity>();
        }
    }
}
