/*
 * Result of selecting applications and modules for navigation, as a record set of application
 * entities. The full constructor passes messages, return code and records straight to the generic
 * base.
 */
using System.Runtime.Serialization;
using System.Collections.ObjectModel;

namespace OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts
{
    [DataContract]
    public class AB_SelectAppsAndModsReturnArgs : AB_FrameworkDalReturnArgsBase<AB_ApplicationEntity>
    {
        public AB_SelectAppsAndModsReturnArgs(System.Collections.Generic.List<DataController.AB_Message> Messages, string ReturnCode, ObservableCollection<AB_ApplicationEntity> RecordSet)
            : base(Messages, ReturnCode, RecordSet)
        {
        }

        public AB_SelectAppsAndModsReturnArgs() : base()
        {
        }
    }
}
