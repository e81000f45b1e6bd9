/*
 * Gives the ExcludeSystemReference entity a SQL data-access class on top of the generic SQL base.
 * A static constructor builds the entity's maps once and merges them into a static container. Each
 * instance hands that container to its base when asked to set parent properties. Database
 * connection settings come unchanged from the base.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DALBaseForSQL;
using NORSAVAN.ExcludeSystemReferenceDataEntity;
using NORSAVAN.ExcludeSystemReferenceDataMaps;
using System.ServiceModel.Activation;

namespace NORSAVAN.ExcludeSystemReferenceDataAccessLayer
{
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]                                                      // Required to generate ASMX or WCF services
    public partial class ExcludeSystemReferenceDALForSQL : AB_BusinessObjectDALBaseForSQL<ExcludeSystemReferenceEntity>, IExcludeSystemReferenceDALServiceContract
    {
        #region "Constructor"
        static ExcludeSystemReferenceDALForSQL()
        {
            // Must be assigned before RG_StaticInitialize runs, because that method reads it for
            // the merge.
            ExcludeSystemReferenceMaps = new ExcludeSystemReferenceMaps();
            #region "autoGen: C8.1"
            RG_StaticInitialize();
            #endregion "autoGen: C8.1"
        }

        #region "C8.1 -- autoGen "
        private static void RG_StaticInitialize()
        {
            DataMapContainer = AB_BusinessObjectDALBase.am_MergeMaps(ExcludeSystemReferenceMaps);
        }
        #endregion

        #endregion "Constructor"

        #region "Overrides"
        #region "C6. autoGen "
        #region "C6.1 -- autoGen "
        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
        }

        #region "C6.1 -- autoGen "
        private void RG_SetParentProperties()
        {
            // Gives the base the container that the static constructor built once for the class.
            base.ap_DataMapContainer = DataMapContainer;
        }
        #endregion

        #endregion

        #region "C6.2 -- autoGen "
        protected override AB_ConnectionParms am_SetDatabaseParms()
        {
            // Adds nothing and returns the base class's connection settings as they are.
            return base.am_SetDatabaseParms();
        }

        #endregion
        #endregion
        #endregion "Overrides"
    }
}
