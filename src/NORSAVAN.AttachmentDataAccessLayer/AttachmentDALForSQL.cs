/*
 * Reads and writes attachment records on SQL Server or DB2 for i, on top of a generic
 * business-object data layer. The static constructor builds one map container from the attachment
 * maps, and each instance hands it to the base through am_SetParentProperties. Insert fills in a
 * default link-source URL before delegating. Select rewrites the query for "SubMod" and
 * "GETDOCUMENTS" requests. The "GetAttachmentCount" command runs its own grouped count query
 * against FWAT on a connection it opens and closes itself, and everything else goes to the base.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.ServiceModel.Activation;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DALBaseForSQL;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using NORSAVAN.AttachmentDataMaps;
using IBM.Data.DB2.iSeries;


namespace NORSAVAN.AttachmentDataAccessLayer
{
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class AttachmentDALForSQL : AB_BusinessObjectDALBaseForSQL<AB_AttachmentEntity>, IAttachmentDALServiceContract
    {
        #region Fields
        /// <summary>
        /// Hides the base field of the same name; the merged container lives here and is copied
        /// into ap_DataMapContainer by each instance.
        /// </summary>
        protected new static AB_DataMapContainer _DataMapContainer;
        protected static AttachmentMaps _AttachmentMaps;
        private static AB_ILogger _Logger;
        #endregion

        // Methods
        static AttachmentDALForSQL()
        {
            _AttachmentMaps = new AttachmentMaps();
            _Logger = AB_LoggerFactory.am_GetLogger();
            // Must run after _AttachmentMaps is assigned, because the merge reads that field;
            // reversing the order would merge a null map set.
            RG_StaticInitialize();
        }

        private static void RG_StaticInitialize()
        {
            // Merges only the attachment maps, with nothing passed as the second set, into the
            // single container that all instances share.
            _DataMapContainer = AB_BusinessObjectDALBase.am_MergeMaps(_AttachmentMaps, null);
        }

        private void RG_SetParentProperties()
        {
            // Every instance points at the same static container object, so a change made to it
            // through one instance is seen by all.
            ap_DataMapContainer = _DataMapContainer;
        }

        /// <summary>
        /// Only the "FWAT" view gets extra ordering, LinkSourceURL then AttachmentURL, both
        /// ascending; a null or any other view passes through untouched, and the same args object
        /// is returned after being changed in place.
        /// </summary>
        protected override AB_SelectInputArgs am_OverRideView(AB_SelectInputArgs inputArgs)
        {
            string advancedSearchView = inputArgs.ap_View;
            if (advancedSearchView != null)
            {
                if (advancedSearchView == "FWAT")
                {
                        inputArgs.ap_Query.am_AddOrderBy("LinkSourceURL", Sequence.Asc);
                        inputArgs.ap_Query.am_AddOrderBy("AttachmentURL", Sequence.Asc);
                }

            }
            return inputArgs;
        }
        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
        }
        /// <summary>
        /// Returns the connection parms that will be used to open a connection to the database.
        /// </summary>
        protected override AB_ConnectionParms am_SetDatabaseParms()
        {
            AB_ConnectionParms returnValue;
            // Returns exactly what the base computes.
            returnValue = base.am_SetDatabaseParms();
            return returnValue;
        }
        /// <summary>
        /// This method is similar to base, except,  if the Linkurlsource is blank, this will be default setup as obmera:SystemNumber or application:AppNumber
        /// </summary>
        public override AB_InsertReturnArgs am_Insert(AB_InsertInputArgs inputArgs)
        {
            AB_AttachmentEntity entity = (AB_AttachmentEntity)inputArgs.ap_InputEntity;
            // An attachment may belong to an application or a module, not both; this is checked
            // before any URL is built or any row is written.
            if (entity.ApplicationNumber.HasValue)
            {
                if (entity.ModuleNumber.HasValue)
                {
                    throw new ArgumentException("Can't attach to an Application and Module at the same time");
                }
            }
            // Example: SystemNumber 5, ModuleNumber 12 and FileObjectKey "A B" give the parts "5",
            // "module:12" and "A B". Each part is escaped separately, so the colons inside parts
            // become %3A while the "obmera:" prefix stays literal, giving
            // "obmera:5/module%3A12/A%20B".
            if (string.IsNullOrWhiteSpace(entity.LinkSourceURL))
            {
                List<string> params1 = new List<string>();
                params1.Add(entity.SystemNumber.ToString());

                if (entity.ApplicationNumber.HasValue)
                {
                    params1.Add(string.Format("application:{0}", entity.ApplicationNumber));
                }
                else if (entity.ModuleNumber.HasValue)
                {
                    params1.Add(string.Format("module:{0}", entity.ModuleNumber));

                    // The file key is added only for module-level links; application links ignore
                    // it even when it is set.
                    if (!string.IsNullOrWhiteSpace(entity.FileObjectKey))
                    {
                        params1.Add(entity.FileObjectKey);
                    }
                }


                entity.LinkSourceURL = "obmera:" + string.Join("/", params1.Select(pc => Uri.EscapeDataString(pc)));
            }
            // The entity was changed in place, so the base insert stores the generated
            // LinkSourceURL.
            return base.am_Insert(inputArgs);

        }

        public override AB_ProcessRequestReturnArgs am_ProcessRequest(AB_ProcessRequestInputArgs inputArgs)

        {

            // Null input skips the command switch and goes straight to the base.
            if (inputArgs != null)

            {

                switch (inputArgs.ap_CommandID)

                {

                    case "GetAttachmentCount":
                        {
                            // The "as" cast turns a non-attachment entity into null, which the
                            // helper rejects with an "ER" result.
                            return _GetAttachmentCountsForUniqueKeys(inputArgs.ap_InputEntity as AB_AttachmentEntity);
                        }

                }

            }

            return base.am_ProcessRequest(inputArgs);



        }

        private AB_ProcessRequestReturnArgs<AB_AttachmentEntity> _GetAttachmentCountsForUniqueKeys(AB_AttachmentEntity attEntity)
        {

            // Without an entity, module number or key list, no database work is done. The error
            // text reaches the caller only through the returned messages; the log entry itself
            // carries an empty message.
            if (attEntity == null || ((attEntity.ModuleNumber == null) || (attEntity.UniqueKeysToGetAttachmentCount == null)))
            {
                string errmsg = "There was an attempt to get attachments w/o passing required parms: InputEntity, ModuleNumber, UniqueKeysToGetAttachmentCount";
                _Logger.am_WriteLog(this.GetType().FullName, AB_LogLevel.ERROR, "_GetAttachmentCountsForUniqueKeys", "");
                return new AB_ProcessRequestReturnArgs<AB_AttachmentEntity>("ER", new List<AB_Message>() { new AB_Message(errmsg) },
                                                                        null, null);
            }

            IDbConnection conn = null;
            IDbCommand cmd = null;
            AB_ProcessRequestReturnArgs<AB_AttachmentEntity> returnValue;
            try
            {

                // Connection settings come from the global SQL connection parameters, not from
                // this instance's am_SetDatabaseParms.
                AB_ConnectionParms connectionParams = AB_BusinessObjectDALBaseForSQL<AB_NavigatorItemEntity>.am_CreateConnectionParams(AB_DataPropertyController.am_GetSqlConnectionParams());

                // Counts attachments per key. Keys that have no attachments produce no row, so
                // they are simply absent from the returned dictionary rather than mapped to zero.
                string sqlText = "SELECT COUNT(FWATFLKY), FWATFLKY FROM FWAT where FWATFLKY IN (@UniqueKeys) and FWATMDNO = @ModNum group by FWATFLKY";

                // The module number is inserted into the SQL text as its formatted value, not
                // bound as a parameter.
                var ModNum = attEntity.ModuleNumber.ToString() ;

                // Add a parameter marker for each unique key and insert the comma delimiting
                List<string> uniqueskeys = new List<string>();
                List<string> uniqueKeyValues = new List<string>();
                foreach (var uk in attEntity.UniqueKeysToGetAttachmentCount)
                {
                    // Parameter names follow the index: three keys give @UniqueKey0, @UniqueKey1
                    // and @UniqueKey2. Duplicate keys still get their own parameters.
                    uniqueskeys.Add("@UniqueKey" + uniqueskeys.Count);
                    uniqueKeyValues.Add(uk.Trim());
                }
                // An empty key list returns "OK" with an empty dictionary, which avoids sending
                // "IN ()" to the database. The finally block still runs, with both the connection
                // and the command null.
                if (uniqueskeys.Count == 0)
                {
                    return new AB_ProcessRequestReturnArgs<AB_AttachmentEntity>("OK", null, new Dictionary<string, AB_ProcessRequestReturnArg>(), null);
                }
                var inList = string.Join(", ", uniqueskeys.ToArray());

                // Example with two keys and module 7: "... FWATFLKY IN (@UniqueKey0, @UniqueKey1)
                // and FWATMDNO = 7 group by FWATFLKY".
                sqlText = sqlText.Replace("@UniqueKeys", inList).Replace("@ModNum", ModNum.ToString());

                // Get the connection
                //
                if (connectionParams.DataBaseType == ServerType.SQLServer)
                {
                    // Only SQL Server gets SqlClient; every other server type falls through to the
                    // DB2 for i provider, and both use the same "@" parameter names.
                    conn = new SqlConnection(connectionParams.am_GetConnectionString());
                    cmd = new SqlCommand(sqlText, conn as SqlConnection);
                }
                else
                {
                    conn = new iDB2Connection(connectionParams.am_GetConnectionString());
                    cmd = new iDB2Command(sqlText, conn as iDB2Connection);
                }

                for (int i = 0; i < uniqueKeyValues.Count; i++)
                {
                    // Parameters are created from the provider-specific command, so they match
                    // whichever provider was chosen; names and values line up by index with the
                    // lists built above.
                    IDbDataParameter keyParameter = cmd.CreateParameter();
                    keyParameter.ParameterName = uniqueskeys[i];
                    keyParameter.Value = uniqueKeyValues[i];
                    cmd.Parameters.Add(keyParameter);
                }

                conn.Open();
                Dictionary<string, AB_ProcessRequestReturnArg> returnargs = new Dictionary<string, AB_ProcessRequestReturnArg>();
                using (IDataReader rdr = cmd.ExecuteReader())
                {
                    while (rdr.Read())
                    {
                        // Column 0 is the count and column 1 is the key. The key is trimmed so
                        // that space-padded stored values match the trimmed keys that were sent
                        // in.
                        int count = rdr.GetInt32(0);
                        string key = rdr.GetString(1).Trim();

                        returnargs.Add(key, new AB_ProcessRequestReturnArg(key, count.ToString()));
                    }
                }

                returnValue = new AB_ProcessRequestReturnArgs<AB_AttachmentEntity>("OK", null, returnargs, null);
            }
            catch (Exception ex)
            {

                // Any failure while connecting, executing or reading ends here, producing an "ER"
                // result that carries the module number and the exception message, while the log
                // receives the full exception.
                List<AB_Message> messages = new List<AB_Message>();
                messages.Add(new AB_Message("Could not get attachment count for module ." + attEntity.ModuleNumber.ToString() + "  Exception: " + ex.Message));

                returnValue = new AB_ProcessRequestReturnArgs<AB_AttachmentEntity>("ER", messages, null, null);

                _Logger.am_WriteLog(this.GetType().FullName, AB_LogLevel.ERROR, "_GetAttachmentCountsForUniqueKey", ex.ToString());
            }
            finally
            {
                // Closes and disposes the connection first, then disposes the command, on success,
                // on error and on the early return alike.
                if (conn != null)
                {
                    conn.Close();
                    conn.Dispose();
                }

                if (cmd != null)
                {
                    cmd.Dispose();
                }

            }

            return returnValue;
        }

        /// <summary>
        /// This method is here just to support submodules.   submodules will pass "SubMod" as a toggle, and then the 
        /// entity where clause will indicate which attachments to get.
        /// </summary>
        public override AB_SelectReturnArgs am_Select(AB_SelectInputArgs inputArgs)
        {

            // "SubMod" needs the module number, system number and file key together, and it
            // replaces any query the caller supplied with exactly these three equality filters.
            if (inputArgs.ap_MiscellaneousInput == "SubMod" && inputArgs.ap_InputEntity != null)
            {
                AB_AttachmentEntity entity = inputArgs.ap_InputEntity as AB_AttachmentEntity;

                if (entity.ModuleNumber != null && entity.SystemNumber != null && !string.IsNullOrWhiteSpace(entity.FileObjectKey))
                {
                    AB_Query searchQuery = new AB_Query();
                    searchQuery.am_AddWhereClause(AB_AttachmentEntity.ModuleNumberProperty.ap_PropertyName, "=", entity.ModuleNumber);
                    searchQuery.am_AddWhereClause(AB_AttachmentEntity.SystemNumberProperty.ap_PropertyName, "=", entity.SystemNumber);
                    searchQuery.am_AddWhereClause(AB_AttachmentEntity.FileObjectKeyProperty.ap_PropertyName, "=", entity.FileObjectKey.Trim());

                    inputArgs.ap_Query = searchQuery; 
                }
                else
                {
                    string errorMessage = "There was a request to load an attachment sub-module but ModuleNumber, SystemNumber, or FileObjectKey was not passed in";

                    _Logger.am_WriteLog(this.GetType().FullName, AB_LogLevel.ERROR, "am_Select - SubMod", errorMessage + "  User:  " + (inputArgs.ap_UserID ?? "Unknown"));

                    // Returns a zero-row "ER" result without calling the base select.
                    AB_SelectReturnArgs<AB_AttachmentEntity> errResults = new AB_SelectReturnArgs<AB_AttachmentEntity>(0, "ER", false, false, null, null);
                    errResults.ap_Messages = new List<AB_Message>() { new AB_Message(errorMessage) };

                    return errResults;
                }
            }
            // Checked after the SubMod branch; because the two strings differ, at most one of them
            // rewrites the query.
            if(inputArgs.ap_MiscellaneousInput == "GETDOCUMENTS")
            {
                inputArgs.ap_Query = _GetQueryForAttachments(inputArgs.ap_InputEntity as AB_AttachmentEntity);
            }
            return base.am_Select(inputArgs);
        }

        private static AB_Query _GetQueryForAttachments(AB_AttachmentEntity entity)
        {
            AB_Query returnQry = new AB_Query();
            // The attachment type defaults to "Attachment" when it is not given.
            returnQry.am_AddSearchStringWhere(AB_AttachmentEntity.AttachmentTypeProperty, AB_StringSearchTypes.Equals, entity.AttachmentType ?? "Attachment", " ");

            // SystemNumber narrows the query at every scope when it is present.
            if (entity.SystemNumber.HasValue)
            {
                returnQry.am_AddWhereClause(AB_AttachmentEntity.SystemNumberProperty.ap_PropertyName, "=", entity.SystemNumber);
            }

            // APPLICATION 
            if (entity.ApplicationNumber.HasValue)
            {
                // Application scope excludes rows that carry a module number or a file key.
                returnQry.am_AddWhereClause(AB_AttachmentEntity.ApplicationNumberProperty.ap_PropertyName, "=", entity.ApplicationNumber);
                returnQry.am_AddWhereClause(AB_AttachmentEntity.ModuleNumberProperty.ap_PropertyName, "IS", null);
                returnQry.am_AddWhereClause(AB_AttachmentEntity.FileObjectKeyProperty.ap_PropertyName, "IS", null);
            }
            // MODULE ID LOAD
            else if (entity.ModuleNumber.HasValue)
            {
                returnQry.am_AddWhereClause(AB_AttachmentEntity.ApplicationNumberProperty.ap_PropertyName, "IS", null);
                returnQry.am_AddWhereClause(AB_AttachmentEntity.ModuleNumberProperty.ap_PropertyName, "=", entity.ModuleNumber);

                if (!string.IsNullOrWhiteSpace(entity.FileObjectKey))
                {
                    // A non-blank file key is trimmed and compared with the LIKE operator rather
                    // than "=".
                    returnQry.am_AddWhereClause(AB_AttachmentEntity.FileObjectKeyProperty.ap_PropertyName, "LIKE", entity.FileObjectKey.Trim());
                }
                else
                {
                    // A blank file key limits the query to module-level rows that have no file
                    // key.
                    returnQry.am_AddWhereClause(AB_AttachmentEntity.FileObjectKeyProperty.ap_PropertyName, "IS", null);
                }

            }
            // SYSTEM LEVEL
            else
            {
                // System scope requires the application number, module number and file key all to
                // be null.
                returnQry.am_AddWhereClause(AB_AttachmentEntity.ApplicationNumberProperty.ap_PropertyName, "IS", null);
                returnQry.am_AddWhereClause(AB_AttachmentEntity.ModuleNumberProperty.ap_PropertyName, "IS", null);
                returnQry.am_AddWhereClause(AB_AttachmentEntity.FileObjectKeyProperty.ap_PropertyName, "IS", null);
            }

            return returnQry;
        }

        public override AB_FetchReturnArgs am_Fetch(AB_FetchInputArgs fetchInputArgs)
        {
            // Passes straight through to the base fetch.
            return base.am_Fetch(fetchInputArgs);
        }

    }
}
