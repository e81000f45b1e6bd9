/*
 * Provides the data-access class for user security question entities on top of
 * AB_BusinessObjectDALBaseForDALTAVO. A static constructor builds one field map, for the question
 * ID, user ID, question and answer columns, that all instances share. am_SetParentProperties fills
 * the inherited settings with the entity and collection types, the XML record and dataset names,
 * the business object name, the service agent interface type and that shared map.
 */
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Collections.ObjectModel;

using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DaltavoServiceAgents;
using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace OBMERA.Core.NORSAVAN.FrameworkDAL
{
    /// <summary>
    /// UserSecurityQuestionDAL class.
    /// Concrete DAL for UserSecurityQuestion. Inherits from AB_BusinessObjectDALBaseForDALTAVO, which provides 
    /// a general implementation.
    /// </summary>
    public class AB_UserSecurityQuestionDAL : AB_BusinessObjectDALBaseForDALTAVO<AB_UserSecurityQuestionEntity>, 
        AB_IUserSecurityQuestionDALServiceContract
    {
        /// <summary>
        /// Being static, this single dictionary is shared by every instance of the class.
        /// </summary>
        private static Dictionary<string, AB_DataSourcePropertyReference> _DataMaps { get; set; }

        /// <summary>
        /// Runs once, before the type is first used. These references take a property name string
        /// instead of a property descriptor, and they carry no table or qualifier.
        /// </summary>
        static AB_UserSecurityQuestionDAL()
        {
            _DataMaps = new Dictionary<string, AB_DataSourcePropertyReference>();

            AB_DataSourcePropertyReference defaultCollectionMap = new AB_DataSourcePropertyReference(
                "FWUQID", "UserSecurityQuestionID",
                AB_EntityFieldType.Int32Field);
            // A repeated key here would throw inside the static constructor, which leaves the type
            // unusable through TypeInitializationException.
            _DataMaps.Add(defaultCollectionMap.ap_DbName, defaultCollectionMap);
            defaultCollectionMap = new AB_DataSourcePropertyReference(
                "FWUQUSID", "UserID",
                AB_EntityFieldType.Int32Field);
            _DataMaps.Add(defaultCollectionMap.ap_DbName, defaultCollectionMap);
            defaultCollectionMap = new AB_DataSourcePropertyReference(
                "FWUQQSTN", "Question",
                AB_EntityFieldType.StringField);
            _DataMaps.Add(defaultCollectionMap.ap_DbName, defaultCollectionMap);
            defaultCollectionMap = new AB_DataSourcePropertyReference(
                "FWUQANSR", "Answer",
                AB_EntityFieldType.StringField);
            _DataMaps.Add(defaultCollectionMap.ap_DbName, defaultCollectionMap);

        }

        public AB_UserSecurityQuestionDAL() 
            : base() 
        {
        }

        /// <summary>
        /// The entity types, the XML names and the business object name are all fixed here, so an
        /// instance is configured identically whatever calls it.
        /// </summary>
        protected override void am_SetParentProperties()
        {
            ap_FrameworkDALType = typeof(AB_FrameworkDataDALForDALTAVO);
            ap_TypeOfEntityCollection = typeof(ObservableCollection<AB_UserSecurityQuestionEntity>);
            ap_TypeOfEntity = typeof(AB_UserSecurityQuestionEntity);
            ap_XmlEntityString = "UserSecurityQuestionsRecord";
            ap_XmlEntitySetString = "UserSecurityQuestionsDataSet";
            ap_BusinessObjectName = "FWUQRBX1";
            ap_IServiceAgentType = typeof(AB_IFrameWorkDaltavoServiceAgent);
            // Assigns the shared static dictionary by reference, so a change made through one
            // instance's ap_DataMaps is seen by all instances.
            ap_DataMaps = _DataMaps;
        }

    }

}
