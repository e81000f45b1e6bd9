using System.Data.SqlClient;
using System.Linq;
using System.Xml.Serialization;
using System.ServiceModel;
using System.ServiceModel.Activation;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DALBaseForSQL;
using NORSAVAN.ClassDataEntity;
using NORSAVAN.ClassDataAccessLayer;
using NORSAVAN.ClassDataMaps;

namespace NORSAVAN.ClassDataAccessLayer
{
    /// <summary>
    /// This class inherits AB_BusinessObjectDALBaseForSQL which inherits AB_IBusinessObjectDALBaseServiceContract
    /// Please refer to its parent class for more information
    /// </summary>
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class ClassDALForSQL : AB_BusinessObjectDALBaseForSQL<ClassEntity>, IClassDALServiceContract
    {
        #region Class Members

        // Map container object built from the merged data maps
        protected static AB_DataMapContainer _DataMapContainer;
        // Maps unique to this DAL
        protected static ClassMaps _ClassMaps;
        #endregion // Class Members

        #region Class Constructors
        /// <summary>
        /// Store injected data into static properties for optimization
        /// </summary>
        static ClassDALForSQL()
        {
            // Create data maps for the base class, used by all methods
            _ClassMaps = new ClassMaps();
            RG_StaticInitialize();
        }
        #endregion // Class Constructors
        #region Class Methods
        private static void RG_StaticInitialize()
        {
            // Merge the BusinessObjectBase DataMaps and subclass DataMap objects
            _DataMapContainer = AB_BusinessObjectDALBase.am_MergeMaps(_ClassMaps);
        }
        private void RG_SetParentProperties()
        {
            ap_DataMapContainer = _DataMapContainer;
        }
        /// <summary>
        /// This method is called automatically by the parent class. It can be used to override 
        /// default query structure for this NORSAVAN. Clone the input and return new instance or return 
        /// the same object if no clone is made.
        /// </summary>
        /// <param name="inputArgs"></param>
        /// <returns></returns>
        protected override AB_SelectInputArgs am_OverRideView(AB_SelectInputArgs inputArgs)
        {
            switch (inputArgs.ap_View)
            {
                case "FWCLV00":
                    inputArgs.ap_Query.am_AddOrderBy("ClassID", Sequence.Asc);
                    break;
                case "FWCLV01":
                    inputArgs.ap_Query.am_AddOrderBy("Name", Sequence.Asc);
                    break;
                case "FWCLV02":
                    inputArgs.ap_Query.am_AddOrderBy("Description", Sequence.Asc);
                    break;
                case "FWCLV90":
                    inputArgs.ap_Query.am_AddOrderBy("CreateUser", Sequence.Asc);
                    inputArgs.ap_Query.am_AddOrderBy("CreateDate", Sequence.Asc);
                    inputArgs.ap_Query.am_AddOrderBy("CreateTime", Sequence.Asc);
                    break;
                case "FWCLV91":
                    inputArgs.ap_Query.am_AddOrderBy("CreateDate", Sequence.Asc);
                    inputArgs.ap_Query.am_AddOrderBy("CreateTime", Sequence.Asc);
                    break;
                case "FWCLV92":
                    inputArgs.ap_Query.am_AddOrderBy("LastChangedUser", Sequence.Asc);
                    inputArgs.ap_Query.am_AddOrderBy("LastChangedDate", Sequence.Asc);
                    inputArgs.ap_Query.am_AddOrderBy("LastChangedTime", Sequence.Asc);
                    break;
                case "FWCLV93":
                    inputArgs.ap_Query.am_AddOrderBy("LastChangedDate", Sequence.Asc);
                    inputArgs.ap_Query.am_AddOrderBy("LastChangedTime", Sequence.Asc);
                    break;
                case "FWCLV94":
                    inputArgs.ap_Query.am_AddOrderBy("DeletedUser", Sequence.Asc);
                    inputArgs.ap_Query.am_AddOrderBy("DeleteDate", Sequence.Asc);
                    inputArgs.ap_Query.am_AddOrderBy("DeletedTime", Sequence.Asc);
                    break;
            }

            return inputArgs;
        }
        /// <summary>
        /// In order to use a single static copy of the maps for efficiency, data map setup is performed with static methods. 
        /// Setup that is unique to each object instance is performed using am_SetParentProperties.
        /// </summary>
        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
        }

        /// <summary>
        /// Returns the database connection parameters used by this DAL, as supplied by the parent class.
        /// </summary>
        /// <returns></returns>
        protected override AB_ConnectionParms am_SetDatabaseParms()
        {
            var parms = base.am_SetDatabaseParms();
            return parms;
        }
        #endregion // Class Methods
    }
}
