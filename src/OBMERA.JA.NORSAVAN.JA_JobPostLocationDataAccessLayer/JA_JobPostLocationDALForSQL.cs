namespace OBMERA.JA.NORSAVAN.JA_JobPostLocationDataAccessLayer
{
#region Using Directives

// Project using directives
using OBMERA.JA.NORSAVAN.JA_JobPostLocationDataEntity;
using OBMERA.JA.NORSAVAN.JA_JobPostLocationDataMaps;

// Core using directives
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DALBaseForSQL;

// System using directives
using System.ServiceModel.Activation;

#endregion

    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public partial class JA_JobPostLocationDALForSQL : AB_BusinessObjectDALBaseForSQL<JA_JobPostLocationEntity>, IJA_JobPostLocationDALServiceContract
    {
        #region Private methods (Project)

        /// <summary>
        /// Merges this object's required Data Maps into the Data Map container.
        /// </summary>
        private static void RG_StaticInitialize()
        {
            DataMapContainer = AB_BusinessObjectDALBase.am_MergeMaps(JA_JobPostLocationMaps, null);
        }

        /// <summary>
        /// Sets this component's data maps
        /// </summary>
        private void RG_SetParentProperties()
        {
            ap_DataMapContainer = DataMapContainer;
        }


        #endregion

        #region Constructors (Project)

        /// <summary>
        /// Static constructor
        /// </summary>
        static JA_JobPostLocationDALForSQL()
        {         
            // Add here any initializations that needs to be shared by all the instances of this object.
            // Do NOT add any instance variables here.

            // Instantiate this object's data map container
            // Each DAL requires a static reference to any DataMap it may need
            JA_JobPostLocationMaps = new JA_JobPostLocationMaps();
            
            // Merge this object's Data Maps if this class uses data maps. 
            // The AB_BusinessObjectDALBase class always makes a default data map.          
            RG_StaticInitialize();
        }

        /// <summary>
        /// Default constructor
        /// </summary>
        public JA_JobPostLocationDALForSQL()
        {
        }

        #endregion

        #region Public methods (Project)

        /// <summary>
        /// Sets this component's data maps
        /// </summary>
        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
        }

        /// <summary>
        /// Overrides the parent setting of the connection string used to access the database.
        /// </summary>
        /// <returns></returns>
        protected override AB_ConnectionParms am_SetDatabaseParms()
        {
            return base.am_SetDatabaseParms();              // Return default database connection.
        }
        #endregion
    }
}
