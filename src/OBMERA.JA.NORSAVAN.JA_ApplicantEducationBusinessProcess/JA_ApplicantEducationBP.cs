using OBMERA.Core.NORSAVAN.Base;
using OBMERA.JA.NORSAVAN.JA_ApplicantEducationDataEntity;
using OBMERA.JA.NORSAVAN.JA_ApplicantEducationDataAccessLayer;
using System;
using System.ServiceModel.Activation;
using System.ComponentModel;

namespace OBMERA.JA.NORSAVAN.JA_ApplicantEducationBusinessProcess
{
    #region  Class JA_ApplicantEducationBP Definition	

    /// <summary>
    /// Declaration
    /// Assembly Name            : OBMERA.JA.NORSAVAN.JA_ApplicantEducationBusinessProcess
    /// File Name                : JA_ApplicantEducationBP.cs
    /// Class Name               : JA_ApplicantEducationBP
    /// Class Group              : JA_ApplicantEducation EMPLOYEE 
    /// Module Name              : -
    /// Purpose                  : This class contains business process of the entity 'JA_ApplicantEducation'
    /// </summary>	
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class JA_ApplicantEducationBP : AB_FrameworkBusinessObjectProcessBase<JA_ApplicantEducationEntity>, IJA_ApplicantEducationBPServiceContract
    {

        #region Overridden Functions

        /// <summary>
        /// Declaration
        /// Function name			: RG_SetParentProperties
        /// Purpose					: This function sets the properties of Parent BP.
        /// Pre-conditions			: None
        /// Parameters				: 
        /// Input Parameters
        /// 			<param name="None"></param>
        /// Output Parameters
        /// 			<param name="None"></param>
        /// Return Value			: None
        /// 
        /// Modification History:  Modified By:    Date Modified:       Description:
        /// </summary>
        private void RG_SetParentProperties()
        {
            ap_ServiceDalTypeFullName = "OBMERA.JA.NORSAVAN.JA_ApplicantEducationBusinessProcess.ServiceProxy."
                                            + "JA_ApplicantEducationDALServiceContractClient";
            ap_DirectAccessDalType = typeof(JA_ApplicantEducationDALForSQL);
            ap_SvcName = "JA_ApplicantEducationDAL.svc";
        }
        /// <summary>
        /// Declaration
        /// Purpose					: This function sets the properties of Parent BP.
        /// Pre-conditions			: None
        /// Parameters				: 
        /// 			<param name="None"></param>
        /// Return Value			: None
        /// </summary>
        /// 
        /// Modification History:  
        /// Modified By   Date Modified    Description:
        /// 
        /// </summary>
        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
        }


        /// <summary>
        /// Declaration
        /// Purpose					: This function called when DAL object initialization was done.
        /// Pre-conditions			: None
        /// Parameters				: 
        /// 			<param name="None"></param>
        /// Return Value			: None
        /// </summary>
        /// 
        /// Modification History:
        /// Modified By   Date Modified    Description:
        /// 
        /// </summary>
        protected override void am_OnDalObjectInitialized()
        {
        }

        /// <summary>
        /// Declaration
        /// Purpose					: This function performs the data/object operations that are specified in the 
        /// input passed
        /// Pre-conditions			: Must pass a valid object of type 'AB_ProcessRequestInputArgs' contaning
        /// the operation ID(s) to be performed
        /// Parameters				: 
        /// Input parameters		:
        /// <param name="inputArgs">an object containing operation IDs </param>
        /// Return Value			: The result of the request
        /// 
        /// Modification History:
        /// Modified By   Date Modified    Description:
        /// </summary>
        public override AB_ProcessRequestReturnArgs am_ProcessRequest(AB_ProcessRequestInputArgs inputArgs)
        {

            String v_CommandID = inputArgs.ap_CommandID;

            return base.am_ProcessRequest(inputArgs);
        }

        #endregion
    }
    #endregion  Class JA_ApplicantEducationBP Definition		

}
