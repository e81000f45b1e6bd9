/*
 * Result of selecting static web content, with the records held in the generic base's
 * ap_RecordSet. There is no parameterless constructor. Both constructors replace null messages and
 * null records with empty collections and take the return code either as an AB_ReturnCodes value,
 * stored via ToString, or as a string.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;

namespace OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts
{
    [DataContract]
    public class AB_SelectStaticWebContentReturnArgs : AB_FrameworkDalReturnArgsBase<AB_StaticWebContentEntity>
    {
        #region Constructors

        /// <summary>
        /// Example: (code, null, null) leaves ap_RecordSet with Count 0 rather than null.
        /// </summary>
        public AB_SelectStaticWebContentReturnArgs(AB_ReturnCodes returnCode, List<AB_Message> messages = null, ObservableCollection<AB_StaticWebContentEntity> recordSet = null)
        {
            ap_Messages = messages ?? new List<AB_Message>();
            ap_ReturnCode = returnCode.ToString();
            ap_RecordSet = recordSet ?? new ObservableCollection<AB_StaticWebContentEntity>();
        }

        public AB_SelectStaticWebContentReturnArgs(string returnCode, List<AB_Message> messages = null, ObservableCollection<AB_StaticWebContentEntity> recordSet = null)
        {
            ap_Messages = messages ?? new List<AB_Message>();
            ap_ReturnCode = returnCode;
            ap_RecordSet = recordSet ?? new ObservableCollection<AB_StaticWebContentEntity>();
        }


        #endregion Constructors
    }
}
