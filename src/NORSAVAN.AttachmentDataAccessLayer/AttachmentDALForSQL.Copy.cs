/*
 * Reads and writes attachment records on SQL Server or DB2 iSeries by extending the generic SQL
 * business-object base class. The static constructor merges the attachment maps into a shared
 * container once, and each instance points its base at that container through
 * am_SetParentProperties. Insert rejects records scoped to both an application and a module and
 * fills in a default LinkSourceURL. Select rewrites the query for "SubMod" and "GETDOCUMENTS"
 * requests, and ProcessRequest sends "GetAttachmentCount" to a hand-built grouped count query.
 * Every other call falls through to the base class.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;
using System.Reflection;
using System.ServiceModel.Activation;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DALBaseForSQL;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using NORSAVAN.AttachmentDataMaps;
using IBM.Data.DB2.iSeries;
using System.Data.SqlClient;

namespace NORSAVAN.AttachmentDataAccessLayer
{
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class AttachmentDALForSQL : AB_BusinessObjectDALBaseForSQL<AB_AttachmentEntity>, IAttachmentDALServiceContract
    {
        /// <summary>
        /// Shared by all instances; the static constructor fills it before any instance can copy it
        /// into ap_DataMapContainer.
        /// </summary>
        protected static AB_DataMapContainer _DataMapContainer = null;

        protected static AttachmentMaps _AttachmentMaps = new AttachmentMaps();

		static AB_ILogger _Logger = AB_LoggerFactory.am_GetLogger();

        static void RG_StaticInitialize()
        {
            // Runs once, from the static constructor, so the merged maps are built a single time
            // per process.
            _DataMapContainer = AB_BusinessObjectDALBase.am_MergeMaps(_AttachmentMaps, null);
        }

        void RG_SetParentProperties()
        {
            ap_DataMapContainer = _DataMapContainer;
        }

        /// <summary>
        /// Only the "FWAT" view gets extra sorting, first by LinkSourceURL and then by
        /// AttachmentURL, both ascending; any other view is returned unchanged.
        /// </summary>
        protected override AB_SelectInputArgs am_OverRideView(AB_SelectInputArgs inputArgs)
        {
            switch (inputArgs.ap_View)
            {
                case "FWAT":
                    inputArgs.ap_Query.am_AddOrderBy("LinkSourceURL",Sequence.Acsending);
                    inputArgs.ap_Query.am_AddOrderBy("AttachmentURL",Sequence.Acsending);
                    break;
            }
            return inputArgs;
        }

        /// <summary>
        /// The runtime runs this before the first instance is created or any static member is used,
        /// so _DataMapContainer is never null when RG_SetParentProperties reads it.
        /// </summary>
        static AttachmentDALForSQL()
        {
            RG_StaticInitialize();
        }
        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
        }

        /// <summary>
        /// Adds nothing to the base connection parameters.
        /// </summary>
        protected override AB_ConnectionParms am_SetDatabaseParms()
        {
            AB_ConnectionParms connectionParms = base.am_SetDatabaseParms();
            return connectionParms;
        }

		public override AB_InsertReturnArgs am_Insert(AB_InsertInputArgs inputArgs)
		{
			AB_AttachmentEntity entity = (AB_AttachmentEntity)inputArgs.ap_InputEntity;
			// Checked before any URL is built, so a record with both numbers set is never saved.
			if (entity.ApplicationNumber.HasValue && entity.ModuleNumber.HasValue)
				throw new ArgumentException("Can't attach to an Application and Module at the same time");

			// Note: if the HRef is passed in, no construction is done... blatantly default it in for the next few lines based on whatever's least.
			if(string.IsNullOrWhiteSpace(entity.LinkSourceURL))
			{
				// Each part is escaped on its own and joined with "/". For example, SystemNumber
				// 5, ModuleNumber 12 and FileObjectKey "A B" give "obmera:5/module%3A12/A%20B". A
				// null SystemNumber becomes an empty first part, giving "obmera:/...".
				List<string> linkSourceParts = new List<string>();
				linkSourceParts.Add(entity.SystemNumber.ToString());
				if (entity.ApplicationNumber.HasValue)
				{
					linkSourceParts.Add(string.Format("application:{0}", entity.ApplicationNumber));
				}
				else if(entity.ModuleNumber.HasValue)
				{
					linkSourceParts.Add(string.Format("module:{0}", entity.ModuleNumber));
					// FileObjectKey goes into the URL only for module-scoped records. An
					// application-scoped record ignores it.
					if(!string.IsNullOrWhiteSpace(entity.FileObjectKey))
					{
						linkSourceParts.Add(entity.FileObjectKey);
					}
				}

				entity.LinkSourceURL = "obmera:" + String.Join("/", linkSourceParts.Select(pc => Uri.EscapeDataString(pc)).ToArray());
			}

			return base.am_Insert(inputArgs);
		}

		public override AB_ProcessRequestReturnArgs am_ProcessRequest(AB_ProcessRequestInputArgs inputArgs)
		{
			// A null inputArgs, or any other command ID, is handled by the base class.
			if(inputArgs != null)
			{
				switch(inputArgs.ap_CommandID)
				{
					case "GetAttachmentCount":
						// The "as" cast gives null for an entity of another type, and the guard in
						// the called method then returns "ER".
						return _GetAttachmentCountsForUniqueKeys(inputArgs.ap_InputEntity as AB_AttachmentEntity);
				}
			}
			return base.am_ProcessRequest(inputArgs);
		}

		private AB_ProcessRequestReturnArgs<AB_AttachmentEntity> _GetAttachmentCountsForUniqueKeys(AB_AttachmentEntity attEntity)
		{
			
			// Missing inputs produce an "ER" result with a message rather than an exception.
			if(attEntity == null || !attEntity.ModuleNumber.HasValue || attEntity.UniqueKeysToGetAttachmentCount == null)
			{
				string msg = "There was an attempt to get attachments w/o passing required parms: InputEntity, ModuleNumber, UniqueKeysToGetAttachmentCount";
				_Logger.am_WriteLog(GetType().FullName, AB_LogLevel.Debug, "_GetAttachmentCountsForUniqueKeys", "");
				return new AB_ProcessRequestReturnArgs<AB_AttachmentEntity>("ER", new List<AB_Message>() { new AB_Message(msg) }, null, null);
			}

			IDbConnection conn = null;
			IDbCommand comm = null;
			try
			{
				// Connection settings come from the global SQL connection parameters, not from
				// this instance's data map container.
				AB_ConnectionParms dbParms = AB_BusinessObjectDALBaseForSQL<AB_NavigatorItemEntity>.am_CreateConnectionParams(AB_DataPropertyController.am_GetSqlConnectionParams(null));
				ObservableCollection<AB_AttachmentEntity> tempEntity = new ObservableCollection<AB_AttachmentEntity>();

				string selectString = "SELECT COUNT(FWATFLKY), FWATFLKY FROM FWAT where FWATFLKY IN (@UniqueKeys) and FWATMDNO = @ModNum group by FWATFLKY";

				// Each key is trimmed and gets its own numbered placeholder. Three keys turn the
				// IN list into "@UniqueKey0, @UniqueKey1, @UniqueKey2", so key text is never
				// spliced into the SQL.
				List<string> expandedUkeysList = new List<string>();
				List<string> ukeyValues = new List<string>();
				foreach(string uKey in attEntity.UniqueKeysToGetAttachmentCount)
				{
					ukeyValues.Add(uKey.Trim());
					expandedUkeysList.Add("@UniqueKey" + expandedUkeysList.Count.ToString());
				}
				// With no keys the query would read "IN ()", so an empty "OK" result is returned
				// before any connection is created.
				if (expandedUkeysList.Count == 0)
					return new AB_ProcessRequestReturnArgs<AB_AttachmentEntity>("OK", null, new Dictionary<string, AB_ProcessRequestReturnArg>(), null);
				string ukeys = string.Join(", ", expandedUkeysList.ToArray());

				selectString = selectString.Replace("@UniqueKeys", ukeys);

				// Any server type other than SqlServer is treated as DB2 iSeries.
				if (dbParms.DataBaseType == ServerType.SqlServer)
				{
					conn = new SqlConnection(dbParms.am_GetConnectionString());
					comm = new SqlCommand(selectString, (SqlConnection)conn); 
				}
				else
				{
					conn = new iDB2Connection(dbParms.am_GetConnectionString());
					comm = new iDB2Command(selectString, (iDB2Connection)conn);
				}

				// Both lists grew together in the loop above, so index i pairs each placeholder
				// with its own trimmed value.
				for (int i = 0; i < ukeyValues.Count; i++)
				{
					_AddParameter(comm, expandedUkeysList[i], ukeyValues[i]);
				}
				_AddParameter(comm, "@ModNum", attEntity.ModuleNumber.Value);
				
				conn.Open();
				Dictionary<string, AB_ProcessRequestReturnArg> uniqueKeyCounts = new Dictionary<string, AB_ProcessRequestReturnArg>();
				// One row comes back per key that has attachments in the module. Keys with none
				// are missing from the dictionary, not set to zero. If two rows trim to the same
				// key, Add throws and the catch below returns "ER".
				using (IDataReader dr = comm.ExecuteReader())
				{
					while (dr.Read())
					{
						int count = dr.GetInt32(0);
						string key = dr.GetString(1).Trim();
						uniqueKeyCounts.Add(key, new AB_ProcessRequestReturnArg(key, count.ToString()));
					}
				}
				return new AB_ProcessRequestReturnArgs<AB_AttachmentEntity>("OK", null, uniqueKeyCounts, null);
			}
			catch (Exception ex)
			{
				// The message includes the module number and the exception text. The full
				// exception goes to the debug log.
				var error = new AB_ProcessRequestReturnArgs<AB_AttachmentEntity>("ER", new List<AB_Message>() { new AB_Message("Could not get attachment count for module ." + attEntity.ModuleNumber.ToString() + "  Exception: " + ex.Message) }, null, null);
				_Logger.am_WriteLog(GetType().FullName, AB_LogLevel.Debug, "_GetAttachmentCountsForUniqueKey", ex.ToString());
				return error;
			}
			finally
			{
				// Runs on success, on error and after the empty-key return. On that early path
				// both references are still null, so nothing is closed.
				if (conn != null)
				{
					conn.Close();
					conn.Dispose();
				}
				if (comm != null)
					comm.Dispose();
			}
		}

		/// <summary>
		/// Uses the command's own CreateParameter, so the same code builds SqlParameter or
		/// iDB2Parameter objects.
		/// </summary>
		private static void _AddParameter(IDbCommand comm, string name, object value)
		{
			IDbDataParameter param = comm.CreateParameter();
			param.ParameterName = name;
			param.Value = value;
			comm.Parameters.Add(param);
		}

        public override AB_SelectReturnArgs am_Select(AB_SelectInputArgs inputArgs)
        {
            // For "SubMod", any query the caller supplied is replaced by an exact match on module,
            // system and trimmed FileObjectKey. If any of the three is missing, the request is
            // logged with the user ID and answered with zero rows and "ER".
            if((inputArgs.ap_MiscellaneousInput == "SubMod") && (inputArgs.ap_InputEntity != null))
            {
                AB_AttachmentEntity submodRequest = (inputArgs.ap_InputEntity as AB_AttachmentEntity);
                if (submodRequest.ModuleNumber.HasValue && submodRequest.SystemNumber.HasValue && !String.IsNullOrWhiteSpace(submodRequest.FileObjectKey))
                {
                    AB_Query query = new AB_Query();
                    query.am_AddWhereClause(AB_AttachmentEntity.ModuleNumberProperty.ap_PropertyName, "=", submodRequest.ModuleNumber);
                    query.am_AddWhereClause(AB_AttachmentEntity.SystemNumberProperty.ap_PropertyName, "=", submodRequest.SystemNumber);
                    query.am_AddWhereClause(AB_AttachmentEntity.FileObjectKeyProperty.ap_PropertyName, "=", submodRequest.FileObjectKey.Trim());
                    inputArgs.ap_Query = query;
                }
                else
                {
                    string error = "There was a request to load an attachment sub-module but ModuleNumber, SystemNumber, or FileObjectKey was not passed in";
                    _Logger.am_WriteLog(GetType().FullName, AB_LogLevel.Debug, "am_Select - SubMod", error + "  User:  " + (inputArgs.ap_UserID ?? "Unknown"));
                    return new AB_SelectReturnArgs<AB_AttachmentEntity>(0, "ER", false, false, null, null) { ap_Messages = new List<AB_Message> { new AB_Message(error) } };
                }
            }
            // For "GETDOCUMENTS", the caller's query is likewise replaced by the scope filter
            // built from the input entity.
            if ((inputArgs.ap_MiscellaneousInput == "GETDOCUMENTS"))
            {
                inputArgs.ap_Query = _GetQueryForAttachments(inputArgs.ap_InputEntity as AB_AttachmentEntity);
            }
            return base.am_Select(inputArgs);
        }

        /// <summary>
        /// Always filters on attachment type, which defaults to "Attachment". Scope is chosen in
        /// order: application, then module, then general. Every scope level that is not in use must
        /// be NULL, so each scope returns only its own records and never those of a narrower one.
        /// </summary>
        private static AB_Query _GetQueryForAttachments(AB_AttachmentEntity entity)
        {
            AB_Query query = new AB_Query();
            
            //Always Filter By Default Attachment Type -
            query.am_AddSearchStringWhere(AB_AttachmentEntity.AttachmentTypeProperty, AB_StringSearchTypes.Equals, entity.AttachmentType ?? "Attachment", " ");

            if (entity.SystemNumber.HasValue)
                query.am_AddWhereClause(AB_AttachmentEntity.SystemNumberProperty.ap_PropertyName, "=", entity.SystemNumber);
            
            //ApplicationNumber 
            if (entity.ApplicationNumber.HasValue)
            {
                query.am_AddWhereClause(AB_AttachmentEntity.ApplicationNumberProperty.ap_PropertyName, "=", entity.ApplicationNumber);
                // Application scope excludes records tied to a module or file key.
                query.am_AddWhereClause(AB_AttachmentEntity.ModuleNumberProperty.ap_PropertyName, "IS", null);
                query.am_AddWhereClause(AB_AttachmentEntity.FileObjectKeyProperty.ap_PropertyName, "IS", null);
            }
            //Module No.
            else if (entity.ModuleNumber.HasValue)
            {
                query.am_AddWhereClause(AB_AttachmentEntity.ApplicationNumberProperty.ap_PropertyName, "IS", null);
                query.am_AddWhereClause(AB_AttachmentEntity.ModuleNumberProperty.ap_PropertyName, "=", entity.ModuleNumber);
                if (!String.IsNullOrWhiteSpace(entity.FileObjectKey))
                {
                    // A file key is compared with LIKE instead of "="; without a key, only the
                    // module's own records, with a NULL key, match.
                    query.am_AddWhereClause(AB_AttachmentEntity.FileObjectKeyProperty.ap_PropertyName, "LIKE", entity.FileObjectKey.Trim());
                }
                else
                {
                    query.am_AddWhereClause(AB_AttachmentEntity.FileObjectKeyProperty.ap_PropertyName, "IS", null);
                }
            }
            //GENERAL
            else
            {
                // With no application and no module, only system-wide records match.
                query.am_AddWhereClause(AB_AttachmentEntity.ApplicationNumberProperty.ap_PropertyName, "IS", null);
                query.am_AddWhereClause(AB_AttachmentEntity.ModuleNumberProperty.ap_PropertyName, "IS", null);
                query.am_AddWhereClause(AB_AttachmentEntity.FileObjectKeyProperty.ap_PropertyName, "IS", null);
            }

            return query;
        }

        /// <summary>
        /// Adds nothing to the base fetch.
        /// </summary>
        public override AB_FetchReturnArgs am_Fetch(AB_FetchInputArgs fetchInputArgs)
        {
            return base.am_Fetch(fetchInputArgs);
        }
        
      
    }
}
