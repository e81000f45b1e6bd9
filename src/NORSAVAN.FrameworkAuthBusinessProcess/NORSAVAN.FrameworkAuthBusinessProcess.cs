/*
 * Declares a WCF service contract for loading and saving a security tree view by user group, built
 * on a generic business-process contract over FrameworkAuthEntity, plus a plain holder that groups
 * three entity lists.
 */
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.ViewModel;
using NORSAVAN.AssignmentRefBusinessProcess;
using NORSAVAN.AssignmentRefDataEntity;
using NORSAVAN.CommandBarElementsDataAccessLayer;
using NORSAVAN.FrameworkAuthDataAccessLayer;
using NORSAVAN.FrameworkAuthDataEntity;
using NORSAVAN.UserGroupsBusinessProcess;
using System.Collections.Generic;

namespace NORSAVAN.FrameworkAuthBusinessProcess
{
    /// <summary>
    /// The three lists are public fields with no initializer, so each stays null until a caller
    /// assigns it.
    /// </summary>
    public class GetCommandsCache
    {
        public IList<AssignmentRefEntity> AssignmentRefs;
        public IList<AB_CommandBarElementEntity> CommandBarElements;
        public IList<AB_CommandEntity> Commands;
    }

    [System.ServiceModel.ServiceContract]
    public interface IFrameworkAuthBPServiceContract: OBMERA.Core.NORSAVAN.Base.AB_IBusinessObjectProcessBaseServiceContract<FrameworkAuthEntity>
    {
        /// <summary>
        /// Under WCF, only interface methods that carry OperationContract are exposed as service
        /// operations.
        /// </summary>
        [System.ServiceModel.OperationContract]
        LoadSecurityTreeViewReturnArgs GetRecordsForSecurityTreeview(int userGroupId, int requestingSystemNumber);

        /// <summary>
        /// The save call takes all of its input in one SaveSecurityTreeViewInputArgs object rather
        /// than as separate parameters.
        /// </summary>
        [System.ServiceModel.OperationContract]
        SaveSecurityTreeViewReturnArgs SaveSecurityTreeview(SaveSecurityTreeViewInputArgs inputArgs);
    }
}
