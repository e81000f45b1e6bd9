/*
 * Result of selecting view columns, as a record set of view column entities. The full constructor
 * passes messages, return code and records straight to the generic base.
 */
using System.Runtime.Serialization;
using System.Collections.ObjectModel;

namespace OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts
{
    [DataContract]
    public class AB_SelectViewColumnsReturnArgs : AB_FrameworkDalReturnArgsBase<AB_ViewColumnEntity>
    {
        public AB_SelectViewColumnsReturnArgs(System.Collections.Generic.List<DataController.AB_Message> Messages, string ReturnCode, ObservableCollection<AB_ViewColumnEntity> RecordSet)
            : base(Messages, ReturnCode, RecordSet)
        {
        }

        public AB_SelectViewColumnsReturnArgs() : base()
        {
        }
    }
}
