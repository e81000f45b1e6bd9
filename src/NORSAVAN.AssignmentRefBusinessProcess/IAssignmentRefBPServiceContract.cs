/*
 * WCF contract extending the base process contract for AssignmentRefEntity with one operation
 * taking source and target reference types, numbers and a flag.
 */
using System.ServiceModel;
using OBMERA.Core.NORSAVAN.Base;
using NORSAVAN.AssignmentRefDataEntity;

namespace NORSAVAN.AssignmentRefBusinessProcess
{
    [ServiceContract]
    public interface IAssignmentRefBPServiceContract : AB_IBusinessObjectProcessBaseServiceContract<AssignmentRefEntity>
    {
        /// <summary>
        /// Without OperationContract, WCF would not expose this method to clients.
        /// </summary>
        [OperationContract]
        bool am_CopyCommandBars(string FromReferenceType, int FromRefNumber, string ToReferenceType, int ToRefNumber, bool createNewCommandBars);
    }
}
