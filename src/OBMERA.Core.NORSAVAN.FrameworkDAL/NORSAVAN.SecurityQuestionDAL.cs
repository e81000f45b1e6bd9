/*
 * Configures a data-access class for security questions on top of the generic DALTAVO base. The
 * static constructor builds one field map from database column names to entity properties and
 * field types. The am_SetParentProperties override hands the base that map together with the
 * entity and collection types, the XML record and data set names, and the business object name
 * "FWSQRBX1".
 */
using System.Collections.ObjectModel;
using System.ServiceModel;
using System.ServiceModel.Activation;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.DaltavoServiceAgents;

namespace OBMERA.Core.NORSAVAN.FrameworkDAL
{
    public class AB_SecurityQuestionDAL : AB_BusinessObjectDALBaseForDALTAVO<AB_SecurityQuestionEntity>,
        AB_ISecurityQuestionDALServiceContract,
        AB_IBusinessObjectDALBaseServiceContract<AB_SecurityQuestionEntity>
    {
        #region FieldReferences

        /// <summary>
        /// Runs once per type before first use. Dictionary.Add throws on a repeated key, so two
        /// references with the same ap_DbName would make this constructor, and with it the whole
        /// type, fail to initialise.
        /// </summary>
        static AB_SecurityQuestionDAL()
        {
            _DataMaps = new System.Collections.Generic.Dictionary<string, AB_DataSourcePropertyReference>();
            AB_DataSourcePropertyReference eRef = new AB_DataSourcePropertyReference(DBNameID: "FWSQID", PropertyNameID: "SecurityQuestionID", FieldType: AB_EntityFieldType.ab_Int32);
            _DataMaps.Add(eRef.ap_DbName, eRef);
            eRef = new AB_DataSourcePropertyReference(DBNameID: "FWSQQSTN", PropertyNameID: "Question", FieldType: AB_EntityFieldType.ab_String);
            _DataMaps.Add(eRef.ap_DbName, eRef);
            // Both flags are stored as text: "Y" reads as true and "N" as false, as set by the
            // TrueString and FalseString given here.
            eRef = new AB_DataSourcePropertyReference(DBNameID: "FWSQDLFL", PropertyNameID: "DeleteFlag", FieldType: AB_EntityFieldType.ab_StringBool, TrueString: "Y", FalseString: "N");
            _DataMaps.Add(eRef.ap_DbName, eRef);
            eRef = new AB_DataSourcePropertyReference(DBNameID: "FWSQACFL", PropertyNameID: "ActiveFlag", FieldType: AB_EntityFieldType.ab_StringBool, TrueString: "Y", FalseString: "N");
            _DataMaps.Add(eRef.ap_DbName, eRef);
        }

        private static System.Collections.Generic.Dictionary<string, AB_DataSourcePropertyReference> _DataMaps { get; set; }
        #endregion FieldReferences

        #region Constructor

        public AB_SecurityQuestionDAL() : base()
        {
        }
        #endregion Constructor

        /// <summary>
        /// Implements the abstract method and sets parent properties
        /// </summary>
        protected override void am_SetParentProperties()
        {
            ap_FrameworkDALType = typeof(AB_FrameworkDataDALForDALTAVO);
            ap_TypeOfEntityCollection = typeof(ObservableCollection<AB_SecurityQuestionEntity>);
            ap_TypeOfEntity = typeof(AB_SecurityQuestionEntity);
            ap_XmlEntityString = "SecurityQuestionsRecord";
            ap_XmlEntitySetString = "SecurityQuestionsDataSet";
            ap_BusinessObjectName = "FWSQRBX1";
            ap_IServiceAgentType = typeof(AB_IFrameWorkDaltavoServiceAgent);
            ap_DataMaps = _DataMaps;
        }
    }
}
