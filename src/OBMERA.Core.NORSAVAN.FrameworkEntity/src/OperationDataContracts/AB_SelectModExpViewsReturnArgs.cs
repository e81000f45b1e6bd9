/*
 * Result of selecting module explorer views, as a record set of view entities. The three-argument
 * constructor forwards messages, return code and records to the generic base in that order.
 */
using System.Runtime.Serialization;
using System.Collections.ObjectModel;

namespace OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts
{
    [DataContract]
    public class AB_SelectModExpViewsReturnArgs : AB_FrameworkDalReturnArgsBase<AB_ModuleExplorerViewEntity>
    {
        public AB_SelectModExpViewsReturnArgs(System.Collections.Generic.List<DataController.AB_Message> Messages, string ReturnCode, ObservableCollection<AB_ModuleExplorerViewEntity> RecordSet)
            : base(Messages, ReturnCode, RecordSet)
        {
        }

        public AB_SelectModExpViewsReturnArgs() : base()
        {
        }
    }
}
