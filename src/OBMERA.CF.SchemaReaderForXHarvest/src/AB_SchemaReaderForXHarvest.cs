/*
 * Reads schema metadata (tables, views, columns, keys and relationships) from an xHarvest data
 * model held in AB_XHarvestEntities and turns it into the schema entity collections that
 * AB_ISchemaReader callers consume. Each query method first calls am_Connect, which builds the
 * entities object once from a given connection string or AB_SchemaDataController.DataSource and
 * reuses it on later calls. Every query walks DatabaseInformation.PhysicalFile: columns come from
 * a file's FieldInformation, views and fallback keys from its AccessPath entries, and
 * relationships from DatabaseRelationship.RelationshipDetail. Errors are logged and also added to
 * a message list that grows across calls and is not cleared by any method here; a method that
 * fails returns whatever it had collected before the exception.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Collections.ObjectModel;
using System.Diagnostics;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.CF.SchemaEntities;
using OBMERA.CF.SchemaDataController;


namespace OBMERA.CF.SchemaReaderForXHarvest
{
    /// <summary>
    /// Schema reader for an xHarvest source; it works on an in-memory object model, so
    /// am_Disconnect has nothing to release and ap_IsConnected only reports whether that model has
    /// been loaded.
    /// </summary>
    public class AB_SchemaReaderForXHarvest : INotifyPropertyChanged, AB_ISchemaReader
    {
        #region Instance Variables

        /// <summary>
        /// Logger instance. Used to write log entries.
        /// </summary>
        private static AB_ILogger _Logger = AB_LoggerFactory.am_GetLogger();

        /// <summary>
        /// Stays null until the first message is added, so ap_Messages returns null on a reader
        /// that has not yet reported anything.
        /// </summary>
        private IList<string> _Messages;

        /// <summary>
        /// The loaded xHarvest model; null means not connected. Only am_Connect assigns it, and
        /// every query reads through it.
        /// </summary>
        private AB_XHarvestEntities _XHarvestEntities;

        #endregion

        #region Interface implementation

        public AB_SchemaReaderForXHarvest()
        {
        }

        /// <summary>
        /// Returns the live list rather than a copy, so callers see messages from all later calls;
        /// it is null before the first message.
        /// </summary>
        public IList<string> ap_Messages
        {
            get
            {
                return this._Messages;
            }
        }

        /// <summary>
        /// Creates the list lazily on the first message, which is why the field can be null.
        /// </summary>
        private void _AddMessage(string msg)
        {
            if (this._Messages == null)
                this._Messages = new List<string>();
            this._Messages.Add(msg);
        }


        public AB_XHarvestEntities ap_XHarvestEntities
        {
            get { return _XHarvestEntities; }
        }

        /// <summary>
        /// Explicit interface member, reachable only through an AB_ISchemaReader reference; true
        /// once any am_Connect call has built the model.
        /// </summary>
        bool AB_ISchemaReader.ap_IsConnected
        {
            get
            {
                return _XHarvestEntities != null;
            }
        }

        /// <summary>
        /// With no argument the model is built only on the first call, from
        /// AB_SchemaDataController.DataSource, and reused afterwards; a non-null connection string
        /// always rebuilds it. If construction throws, the field keeps its previous value and the
        /// method returns false.
        /// </summary>
        public bool am_Connect(string connectionString = null)
        {
            try
            {
                // Example: first am_Connect() loads DataSource; a later am_Connect() skips this
                // block; am_Connect("other") reloads from "other".
                if (this._XHarvestEntities == null || connectionString != null)
                {
                    this._XHarvestEntities = new AB_XHarvestEntities(connectionString ?? AB_SchemaDataController.DataSource);
                }

                return true;
            }
            catch (Exception ex)
            {
                _Logger.am_WriteLog(GetType().FullName, AB_LogLevel.Error, "am_Connect", "Error Loading xHarvest XML:  " + ex.ToString());
                // Only the short exception message goes to the caller-visible list; the full
                // exception text goes to the log.
                _AddMessage(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Does nothing, so the loaded model stays in memory and ap_IsConnected stays true.
        /// </summary>
        public void am_Disconnect(bool disposeConnection = false)
        {
            //Not used in xHarvest implementation
        }

        public AB_SchemaTableEntity am_GetTable(string table, string schema)
        {
            // Asks am_GetTables for exact name and library matches, then picks the first result
            // whose name, and whose library when schema is given, equal the arguments ignoring
            // case; returns null when nothing matches. Through am_GetTables it also appends a
            // summary message to ap_Messages.
            return this.am_GetTables(schema, TableType.Physical, table, SearchTypes.StrictMatch, SearchTypes.StrictMatch).FirstOrDefault(t => string.Equals(t.TableName, table, StringComparison.OrdinalIgnoreCase) && (string.IsNullOrEmpty(schema) || string.Equals(t.TableSchema, schema, StringComparison.OrdinalIgnoreCase)));
        }

        /// <summary>
        /// Filters files by name using tableSearchType, then filters each remaining file by library
        /// using collectionSearchType. Name matching defaults to Contains and library matching to
        /// StrictMatch. A "No Files Found" or "Selected N files." message is always appended.
        /// </summary>
        public ObservableCollection<AB_SchemaTableEntity> am_GetTables(string collection, TableType type, string tableName, SearchTypes collectionSearchType = SearchTypes.StrictMatch, SearchTypes tableSearchType = SearchTypes.Contains)
        {
            var sw = new Stopwatch();
            sw.Start();

            var thisObservableCollection = new ObservableCollection<AB_SchemaTableEntity>();
            // Holds a deferred query; it runs in the foreach below, so failures in the name
            // comparisons are raised inside the try block.
            System.Collections.Generic.IEnumerable<AB_XHarvestEntities.AcceleratorDatabaseInformationPhysicalFile> temp = null;

            if (this.am_Connect())
            {
                try
                {
                    // A null or empty tableName skips name filtering and takes every physical
                    // file.
                    if (!string.IsNullOrEmpty(tableName))
                    {
                        // A tableSearchType other than these four cases leaves temp null, which
                        // gives an empty result.
                        switch (tableSearchType)
                        {
                            //Strict Match
                            case SearchTypes.StrictMatch:
                                // Each match is copied into a new object, but FieldInformation and
                                // AccessPath keep referring to the model's own lists.
                                temp = _XHarvestEntities.ap_XHarvestAcceleratorData.DatabaseInformation.PhysicalFile.Where(f => f.Name.ToUpper().Equals(tableName.ToUpper())).Select(f => new AB_XHarvestEntities.AcceleratorDatabaseInformationPhysicalFile() { Name = f.Name, LibraryName = f.LibraryName, Description = f.Description, AccessPath = f.AccessPath, FieldInformation = f.FieldInformation });
                                break;
                            //Starts With
                            case SearchTypes.StartsWith:
                                temp = _XHarvestEntities.ap_XHarvestAcceleratorData.DatabaseInformation.PhysicalFile.Where(f => f.Name.ToUpper().StartsWith(tableName.ToUpper())).Select(f => new AB_XHarvestEntities.AcceleratorDatabaseInformationPhysicalFile() { Name = f.Name, LibraryName = f.LibraryName, Description = f.Description, AccessPath = f.AccessPath, FieldInformation = f.FieldInformation });
                                break;
                            //Contains
                            case SearchTypes.Contains:
                                // Example: tableName "ord" matches both "CUSTORD" and "ORDHDR",
                                // because both sides are upper-cased before the Contains test.
                                temp = _XHarvestEntities.ap_XHarvestAcceleratorData.DatabaseInformation.PhysicalFile.Where(f => f.Name.ToUpper().Contains(tableName.ToUpper())).Select(f => new AB_XHarvestEntities.AcceleratorDatabaseInformationPhysicalFile() { Name = f.Name, LibraryName = f.LibraryName, Description = f.Description, AccessPath = f.AccessPath, FieldInformation = f.FieldInformation });
                                break;
                            //Ends With
                            case SearchTypes.EndsWith:
                                temp = _XHarvestEntities.ap_XHarvestAcceleratorData.DatabaseInformation.PhysicalFile.Where(f => f.Name.ToUpper().EndsWith(tableName.ToUpper())).Select(f => new AB_XHarvestEntities.AcceleratorDatabaseInformationPhysicalFile() { Name = f.Name, LibraryName = f.LibraryName, Description = f.Description, AccessPath = f.AccessPath, FieldInformation = f.FieldInformation });
                                break;
                        }
                    }
                    else
                        temp = _XHarvestEntities.ap_XHarvestAcceleratorData.DatabaseInformation.PhysicalFile.Select(f => new AB_XHarvestEntities.AcceleratorDatabaseInformationPhysicalFile() { Name = f.Name, LibraryName = f.LibraryName, Description = f.Description, AccessPath = f.AccessPath, FieldInformation = f.FieldInformation });

                    if (temp != null)
                    {
                        foreach (var item in temp)
                        {
                            // A null or empty collection keeps files from every library.
                            if (!string.IsNullOrEmpty(collection))
                            {
                                //Strict Match
                                switch (collectionSearchType)
                                {
                                    case SearchTypes.StrictMatch:
                                        // StrictMatch compares with OrdinalIgnoreCase, while the
                                        // other modes upper-case both strings first; continue
                                        // drops files whose library fails the test.
                                        if (!item.LibraryName.Equals(collection, StringComparison.OrdinalIgnoreCase))
                                            continue;
                                        break;
                                    //Contains
                                    case SearchTypes.Contains:
                                        if (!item.LibraryName.ToUpper().Contains(collection.ToUpper()))
                                            continue;
                                        break;
                                    //Starts With
                                    case SearchTypes.StartsWith:
                                        if (!item.LibraryName.ToUpper().StartsWith(collection.ToUpper()))
                                            continue;
                                        break;
                                    //Ends With
                                    case SearchTypes.EndsWith:
                                        if (!item.LibraryName.ToUpper().EndsWith(collection.ToUpper()))
                                            continue;
                                        break;
                                }
                            }

                            // ColumnCount is the number of FieldInformation entries, and TableType
                            // is always Physical whatever type the caller passed.
                            thisObservableCollection.Add(new AB_SchemaTableEntity() { TableName = item.Name, TableType = TableType.Physical.ToString(), ColumnCount = item.FieldInformation.Count(), TableText = item.Description, TableSchema = item.LibraryName });

                        }
                    }


                }
                catch (Exception ex)
                {
                    _Logger.am_WriteLog(GetType().FullName, AB_LogLevel.Error, "am_GetTables", "Error Getting Tables:  " + ex.ToString());
                    _AddMessage("Error Retrieving Files: " + ex.Message);
                }
            }

            // Runs after a caught exception too, so a failed lookup leaves both the error text and
            // "No Files Found" in the message list.
            if (thisObservableCollection.Count == 0)
            {
                _AddMessage("No Files Found, is this a valid Collection/Library?");
            }
            else
            {
                _AddMessage("Selected " + thisObservableCollection.Count + " files.");
            }
            sw.Stop();

            return thisObservableCollection;
        }

        public ObservableCollection<AB_SchemaViewEntity> am_GetViews(string physicalFile, string collection)
        {
            var sw = new Stopwatch();
            sw.Start();

            var thisObservableCollection = new ObservableCollection<AB_SchemaViewEntity>();

            if (this.am_Connect())
            {
                try
                {
                    // Takes the AccessPath list of each file matching the name and library; with
                    // an empty collection the same name may match in several libraries.
                    var accessPaths = _XHarvestEntities.ap_XHarvestAcceleratorData.DatabaseInformation.PhysicalFile.Where(f => _IsFileInLibrary(f, physicalFile, collection)).Select(f => new { f.AccessPath }.AccessPath);
                    // Takes only the first matching file's access paths, in document order; null
                    // when no file matched, giving an empty result.
                    var views = accessPaths.FirstOrDefault(W => true);

                    if (views != null)
                    {
                        // Each access path becomes a view, except the one that shares the physical
                        // file's name.
                        foreach (var item in views)
                        {
                            // filter out the default
                            if (item.Name.Equals(physicalFile, StringComparison.OrdinalIgnoreCase))
                                continue;

                            // Library and LogicalLibrary are both set from the collection
                            // argument, not from the file's LibraryName, so they are empty when
                            // collection was empty.
                            thisObservableCollection.Add(new AB_SchemaViewEntity() { LogicalFile = item.Name, LogicalLibrary = collection, FileName = physicalFile, Library = collection, Type = TableType.View.ToString(), LogicalDescription = item.Description });
                        }
                    }
                }
                catch (Exception ex)
                {
                    // This text is what the caller sees in ap_Messages; the log entry also gets
                    // the full exception.
                    string errormsg = "Unable to Get Views, make sure user has access to QSYS commands and check iSeries Job Log. Error: " + ex.Message;
                    _Logger.am_WriteLog(GetType().FullName, AB_LogLevel.Error, "am_GetViews", "Error Getting Views from DB:  " + errormsg + "  Details: " + ex.ToString());
                    _AddMessage(errormsg);
                }
            }

            sw.Stop();
            return thisObservableCollection;
        }

        public ObservableCollection<AB_SchemaColumnEntity> am_GetColumns(string fileName, string collection)
        {
            var sw = new Stopwatch();
            sw.Start();

            var thisObservableCollection = new ObservableCollection<AB_SchemaColumnEntity>();
            if (this.am_Connect())
            {
                try
                {
                    // Same file lookup as am_GetViews, but it takes each file's FieldInformation
                    // list; the first match is used below.
                    var fieldInfos = _XHarvestEntities.ap_XHarvestAcceleratorData.DatabaseInformation.PhysicalFile.Where(f => _IsFileInLibrary(f, fileName, collection)).Select(f => new { f.FieldInformation }.FieldInformation);
                    var fields = fieldInfos.FirstOrDefault(W => true);
                    if (fields != null)
                    {
                        // Columns come out in FieldDisplaySequence order, and that value is also
                        // stored as OrdinalPosition.
                        foreach (var item in fields.OrderBy(o => o.FieldDisplaySequence))
                        {
                            // Blank length and decimals are replaced with "0" on the model's own
                            // field objects, so int.Parse below succeeds and later reads of the
                            // model also see "0". A non-blank, non-numeric value still makes
                            // int.Parse throw; the catch then keeps the columns already added.
                            if (string.IsNullOrWhiteSpace(item.FieldLength))
                                item.FieldLength = "0";
                            if (string.IsNullOrWhiteSpace(item.FieldDecimals))
                                item.FieldDecimals = "0";
                             
                            // The flags compare against the exact lowercase string "true".
                            // IsNullable is the inverse of IsBlankNotAllowed, so a missing or
                            // "false" flag gives a nullable column; for example, IsBlankNotAllowed
                            // "true" gives IsNullable false.
                            thisObservableCollection.Add(new AB_SchemaColumnEntity() { ColumnName = item.FieldName, TableName = fileName, OrdinalPosition = item.FieldDisplaySequence, DataType = item.PropertyType, Length = int.Parse(item.FieldLength), NumericPrecision = int.Parse(item.FieldDecimals), ColumnDescription = item.Description, IsNullable = !(item.IsBlankNotAllowed != null && item.IsBlankNotAllowed == "true"), IsPrimaryKey = item.IsKeyField != null && item.IsKeyField == "true", IsDateType = item.IsDateType != null && item.IsDateType == "true", IsYesOrNoField = item.IsYesOrNoField != null && item.IsYesOrNoField == "true", DateFormat = item.DateFormat });

                        }
                    }

                }
                catch (Exception ex)
                {
                    _Logger.am_WriteLog(GetType().FullName, AB_LogLevel.Error, "am_GetColumns", "Error getting columns for " + collection + "." + fileName + "  Details: " + ex.ToString());
                    _AddMessage("Error Retrieving Columns: " + ex.Message);
                }
            }

            sw.Stop();
            return thisObservableCollection;
        }

        /// <summary>
        /// Without viewFileName, keys are fields flagged IsKeyField, falling back to access-path
        /// keys when none are flagged. With viewFileName, keys come only from the access path of
        /// that name, with no fallback. The result is empty if the file is not found.
        /// </summary>
        public ObservableCollection<AB_SchemaKeyEntity> am_GetKeys(string fileName, string collection, string viewFileName = null)
        {
            var sw = new Stopwatch();
            sw.Start();

            var keyList = new ObservableCollection<AB_SchemaKeyEntity>();

            if (this.am_Connect())
            {
                try
                {
                    var fieldInfos = _XHarvestEntities.ap_XHarvestAcceleratorData.DatabaseInformation.PhysicalFile.Where(f => _IsFileInLibrary(f, fileName, collection)).Select(f => new { f.FieldInformation }.FieldInformation);
                    var fields = fieldInfos.FirstOrDefault(W => true);

                    if (fields != null)
                    {
                        if (string.IsNullOrWhiteSpace(viewFileName))
                        {
                            // Flagged key fields are added in display order, and each one's
                            // FieldDisplaySequence becomes its KeyPosition.
                            foreach (var f in fields.OrderBy(o => o.FieldDisplaySequence))
                            {
                                if (f.IsKeyField == "true")
                                    _AddKeylist(fileName, keyList, f, f.FieldDisplaySequence);
                            }

                            // Access-path fallback; each later stage runs only if the stages
                            // before it added no keys.
                            if (keyList.Count == 0)
                            {
                                var accessPaths = _XHarvestEntities.ap_XHarvestAcceleratorData.DatabaseInformation.PhysicalFile.Where(f => _IsFileInLibrary(f, fileName, collection)).Select(f => new { f.AccessPath }.AccessPath);
                                var apaths = accessPaths.FirstOrDefault(W => true);

                                if (apaths != null)
                                {
                                    // First stage: the access path named like the file itself
                                    // whose HasUniqueKey is exactly "Y"; the break stops after the
                                    // first such path.
                                    foreach (var item in apaths.Where(item => item.Name.ToUpper() == fileName.ToUpper() && item.HasUniqueKey == "Y"))
                                    {

                                        foreach (var key in item.KeyField)
                                        {
                                            // Key fields are matched to file fields by exact,
                                            // case-sensitive name, and each key's position comes
                                            // from parsing key.Sequence, so a non-numeric sequence
                                            // throws into the catch.
                                            foreach (var fi in fields.Where(fi => fi.FieldName == key.Name))
                                                _AddKeylist(fileName, keyList, fi, int.Parse(key.Sequence));
                                        }
                                        break;
                                    }

                                    //Get another Access Path if no keys, CTY1ACT is a good test for this case
                                    if (keyList.Count == 0)
                                    {
                                        // Second stage: the first access path of any name with
                                        // HasUniqueKey "Y".
                                        foreach (var item in apaths.Where(item => item.HasUniqueKey == "Y"))
                                        {
                                            foreach (var key in item.KeyField)
                                            {
                                                foreach (var fi in fields.Where(fi => fi.FieldName == key.Name))
                                                    _AddKeylist(fileName, keyList, fi, int.Parse(key.Sequence));
                                            }
                                            break;
                                        }

                                        //Get another Access Path if no keys, CTY1ACT is a good test for this case
                                        if (keyList.Count == 0)
                                        {
                                            // Third stage: the first access path whose
                                            // EffectiveUniqueKey is exactly "YES".
                                            foreach (var item in apaths.Where(item => item.EffectiveUniqueKey == "YES"))
                                            {
                                                foreach (var key in item.KeyField)
                                                {
                                                    foreach (var fi in fields.Where(fi => fi.FieldName == key.Name))
                                                        _AddKeylist(fileName, keyList, fi, int.Parse(key.Sequence));
                                                }
                                                break;
                                            }
                                        }

                                    }

                                }

                            }

                        }
                        else
                        {
                            // View mode resolves the file's access paths the same way, then reads
                            // keys from the named view's path.
                            var accessPaths = _XHarvestEntities.ap_XHarvestAcceleratorData.DatabaseInformation.PhysicalFile.Where(f => _IsFileInLibrary(f, fileName, collection)).Select(f => new { f.AccessPath }.AccessPath);
                            var apaths = accessPaths.FirstOrDefault(W => true);


                            if (apaths != null)
                            {
                                // The view name is compared case-insensitively; only the first
                                // access path with that name is used.
                                foreach (var item in apaths.Where(item => item.Name.ToUpper() == viewFileName.ToUpper()))
                                {
                                    foreach (var key in item.KeyField)
                                    {
                                        foreach (var fi in fields.Where(fi => fi.FieldName == key.Name))
                                        {
                                            _AddKeylist(fileName, keyList, fi, int.Parse(key.Sequence));
                                        }
                                    }
                                    break;
                                }
                            }
                        }


                    }
                }
                catch (Exception ex)
                {

                    // Built once so the same text goes into both the log entry and the
                    // caller-visible message list.
                    string errormsg = "Error getting keys for " + collection + "." + fileName + " Error: " + ex.Message;
                    _Logger.am_WriteLog(GetType().FullName, AB_LogLevel.Error, "am_GetKeys", "Error getting keys for " + collection + "." + fileName + "  Details: " + errormsg + "  " + ex.ToString());

                    _AddMessage(errormsg);
                }
            }

            sw.Stop();
            return keyList;
        }

        private static bool _IsFileInLibrary(AB_XHarvestEntities.AcceleratorDatabaseInformationPhysicalFile file, string fileName, string library)
        {
            // True when the names are equal ignoring case and the library is either not given or
            // equal ignoring case; for example, ("custmast", null) matches a file named CUSTMAST
            // in any library. A null file name throws.
            return file.Name.ToUpper().Equals(fileName.ToUpper()) && (string.IsNullOrEmpty(library) || file.LibraryName.Equals(library, StringComparison.OrdinalIgnoreCase));
        }

        private static void _AddKeylist(string file, ObservableCollection<AB_SchemaKeyEntity> keyList, AB_XHarvestEntities.AcceleratorDatabaseInformationPhysicalFileField fi, int seq)
        {
            // seq fills both KeySequence, as text, and KeyPosition. Blank length or decimals
            // become 0 here without changing the model, unlike in am_GetColumns.
            keyList.Add(new AB_SchemaKeyEntity() { KeyFieldName = fi.FieldName, KeySequence = seq.ToString(), KeyPosition = seq, File = file, Description = fi.Description, DataType = fi.PropertyType, Length = string.IsNullOrWhiteSpace(fi.FieldLength) ? 0 : int.Parse(fi.FieldLength), NumericPrecision = string.IsNullOrWhiteSpace(fi.FieldDecimals) ? 0 : int.Parse(fi.FieldDecimals), ColumnAlias = fi.FieldAlias });
        }

        public ObservableCollection<AB_SchemaColumnEntity> am_GetJoins(string table, string schema)
        {
            // Joins are not available from this source; callers get NotSupportedException instead
            // of an empty collection.
            throw new NotSupportedException();
        }

        /// <summary>
        /// Flattens every relationship detail into one entity per matching field of each dependent
        /// file; for example, a detail for file A with dependent B sharing two matching fields
        /// yields two entities.
        /// </summary>
        public ObservableCollection<AB_SchemaRelationshipEntity> am_GetDatabaseRelationships()
        {
            var sw = new Stopwatch();
            sw.Start();

            var AosConstraints = new ObservableCollection<AB_SchemaRelationshipEntity>();

            if (this.am_Connect())
            {
                try
                {
                    if (_XHarvestEntities == null) this.am_Connect();

                    if (_XHarvestEntities != null)
                        foreach (var dbr in _XHarvestEntities.ap_XHarvestAcceleratorData.DatabaseInformation.DatabaseRelationship.RelationshipDetail)
                        {
                            foreach (var dependentFile in dbr.DependentFile)
                            {
                                foreach (var matchingField in dependentFile.MatchingField)
                                {
                                    // PrimaryTable is the detail's own file and ForeignTable the
                                    // dependent file; no library is recorded, and every entry is
                                    // typed as a constraint.
                                    AosConstraints.Add(new AB_SchemaRelationshipEntity() { PrimaryTable = dbr.FileName, ForeignTable = dependentFile.Name, RelationshipType = SchemaRelationshipType.Constraint, PrimaryKeyColumn = matchingField.OwnField, ForeignKeyColumn = matchingField.DependentField });
                                }
                            }
                        }

                }
                catch (Exception ex)
                {
                    var msg = "Error Retrieving Database Relationships: " + ex.Message;
                    _Logger.am_WriteLog(GetType().FullName, AB_LogLevel.Error, "am_GetDatabaseRelationships", ("Error getting Database Relationships. Details: " + ex.ToString()));
                    _AddMessage(msg);
                }
            }

            sw.Stop();
            return AosConstraints;
        }

        /// <summary>
        /// Raises PropertyChanged for the given property name; does nothing when no handler is
        /// attached.
        /// </summary>
        protected void am_FirePropertyChanged(string p)
        {
            if (PropertyChanged != null)
                PropertyChanged.Invoke(this, new PropertyChangedEventArgs(p));
        }


        public AB_ServerTypes am_GetServerType()
        {
            // Always reports XHARVEST, whatever data source was loaded.
            return AB_ServerTypes.XHARVEST;
        }


        /// <summary>
        /// Part of INotifyPropertyChanged; raised only through am_FirePropertyChanged.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion
    }
}
