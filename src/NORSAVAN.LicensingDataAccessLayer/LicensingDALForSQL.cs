// The SQL Server DAL of the licence record (table FWLC). No file of the project held it; the import/export
// utility (AB_DataHandler of OBMERA.ImportExportUtility.BP) creates it, points it at a connection and selects/updates the FWLC row through it.
// Written in the layout of the other framework DALs (HotListDALForSQL).
namespace NORSAVAN.LicensingDataAccessLayer
{
    using NORSAVAN.LicensingDataMaps;
    using OBMERA.Core.NORSAVAN.Base;
    using OBMERA.Core.NORSAVAN.DALBaseForSQL;
    using OBMERA.Core.NORSAVAN.FrameworkEntity;
    using System.ServiceModel.Activation;

    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class LicensingDALForSQL : AB_BusinessObjectDALBaseForSQL<AB_LicensingEntity>, ILicensingDALServiceContract
    {
        protected static AB_DataMapContainer _DataMapContainer;
        protected static LicensingMaps _LicensingMaps;

        static LicensingDALForSQL()
        {
            _LicensingMaps = new LicensingMaps();
            RG_StaticInitialize();
        }

        private static void RG_StaticInitialize()
        {
            _DataMapContainer = AB_BusinessObjectDALBase.am_MergeMaps(_LicensingMaps, null);
        }

        private void RG_SetParentProperties()
        {
            this.ap_DataMapContainer = _DataMapContainer;
        }

        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
        }

        protected override AB_ConnectionParms am_SetDatabaseParms()
        {
            return base.am_SetDatabaseParms();
        }
    }
}
