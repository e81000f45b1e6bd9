/*
 * Carries service, accelerator data and database version strings as data members, on top of the
 * base return code and messages.
 */
using System.Runtime.Serialization;
using OBMERA.Core.NORSAVAN.Base;

namespace OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts
{
    [DataContract]
    public class AB_AcceleratorVersionReturnArgs: AB_FrameworkDalReturnArgsBase
    {
        [DataMember]
        public string ap_ServiceVersion { get; set; }

        [DataMember]
        public string ap_AcceleratorDataVersion { get; set; }

        [DataMember]
        public string ap_DatabaseVersion { get; set; }

        /// <summary>
        /// Sets no versions; each stays null until assigned.
        /// </summary>
        public AB_AcceleratorVersionReturnArgs() : base()
        {
        }
    }
}
