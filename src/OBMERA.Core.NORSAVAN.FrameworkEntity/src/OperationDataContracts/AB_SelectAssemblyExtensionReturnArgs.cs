/*
 * Assembly-extension select result over the generic base. Unlike its neighbouring select results,
 * it carries no DataContract attribute, and its full constructor forwards messages, return code
 * and record set unchanged.
 */
using OBMERA.Core.NORSAVAN.Base;
using System.Collections.ObjectModel;

namespace OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts
{
    public class AB_SelectAssemblyExtensionReturnArgs : AB_FrameworkDalReturnArgsBase<AB_AssemblyExtensionEntity>
    {
        public AB_SelectAssemblyExtensionReturnArgs(System.Collections.Generic.List<DataController.AB_Message> Messages, string ReturnCode, ObservableCollection<AB_AssemblyExtensionEntity> RecordSet)
            : base(Messages, ReturnCode, RecordSet)
        {
        }

        public AB_SelectAssemblyExtensionReturnArgs() : base()
        {
        }
    }
}
