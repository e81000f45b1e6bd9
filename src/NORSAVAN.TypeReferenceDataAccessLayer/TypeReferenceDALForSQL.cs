/*
 * Builds the SQL-backed data-access object for TypeReferenceEntity. It sets up one shared map
 * container once per type, in the same way as the DALTAVO variant. Connection setup first selects
 * the remarks data source identifier and then defers to the base class. Select and view overrides
 * pass their input straight through. Batch insert replaces a null ReferenceTypeExtension with an
 * empty string on every input entity before the base insert runs.
 */
using System.ServiceModel;
using System.ServiceModel.Web;
using System.ServiceModel.Activation;
using NORSAVAN.TypeReferenceDataEntity;
using NORSAVAN.TypeReferenceDataMaps;

using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.DALBaseForSQL;

// using OBMERA.Core.Lib.Extensions; -- no file declares this namespace and nothing here uses it
// using OBMERA.Core.Lib.Log; -- no file declares this namespace and nothing here uses it


namespace NORSAVAN.TypeReferenceDataAccessLayer
{
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class TypeReferenceDALForSQL : AB_BusinessObjectDALBaseForSQL<TypeReferenceEntity>, ITypeReferenceDALServiceContract
    {
        #region properites
        protected static AB_DataMapContainer _DataMapContainer;
        /// <summary>
        /// Initialized before the static constructor body runs, so RG_StaticInitialize never sees
        /// null here.
        /// </summary>
        protected static TypeReferenceMaps _TypeReferenceMaps = new TypeReferenceMaps();

        #endregion

        #region code_generated


        private static void RG_StaticInitialize()
        {
            _DataMapContainer = AB_BusinessObjectDALBase.am_MergeMaps(_TypeReferenceMaps, null);

        }

        private void RG_SetParentProperties()
        {
            base.ap_DataMapContainer = _DataMapContainer;

        }

        static TypeReferenceDALForSQL ()
        {
            RG_StaticInitialize();
        }

        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
        }

        #endregion
        /// <summary>
        /// Returns the same arguments unchanged, so no view override is applied to selects.
        /// </summary>
        protected override OBMERA.Core.NORSAVAN.Base.AB_SelectInputArgs am_OverRideView(OBMERA.Core.NORSAVAN.Base.AB_SelectInputArgs inputArgs)
        {
            return inputArgs;
        }
        
        protected override AB_ConnectionParms am_SetDatabaseParms()
        {
            // Assigned before the base call, so the remarks identifier is already in place when
            // the base method builds the connection parameters.
            base.ap_DataSourceIdentifier = AB_DataPropertyController.ap_RemarksDataSourceIdentifier;
            return base.am_SetDatabaseParms();
        }
       
        #region Select Request
        public override AB_SelectReturnArgs am_Select(AB_SelectInputArgs InputArgs)
        {
            
            return base.am_Select(InputArgs);
        }
        #endregion
        #region Insert Request

        public override AB_BatchInsertReturnArgs am_BatchInsert(AB_BatchInsertInputArgs InputArgs)
        {
            // Changes the caller's entities in place, and the changes remain after the insert
            // returns.
            foreach (TypeReferenceEntity item in InputArgs.ap_InputCollection)
            {
                // Only null is replaced; for example, an item with ReferenceTypeExtension null is
                // sent as "", while "" or any other value is left as it is.
                if (item.ReferenceTypeExtension == null)
                {
                    item.ReferenceTypeExtension = string.Empty;
                }
            }
            return base.am_BatchInsert(InputArgs);
        }

        #endregion
       
       
    }
}
