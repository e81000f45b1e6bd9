/*
 * Data access for attachment records, built on the SQL business-object DAL base and exposed
 * through the attachment service contract, with ASP.NET compatibility allowed. The static
 * constructor builds the attachment maps once and merges them into one shared map container. Each
 * instance hands that container to the base through the am_SetParentProperties override. Queries
 * on the "FWAT" view get an ascending AttachmentID ordering added.
 */
using System.Data.SqlClient;
using System.Security.Principal;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DALBaseForSQL;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.FrameworkDalServiceContract;
using System.ServiceModel;
using System.ServiceModel.Activation;



namespace OBMERA.Core.NORSAVAN.FrameworkDAL
{
    [AspNetCompatibilityRequirementsAttribute(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class AB_AttachmentDAL : AB_BusinessObjectDALBaseForSQL<AB_AttachmentEntity>, AB_IAttachmentServiceContract
    {
        protected static AB_DataMapContainer _DataMapContainer;
        protected static global::NORSAVAN.AttachmentDataMaps.AttachmentMaps _AttachmentMaps;

        /// <summary>
        /// _AttachmentMaps must be assigned before RG_StaticInitialize runs, because the merge
        /// reads it; in the other order the merge would receive null.
        /// </summary>
        static AB_AttachmentDAL()
        {
            _AttachmentMaps = new global::NORSAVAN.AttachmentDataMaps.AttachmentMaps();
            RG_StaticInitialize();
        }

        public AB_AttachmentDAL()
        {
        }

        /// <summary>
        /// Merges only the attachment maps (no second map set) into the container that every
        /// instance shares.
        /// </summary>
        private static void RG_StaticInitialize()
        {
            //..Add class maps to the main map container
            _DataMapContainer = AB_BusinessObjectDALBase.am_MergeMaps((AB_DataMaps)_AttachmentMaps, null);

        }


        private void RG_SetParentProperties()
        {
            // Assigns the shared static container, so all instances use the same merged maps.
            base.ap_DataMapContainer = _DataMapContainer;

        }

        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
        }

        protected override AB_ConnectionParms am_SetDatabaseParms()
        {
            // Returns the base connection parameters unchanged.
            AB_ConnectionParms connectionParms = base.am_SetDatabaseParms();
            return connectionParms;
        }

        /// <summary>
        /// Adds criteria to the incoming query only; views other than "FWAT" are returned as they
        /// came.
        /// </summary>
        protected override AB_SelectInputArgs am_OverRideView(AB_SelectInputArgs inputArgs)
        {
            //..Add new views
            //..Can only apply new query against view criteria - cannot replace actual view under current logic.

            switch (inputArgs.ap_View)
            {
                case "FWAT":
                    inputArgs.ap_Query.am_AddOrderBy("AttachmentID", Sequence.Ascending);
                    break;
            }
            return inputArgs;
        }
    }
}
