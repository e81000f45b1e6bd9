/*
 * Provides SQL data access for assembly extension entities. The static constructor merges
 * AssemblyExtensionMaps into one map container per process. am_SetParentProperties gives each
 * instance that shared container. When a select uses the "FWAS_MODULE" view, am_OverRideView
 * narrows it to rows whose ReferenceType is "MODULE", sorted by AssemblyTag, before passing it to
 * the base class.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DALBaseForSQL;
using OBMERA.Core.NORSAVAN.DataController;
using System;
using System.Reflection;
using System.ServiceModel;
using System.ServiceModel.Activation;
using NORSAVAN.AssemblyExtensionDataMaps;
using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace NORSAVAN.AssemblyExtensionDataAccessLayer
{
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class AssemblyExtensionDALForSQL : AB_BusinessObjectDALBaseForSQL<AB_AssemblyExtensionEntity>, IAssemblyExtensionDALServiceContract
    {
        #region Fields
        /// <summary>
        /// Shared by every instance. It is built once in the static constructor and must be set
        /// before any instance hands it to the base class.
        /// </summary>
        protected static AB_DataMapContainer DataMapContainer;
        protected static AssemblyExtensionMaps AssemblyExtensionMaps = new AssemblyExtensionMaps();
        #endregion

        #region Private Methods
        private static void RG_StaticInitialize()
        {
            DataMapContainer = AB_BusinessObjectDALBase.am_MergeMaps(AssemblyExtensionMaps);
        }
        /// <summary>
        /// Points the base class at the shared static container instead of merging maps for each
        /// instance.
        /// </summary>
        private void RG_SetParentProperties()
        {
            ap_DataMapContainer = DataMapContainer;
        }
        #endregion

        #region Constructor
        static AssemblyExtensionDALForSQL()
        {
            RG_StaticInitialize();
        }
        #endregion

        #region PublicMethods

        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
        }

        /// <summary>
        /// Any view other than "FWAS_MODULE" reaches the base override unchanged.
        /// </summary>
        protected override AB_SelectInputArgs am_OverRideView(AB_SelectInputArgs inputArgs)
        {
            try
            {
                switch (inputArgs.ap_View)
                {
                    case "FWAS_MODULE":
                        inputArgs.ap_Query.am_AddWhereClause(AB_AssemblyExtensionEntity.ReferenceTypeProperty.ap_PropertyName, "=", "MODULE");
                        inputArgs.ap_Query.am_AddOrderBy(AB_AssemblyExtensionEntity.AssemblyTagProperty.ap_PropertyName, Sequence.Ascending);
                        break;
                }
            }
            catch (Exception ex)
            {

                // Only the message is logged and the exception is swallowed. The query, possibly
                // with the where clause added but not the ordering, still goes to the base
                // override.
                AB_LoggerFactory.am_GetLogger().am_WriteLog(this.GetType().Name, AB_LogLevel.ERROR, MethodBase.GetCurrentMethod().Name, ex.Message);
            }
            return base.am_OverRideView(inputArgs);
        }


        protected override AB_ConnectionParms am_SetDatabaseParms()
        {
            // Returns the base connection parameters unchanged.
            var returnValue = base.am_SetDatabaseParms();
            return returnValue;
        }
        #endregion

    }
}
