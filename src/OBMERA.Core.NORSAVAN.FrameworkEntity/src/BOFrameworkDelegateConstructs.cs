/*
 * Declares two callback delegate types that return nothing; each takes a sender object and a
 * return-arguments object of a different type from the OperationDataContracts namespace.
 */
namespace OBMERA.Core.NORSAVAN.FrameworkEntity
{
    #region FrameworkEntityCallbackDelegate

    public delegate void ad_SelectViewColumnsCallback(object Sender, FrameworkEntity.OperationDataContracts.AB_SelectViewColumnsReturnArgs ReturnArgs);
    public delegate void ad_ValidateUserAndGetSysEntityServiceCallback(object Sender, FrameworkEntity.OperationDataContracts.AB_ValidateUserReturnArgs ReturnArgs);

    #endregion FrameworkEntityCallbackDelegate
}
