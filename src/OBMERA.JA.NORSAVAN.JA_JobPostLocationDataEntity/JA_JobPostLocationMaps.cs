#region USING DIRECTIVES
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.JA.NORSAVAN.JA_JobPostLocationDataEntity;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Data.SqlClient;
#endregion USING DIRECTIVES


namespace OBMERA.JA.NORSAVAN.JA_JobPostLocationDataMaps
{
    /// <summary>
    /// <para>
    /// <b>
    /// Business Entity Object Name : JA_JobPostLocationMaps.
    /// </b>
    /// </para>    ///
    /// <para>
    /// <b>
    /// Description:
    /// </b>
    /// Data Mapping for JA_JobPostLocation Entity.
    /// <para>
    /// </para>
    /// </para>
    /// </summary>
    public partial class JA_JobPostLocationMaps : AB_DataMaps
    {

        #region magic methods

        /// <summary>
        /// <para>
        /// <b>
        /// Summary:
        /// <para>
        /// Constructor of  JA_JobPostLocation class, this being the Data Mapping class for JA_JobPostLocation  Entity.
        /// </para>
        /// </b>
        /// </para>
        /// </summary>

        public JA_JobPostLocationMaps()
            :
            base()
        {
        }

        /// <summary>
        /// <para>
        /// <b>
        /// Summary:
        /// <para>
        /// Constructor of  JA_JobPostLocation class, this being the Data Mapping class for JA_JobPostLocation  Entity.
        /// </para>
        /// </b>
        /// </para>
        /// </summary>
        public JA_JobPostLocationMaps(string qualifier)
            :
            base(qualifier)
        {
        }


        #endregion magic methods

        #region core methods


        public override Dictionary<string, AB_DataSourcePropertyReference> am_LoadFieldMaps(string qualifier)
        {
            #region local definitions

            ap_PrimaryTable = JA_JobPostLocationTableName;

            AB_DataMapsDictionary primaryKeyDict = new AB_DataMapsDictionary(ap_PrimaryTable, qualifier);

            #endregion local definitions

            #region method implementation

            primaryKeyDict.am_AddDataMap("JobPostLocationId", (AB_IPropertyMetadata)JA_JobPostLocationEntity.JobPostLocationIdProperty);
            primaryKeyDict.am_AddDataMap("Location", (AB_IPropertyMetadata)JA_JobPostLocationEntity.LocationProperty);
            primaryKeyDict.am_AddDataMap("LocationAddress", (AB_IPropertyMetadata)JA_JobPostLocationEntity.LocationAddressProperty);
            primaryKeyDict.am_AddDataMap("CreateDateTime", (AB_IPropertyMetadata)JA_JobPostLocationEntity.CreateDateTimeProperty);
            primaryKeyDict.am_AddDataMap("CreateUser", (AB_IPropertyMetadata)JA_JobPostLocationEntity.CreateUserProperty);
            primaryKeyDict.am_AddDataMap("LastChangeDateTime", (AB_IPropertyMetadata)JA_JobPostLocationEntity.LastChangeDateTimeProperty);
            primaryKeyDict.am_AddDataMap("LastChangeUser", (AB_IPropertyMetadata)JA_JobPostLocationEntity.LastChangeUserProperty);
            primaryKeyDict.am_AddDataMap("IsDeleted", (AB_IPropertyMetadata)JA_JobPostLocationEntity.IsDeletedProperty);
            primaryKeyDict.am_AddDataMap("DeletedDateTime", (AB_IPropertyMetadata)JA_JobPostLocationEntity.DeletedDateTimeProperty);
            primaryKeyDict.am_AddDataMap("DeletedUser", (AB_IPropertyMetadata)JA_JobPostLocationEntity.DeletedUserProperty);

            return primaryKeyDict.am_ToDictionary();

            #endregion method implementation

        }


        #endregion core methods
    }
}
