/*
 * SQL data-access layer for MExtEntity. A static constructor creates the MExtMaps once and merges
 * them into one AB_DataMapContainer. Every instance then attaches that shared container when the
 * base calls am_SetParentProperties. Connection settings and view arguments come back from the
 * base without change.
 */
using NORSAVAN.MExtDataEntity;
using NORSAVAN.MExtDataMaps;
using OBMERA.Core.NORSAVAN.Base;
using System.ServiceModel.Activation;
using System.Runtime.CompilerServices;
using OBMERA.Core.NORSAVAN.DALBaseForSQL;

namespace NORSAVAN.MExtDataAccessLayer
{
    /// <summary>
    /// Lets the WCF service run under ASP.NET compatibility mode without requiring it.
    /// </summary>
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
	public class MExtDALForSQL : AB_BusinessObjectDALBaseForSQL<MExtEntity>, IMExtDALServiceContract
    {

        #region RG_Construction/Destruction

        // Class Constructor
        static MExtDALForSQL()
        {
            // The maps must be assigned before RG_StaticInitialize, which merges them. The static
            // constructor runs once, before the type is first used.
            _MExtMaps = new MExtMaps();
            RG_StaticInitialize();
        }

        #endregion

        #region SQL Connection Setup

        protected override AB_ConnectionParms am_SetDatabaseParms()
        {
            var iseriesConnectionParms = base.am_SetDatabaseParms();
            return iseriesConnectionParms;

        }

        #endregion

        #region Data Source Files

        protected static MExtMaps _MExtMaps;
        protected static AB_DataMapContainer _DataMapContainer;

        #endregion

        #region Set Object Properties

        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
        }
        #endregion

        #region Override View

        protected override AB_SelectInputArgs am_OverRideView(AB_SelectInputArgs inputArgs)
        {
            switch (inputArgs.ap_View)
            {
                case "FWMX":
                    break;
            }
            // Every view, FWMX included, returns inputArgs as received.
            return inputArgs;
        }

        #endregion

        #region RG_Methods

        private static void RG_StaticInitialize()
        {
            _DataMapContainer = AB_BusinessObjectDALBase.am_MergeMaps(_MExtMaps);
        }

        private void RG_SetParentProperties()
        {
            ap_DataMapContainer = _DataMapContainer;
        }

		#endregion        

	}
}
