/*
 * Ties the generic business-process base to the folder-favorites entity and exposes it through two
 * service contracts, with ASP.NET compatibility allowed but not required. Its only work is handing
 * the base the DAL types and service file name it uses, through the overridden
 * set-parent-properties hook.
 */
#region using directives
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using System.Resources;
using System.ServiceModel;
using System.ServiceModel.Activation;

#endregion

namespace OBMERA.Core.NORSAVAN.FrameworkBusinessProcess {
    /// <summary>
    ///    
    /// AB25 'AB_FoldersFavoritesBP.cs'
    /// 
    /// </summary>
    // https://msdn.microsoft.com/en-us/library/vstudio/system.servicemodel.activation.aspnetcompatibilityrequirementsmode(v=vs.110).aspx     
    [AspNetCompatibilityRequirementsAttribute(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class AB_FoldersFavoritesBP : AB_FrameworkBusinessObjectProcessBase<AB_FoldersFavoritesEntity>, IAB_FoldersFavoritesBPServiceContract, AB_IBusinessObjectProcessBaseServiceContract<AB_FoldersFavoritesEntity> {

        #region Region RG_SetParentProperties - Set the Parents Protected Properties
        ///<summary>
        /// RG - Set the Parents Protected Properties Method
        ///</summary>
        private void RG_SetParentProperties() {
            // Stores a Type, not an instance, so creating the DAL object is left to code outside
            // this class.
            ap_ServiceDalType = typeof(AB_FoldersFavoritesDalService.AB_IFoldersFavoritesServiceContractClient);
            ap_DirectAccessDalType = typeof(OBMERA.Core.NORSAVAN.FrameworkDAL.AB_FoldersFavoritesDAL);
            // The file name mirrors the DAL class name above, so keep them in step when renaming.
            ap_SvcName = "AB_FoldersFavoritesDAL.svc";
        }
        /// <summary>
        /// As an override, it runs only when the base calls it, so these properties stay unset
        /// until then.
        /// </summary>
        protected override void am_SetParentProperties() {
            RG_SetParentProperties();
        }
        #endregion

        /// <summary>
        /// Left empty, so this class adds no work after the DAL object is initialized.
        /// </summary>
        protected override void am_OnDalObjectInitialized() {
        }
    }
}
