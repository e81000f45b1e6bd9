using OBMERA.JA.NORSAVAN.JA_JobApplicationDataAccessLayer;
using OBMERA.JA.NORSAVAN.JA_JobApplicationDataEntity;
using OBMERA.Core.NORSAVAN.Base;
namespace OBMERA.JA.NORSAVAN.JA_JobApplicationBusinessProcess
{
    /// <summary>
    /// JA_JobApplication
    /// </summary>
    [System.ServiceModel.Activation.AspNetCompatibilityRequirements(RequirementsMode = System.ServiceModel.Activation.AspNetCompatibilityRequirementsMode.Allowed)]
    public class JA_JobApplicationBP : AB_FrameworkBusinessObjectProcessBase<JA_JobApplicationEntity>, IJA_JobApplicationBPServiceContract
    {
        //-----------------------------------------------------------------------
        //As this class is a business process we should not have to many 
        //other properties or methods hence for syntax highlighting we are marking the 
        //methods and properties which does not need change with RG_ characters as part of name.
        //ARG will not replace any method or property which is addorned  with RG_.
        //-----------------------------------------------------------------------
        #region GenerationGap
        void RG_SetParentProperties()
        {
            this.ap_ServiceDalTypeFullName = "OBMERA.JA.NORSAVAN.JA_JobApplicationBusinessProcess.ServiceProxy.JA_JobApplicationDALServiceContractClient";
            this.ap_DirectAccessDalType = typeof(JA_JobApplicationDALForSQL);
            this.ap_SvcName = "JA_JobApplicationDAL.svc";
        }
        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
        }
        protected override void am_OnDalObjectInitialized()
        {
            //Called when DAL object created.
        }
        public override AB_ProcessRequestReturnArgs am_ProcessRequest(AB_ProcessRequestInputArgs inputArgs)
        {
            string commandID = inputArgs.ap_CommandID;
            return base.am_ProcessRequest(inputArgs);
        }
        #endregion //GENERATEDCODEAREA
    }
}
