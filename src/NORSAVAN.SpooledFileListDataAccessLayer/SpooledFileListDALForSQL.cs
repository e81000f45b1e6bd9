/*
 * Lists spooled files and acts on them over an IBM i database connection. am_Select pages the
 * result of a stored-procedure query. The first call fetches every row, returns one page and
 * writes the remaining rows to a JSON cache file; the cache key and a running row count go back to
 * the caller in the user state. Later calls read that file instead of querying again, and the call
 * that returns the last page deletes it. am_ProcessRequest either builds a CL command from the
 * selected entity's fields and runs it through QCMDEXC, or returns the printer list, reloading it
 * first when asked to or when it is empty. _FetchData, _FetchPrinters and CallAS400Command all get
 * their connection string from _GetSpooledFilesConnectionString.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;

using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.DALBaseForSQL;

using NORSAVAN.SpooledFileListDataEntity;
using NORSAVAN.SpooledFileListDataMaps;
using IBM.Data.DB2.iSeries;
using System.ServiceModel.Activation;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Runtime.Serialization.Json;
using System.Collections;
using System.IO;
using System.Text.RegularExpressions;

namespace NORSAVAN.SpooledFileListDataAccessLayer
{
    /// <summary>
    /// Data-access class for SpooledFileListEntity. The attribute lets the service run whether or
    /// not ASP.NET compatibility mode is enabled.
    /// </summary>
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class SpooledFileListDALForSQL : AB_BusinessObjectDALBaseForSQL<SpooledFileListEntity>, ISpooledFileListDALServiceContract
    {
        private static AB_ILogger logger = AB_LoggerFactory.am_GetLogger();
        /// <summary>
        /// Built once by the static constructor and shared by every instance. Each instance points
        /// its ap_DataMapContainer at this same object, so changing it affects all instances.
        /// </summary>
        protected static AB_DataMapContainer _DataMapContainer;
        protected static SpooledFileListMaps _SpooledFileListMaps;

        /// <summary>
        /// Merges the spooled-file maps with nothing else into one container. It reads
        /// _SpooledFileListMaps, so that field must be assigned before this runs.
        /// </summary>
        private static void RG_StaticInitialize()
        {
            _DataMapContainer = AB_BusinessObjectDALBase.am_MergeMaps(_SpooledFileListMaps, null);
        }

        /// <summary>
        /// Hands the shared static container to this instance. It is called through
        /// am_SetParentProperties.
        /// </summary>
        private void RG_SetParentProperties()
        {
            this.ap_DataMapContainer = _DataMapContainer;
        }

        /// <summary>
        /// Every view, "FWSH" included, passes through unchanged; the switch has no effect yet.
        /// </summary>
        protected override AB_SelectInputArgs am_OverRideView(AB_SelectInputArgs inputArgs)
        {
            string view = inputArgs.ap_View;
            switch (view)
            {
                case "FWSH":
                    break;
            }
            return inputArgs;
        }

        /// <summary>
        /// Creates the maps first and then merges them, because RG_StaticInitialize depends on
        /// _SpooledFileListMaps. The logger field initializer has already run by this point.
        /// </summary>
        static SpooledFileListDALForSQL()
        {
            _SpooledFileListMaps = new SpooledFileListMaps();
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
        /// Returns one page per call. For example, with 60 rows and 25 per request: the first call
        /// returns 25 rows, caches 35 and sets the state to "key|25". The second call reads the 35
        /// cached rows, returns 25, caches 10 and sets "key|50". The third call returns the last 10
        /// rows with a count of 60 and deletes the cache file.
        /// </summary>
        public override AB_SelectReturnArgs am_Select(AB_SelectInputArgs InputArgs)
        {
            AB_SelectReturnArgs<SpooledFileListEntity> oReturnArgs;

            try
            {
                var guid = string.Empty;
                // When the caller gives no page size, 25 rows are returned per call.
                var recordsPerRequest = InputArgs.ap_RecordsPerRequest ?? 25;
                var customerSofar = 0;
                // The user state carries "cacheKey|rowsReturnedSoFar". The count part is optional,
                // and int.Parse throws on a non-numeric count, which lands in the catch below.
                if (InputArgs.ap_UserState != null)
                {
                    var split = InputArgs.ap_UserState.ToString().Split('|');
                    guid = split[0];

                    if (split.Length > 1)
                    {
                        customerSofar = int.Parse(split[1]);
                    }
                }

                ObservableCollection<SpooledFileListEntity> data = null;

                if (!string.IsNullOrEmpty(guid))
                {
                    data = _GetDataStream(guid);
                }
                // No cache key, or a cache file that is missing or unreadable, means the full list
                // is queried again from the database.
                if (data == null)
                {
                    data = _FetchData(InputArgs as AB_SelectInputArgs<SpooledFileListEntity>);

                    // A cache key is only needed when rows will remain after this page. A fresh
                    // key replaces whatever key came in.
                    if (data.Count > recordsPerRequest)
                    {
                        guid = Guid.NewGuid().ToString("N");
                    }
                }

                var subSet = new ObservableCollection<SpooledFileListEntity>();
                var take = data.Take(recordsPerRequest).ToList();

                foreach (var spooledFileListEntity in take)
                {
                    subSet.Add(spooledFileListEntity);
                }

                // The first argument of the return object is the total number of rows returned
                // across all calls so far, not just the size of this page.
                customerSofar += take.Count;
                oReturnArgs = new AB_SelectReturnArgs<SpooledFileListEntity>(customerSofar, "OK", false, false, "OK", subSet);

                am_SetCommonReturnArgsProperties(oReturnArgs);

                // Rows remain after this page. They are written to the cache file, overwriting its
                // previous contents, and the key and running count are sent back so the next call
                // can continue from there.
                if (data.Count > recordsPerRequest)
                {
                    _Serialize(data.Skip(recordsPerRequest), guid);

                    oReturnArgs.ap_UserState = guid + "|" + customerSofar;
                    oReturnArgs.ap_CompletionStatus = ENU_CompletionStatus.LP.ToString();
                }
                else
                {
                    // This was the last page, so the cache file for this key is removed.
                    _DeleteCacheFile(guid);
                }
            }
            catch (Exception ex)
            {
                // Any failure while paging, including a cache write error rethrown by _Serialize,
                // produces an empty error result. That result carries a generic message plus the
                // full exception text, and the error is also logged.
                oReturnArgs = new AB_SelectReturnArgs<SpooledFileListEntity>(0, ENU_LongCompletionStatus.ER.ToString(), false, false, ENU_CompletionStatus.ER.ToString(), new ObservableCollection<SpooledFileListEntity>());
                if (oReturnArgs.ap_Messages == null) oReturnArgs.ap_Messages = new List<AB_Message>();
                oReturnArgs.ap_Messages.Add(new AB_Message("Could not retrieve data."));
                oReturnArgs.ap_Messages.Add(new AB_Message(ex.ToString()));

                logger.am_WriteLog("SpooledFileList", AB_LogLevel.Error, "am_Select", ex.ToString());
            }

            return oReturnArgs;
        }

        /// <summary>
        /// Runs two database procedures in sequence on one open connection and maps each row of the
        /// second one's result set to an entity.
        /// </summary>
        private ObservableCollection<SpooledFileListEntity> _FetchData(AB_SelectInputArgs<SpooledFileListEntity> inArgs)
        {
            var rtn = new ObservableCollection<SpooledFileListEntity>();

            var connStr = _GetSpooledFilesConnectionString(inArgs);
            // Without a connection string, no query runs and an empty list is returned. am_Select
            // then returns an empty page.
            if (string.IsNullOrEmpty(connStr))
            {
                return rtn;
            }

            using (var con = new iDB2Connection(connStr))
            using (var cmd = new iDB2Command("A4DNSPLFHR", con))
            {
            cmd.CommandType = CommandType.StoredProcedure;

            // Blank selection values fall back to the special values "*CURRENT" (user) and "*ALL"
            // (form type and user data). Given values are upper-cased before they are passed.
            var spooledFileUser = !string.IsNullOrEmpty(inArgs.EntityWithSelectionParams.UserName) ? inArgs.EntityWithSelectionParams.UserName.ToUpperInvariant() : "*CURRENT";
            var formType = !string.IsNullOrEmpty(inArgs.EntityWithSelectionParams.FormType) ? inArgs.EntityWithSelectionParams.FormType.ToUpperInvariant() : "*ALL";
            var userData = !string.IsNullOrEmpty(inArgs.EntityWithSelectionParams.Userspecificdata) ? inArgs.EntityWithSelectionParams.Userspecificdata.ToUpperInvariant() : "*ALL";
            
            cmd.Parameters.AddWithValue("SPOOLFILEUSER", spooledFileUser);
            cmd.Parameters.AddWithValue("FORMTYPE", formType);
            cmd.Parameters.AddWithValue("USERDATA", userData);

            // The first procedure runs without reading results. The second procedure runs
            // afterwards on the same connection, and its rows are read below.
            con.Open();
            cmd.ExecuteNonQuery();
            // The parameters are cleared so the second procedure is called with none of the first
            // call's parameters.
            cmd.Parameters.Clear();
            cmd.CommandText = "A4DNSELECTFWSH";


            using (var rdr = cmd.ExecuteReader())
            while (rdr.Read())
            {
                // Columns 0 to 4 are read without null checks, so a null in any of them throws and
                // fails the whole select.
                var ent=new SpooledFileListEntity()
                              {
                                  JobName = rdr.GetString(0)
                                  , UserName = rdr.GetString(1)
                                  , JobNumber = rdr.GetString(2)
                                  , Spooledfilename = rdr.GetString(3)
                                  , Spooledfilenumber = rdr.GetiDB2Integer(4).Value

                              };


                #region nullable

                if (!rdr.IsDBNull(5))
                {
                    ent.Spooledfilestatus = rdr.GetString(5);
                }
                if (!rdr.IsDBNull(6))
                {
                    // The number is padded to seven digits, and the leading digit selects the
                    // century. For example, 1240315 becomes "1240315", then "240315", then
                    // "20240315", which is 15 March 2024. A value of 990101 becomes "0990101",
                    // then "19990101".
                    var intber = rdr.GetiDB2Decimal(6).Value;
                    var value = intber.ToString("0000000");
                    if (value.StartsWith("1"))
                    {
                        value = value.Remove(0, 1);
                        value = value.Insert(0, "20"); //format won't handle this..no millennium yet
                    }
                    else
                    {
                        value = value.Remove(0, 1);
                        value = value.Insert(0, "19");

                    }
                    ent.Datefilewasopenedcreated = DateTime.ParseExact(value, "yyyyMMdd",CultureInfo.InvariantCulture, DateTimeStyles.None);
                   
                }
                if (!rdr.IsDBNull(7))
                {
                    // Expects six digits in hours, minutes and seconds; for example, "143005"
                    // becomes 14:30:05. Text in any other shape throws.
                    ent.Timefilewasopenedcreated = TimeSpan.ParseExact(rdr.GetString(7), "hhmmss", CultureInfo.InvariantCulture);
                }
                if (!rdr.IsDBNull(8))
                {
                    ent.Spooledfileschedule = rdr.GetString(8);
                }
                if (!rdr.IsDBNull(9))
                {
                    ent.Spooledfilesystemname = rdr.GetString(9);
                }
                if (!rdr.IsDBNull(10))
                {
                    ent.Userspecificdata = rdr.GetString(10);
                }
                if (!rdr.IsDBNull(11))
                {
                    ent.FormType = rdr.GetString(11);
                }
                if (!rdr.IsDBNull(12))
                {
                    ent.Outputqueuename = rdr.GetString(12);
                }
                if (!rdr.IsDBNull(13))
                {
                    ent.Outputqueuelibraryname = rdr.GetString(13);
                }
                if (!rdr.IsDBNull(14))
                {
                    ent.Auxilarystoragepool = rdr.GetiDB2Integer(14).Value;
                }
                if (!rdr.IsDBNull(15))
                {
                    ent.Sizeofspooledfile = rdr.GetiDB2Integer(15).Value;
                }
                if (!rdr.IsDBNull(16))
                {
                    ent.Spooledfilesizemultiplier = rdr.GetiDB2Integer(16).Value;
                }
                if (!rdr.IsDBNull(17))
                {
                    ent.Totalpages = rdr.GetiDB2Integer(17).Value;
                }
                if (!rdr.IsDBNull(18))
                {
                    ent.Copieslefttoproduce = rdr.GetiDB2Integer(18).Value;
                }
                if (!rdr.IsDBNull(19))
                {
                    ent.Priority= rdr.GetString(19);
                }


                if (!rdr.IsDBNull(21))
                {
                    ent.Internetprintprotocoljobidentifier = rdr.GetiDB2Integer(21).Value;
                }

                if (!rdr.IsDBNull(22))
                {
                    ent.PrinterDeviceType = rdr.GetString(22);
                }

                if (!rdr.IsDBNull(23))
                {
                    ent.SaveFile = rdr.GetString(23);
                }

                #endregion

                rtn.Add(ent);
            }
            con.Close();
            }
            return rtn;
        }
       
        /// <summary>
        /// Prefers the named connection from the "SpooledFileConnection" setting. If that setting
        /// is blank, it uses the base class connection parameters. The caller's user ID and
        /// password fill in any credentials that are missing.
        /// </summary>
        private string _GetSpooledFilesConnectionString(AB_InputArgsBase inArgs)
        {
            var connStr = "";

            try
            {
                var spoolConnParm = AB_DataPropertyController.am_GetConfigurationValue("SpooledFileConnection");

                if (!string.IsNullOrWhiteSpace(spoolConnParm))
                {
                    var conns = AB_DataPropertyController.am_GetSqlConnectionParams(spoolConnParm);

                    if (conns != null && conns.Count > 0)
                    {
                        var connParms = am_CreateConnectionParams(conns);

                        // Credentials set in the configured connection take precedence; the
                        // request's credentials are used only when those are empty.
                        if (string.IsNullOrEmpty(connParms.UserID))
                            connParms.UserID = inArgs.ap_UserID;

                        if (string.IsNullOrEmpty(connParms.Password))
                            connParms.Password = inArgs.ap_Password;

                        connStr = connParms.am_GetConnectionString();

                    }
                }
                else
                {
                    // The shared base parameters are changed only long enough to build the string
                    // and are then restored. Without the restore, later calls on this instance
                    // would keep the request's credentials and an empty collection.
                    var orgUserName = ap_ConnectionParms.UserID;
                    var orgPassWord = ap_ConnectionParms.Password;
                    var orgCollection = ap_ConnectionParms.Collection;

                    ap_ConnectionParms.UserID = inArgs.ap_UserID;
                    ap_ConnectionParms.Password = inArgs.ap_Password;
                    ap_ConnectionParms.Collection = "";

                    connStr = ap_ConnectionParms.am_GetConnectionString();

                    ap_ConnectionParms.UserID = orgUserName;
                    ap_ConnectionParms.Password = orgPassWord;
                    ap_ConnectionParms.Collection = orgCollection;
                }

            }
            catch (Exception ex)
            {
                // On any error, an empty string is returned and logged. _FetchData then returns no
                // rows, while _FetchPrinters and CallAS400Command throw.
                logger.am_WriteLog("SpooledFileList", AB_LogLevel.Error, "_FetchData", ex.ToString());
            }

            return connStr;
        }

        /// <summary>
        /// Builds the cache path from configuration. For example, a location of "D:\cache" and key
        /// "ab12" give "D:\cache\ab12.datacache". A configured location gets a trailing backslash
        /// if it lacks one.
        /// </summary>
        private string _GetCacheFileName(string guid)
        {
            var cacheLocation = AB_DataPropertyController.am_GetConfigurationValue("SpooledFileCacheLocation");
            if (string.IsNullOrEmpty(cacheLocation))
            {
                cacheLocation = "C:\\temp\\SpooledFiles\\";
            }
            else
            {
                if (!cacheLocation.EndsWith("\\")) cacheLocation += "\\";
            }

            return cacheLocation + _StripInvalidChars(guid) + ".datacache";
        }

        private void _DeleteCacheFile(string guid)
        {
            var cacheFile = _GetCacheFileName(guid);

            try
            {
                if (File.Exists(cacheFile))
                {
                    File.Delete(cacheFile);
                }
            }
            catch (Exception ex)
            {
                logger.am_WriteLog("Unknown", AB_LogLevel.Error, "_DeleteCacheFile", string.Format("Error occurred deleting cache file : {0}", ex));
            }
        }

        /// <summary>
        /// Writes the remaining rows as JSON. FileMode.Create replaces any earlier file for the
        /// same key. The Skip sequence passed in by am_Select is enumerated only here, while the
        /// serializer writes.
        /// </summary>
        private void _Serialize(IEnumerable<SpooledFileListEntity> list, string guid)
        {
            try
            {
                var cacheFile = _GetCacheFileName(guid);
                var serializer = new DataContractJsonSerializer(typeof(IEnumerable<SpooledFileListEntity>));
                // Creates the cache folder on first use; this does nothing if the folder already
                // exists.
                Directory.CreateDirectory(Path.GetDirectoryName(cacheFile));

                using (var stream = new FileStream(cacheFile, FileMode.Create))
                {
                    serializer.WriteObject(stream, list);
                }
            }
            catch (Exception ex)
            {
                logger.am_WriteLog("Unknown", AB_LogLevel.Error, "_Serialize", string.Format("Error occurred serializing cache : {0}", ex));
                // The error is rethrown after logging so am_Select reports a failure instead of
                // handing out a key that has no cache file.
                throw;
            }
        }

        /// <summary>
        /// Deletes every character that is invalid in a file name or path before the key is used in
        /// a path. The characters are regex-escaped so they act as literals inside the character
        /// class.
        /// </summary>
        private string _StripInvalidChars(string fileName)
        {
            var chars = new string(Path.GetInvalidFileNameChars()) + new string(Path.GetInvalidPathChars());
            var removeInvalidChars = new Regex(string.Format("[{0}]", Regex.Escape(chars)));
            return removeInvalidChars.Replace(fileName, "");
        }

        /// <summary>
        /// Returns null when the cache file is missing or cannot be read; read errors are logged.
        /// am_Select treats null as a reason to query the database again.
        /// </summary>
        private IEnumerable<SpooledFileListEntity> _Deserialize(string guid)
        {
            IEnumerable<SpooledFileListEntity> rtn = null;

            var cacheFile = _GetCacheFileName(guid);

            try
            {
                if (!File.Exists(cacheFile)) return null;

                using (var stream = new FileStream(cacheFile, FileMode.Open, FileAccess.Read))
                {
                    var serializer = new DataContractJsonSerializer(typeof(IEnumerable<SpooledFileListEntity>));
                    rtn = serializer.ReadObject(stream) as IEnumerable<SpooledFileListEntity>; 
                }
            }
            catch (Exception ex)
            {
                logger.am_WriteLog("Unknown", AB_LogLevel.Error, "_Deserialize", string.Format("Error occurred serializing cache : {0}", ex));
            }

            return rtn;
        }

        /// <summary>
        /// Copies the cached rows into the collection type am_Select works with. It returns null on
        /// a cache miss or on any error, so the caller falls back to a fresh query.
        /// </summary>
        private ObservableCollection<SpooledFileListEntity> _GetDataStream(string guid)
        {
            try
            {
                var rtn = new ObservableCollection<SpooledFileListEntity>();
                var fromCache = _Deserialize(guid);

                if (fromCache==null) return null;

                foreach (var spooledFileListEntity in fromCache)
                {
                    rtn.Add(spooledFileListEntity);
                }

                return rtn;
            }
            catch (Exception ex)
            {
                logger.am_WriteLog("Unknown", AB_LogLevel.Error, "_GetDataStream", string.Format("Error occurred getting data stream : {0}", ex));
            }

            return null;
        }
        /// <summary>
        /// Maps a command ID to a spooled-file operation on the entity passed in. _CLName validates
        /// each name, and it throws during argument evaluation, before CallAS400Command's own error
        /// handling starts.
        /// </summary>
        public override AB_ProcessRequestReturnArgs am_ProcessRequest(AB_ProcessRequestInputArgs InputArgs)
        {
            var entity = (SpooledFileListEntity)InputArgs.ap_InputEntity;

            switch (InputArgs.ap_CommandID)
            {
                 
                // The JOB parameter is built as JobNumber/UserName/JobName, in that order, with
                // the file identified by name and number.
                case "SPLFLRELEASE":
                    return CallAS400Command(InputArgs, string.Format("RLSSPLF FILE({0}) JOB({1}/{2}/{3}) SPLNBR({4})", _CLName(entity.Spooledfilename), _CLName(entity.JobNumber), _CLName(entity.UserName), _CLName(entity.JobName), entity.Spooledfilenumber));

                case "SPLFLHOLD":
                    return CallAS400Command(InputArgs, string.Format("HLDSPLF FILE({0}) JOB({1}/{2}/{3}) SPLNBR({4})", _CLName(entity.Spooledfilename), _CLName(entity.JobNumber), _CLName(entity.UserName), _CLName(entity.JobName), entity.Spooledfilenumber));

                case "SPLFLCHANGEPRINTER":
                    // The target printer comes from the request's miscellaneous input and must
                    // also pass _CLName.
                    return CallAS400Command(InputArgs, string.Format("CHGSPLFA FILE({0}) JOB({1}/{2}/{3}) SPLNBR({4}) DEV({5})", _CLName(entity.Spooledfilename), _CLName(entity.JobNumber), _CLName(entity.UserName), _CLName(entity.JobName), entity.Spooledfilenumber, _CLName(Convert.ToString((InputArgs as AB_InputArgsBase).ap_MiscellaneousInput))));

                case "SPLFLDELETE":
                    return CallAS400Command(InputArgs, string.Format("DLTSPLF FILE({0}) JOB({1}/{2}/{3}) SPLNBR({4})", _CLName(entity.Spooledfilename), _CLName(entity.JobNumber), _CLName(entity.UserName), _CLName(entity.JobName), entity.Spooledfilenumber));

                case "SPLFLSETTOSAVE":
                    return CallAS400Command(InputArgs, string.Format("CHGSPLFA FILE({0}) JOB({1}/{2}/{3}) SPLNBR({4}) SAVE(*YES)", _CLName(entity.Spooledfilename), _CLName(entity.JobNumber), _CLName(entity.UserName), _CLName(entity.JobName), entity.Spooledfilenumber));

                case "GETPRINTERS":
                    return GetPrinters(InputArgs, false);

                case "SPLFLREFRESHPRINTERS":
                    return GetPrinters(InputArgs, doRefresh: true);
                
                // Command IDs not listed above are handled by the base class.
                default:
                    return base.am_ProcessRequest(InputArgs);

            }
        }

        /// <summary>
        /// Trims trailing blanks and accepts only letters, digits and the characters $ # @ _ . *.
        /// For example, "QPRINT    " becomes "QPRINT", while an empty value, "A B" or a value
        /// containing a quote throws ArgumentException.
        /// </summary>
        private static string _CLName(string value)
        {
            var name = (value ?? string.Empty).TrimEnd();
            if (name.Length == 0 || !name.All(c => char.IsLetterOrDigit(c) || "$#@_.*".IndexOf(c) >= 0))
            {
                throw new ArgumentException(string.Format("'{0}' is not a valid name.", name));
            }
            return name;
        }

        /// <summary>
        /// A refresh always runs the reload program before reading the list. A plain request reads
        /// the stored list first and runs the reload program only when the list is empty.
        /// </summary>
        private AB_ProcessRequestReturnArgs GetPrinters(AB_ProcessRequestInputArgs InputArgs, bool doRefresh)
        {
            try
            {
                List<string> printers;

                if (doRefresh)
                {
                    // CallAS400Command reports failures in its return value instead of throwing.
                    // That value is ignored here, so a failed reload still goes on to read
                    // whatever list exists.
                    CallAS400Command(InputArgs, "CALL A4DNPRTLR");
                    printers = _FetchPrinters(InputArgs);
                }
                else
                {
                    printers = _FetchPrinters(InputArgs);
                    if (printers == null || printers.Count == 0)
                    {
                        CallAS400Command(InputArgs, "CALL A4DNPRTLR");
                        printers = _FetchPrinters(InputArgs);
                    }
                }

                // Printer names are joined with "||" into one string; for example, "P1||P2". An
                // empty list gives an empty string.
                return new AB_ProcessRequestReturnArgs<SpooledFileListEntity>(ENU_LongCompletionStatus.OK.ToString(), new List<AB_Message>(), null) { MiscellaneousOuptut = string.Join("||", printers) };
            }
            catch (iDB2SQLErrorException ex)
            {
                logger.am_WriteLog("SpooledFileList", AB_LogLevel.Error, "am_ProcessRequest", ex.ToString());

                // Database errors include the detailed message text and are flagged "DISPLAYERR".
                // Other errors, such as a missing connection, return only the exception message.
                return new AB_ProcessRequestReturnArgs<SpooledFileListEntity>(ENU_LongCompletionStatus.ER.ToString(),
                                                 new List<AB_Message>() { new AB_Message(ex.Message + " " + ex.MessageDetails) }, null)
                {
                    ap_UserState = "DISPLAYERR"
                };

            }
            catch (Exception err)
            {
                logger.am_WriteLog("SpooledFileList", AB_LogLevel.Error, "am_ProcessRequest", err.ToString());
                return new AB_ProcessRequestReturnArgs<SpooledFileListEntity>(ENU_LongCompletionStatus.ER.ToString(),
                                                 new List<AB_Message>() { new AB_Message(err.Message) }, null);
            }
        }

        /// <summary>
        /// Reads every non-null printer device name from the printer table. It throws when no
        /// connection string can be built.
        /// </summary>
        private List<string> _FetchPrinters(AB_ProcessRequestInputArgs InputArgs)
        {
            var connectionString = _GetSpooledFilesConnectionString(InputArgs);
            if (string.IsNullOrEmpty(connectionString))
            {
                throw new Exception("Could not find connection to Spooled Files");
            }

            var cmdStr = @"SELECT FWPLDVNM FROM FWPL";
            var rtn = new List<string>();

            using (var conn = new iDB2Connection(connectionString))
            {
                using (var cmd = new iDB2Command(cmdStr, conn))
                {
                    cmd.CommandType = CommandType.Text;
                    conn.Open();

                    var rdr = cmd.ExecuteReader();
                    while (rdr.Read())
                    {
                        if (!rdr.IsDBNull(0))
                        {
                            rtn.Add(rdr.GetString(0));
                        }
                    }
                    conn.Close();

                }
            }

            return rtn;
        }

        /// <summary>
        /// Runs one CL command through QCMDEXC. It returns an OK result flagged "REFRESH" on
        /// success and an error result on failure; only argument problems raised before this call
        /// escape it.
        /// </summary>
        private AB_ProcessRequestReturnArgs CallAS400Command(AB_ProcessRequestInputArgs InputArgs, string command)
        {
            
            try
            {
                var connectionString = _GetSpooledFilesConnectionString(InputArgs);
                if (string.IsNullOrEmpty(connectionString))
                {
                    throw new Exception("Could not find connection to Spooled Files");
                }

                // Single quotes are doubled so the command fits inside an SQL string literal. The
                // length is that of the unescaped command, padded to ten integer and five decimal
                // digits; for example, "CALL A4DNPRTLR" gives "0000000014.00000".
                var sql = string.Format("CALL QCMDEXC('{0}',{1})", command.Replace("'", "''"), command.Length.ToString("0000000000.00000"));

                using (iDB2Connection conn = new iDB2Connection(connectionString))
                {
                    using (iDB2Command cmd = new iDB2Command(sql, conn))
                    {
                        cmd.CommandType = CommandType.Text;
                        conn.Open();
                        cmd.ExecuteNonQuery();
                        conn.Close();
                    }

                }

                // The "REFRESH" user state goes back with a successful result, while "DISPLAYERR"
                // below marks a database error.
                return new AB_ProcessRequestReturnArgs<SpooledFileListEntity>(ENU_LongCompletionStatus.OK.ToString(), new List < AB_Message >(), null) { ap_UserState = "REFRESH" };
            }

            catch (iDB2SQLErrorException ex)
            {
                logger.am_WriteLog("SpooledFileList", AB_LogLevel.Error, "am_ProcessRequest", ex.ToString());

                return new AB_ProcessRequestReturnArgs<SpooledFileListEntity>(ENU_LongCompletionStatus.ER.ToString(),
                                                 new List<AB_Message>() { new AB_Message(ex.Message + " " + ex.MessageDetails) }, null)
                {
                    ap_UserState = "DISPLAYERR"
                };

            }
            catch (Exception err)
            {
                logger.am_WriteLog("SpooledFileList", AB_LogLevel.Error, "am_ProcessRequest", err.ToString());
                return new AB_ProcessRequestReturnArgs<SpooledFileListEntity>(ENU_LongCompletionStatus.ER.ToString(),
                                                 new List<AB_Message>() { new AB_Message(err.Message) }, null);
            }
        }
    }
}
