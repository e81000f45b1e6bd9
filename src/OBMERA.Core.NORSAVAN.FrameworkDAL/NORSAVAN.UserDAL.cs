/*
 * Lets the generic DALTAVO base handle user entities and adds two account-recovery requests. The
 * static constructor builds one map from database columns to user entity properties and field
 * types. The am_SetParentProperties override gives the base that map with the entity and
 * collection types, XML names and business object name "RFWUSBX1". The recovery methods query
 * nothing themselves: each packs its inputs into request text on a new AB_UserEntity, names a
 * request and hands it to am_ProcessRequest. Each has a WS twin that first calls am_CheckAuthority
 * with the caller's credentials and returns null when that check fails.
 */
using System.Collections.ObjectModel;
using System.ServiceModel;
using System.ServiceModel.Activation;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.DaltavoServiceAgents;
using System.Xml.Linq;

namespace OBMERA.Core.NORSAVAN.FrameworkDAL
{
    public class AB_UserDAL : AB_BusinessObjectDALBaseForDALTAVO<AB_UserEntity>,
        AB_IUserDALWsContract, AB_IBusinessObjectDALBaseServiceContract<AB_UserEntity>
    {
        #region FieldReferences

        #region V4Fields

        /// <summary>
        /// Runs once per type before first use and fills _UserMaps, keyed by each reference's
        /// ap_DbName. Dictionary.Add throws on a repeated key, so adding a column name twice would
        /// make the type fail to initialise.
        /// </summary>
        static AB_UserDAL()
        {
            _UserMaps = new System.Collections.Generic.Dictionary<string, AB_DataSourcePropertyReference>();
            // Each reference ties a column name to an entity property and a field type; column
            // FWUSID fills UserIDID, while FWUSUS below fills UserID.
            AB_DataSourcePropertyReference eRef = new AB_DataSourcePropertyReference(DBNameID: "FWUSID", PropertyNameID: "UserIDID", FieldType: AB_EntityFieldType.ab_Int32);
            _UserMaps.Add(eRef.ap_DbName, eRef);
            eRef = new AB_DataSourcePropertyReference(DBNameID: "FWUSUS", PropertyNameID: "UserID", FieldType: AB_EntityFieldType.ab_String);
            _UserMaps.Add(eRef.ap_DbName, eRef);
            eRef = new AB_DataSourcePropertyReference(DBNameID: "FWUSDS", PropertyNameID: "Description", FieldType: AB_EntityFieldType.ab_String);
            _UserMaps.Add(eRef.ap_DbName, eRef);
            // Unlike the Y/N flags in the security question map, this flag is stored as "A" for
            // true and "I" for false. SystemFlag below is mapped as a plain string with no such
            // conversion.
            eRef = new AB_DataSourcePropertyReference(DBNameID: "FWUSACFL", PropertyNameID: "ActiveFlag", FieldType: AB_EntityFieldType.ab_StringBool, TrueString: "A", FalseString: "I");
            _UserMaps.Add(eRef.ap_DbName, eRef);
            eRef = new AB_DataSourcePropertyReference(DBNameID: "FWUSSC", PropertyNameID: "Scope", FieldType: AB_EntityFieldType.ab_String);
            _UserMaps.Add(eRef.ap_DbName, eRef);
            eRef = new AB_DataSourcePropertyReference(DBNameID: "FWUSSYFL", PropertyNameID: "SystemFlag", FieldType: AB_EntityFieldType.ab_String);
            _UserMaps.Add(eRef.ap_DbName, eRef);
            eRef = new AB_DataSourcePropertyReference(DBNameID: "FWUSTYP", PropertyNameID: "UserType", FieldType: AB_EntityFieldType.ab_String);
            _UserMaps.Add(eRef.ap_DbName, eRef);
            eRef = new AB_DataSourcePropertyReference(DBNameID: "FWUSUSID", PropertyNameID: "ParentUserID", FieldType: AB_EntityFieldType.ab_Int32);
            _UserMaps.Add(eRef.ap_DbName, eRef);
            eRef = new AB_DataSourcePropertyReference(DBNameID: "FWUSFNM", PropertyNameID: "FirstName", FieldType: AB_EntityFieldType.ab_String);
            _UserMaps.Add(eRef.ap_DbName, eRef);
            eRef = new AB_DataSourcePropertyReference(DBNameID: "FWUSMNM", PropertyNameID: "MiddleName", FieldType: AB_EntityFieldType.ab_String);
            _UserMaps.Add(eRef.ap_DbName, eRef);
            eRef = new AB_DataSourcePropertyReference(DBNameID: "FWUSLNM", PropertyNameID: "LastName", FieldType: AB_EntityFieldType.ab_String);
            _UserMaps.Add(eRef.ap_DbName, eRef);
            // Stored with the ab_DaltavoDate8 field type, as are DatePwWasLastChanged and
            // LastLoginDate below.
            eRef = new AB_DataSourcePropertyReference(DBNameID: "FWUSDOB", PropertyNameID: "DateOfBirth", FieldType: AB_EntityFieldType.ab_DaltavoDate8);
            _UserMaps.Add(eRef.ap_DbName, eRef);
            eRef = new AB_DataSourcePropertyReference(DBNameID: "FWUSCMP", PropertyNameID: "Company", FieldType: AB_EntityFieldType.ab_String);
            _UserMaps.Add(eRef.ap_DbName, eRef);
            eRef = new AB_DataSourcePropertyReference(DBNameID: "FWUSJBT", PropertyNameID: "JobTitle", FieldType: AB_EntityFieldType.ab_String);
            _UserMaps.Add(eRef.ap_DbName, eRef);
            eRef = new AB_DataSourcePropertyReference(DBNameID: "FWUSEML", PropertyNameID: "Email", FieldType: AB_EntityFieldType.ab_String);
            _UserMaps.Add(eRef.ap_DbName, eRef);
            eRef = new AB_DataSourcePropertyReference(DBNameID: "FWUSPNBR", PropertyNameID: "Phone", FieldType: AB_EntityFieldType.ab_String);
            _UserMaps.Add(eRef.ap_DbName, eRef);
            eRef = new AB_DataSourcePropertyReference(DBNameID: "FWUSFAX", PropertyNameID: "Fax", FieldType: AB_EntityFieldType.ab_String);
            _UserMaps.Add(eRef.ap_DbName, eRef);
            eRef = new AB_DataSourcePropertyReference(DBNameID: "FWUSAD1", PropertyNameID: "AddressLine1", FieldType: AB_EntityFieldType.ab_String);
            _UserMaps.Add(eRef.ap_DbName, eRef);
            eRef = new AB_DataSourcePropertyReference(DBNameID: "FWUSAD2", PropertyNameID: "AddressLine2", FieldType: AB_EntityFieldType.ab_String);
            _UserMaps.Add(eRef.ap_DbName, eRef);
            eRef = new AB_DataSourcePropertyReference(DBNameID: "FWUSCTY", PropertyNameID: "City", FieldType: AB_EntityFieldType.ab_String);
            _UserMaps.Add(eRef.ap_DbName, eRef);
            eRef = new AB_DataSourcePropertyReference(DBNameID: "FWUSSTE", PropertyNameID: "State", FieldType: AB_EntityFieldType.ab_String);
            _UserMaps.Add(eRef.ap_DbName, eRef);
            eRef = new AB_DataSourcePropertyReference(DBNameID: "FWUSZIP", PropertyNameID: "ZipCode", FieldType: AB_EntityFieldType.ab_String);
            _UserMaps.Add(eRef.ap_DbName, eRef);
            eRef = new AB_DataSourcePropertyReference(DBNameID: "FWUSCNTY", PropertyNameID: "Country", FieldType: AB_EntityFieldType.ab_String);
            _UserMaps.Add(eRef.ap_DbName, eRef);
            eRef = new AB_DataSourcePropertyReference(DBNameID: "FWUSSTS", PropertyNameID: "Status", FieldType: AB_EntityFieldType.ab_String);
            _UserMaps.Add(eRef.ap_DbName, eRef);
            eRef = new AB_DataSourcePropertyReference(DBNameID: "FWUSPWCD", PropertyNameID: "DatePwWasLastChanged", FieldType: AB_EntityFieldType.ab_DaltavoDate8);
            _UserMaps.Add(eRef.ap_DbName, eRef);
            eRef = new AB_DataSourcePropertyReference(DBNameID: "FWUSILC", PropertyNameID: "InvalidLoginCount", FieldType: AB_EntityFieldType.ab_Int32);
            _UserMaps.Add(eRef.ap_DbName, eRef);
            eRef = new AB_DataSourcePropertyReference(DBNameID: "FWUSLLSYV", PropertyNameID: "LastLoginSystemNum", FieldType: AB_EntityFieldType.ab_Int32);
            _UserMaps.Add(eRef.ap_DbName, eRef);
            eRef = new AB_DataSourcePropertyReference(DBNameID: "FWUSFLNMV", PropertyNameID: "FullName", FieldType: AB_EntityFieldType.ab_String);
            _UserMaps.Add(eRef.ap_DbName, eRef);
            eRef = new AB_DataSourcePropertyReference(DBNameID: "FWUSPSV", PropertyNameID: "Password", FieldType: AB_EntityFieldType.ab_String);
            _UserMaps.Add(eRef.ap_DbName, eRef);
            eRef = new AB_DataSourcePropertyReference(DBNameID: "FWUSLLDTV", PropertyNameID: "LastLoginDate", FieldType: AB_EntityFieldType.ab_DaltavoDate8);
            _UserMaps.Add(eRef.ap_DbName, eRef);
            // This column and the three after it use prefixes other than FWUS. That lets a user
            // record also fill the GroupUser and UserSecurity properties.
            eRef = new AB_DataSourcePropertyReference(DBNameID: "FWGUUGID", PropertyNameID: "GroupUserUserGroupID", FieldType: AB_EntityFieldType.ab_Int32);
            _UserMaps.Add(eRef.ap_DbName, eRef);
            eRef = new AB_DataSourcePropertyReference(DBNameID: "FWGUCLID", PropertyNameID: "GroupUserClassID", FieldType: AB_EntityFieldType.ab_Int32);
            _UserMaps.Add(eRef.ap_DbName, eRef);
            eRef = new AB_DataSourcePropertyReference(DBNameID: "FWUQQSTN", PropertyNameID: "UserSecurityQuestion", FieldType: AB_EntityFieldType.ab_String);
            _UserMaps.Add(eRef.ap_DbName, eRef);
            eRef = new AB_DataSourcePropertyReference(DBNameID: "FWUQANSR", PropertyNameID: "UserSecurityAnswer", FieldType: AB_EntityFieldType.ab_String);
            _UserMaps.Add(eRef.ap_DbName, eRef);
        }

        /// <summary>
        /// Declared after the static constructor that fills it. The static auto-property starts
        /// null and is set there before any instance exists.
        /// </summary>
        private static System.Collections.Generic.Dictionary<string, AB_DataSourcePropertyReference> _UserMaps { get; set; }
        #endregion V4Fields

        #region Constructor

        public AB_UserDAL() : base()
        {
        }
        #endregion Constructor

        /// <summary>
        /// Implements the abstract method and sets parent properties
        /// </summary>
        protected override void am_SetParentProperties()
        {
            ap_FrameworkDALType = typeof(AB_FrameworkDataDALForDALTAVO);
            ap_TypeOfEntityCollection = typeof(ObservableCollection<AB_UserEntity>);
            ap_TypeOfEntity = typeof(AB_UserEntity);
            ap_XmlEntityString = "UserRecord";
            ap_XmlEntitySetString = "AcceleratorMaintenance";
            ap_BusinessObjectName = "RFWUSBX1";
            ap_IServiceAgentType = typeof(AB_IFrameWorkDaltavoServiceAgent);
            ap_DataMaps = _UserMaps;
        }
        #endregion FieldReferences

        #region BusinessObjectMethods

        /// <summary>
        /// Credential-checked entry to am_SendForgotPasswordOrUsernameEmail. UserName and Password
        /// are used only for the authority check and are not passed on.
        /// </summary>
        public AB_ProcessRequestReturnArgs<AB_UserEntity> am_SendForgotPasswordOrUsernameEmailWS(string UserAlphaID, string UserEmail, string UserDOB, int SecurityQuestionID, string SecurityQuestionAnswer, string OriginatingEmail, string WebSiteName, string OriginatorName, string Subject, string UserName, string Password)
        {
            // The "ADMIN" and 1 arguments are fixed, so every caller is checked against the same
            // authority whichever user the email concerns.
            if (!am_CheckAuthority("ADMIN", 1, UserName, Password))
            {
                // On a failed check callers get null rather than a result object, so they must
                // test for null before reading the return args.
                return null;
            }
            else
            {
                return am_SendForgotPasswordOrUsernameEmail(UserAlphaID, UserEmail, UserDOB, SecurityQuestionID, SecurityQuestionAnswer, OriginatingEmail, WebSiteName, OriginatorName, Subject);
            }
        }

        /// <summary>
        /// Sends no email itself. It writes its nine inputs as attributes of one XML element, puts
        /// that text in a fresh user entity's ap_ProcessRequestParams, and runs the
        /// "SndForgotPwOrUnEmail" request through am_ProcessRequest.
        /// </summary>
        public AB_ProcessRequestReturnArgs<AB_UserEntity> am_SendForgotPasswordOrUsernameEmail(string UserAlphaID, string UserEmail, string UserDOB, int SecurityQuestionID, string SecurityQuestionAnswer, string OriginatingEmail, string WebSiteName, string OriginatorName, string Subject)
        {
            // Create the XML in the kind of form the AB_UserEntity.ap_ProcessRequestParams property needs it
            XDocument TempDoc = new XDocument();
            // The root element and attribute names are what the request text carries, and some
            // differ from the parameter names, for example SecurityQuestAnsr and OriginatorEmail.
            TempDoc.Add(new XElement("SndForgotPwOrUnEmailParams"));
            // SetAttributeValue escapes XML characters itself. A null value leaves the attribute
            // out instead of writing an empty one, so absent inputs simply do not appear in the
            // request.
            TempDoc.Root.SetAttributeValue("UserAlphaID", UserAlphaID);
            TempDoc.Root.SetAttributeValue("UserEmail", UserEmail);
            TempDoc.Root.SetAttributeValue("UserDOB", UserDOB);
            // The integer is written as text, so 7 becomes SecurityQuestionID="7"; unlike the
            // string inputs, this attribute is always present.
            TempDoc.Root.SetAttributeValue("SecurityQuestionID", SecurityQuestionID.ToString());
            TempDoc.Root.SetAttributeValue("SecurityQuestAnsr", SecurityQuestionAnswer);
            TempDoc.Root.SetAttributeValue("OriginatorEmail", OriginatingEmail);
            TempDoc.Root.SetAttributeValue("WebSiteName", WebSiteName);
            TempDoc.Root.SetAttributeValue("OriginatorName", OriginatorName);
            TempDoc.Root.SetAttributeValue("Subject", Subject);
            AB_UserEntity TempUser = new AB_UserEntity();
            // TempDoc.ToString() gives indented XML without an XML declaration. The entity serves
            // only to carry this text along with the request name.
            TempUser.ap_ProcessRequestParams = TempDoc.ToString();
            AB_ProcessRequestInputArgs<AB_UserEntity> InputArgs = new AB_ProcessRequestInputArgs<AB_UserEntity>("SndForgotPwOrUnEmail", TempUser);
            // The as cast yields null if am_ProcessRequest returns some other type, so null can
            // come back here as well as from the WS wrapper.
            return am_ProcessRequest(InputArgs) as AB_ProcessRequestReturnArgs<AB_UserEntity>;
        }

        /// <summary>
        /// Credential-checked entry to CheckEmailOkAndGetRandomSecurityQuestion. It follows the
        /// same pattern and the same null-on-failure rule as the forgot-password wrapper above.
        /// </summary>
        public AB_ProcessRequestReturnArgs<AB_UserEntity> CheckEmailOkAndGetRandomSecurityQuestionWS(string UserEmail, string UserName, string Password)
        {
            if (!am_CheckAuthority("ADMIN", 1, UserName, Password))
            {
                return null;
            }
            else
            {
                return CheckEmailOkAndGetRandomSecurityQuestion(UserEmail);
            }
        }

        /// <summary>
        /// Builds its request text by string concatenation rather than XDocument, with UserEmail as
        /// a child element, and runs it as the "ChkEmailOkGetRndmSQ" request.
        /// </summary>
        public AB_ProcessRequestReturnArgs<AB_UserEntity> CheckEmailOkAndGetRandomSecurityQuestion(string UserEmail)
        {
            string RequestParams = "<CheckEmailOkAndGetRandomSecurityQuestionParams> <UserEmail>" + System.Security.SecurityElement.Escape(UserEmail) + "</UserEmail> </CheckEmailOkAndGetRandomSecurityQuestionParams>";
            AB_UserEntity TempUser = new AB_UserEntity();
            TempUser.ap_ProcessRequestParams = RequestParams;
            AB_ProcessRequestInputArgs<AB_UserEntity> InputArgs = new AB_ProcessRequestInputArgs<AB_UserEntity>("ChkEmailOkGetRndmSQ", TempUser);
            // As in the email method, a result of any other type comes back as null.
            return am_ProcessRequest(InputArgs) as AB_ProcessRequestReturnArgs<AB_UserEntity>;
        }
        #endregion BusinessObjectMethods
    }
}
