using System.ServiceModel;
using System.ServiceModel.Activation;

using OBMERA.Core.NORSAVAN.Base;

using NORSAVAN.ListingDataEntity;

using NORSAVAN.ListingDataAccessLayer;

namespace NORSAVAN.ListingBusinessProcess
{
    /// <summary>
    /// CODE ATTRIBUTE name column is the friendly name of the Business Object Process - BOP.
    /// CODE ATTRIBUTE description column is the friendly description of the Business Object Process - BOP.
    /// NOTE: Guidance on Class Modifications in File
    /// Reference other coding standards documented in project space.
    /// All Pascal-Cased, Noun-Verb combinations.
    /// Areas bracketed off using region tag.
    /// Each new sub-type is inserted within its area so as to alpha-numeric sort by 
    /// [ap_...] 
    ///     [ap_... defined abstract methods or properties...]
    /// [ac_... supplied concrete methods or properties...]
    ///     [ac_...-> [+|-]]
    /// [rg_... private, or protected]
    /// [sv_CodingStandardsHeader]
    ///     Do not delete.
    /// </summary>
#pragma warning disable CA1506

    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class ListingBP : AB_FrameworkBusinessObjectProcessBase<ListingEntity>, IListingBPServiceContract, AB_IBusinessObjectProcessBaseServiceContract<ListingEntity>
    {
#pragma warning restore CA1506

        /// <summary>
        /// Constructor
        /// </summary>
        public ListingBP()
        {


           
        }

        /// <summary>
        /// Set properties in every constructor
        /// This method must be called in every constructor.
        /// APPLICATION BUILDER NOTE: Do not modify any of the content of this method.
        /// All the content of this method is supplied by the Application Builder generator
        /// in accordance with the model from which this class is generated.
        /// Any changes made to this method will be overwritten whenever the class is regenerated.
        /// </summary>
        private void RG_SetParentProperties()
        {

            /// Type name of the DAL Proxy
            this.ap_ServiceDalTypeFullName =
                "NORSAVAN.ListingBusinessProcess.ServiceProxy.ListingDALServiceContractClient";

            /// DAL component
            this.ap_DirectAccessDalType = (typeof(ListingDALForSQL));

 

            /// Set service url name
            this.ap_SvcName = "ListingDAL.svc";


          
          

        }

        /// <summary>
        /// Required by framework. Please do not remove or change.
        /// APPLICATION BUILDER NOTE: Do not modify any of the content of this method.
        /// All the content of this method is supplied by the Application Builder generator
        /// in accordance with the model from which this class is generated.
        /// Any changes made to this method will be overwritten whenever the class is regenerated.
        /// </summary>
        protected override void am_SetParentProperties()
        {

            RG_SetParentProperties();

     
        }

        /// <summary>
        /// Please do not remove - Called by framework
        /// Performs the additional functions that might needed after the DAL object is initialized in the base method.
        /// </summary>
        protected override void am_OnDalObjectInitialized()
        {

         
        }




        /// <summary>
        /// This is a main interface method from which all processing is facilitated by the NORSAVAN.
        /// If you do not need to modify the implementation of this method,
        /// you can delete this override and simply use the base class method.
        /// </summary>
        /// <param name="inputArgs"></param>
        /// <returns></returns>
        public override AB_ProcessRequestReturnArgs am_ProcessRequest(AB_ProcessRequestInputArgs inputArgs)
        {
            string commandId = inputArgs.ap_CommandID;
            
            return base.am_ProcessRequest(inputArgs);
        }





    }
}
