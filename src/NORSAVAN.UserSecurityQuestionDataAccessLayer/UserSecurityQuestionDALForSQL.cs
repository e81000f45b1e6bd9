using System.ServiceModel;
using System.ServiceModel.Activation;

using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.DALBaseForSQL;
using OBMERA.Core.NORSAVAN.FrameworkEntity;

using NORSAVAN.UserSecurityQuestionDataMaps;

namespace NORSAVAN.UserSecurityQuestionDataAccessLayer
{
    /// <summary>
    /// This is a business object data access layer for SQL UserSecurityQuestion.
    /// </summary>
	[AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
	public class UserSecurityQuestionDALForSQL : AB_BusinessObjectDALBaseForSQL<AB_UserSecurityQuestionEntity>,
        IUserSecurityQuestionDALServiceContract
    {
        #region Class Constructors

        protected static AB_DataMapContainer DataMapContainer = null;

        protected static UserSecurityQuestionMaps UserSecurityQuestionMaps = new UserSecurityQuestionMaps();

        private static void RG_StaticInitialize()
        {
            DataMapContainer = AB_BusinessObjectDALBase.am_MergeMaps(UserSecurityQuestionMaps);
        }

        private void RG_SetParentProperties()
        {
            this.ap_DataMapContainer = DataMapContainer;
        }

        #endregion

        static UserSecurityQuestionDALForSQL()
        {
            RG_StaticInitialize();
        }

        #region Methods

        // Override Methods of BusinessObjectDALBase (Parent class)
        protected override void am_SetParentProperties()
        {
            this.RG_SetParentProperties();
        }

        /// <summary>
		/// Sets up the database connection to be used for the entity.<br />
		/// This method overrides am_SetDatabaseParms method of the AB_BusinessObjectDALBaseForSQL class.<br />
		/// This method should be called for the entity from the constructor of the Data Access Layer class for the entity.
		/// </summary>
        protected override AB_ConnectionParms am_SetDatabaseParms()
        {
            var co_ConnectionParms = base.am_SetDatabaseParms();

            return (co_ConnectionParms);
        }

        #endregion
    }
}
