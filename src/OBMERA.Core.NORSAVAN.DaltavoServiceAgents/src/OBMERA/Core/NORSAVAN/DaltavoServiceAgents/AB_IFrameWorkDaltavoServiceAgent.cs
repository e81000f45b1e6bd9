/*
 * Declares a WCF service contract for eight framework operations, each taking one input-arguments
 * object and returning one return-arguments object from the operation data contracts namespace.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts;
using System.ServiceModel;

namespace OBMERA.Core.NORSAVAN.DaltavoServiceAgents
{
    /// <summary>
    /// The ServiceContract attribute is what lets WCF use this interface as an endpoint contract.
    /// </summary>
    [ServiceContract]
    public interface AB_IFrameWorkDaltavoServiceAgent : AB_IServiceAgentBase
    {
        /// <summary>
        /// Only methods marked OperationContract become callable service operations, so removing
        /// the attribute hides that method from clients.
        /// </summary>
        [OperationContract]
        AB_ValidateUserReturnArgs ValidateUserAndGetSysEntity(AB_ValidateUserInputArgs InputArgs);

        [OperationContract]
        AB_SelectAppsAndModsReturnArgs SelectAppModforNav(AB_SelectAppsAndModsInputArgs InputArgs);

        [OperationContract]
        AB_SelectModuleCommandBarsReturnArgs SelectModCommands(AB_SelectModuleCommandBarsInputArgs InputArgs);

        [OperationContract]
        AB_SelectViewColumnsReturnArgs SelectViewColumns(AB_SelectViewColumnsInputArgs InputArgs);

        [OperationContract]
        AB_SelectSbInterfaceReturnArgs SelectSBInterface(AB_SelectSbInterfaceInputArgs InputArgs);

        [OperationContract]
        AB_AddSystemUserGroupReturnArgs AddSystemUserGroup(AB_AddSystemUserGroupInputArgs InputArgs);

        [OperationContract]
        AB_SelectAllModuleInfoReturnArgs SelectAllModuleInfo(AB_SelectAllModuleInfoInputArgs InputArgs);

        [OperationContract]
        AB_SelectModExpViewsReturnArgs SelectModuleExplorerViews(AB_SelectModExpViewsInputArgs InputArgs);
    }
}
