/*
 * Sets up the SQL data access class for JA_EEOLogEntity with its data map container. The static
 * constructor builds the entity's maps once and merges them into a static container that all
 * instances share. Each instance then receives that container through the base class's
 * am_SetParentProperties hook. Database connection parameters come unchanged from the base class.
 */
#region Header

#endregion Header

#region Comments

#endregion Comments

#region Defines

#endregion Defines

#region Using Statements

using System.ServiceModel.Activation;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DALBaseForSQL;
using OBMERA.JA.NORSAVAN.JA_EEOLogDataEntity;
using OBMERA.JA.NORSAVAN.JA_EEOLogDataMaps;

#endregion Using Statements

/* Classes */

namespace OBMERA.JA.NORSAVAN.JA_EEOLogDataAccessLayer
{
    #region <Enter Optional Description Text>

    #endregion <Enter Optional Description Text>

    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public partial class JA_EEOLogDALForSQL : AB_BusinessObjectDALBaseForSQL<JA_EEOLogEntity>, IJA_EEOLogDALServiceContract
    {
        #region Properties

        #endregion Properties

        #region Methods	
        
        new private static void RG_StaticInitialize()
        {
            // The null second argument means only JA_EEOLogMaps is passed for merging, and the
            // result goes into the static container every instance reads.
            DataMapContainer = AB_BusinessObjectDALBase.am_MergeMaps(JA_EEOLogMaps, null);
        }

        new private void RG_SetParentProperties()
        {
            // The instance refers to the shared static container, so maps are not rebuilt for each
            // object.
            this.ap_DataMapContainer = JA_EEOLogDALForSQL.DataMapContainer;
        }

        static JA_EEOLogDALForSQL()
        {
            // This must be assigned before RG_StaticInitialize, which reads this field for the
            // merge.
            JA_EEOLogMaps = new JA_EEOLogDataMaps.JA_EEOLogMaps();
            RG_StaticInitialize(); 
        }

        public JA_EEOLogDALForSQL()
        {
        }

        protected override void am_SetParentProperties()
        {
            // This routes the base hook to the private helper that holds the container assignment.
            RG_SetParentProperties();
        }

        protected override AB_ConnectionParms am_SetDatabaseParms()
        {
            return base.am_SetDatabaseParms();
        }

        #endregion Methods
    } /* class JA_EEOLogDALForSQL() */

} /* namespace OBMERA.JA.NORSAVAN.JA_EEOLogDataAccessLayer */
