/*
 * Result of selecting standard base interfaces, as a record set of interface entities. The
 * three-argument constructor forwards messages, return code and records to the generic base in
 * that order.
 */
using System.Runtime.Serialization;
using System.Collections.ObjectModel;

namespace OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts
{
    [DataContract]
    public class AB_SelectSbInterfaceReturnArgs : AB_FrameworkDalReturnArgsBase<AB_StandardBaseInterfaceEntity>
    {
        public AB_SelectSbInterfaceReturnArgs(System.Collections.Generic.List<DataController.AB_Message> Messages, string ReturnCode, ObservableCollection<AB_StandardBaseInterfaceEntity> RecordSet)
            : base(Messages, ReturnCode, RecordSet)
        {
        }

        public AB_SelectSbInterfaceReturnArgs() : base()
        {
        }
    }
}
