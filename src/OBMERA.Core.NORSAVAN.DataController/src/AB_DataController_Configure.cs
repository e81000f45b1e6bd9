using System.Runtime.Serialization;
using OBMERA.Core.NORSAVAN.DataController;
namespace OBMERA.Core.NORSAVAN.DataController {

    /// <summary>
    /// Contracted enum is serialized by name (except when the default value of 0 is passed)
    /// so if you change the name of the values, you must use the EnumMember attribute
    /// </summary>
    [DataContract()]
    public enum AB_FrameworkDalType {

        [EnumMember()]
        Daltavo = 0,

        [EnumMember()]
        DB2 = 1,

        [EnumMember()]
        MSSql = 2,

        [EnumMember()]
        WamSvc=3,

        Sql = MSSql,
        ODBC = 4
    }

    public enum AB_CheckBoxMode {
        TwoState,
        ThreeState,

        NullableCheckBox = ThreeState,
    }
    #region "Client Server Connection Type"
    public enum AB_ConnectionType {
        Direct,
        WebServices,
        WamServices,
        Web,
        Local = Direct,
        Service = WebServices,
        WCFNetBinding = WebServices,
        WCFWSHttpBinding = WebServices,
        Rest = Web
    }
    #endregion

    public interface AB_IUserIdentityStore {
        string ap_UserName { get; set; }
        string ap_Password { get; set; }
    }


    public enum AB_MessageType {
        Validation = 0,
        Informational = 1,
        Error = 2,

        ap_Error = Error,
        None = 3,
    }

}
