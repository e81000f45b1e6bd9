/*
 * Reads spooled file detail text from an IBM i database through two stored procedures and hands it
 * to callers one page at a time. am_Select either reloads the rows left over from an earlier call,
 * using a token in ap_UserState, or fetches fresh rows. It returns the first page and writes any
 * remaining rows to a JSON cache file named by a GUID. The returned token "guid|count" lets the
 * next call resume, and the cache file is deleted once no rows remain. A static constructor builds
 * the data map container that every instance hands to the base class through
 * am_SetParentProperties.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Linq;
using System.Runtime.Serialization.Json;
using System.Text.RegularExpressions;
using System.Collections.ObjectModel;
using IBM.Data.DB2.iSeries;

using NORSAVAN.SpooledFileDetailDataMaps;
using NORSAVAN.SpooledFileDetailDataEntity;
using OBMERA.Core.NORSAVAN.DALBaseForSQL;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;

namespace NORSAVAN.SpooledFileDetailDataAccessLayer
{
    [AspNetCompatibilityRequirements(RequirementsMode =AspNetCompatibilityRequirementsMode.Allowed)]
    public class SpooledFileDetailDALForSQL : AB_BusinessObjectDALBaseForSQL<SpooledFileDetailEntity>, ISpooledFileDetailDALServiceContract
    {
        /// <summary>
        /// Shared by all instances; created first in the static constructor so any later failure
        /// can be logged.
        /// </summary>
        private static AB_ILogger logger;

        /// <summary>
        /// Built once from the merged maps and assigned to each instance's ap_DataMapContainer.
        /// </summary>
        protected static AB_DataMapContainer _DataMapContainer;

        protected static SpooledFileDetailMaps _SpooledFileDetailMaps;

        private static void RG_StaticInitialize()
        {
            // Must run after _SpooledFileDetailMaps is assigned, which the static constructor
            // guarantees by calling this last.
            _DataMapContainer = AB_BusinessObjectDALBase.am_MergeMaps(_SpooledFileDetailMaps, null);
        }

        private void RG_SetParentProperties()
        {
            ap_DataMapContainer = _DataMapContainer;
        }

        /// <summary>
        /// Returns the input arguments unchanged for every view, including "FWSD".
        /// </summary>
        protected override AB_SelectInputArgs am_OverRideView(AB_SelectInputArgs inputArgs)
        {
            switch (inputArgs.ap_View)
            {
                case "FWSD":
                    break;

            }

            return inputArgs;
        }


        /// <summary>
        /// Order matters here: the logger comes first, then the maps, then the merge that reads
        /// those maps.
        /// </summary>
        static SpooledFileDetailDALForSQL()
        {
            logger = AB_LoggerFactory.am_GetLogger();

            _SpooledFileDetailMaps = new SpooledFileDetailMaps();

            RG_StaticInitialize();

        }

        protected override void am_SetParentProperties()
        {

            RG_SetParentProperties();

        }

        protected override AB_ConnectionParms am_SetDatabaseParms()
        {
            return base.am_SetDatabaseParms();

        }

        /// <summary>
        /// Read all / keyed rows matching criteria
        /// </summary>
        /// <param name="InputArgs">Parameters containing search criteria</param>
        /// <returns></returns>
        public override AB_SelectReturnArgs am_Select(AB_SelectInputArgs InputArgs)
        {
            AB_SelectReturnArgs retargs;
            try
            {
                string guid = string.Empty;
                int skipRecords = 0;

                // Paging
                int numberOfRecords = InputArgs.ap_RecordsPerRequest ?? 25;

                // The token has the form "guid|count". For example, "ab12|25" resumes cache ab12
                // with 25 rows already delivered, and a token without '|' leaves the count at 0. A
                // non-numeric count makes int.Parse throw, which ends in the "ER" result below.
                if (InputArgs.ap_UserState != null)
                {
                    string[] parts = InputArgs.ap_UserState.ToString().Split(new[] { '|' });
                    guid = parts[0];
                    if (parts.Length > 1)
                    {
                        skipRecords = int.Parse(parts[1]);
                    }
                }

                ObservableCollection<SpooledFileDetailEntity> items = null;

                // A missing or unreadable cache makes _GetDataStream return null. The rows are
                // then fetched fresh from the start, while skipRecords keeps the count parsed from
                // the token.
                if (!string.IsNullOrEmpty(guid))
                {
                    items = _GetDataStream(guid);
                }

                if (items == null)
                {
                    items = _FetchData(InputArgs);

                    // A new GUID is made only when rows will be left over. A GUID from a resumed
                    // call is reused, so its cache file is overwritten in place.
                    if (items.Count > numberOfRecords)
                    {
                        guid = Guid.NewGuid().ToString("N");
                    }
                }


                ObservableCollection<SpooledFileDetailEntity> itemSet = new ObservableCollection<SpooledFileDetailEntity>();
                foreach (var item in items.Take(numberOfRecords).ToList())
                {
                    itemSet.Add(item);
                }

                // skipRecords is the running total of rows delivered. With 60 rows and the default
                // page of 25, call one returns 25, caches 35 and sends "g|25". Call two returns
                // 25, caches 10 and sends "g|50". Call three returns 10, reaches 60 and deletes
                // the cache.
                skipRecords += itemSet.Count;
                retargs = new AB_SelectReturnArgs<SpooledFileDetailEntity>(skipRecords, "OK", false, false, "OK", itemSet);

                am_SetCommonReturnArgsProperties(retargs);

                if (items.Count > numberOfRecords)
                {

                    // Only the rows after this page are written, so the next call starts its page
                    // at the first undelivered row.
                    _Serialize(items.Skip(numberOfRecords), guid);
                    retargs.ap_UserState = guid + "|" + skipRecords.ToString();
                    retargs.ap_CompletionStatus = "LP"; // LP = OK_ReturningLessOrMorePages
                }
                else
                {
                    // Runs when this page holds the last rows, removing the cache left by earlier
                    // pages of the same token.
                    _DeleteCacheFile(guid);
                }
            }
            catch (Exception exp)
            {

                // Any exception lands here, whether from parsing the token, fetching, or writing
                // the cache. The caller gets an empty "ER" result with a generic message, and the
                // exception is not logged at this point.
                retargs = new AB_SelectReturnArgs<SpooledFileDetailEntity>(0, "ER", false, false, "ER", new ObservableCollection<SpooledFileDetailEntity>());
                if (retargs.ap_Messages == null)
                {
                    retargs.ap_Messages = new List<AB_Message>();
                }
                retargs.ap_Messages.Add(new AB_Message("Could not retrieve data."));
            }
            return retargs;
        }


        #region Helper

        /// <summary>
        /// Runs A4DNSPLDTR with five fixed-length character parameters taken from the search
        /// entity. It then reuses the same open connection and command to call A4DNSELECTFWSD,
        /// turning each returned row into one entity.
        /// </summary>
        private ObservableCollection<SpooledFileDetailEntity> _FetchData(AB_SelectInputArgs InputArgs)
        {

            // The caller must supply a SpooledFileDetailEntity. Any other type leaves this null,
            // and the parameter assignments below then throw, which ends in the "ER" result in
            // am_Select.
            var searchEntity = InputArgs.ap_InputEntity as SpooledFileDetailEntity;
            var entities = new ObservableCollection<SpooledFileDetailEntity>();

            var connectionString = _GetSpooledFilesConnectionString(InputArgs);

            // An empty connection string yields an empty list, so am_Select returns an empty "OK"
            // page instead of an error.
            if (string.IsNullOrEmpty(connectionString)) return entities;

            using (var spooledFilesConnection = new iDB2Connection(connectionString))
            using (var sqlCommand = new iDB2Command("A4DNSPLDTR", spooledFilesConnection)
            {
                CommandType = CommandType.StoredProcedure,
                Parameters =
                        {
                            {"JBFILE", iDB2DbType.iDB2Char, 10 },
                            {"JBNO", iDB2DbType.iDB2Char, 6 },
                            {"JBUSER", iDB2DbType.iDB2Char, 10 },
                            {"JBNAME", iDB2DbType.iDB2Char, 10 },
                            {"SPLFNO", iDB2DbType.iDB2Char, 4 }
                        }
            })
            {
                ((System.Data.Common.DbParameter)sqlCommand.Parameters["JBFILE"]).Value = searchEntity.Spooledfilename;
                ((System.Data.Common.DbParameter)sqlCommand.Parameters["JBNO"]).Value = searchEntity.JobNumber;
                ((System.Data.Common.DbParameter)sqlCommand.Parameters["JBUSER"]).Value = searchEntity.UserName;
                ((System.Data.Common.DbParameter)sqlCommand.Parameters["JBNAME"]).Value = searchEntity.JobName;
                ((System.Data.Common.DbParameter)sqlCommand.Parameters["SPLFNO"]).Value = searchEntity.Spooledfilenumber;


                spooledFilesConnection.Open();


                sqlCommand.ExecuteNonQuery();


                // Parameters are cleared because the second procedure is called with none.
                sqlCommand.CommandText = "A4DNSELECTFWSD";

                sqlCommand.Parameters.Clear();

                using (var dr = sqlCommand.ExecuteReader())
                while (dr.Read())
                {
                    var entity = new SpooledFileDetailEntity();
                    // A null text column still adds an entity with its text unset, so the number
                    // of returned lines is kept.
                    if (!dr.IsDBNull(0))
                    {
                        entity.Spooledfiledtext = dr.GetString(0);
                    }
                    entities.Add(entity);
                }

                spooledFilesConnection.Close();
                return entities;
            }
        }

        /// <summary>
        /// When the "SpooledFileConnection" setting names a connection, its parameters are used,
        /// and a missing user ID or password is filled from the request. Otherwise the instance's
        /// own connection parameters are borrowed with the request's credentials. Errors are logged
        /// and rethrown.
        /// </summary>
        private string _GetSpooledFilesConnectionString(AB_InputArgsBase inArgs)
        {
            string connectionString = "";
            try
            {
                string spooledFileConnectionName = AB_DataPropertyController.am_GetConfigurationValue("SpooledFileConnection");
                if (!string.IsNullOrWhiteSpace(spooledFileConnectionName))
                {
                    List<AB_ConnectionParam> spooledFileConnectionParams = AB_DataPropertyController.am_GetSqlConnectionParams(spooledFileConnectionName);
                    // If the named connection has no parameters, the empty string is returned and
                    // _FetchData yields no rows.
                    if (spooledFileConnectionParams != null && spooledFileConnectionParams.Count > 0)
                    {
                        AB_ConnectionParms spooledFileParams = SpooledFileDetailDALForSQL.am_CreateConnectionParams(spooledFileConnectionParams);

                        // While unlikely, I can see a situation where the service might not be able to supply the connection credentials,
                        // so it is possible to override with the current user id/pas from the entity.
                        if (string.IsNullOrEmpty(spooledFileParams.UserID))
                        {
                            spooledFileParams.UserID = inArgs.ap_UserID;
                        }

                        if (string.IsNullOrEmpty(spooledFileParams.Password))
                        {
                            spooledFileParams.Password = inArgs.ap_Password;
                        }

                        connectionString = spooledFileParams.am_GetConnectionString();
                    }
                }
                else
                {
                    //Save values and remove Library link which references Masterfile to avoid obtaining wrong data.
                    string sUserId = this.ap_ConnectionParms.UserID;
                    string sPassword = this.ap_ConnectionParms.Password;
                    string sCollection = this.ap_ConnectionParms.Collection;

                    // These writes change the instance's shared connection parameters, so the
                    // three saved values are put back right after the string is built.
                    this.ap_ConnectionParms.UserID = inArgs.ap_UserID;
                    this.ap_ConnectionParms.Password = inArgs.ap_Password;
                    this.ap_ConnectionParms.Collection = "";

                    connectionString = this.ap_ConnectionParms.am_GetConnectionString();
                    this.ap_ConnectionParms.UserID = sUserId;
                    this.ap_ConnectionParms.Password = sPassword;
                    this.ap_ConnectionParms.Collection = sCollection;
                }
            }
            catch (Exception exp)
            {
                logger.am_WriteLog("SpooledFileList", AB_LogLevel.Error, "_FetchData", exp.ToString());
                throw;
            }
            return connectionString;
        }


        #endregion


        #region helper for local serialization technique

        /// <summary>
        /// The folder comes from the "SpooledFileCacheLocation" setting, else the TEMP environment
        /// variable, else a fixed folder, and a trailing backslash is added if absent. For example,
        /// "D:\cache" with guid "abc" gives "D:\cache\abc.datacache".
        /// </summary>
        private string _GetCacheFileName(string guid)
        {
            string cacheLocation = AB_DataPropertyController.am_GetConfigurationValue("SpooledFileCacheLocation");
            if (string.IsNullOrEmpty(cacheLocation))
            {
                try
                {
                    cacheLocation = Environment.GetEnvironmentVariable("TEMP"); ;
                }
                catch (Exception) { }
                if (string.IsNullOrEmpty(cacheLocation))
                {

                    cacheLocation = @"C:\temp\SpooledFiles\";
                }
            }
            if (!cacheLocation.EndsWith(@"\"))
            {
                cacheLocation += @"\";
            }

            return cacheLocation + _StripInvalidChars(guid) + ".datacache";
        }

        /// <summary>
        /// Failures are logged but not thrown, so a page that is already built is still returned.
        /// </summary>
        private void _DeleteCacheFile(string guid)
        {
            string fileName = _GetCacheFileName(guid);

            try
            {
                if (System.IO.File.Exists(fileName))
                {
                    System.IO.File.Delete(fileName);
                }
            }
            catch (Exception exp)
            {
                logger.am_WriteLog("Unknown", AB_LogLevel.Error, "_DeleteCacheFile", string.Format("Error occurred deleting cache file : {0}", exp));
            }
        }

        /// <summary>
        /// FileMode.Create replaces any existing file for this guid. The lazy Skip sequence is
        /// enumerated here during the write. Errors are rethrown so am_Select reports "ER" instead
        /// of sending a token with no cache behind it.
        /// </summary>
        private void _Serialize(IEnumerable<SpooledFileDetailEntity> list, string guid)
        {
            try
            {
                using (var fs = new System.IO.FileStream(_GetCacheFileName(guid), System.IO.FileMode.Create))
                {
                    var json = new DataContractJsonSerializer(typeof(IEnumerable<SpooledFileDetailEntity>));
                    json.WriteObject(fs, list);
                }
            }
            catch (Exception exp)
            {
                logger.am_WriteLog("Unknown", AB_LogLevel.Error, "_Serialize", string.Format("Error occurred serializing cache : {0}", exp));
                throw;
            }
        }

        /// <summary>
        /// Removes every character that is invalid in a file name or path, so a token from the
        /// caller that contains separators becomes a plain name. For example, "..\x" becomes "..x".
        /// </summary>
        private string _StripInvalidChars(string fileName)
        {
            string invalid = new string(System.IO.Path.GetInvalidFileNameChars()) +
                  new string(System.IO.Path.GetInvalidPathChars());

            var replace = new Regex(string.Format(@"[{0}]", Regex.Escape(invalid)));
            return replace.Replace(fileName, "");
        }

        /// <summary>
        /// Returns null when the file is missing or cannot be read. Read errors are logged, not
        /// thrown, so the caller can fall back to a fresh fetch.
        /// </summary>
        private IEnumerable<SpooledFileDetailEntity> _Deserialize(string guid)
        {
            IEnumerable<SpooledFileDetailEntity> entities = null;
            var cacheFileName = _GetCacheFileName(guid);
            try
            {
                if (!System.IO.File.Exists(cacheFileName)) return null;

                using (var fs = new System.IO.FileStream(cacheFileName, System.IO.FileMode.Open,
                    System.IO.FileAccess.Read))
                {
                    var json = new DataContractJsonSerializer(typeof(IEnumerable<SpooledFileDetailEntity>));
                    entities = json.ReadObject(fs) as IEnumerable<SpooledFileDetailEntity>;
                }
            }
            catch (Exception exp)
            {
                logger.am_WriteLog("Unknown", AB_LogLevel.Error, "_Deserialize", string.Format("Error occurred serializing cache : {0}", exp));
            }
            return entities;
        }


        /// <summary>
        /// Copies the cached rows into an ObservableCollection so they can be paged like fetched
        /// rows. A null return tells am_Select to query the database again.
        /// </summary>
        private ObservableCollection<SpooledFileDetailEntity> _GetDataStream(string guid)
        {
            try
            {
                var entities = new ObservableCollection<SpooledFileDetailEntity>();
                var items = _Deserialize(guid);
                if (items == null) return null;
                foreach (var item in items)
                {
                    entities.Add(item);
                }
                return entities;
            }
            catch (Exception exp)
            {
                logger.am_WriteLog("Unknown", AB_LogLevel.Error, "_GetDataStream", string.Format("Error occurred getting data stream : {0}", exp));
            }
            return null;
        }

        #endregion
    }
}
