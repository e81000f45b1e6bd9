/*
 * Result of selecting module command bars, as a record set of command bar entities. The
 * three-argument constructor forwards messages, return code and records to the generic base in
 * that order.
 */
using System.Runtime.Serialization;
using System.Collections.ObjectModel;

namespace OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts
{
    [DataContract]
    public class AB_SelectModuleCommandBarsReturnArgs : AB_FrameworkDalReturnArgsBase<AB_CommandBarEntity>
    {
        public AB_SelectModuleCommandBarsReturnArgs(System.Collections.Generic.List<DataController.AB_Message> Messages, string ReturnCode, ObservableCollection<AB_CommandBarEntity> RecordSet)
            : base(Messages, ReturnCode, RecordSet)
        {
        }

        public AB_SelectModuleCommandBarsReturnArgs() : base()
        {
        }
    }
}
