/*
 * Builds and runs a saved ad-hoc query against several modules' tables and returns the rows as
 * AB_QueryResultsEntity records. GetQueryInfo loads the saved definition: view fields, conditions,
 * module chains and the distinct flag. _ProcessAdvancedQuery turns that definition into one
 * AB_Query with joins, nested where groups and order-bys. It then passes the query to the base
 * class's am_Select and adjusts the paging flags on the result. Joins come from two places: field
 * maps that point outside a module's primary table, and a module tree that _BuildJoins builds from
 * the chains and AddJoins walks. The static merged map container is built once per type, while
 * ap_DataMaps and ap_PrimaryTable are rewritten on each call before the base select runs.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DALBaseForSQL;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.IOC;
using NORSAVAN.QueryResultsDataMaps;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.ServiceModel.Activation;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.ViewModel;

namespace NORSAVAN.QueryResultsDataAccessLayer
{
    /// <summary>
    /// Allowed lets a WCF host run this service with or without ASP.NET compatibility mode.
    /// </summary>
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class QueryResultsDALForSQL : AB_BusinessObjectDALBaseForSQL<AB_QueryResultsEntity>, IQueryResultsDALServiceContract
    {
        /// <summary>
        /// Shared by every instance: the static constructor builds it once from QueryResultsMaps,
        /// and am_SetParentProperties hands it to each instance's base property.
        /// </summary>
        protected static AB_DataMapContainer DataMapContainer;
        /// <summary>
        /// Must be assigned before RG_StaticInitialize reads it, which is why the static
        /// constructor creates it first.
        /// </summary>
        protected static QueryResultsMaps QueryResultsMaps;

        /// <summary>
        /// Per-instance map cache keyed by module number; _BuildJoins fills it and AddJoins reads
        /// it, and entries stay for later calls on the same instance.
        /// </summary>
        private Dictionary<int, AB_DataMaps> _mapsCache = new Dictionary<int, AB_DataMaps>();
        /// <summary>
        /// Per-instance entity cache keyed by module number; it is filled and read in the same way
        /// as _mapsCache.
        /// </summary>
        private Dictionary<int, AB_BusinessObjectEntityBase> _moduleCache = new Dictionary<int, AB_BusinessObjectEntityBase>();

        /// <summary>
        /// Merges the query result maps into the container the base class works from; it depends on
        /// QueryResultsMaps already being set.
        /// </summary>
        private static void RG_StaticInitialize()
        {
            DataMapContainer = AB_BusinessObjectDALBase.am_MergeMaps(QueryResultsMaps);
        }

        /// <summary>
        /// Points the base class's ap_DataMapContainer at the static merged container, so base
        /// selects use the query result maps.
        /// </summary>
        private void RG_SetParentProperties()
        {
            ap_DataMapContainer = DataMapContainer;
        }

        /// <summary>
        /// Picks the SQL interpreter for the configured database type and builds it from the
        /// connection string. It carries over the override flag and the starting connection parms,
        /// then stores the interpreter in ap_SQLHandler as well as returning it. For a ServerType
        /// not named in the switch, null is stored and returned.
        /// </summary>
        public override IAB_Interpreter _GetInterpreter()
        {
            IAB_Interpreter interpreter = null;

            switch (ap_ConnectionParms.DataBaseType)
            {
                case ServerType.DB2:
                    interpreter = new QueryResultInterpreterForDb2(ap_ConnectionParms.am_GetConnectionString())
                    {
                        ap_ConnectionParmsOverridden = ap_ConnectionParmsOverridden,
                        ap_InitialConnectionParms = ap_ConnectionParms
                    };
                    break;
                case ServerType.MSSQL:
                    interpreter = new QueryResultInterpreterForMSSQL(ap_ConnectionParms.am_GetConnectionString())
                    {
                        ap_ConnectionParmsOverridden = ap_ConnectionParmsOverridden,
                        ap_InitialConnectionParms = ap_ConnectionParms
                    };
                    break;
                case ServerType.MAINFRAME:
                    // Throws before ap_SQLHandler is assigned, so the handler keeps whatever value
                    // it had before.
                    throw new NotImplementedException("Mainframe interpreter not implemented.");
            }
            ap_SQLHandler = interpreter;
            return interpreter;
        }

        /// <summary>
        /// Runs once per type before first use; the maps must exist before they are merged.
        /// </summary>
        static QueryResultsDALForSQL()
        {
            QueryResultsMaps = new QueryResultsMaps();

            RG_StaticInitialize();
        }

        /// <summary>
        /// Base-class hook; it only installs the shared container.
        /// </summary>
        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
        }

        /// <summary>
        /// Adds nothing of its own and returns the base class's database parms unchanged.
        /// </summary>
        protected override AB_ConnectionParms am_SetDatabaseParms()
        {
            return base.am_SetDatabaseParms();
        }

        /// <summary>
        /// <see cref="AB_BusinessObjectDAL.am_Select"/>
        /// </summary>
        /// <param name="inputArgs"></param>
        /// <returns></returns>
        public override AB_SelectReturnArgs am_Select(AB_SelectInputArgs inputArgs)
        {
            // Any exception from query building or the search is logged with the type and method
            // name. It is then turned into an empty result list whose single message holds the
            // exception text, so callers receive failed return args instead of an exception.
            try
            {
                return _ProcessAdvancedQuery(inputArgs);
            }
            catch (Exception ex)
            {
                AB_LoggerFactory.am_GetLogger().am_WriteLog(GetType().Name, AB_LogLevel.ERROR, MethodBase.GetCurrentMethod().Name, ex.ToString());

                var outputArgs = new AB_SelectReturnArgs<AB_QueryResultsEntity>(0, "ER", false, false, "", new System.Collections.ObjectModel.ObservableCollection<AB_QueryResultsEntity>())
                {
                    ap_Messages = new List<AB_Message>
                    {
                        new AB_Message($"Error: {ex.Message}")
                    }
                };
                return outputArgs;
            }
        }

        /// <summary>
        /// Turns the saved query into a single AB_Query, runs it through the base search and
        /// patches paging flags and identifiers on the results. It throws on missing input, module
        /// number, view columns, chains or order-by fields, and am_Select catches those exceptions.
        /// </summary>
        private AB_SelectReturnArgs _ProcessAdvancedQuery(AB_SelectInputArgs inputArgs)
        {
            // Set when a count is asked for on a distinct query: the rows are fetched in full and
            // then cleared before returning.
            var shouldReturnCount = false;
            var isDistinct = false;

            var searchParms = new Dictionary<string, AB_DataSourcePropertyReference>();

            // Record offset defaults to 0 for a normal paged search. A count request, or the
            // miscellaneous input "LIMITRECORDS", leaves it null.
            if (inputArgs.ap_Query.ap_RecordOffset == null && !inputArgs.ap_Query.ap_Count && inputArgs.ap_MiscellaneousInput != "LIMITRECORDS")
            {
                inputArgs.ap_Query.ap_RecordOffset = 0;
            }

            // Use the typed AB_QueryResultEntity entity if available...we'll need to use
            // the primary keys to get the rows we need based on the position info
            var searchEntity = inputArgs.ap_InputEntity as AB_QueryResultsEntity;

            var moduleNumbers = new List<int>();

            int? queryId = null;

            // Set up the conditions and our search parms
            if (inputArgs == null)
            {
                // This test comes after inputArgs has already been dereferenced above.
                throw new Exception("Query inputargs cannot be null");
            }

            //Pull in the queryID from search entity edited by user
            if (!(inputArgs.ap_InputEntity is AB_QueryResultsEntity queryResultEntity))
            {
                // The pattern test both requires an AB_QueryResultsEntity and binds it, so
                // searchEntity above is never null past this point.
                throw new Exception("Query entity cannot be null");
            }

            queryId = queryResultEntity.QueryID;

            //Project and get filters from the query entity
            var queryInfo = GetQueryInfo(queryId, inputArgs.ap_UserID, inputArgs.ap_Password, inputArgs.ap_SecurityToken);

            isDistinct = queryInfo.IsDistinct ?? false;

            // A distinct count is run as a full fetch: the count flag is cleared and both limits
            // are set to 2147483646 (Int32.MaxValue minus 1), so every distinct row comes back.
            if (inputArgs.ap_Query.ap_Count)
            {
                if (queryInfo.IsDistinct ?? false)
                {
                    shouldReturnCount = true;
                    inputArgs.ap_Query.ap_Count = false;
                    inputArgs.ap_MaxCount = 2147483646;
                    inputArgs.ap_Query.ap_RecordLimt = 2147483646;
                }
            }

            //Set up joins and procide individual query
            var joins = new List<AB_Join>();
            // The base table starts from the current ap_PrimaryTable; the alias handling below can
            // replace it.
            var query = new AB_Query(ap_PrimaryTable)
            {
                ap_Count = inputArgs.ap_Query.ap_Count,
                ap_Joins = joins,
                ap_Distinct = queryInfo.IsDistinct ?? false
            };

            // The group-by list exists only for distinct queries, because the field loop below
            // adds each output column to it.
            if (query.ap_Distinct)
            {
                query.ap_GroupByFields = new List<String>();
            }

            var queryPrimaryModuleNumValue = queryInfo.ModuleNumber;

            if (!queryPrimaryModuleNumValue.HasValue)
            {
                throw new Exception("Module Number is required");
            }

            var viewFields = queryInfo.ViewFields;

            if (viewFields == null || viewFields.Count == 0)
            {
                throw new Exception("Must specify at least one view column");
            }

            var targetMaps = new Dictionary<int, AB_DataMaps>();
            var targetTypes = new Dictionary<int, Type>();
            var targetEntities = new Dictionary<int, AB_BusinessObjectEntityBase>();
            //Grab datamaps, create entities and store off modules.
            var allModuleNumbers = viewFields.Select(v => v.ModuleNumber).Distinct();
            var moduleConditionNumbers = queryInfo.QueryConditions.Select(v => v.ModuleNumber).Distinct();

            var allModuleNumbersDictionary = new List<int?>();
            allModuleNumbersDictionary.AddRange(allModuleNumbers);

            foreach (var num in moduleConditionNumbers)
            {
                if (!allModuleNumbersDictionary.Contains(num))
                {
                    allModuleNumbersDictionary.Add(num);
                }
            }

            // Each module gets a fresh entity and data maps. A module the IOC cannot create stops
            // the query, and a null module number throws on .Value.
            foreach (var moduleNumber in allModuleNumbersDictionary)
            {
                var entity = AB_IOC.am_CreateEntity(moduleNumber.Value);
                if (entity == null)
                {
                    throw new Exception($"Could not create Entity for module {moduleNumber}");
                }
                targetEntities.Add(moduleNumber.Value, entity);
                targetTypes.Add(moduleNumber.Value, entity.GetType());

                var maps = AB_IOC.am_CreateDataMaps(moduleNumber.Value);
                if (maps == null)
                {
                    throw new Exception($"Could not create datamaps for module {moduleNumber}");
                }
                targetMaps.Add(moduleNumber.Value, maps);
            }

            //Build Joins from the condition and fields module chains.
            var chains = queryInfo.QueryConditions.Where(w => !String.IsNullOrEmpty(w.ModuleChain)).Select(v => v.ModuleChain)
                .Union(viewFields.Where(w => !String.IsNullOrEmpty(w.ModuleChain)).Select(v => v.ModuleChain))
                .Distinct();

            if (chains == null || chains.Count() == 0)
            {
                throw new Exception("No Module Chains are not specified, cannot execute query.");
            }

            // Builds the tree-derived joins now; they are appended to the query only after the
            // field-derived joins.
            var resultantJoins = _BuildJoins(chains, targetEntities);

            // Collects only the columns the query returns; the first module to supply a field name
            // owns that key.
            var outputMaps = new QueryResultsMaps();
            //Parms are passed back from search for order by.
            foreach (var v in viewFields)
            {

                //Ensure a join is present for the target table.
                if (targetMaps[v.ModuleNumber.Value].ap_FieldMaps.ContainsKey(v.FieldName) &&
                    targetMaps[v.ModuleNumber.Value].ap_FieldMaps[v.FieldName].ap_TargetFile !=
                                        targetMaps[v.ModuleNumber.Value].ap_PrimaryTable)
                {
                    var reliesOnJoins = targetMaps[v.ModuleNumber.Value].ap_RelationshipMaps;
                    var join = reliesOnJoins[targetMaps[v.ModuleNumber.Value].ap_FieldMaps[v.FieldName].ap_TargetFile];
                    var newJoin = new AB_Join(join.ap_JoinedFile, "LEFT", join.ap_JoinConditions, true);
                    if (!joins.Contains(newJoin))
                    {
                        joins.Add(newJoin);
                    }
                }

                //Set Modules
                if (v.ModuleNumber != queryInfo.ModuleNumber)
                {
                    if (!moduleNumbers.Contains(v.ModuleNumber.Value))
                    {
                        moduleNumbers.Add(v.ModuleNumber.Value);
                    }
                }

                //Set output maps to the maps provided.
                if (targetMaps[v.ModuleNumber.Value].ap_FieldMaps.ContainsKey(v.FieldName))
                {
                    //Get a reference to the property and tag it with the module so data populates correctly
                    var reference = targetMaps[v.ModuleNumber.Value].ap_FieldMaps[v.FieldName];
                    // Tags the field map with its module and entity type so result values land on
                    // the right entity.
                    reference.ModuleNumber = v.ModuleNumber;
                    reference.EntityType = targetTypes[v.ModuleNumber.Value];

                    //Add to output maps if recognized and this the first module encountered...subsequent modules will use this info.

                    if (!((AB_DataMaps)outputMaps).ap_FieldMaps.ContainsKey(v.FieldName))
                    {
                        ((AB_DataMaps)outputMaps).ap_FieldMaps.Add(v.FieldName, reference);

                        //Insert grouping columns if needed
                        if (queryInfo.IsDistinct ?? false)
                        {
                            // Distinct queries group by every output column, using its qualified
                            // database name.
                            query.ap_GroupByFields.Add(reference.ap_QualifiedDBName);
                        }
                    }
                }
            }

            //Set base table to output datamaps, discard everything else...rely on outputMaps.
            var maps2 = targetMaps[queryPrimaryModuleNumValue.Value];
            // The primary module's table becomes this instance's primary table for the base
            // search.
            ap_PrimaryTable = maps2.ap_PrimaryTable;
            if (!string.IsNullOrWhiteSpace(maps2.ap_AliasedTable))
            {
                // With an alias, the query reads from the aliased table and uses the primary table
                // name as its alias; the container is told the alias too.
                query.ap_BaseTableAlias = maps2.ap_PrimaryTable;
                query.ap_BaseTable = maps2.ap_AliasedTable;
                ap_DataMapContainer.ap_AliasedTable = maps2.ap_AliasedTable;
            }

            //Process the conditions
            if (queryInfo.QueryConditions != null)
            {
                // Groups are keyed by QueryGroupID only, so a group sits under whichever clause
                // first reached it.
                var whereClauseGroups = new Dictionary<int, AB_QueryWhereClause>();

                //Base clause
                var baseClause = new AB_QueryWhereClause(new List<AB_QueryWhereClause>(), "AND");

                // Each condition's QueryGroups list is a path down the tree. Groups [1,2] create
                // group 1 under the base clause and group 2 under group 1, and the condition is
                // added to group 2. A later condition with [1] reuses the same group 1.
                foreach (var condition in queryInfo.QueryConditions)
                {
                    if (condition.ModuleNumber != queryPrimaryModuleNumValue)
                    {
                        if (!moduleNumbers.Contains(condition.ModuleNumber.Value))
                        {
                            moduleNumbers.Add(condition.ModuleNumber.Value);
                        }
                    }

                    // Unknown operators throw here, which stops the query.
                    var operation = _GetOperator(condition.Operator.Value);

                    var currentClause = baseClause;
                    if (condition.QueryGroups != null && condition.QueryGroups.Count > 0)
                    {
                        foreach (var group in condition.QueryGroups)
                        {
                            //Iterate down the tree, creating the empty node if required for the next step.
                            var id = (int)group.QueryGroupID;
                            AB_QueryWhereClause newClause;
                            if (!whereClauseGroups.ContainsKey(id))
                            {
                                newClause = new AB_QueryWhereClause
                                {
                                    ap_Operator = "AND"
                                };
                                whereClauseGroups.Add(id, newClause);

                                currentClause.ap_WhereList.Add(newClause);

                                // Each clause's conjunction list stays one shorter than its where
                                // list. A conjunction is added only when an entry is not the first
                                // one in that list.
                                if (currentClause.ap_WhereList.Count > 1)
                                {
                                    if (currentClause.ap_WhereClauseConjunctions == null)
                                    {
                                        currentClause.ap_WhereClauseConjunctions = new List<string>();
                                    }

                                    currentClause.ap_WhereClauseConjunctions.Add(condition.Conjunction.ToString().ToUpper());
                                }
                            }
                            else
                            {
                                newClause = whereClauseGroups[id];
                            }
                            currentClause = newClause;
                        }
                    }
                    //Add the conjunction to the current group.
                    currentClause.ap_Operator = condition.Conjunction.ToString().ToUpper();
                    // The leaf compares the field's qualified database name with the raw condition
                    // value; a field missing from the maps throws KeyNotFoundException.
                    currentClause.ap_WhereList.Add(new AB_QueryWhereClause(targetMaps[condition.ModuleNumber.Value].ap_FieldMaps[condition.FieldName].ap_QualifiedDBName, operation, condition.Value));

                    //Ensure the where clause values will be in the query result
                    if (!searchParms.ContainsKey(targetMaps[condition.ModuleNumber.Value].ap_FieldMaps[condition.FieldName].ap_QualifiedDBName))
                    {
                        searchParms.Add(targetMaps[condition.ModuleNumber.Value].ap_FieldMaps[condition.FieldName].ap_QualifiedDBName, targetMaps[condition.ModuleNumber.Value].ap_FieldMaps[condition.FieldName]);
                    }

                    if (currentClause.ap_WhereList.Count > 1)
                    {
                        if (currentClause.ap_WhereClauseConjunctions == null)
                        {
                            currentClause.ap_WhereClauseConjunctions = new List<string>();
                        }

                        currentClause.ap_WhereClauseConjunctions.Add(condition.Conjunction.ToString().ToUpper());
                    }
                }

                query.am_AddWhereClause(baseClause, true);
            }

            //Add any ordering info we got from the UI.
            if (queryInfo.ViewFields != null)
            {
                // Sorts are applied in SortPosition order. Only the exact text "DESCENDING"
                // reverses a sort, and the sort uses the entity property name, not the database
                // column.
                foreach (var view in queryInfo.ViewFields.Where(w => w.SortPosition != null).OrderBy(o => o.SortPosition))
                {
                    var seq = Sequence.ASCENDING;
                    if (view.SortDirection == "DESCENDING")
                    {
                        seq = Sequence.DESCENDING;
                    }

                    query.am_AddOrderBy(targetMaps[view.ModuleNumber.Value].ap_FieldMaps[view.FieldName].ap_EntityPropertyName, seq);
                }
            }

            //Query Result will not accept a query without at least one ordering parm.
            if (query.ap_OrderBys == null || query.ap_OrderBys.Count == 0)
            {
                // Paging depends on a stable order, so a query with no sort field is refused.
                throw new Exception("At least one order by field is required for result indexing and paging.");
            }

            // Tree joins go after the field joins, so in the duplicate pass below the field join
            // to a file wins.
            if (resultantJoins.Count > 0)
            {
                if (query.ap_Joins == null)
                {
                    query.ap_Joins = new List<AB_Join>();
                }
                query.ap_Joins.AddRange(resultantJoins);
            }

            // Remove duplicate joins to the same source file - remove subsequent occurrences
            // NOTE: We should probably be bypassing any joins at later levels (e.g. for child tables) 
            //       that duplicate joins to the same file that have already been done at a lower level,
            //       but for right now we'll just remove the JOINS, leaving the dups, so the query doesn't fail.
            //       This is not a perfect fix, but works for now.
            var alreadySeenFiles = new List<string>();
            // For example, joins to files A, B, A, C remove index 2. Stepping ix back then checks
            // C, which has moved into index 2.
            for ( var ix = 0; ix < query.ap_Joins.Count; ix++)
            {
                if (alreadySeenFiles.Contains(query.ap_Joins[ix].ap_JoinFile))
                {
                    query.ap_Joins.RemoveAt(ix);
                    ix--;  // So we check the next item in this position...
                }
                else
                {
                    alreadySeenFiles.Add(query.ap_Joins[ix].ap_JoinFile);
                }
            }


            //Send new data to the search.
            var newInput = new AB_SelectInputArgs<AB_QueryResultsEntity>(
                query,
                inputArgs.ap_UserID, 
                inputArgs.ap_Password, 
                inputArgs.ap_SecurityToken)
            {
                ap_MaxCount = inputArgs.ap_MaxCount,
            };
            // Carries over the caller's offset, which may be the 0 default set above.
            newInput.ap_Query.ap_RecordOffset = inputArgs.ap_Query.ap_RecordOffset;

            // Convert resulting funky dataname collection into something that will work...doesn't account
            // for dup datanames, but...
            ap_DataMaps = new Dictionary<string, AB_DataSourcePropertyReference>();
            newInput.ap_Query.ap_FieldMaps = ((AB_DataMaps)outputMaps).ap_FieldMaps;
            foreach (var field in ((AB_DataMaps)outputMaps).ap_FieldMaps)
            {
                ap_DataMaps.Add(field.Key, field.Value);
            }

            foreach (var s in searchParms)
            {
                var newKey = s.Key;
                if (newKey.Contains("."))
                {
                    newKey = newKey.Split('.').Last();
                }

                if (!ap_DataMaps.ContainsKey(newKey))
                {
                    ap_DataMaps.Add(newKey, s.Value);
                }
            }

            // Paging requests are turned into an INITIALIZE search from a computed offset.
            if (searchEntity != null)
            {
                
                // Previous page: restart at the row number carried on the input entity.
                if (searchEntity.RowNumber != null && inputArgs.ap_Method == AB_SearchMethods.PREVIOUSRECORDSET)
                {
                    newInput.ap_Method = AB_SearchMethods.INITIALIZE;
                    newInput.ap_Query.ap_RecordOffset = searchEntity.RowNumber;
                }

                if (searchEntity.RowNumber != null && inputArgs.ap_Method == AB_SearchMethods.NEXTRECORDSET)
                {
                    //Fetch last record in the result and get it's rowindex, then search for PreviousRecordSet starting at that record and limiting to the max count
                    newInput.ap_Query.ap_RecordOffset = searchEntity.RowNumber - (inputArgs.ap_MaxCount + 1);
                    newInput.ap_Method = AB_SearchMethods.INITIALIZE;
                }

                if (inputArgs.ap_Method == AB_SearchMethods.LAST)
                {
                    newInput.ap_Method = AB_SearchMethods.INITIALIZE;
                    // Last page: the miscellaneous input holds the total as text. For example, 500
                    // with MaxCount 50 starts at offset 450, and non-numeric text throws
                    // FormatException.
                    var newStartValue = Int32.Parse(inputArgs.ap_MiscellaneousInput);
                    newInput.ap_Query.ap_RecordOffset = (newStartValue - inputArgs.ap_MaxCount);
                    newInput.ap_MaxCount = inputArgs.ap_MaxCount;
                }
            }

            // Without uppercase sort strings, distinct is done by the engine with distinct joins
            // and no offset. Otherwise ap_Distinct is cleared and the group-by fields built above
            // give the distinct rows.
            if (isDistinct && !AB_DataPropertyController.ap_UseUppercaseSortStringsForRecordOffset)
            {
                newInput.ap_Query.ap_Distinct = true;
                newInput.ap_Query.ap_GroupByFields = null;
                newInput.ap_Query.ap_RecordOffset = null;
                newInput.ap_Query.ap_UseDistinctJoins = true;
            }
            else
            {

                newInput.ap_Query.ap_Distinct = false;
            }

            //Pass it all on to search engine and return data.
            var results = base.am_Select(newInput);

            if (shouldReturnCount)
            {
                // A distinct count request returns no rows.
                results.ap_OutputRecords.Clear();
            }

            // Sets the paging flags for the caller's original method, not the INITIALIZE used for
            // the search.
            if (inputArgs.ap_Method == AB_SearchMethods.PREVIOUSRECORDSET)
            {
                results.ap_PreviousRecord = true;
            }

            if (inputArgs.ap_Method == AB_SearchMethods.NEXTRECORDSET)
            {
                results.ap_MoreRecords = true;
            }
            else if (inputArgs.ap_Method == AB_SearchMethods.LAST)
            {
                results.ap_MoreRecords = false;
                results.ap_PreviousRecord = true;
            }

            // Stamps each row with its query and module so later requests can identify it; the
            // cast throws if the base returns another type.
            foreach (AB_QueryResultsEntity result in results.ap_OutputRecords)
            {
                result.QueryID = queryInfo.QueryID;
                result.ModuleNumber = queryInfo.ModuleNumber;
            }

            return results;
        }

        #region QueryInformation queries

        /// <summary>
        /// Fetches the saved query through the advanced query module's view model with a
        /// "GETQUERYINFO" request. When no such view model exists, it uses the module's business
        /// process fetch instead. A failure throws the first message's text, or a generic error,
        /// and a null entity also throws, so the return value is never null.
        /// </summary>
        public AB_QueryEntity GetQueryInfo(int? queryID, string userName, string password, string securityToken)
        {
            var fetchEntity = new AB_QueryEntity { QueryID = queryID };
            AB_QueryEntity response = null;

            //Get module number for advanced query.
            var viewModel = AB_IOC.am_CreateViewModel(AB_DataPropertyController.ap_AdvancedQueryModuleNumber) as AB_ViewModel<AB_QueryEntity>;
            if (viewModel != null)
            {
                var methodArgs = new AB_ProcessRequestInputArgs<AB_QueryEntity>("GETQUERYINFO", fetchEntity, userName, password, securityToken, "");

                var fetched = viewModel.am_ProcessRequest(methodArgs);
                if (!fetched.ap_IsSuccess)
                {
                    if (fetched.ap_Messages != null && fetched.ap_Messages.Count > 0)
                    {
                        throw new Exception(fetched.ap_Messages[0].Text);
                    }
                    throw new Exception("Unknown Error fetching Query Record");
                }
                response = fetched.ap_OutputEntity as AB_QueryEntity;
            }
            else
            {
                var process =
                    AB_IOC.am_CreateBusinessProcess(
                        AB_DataPropertyController.ap_AdvancedQueryModuleNumber) as
                    AB_FrameworkBusinessObjectProcessBase<AB_QueryEntity>;
                var fetchInput = new AB_FetchInputArgs<AB_QueryEntity>(fetchEntity, true, 0, 0)
                {
                    ap_UserID = userName,
                    ap_Password = password,
                    ap_SecurityToken = securityToken
                };
                var fetched = process.am_Fetch(fetchInput);

                if (!fetched.ap_IsSuccess)
                {
                    if (fetched.ap_Messages != null && fetched.ap_Messages.Count > 0 && fetched.ap_Messages[0] != null)
                    {
                        throw new Exception(fetched.ap_Messages[0].Text);
                    }
                    throw new Exception("Unknown Error fetching Query Record");
                }
                response = fetched.ap_OutputEntity as AB_QueryEntity;
            }

            if (response == null)
            {
                throw new Exception("Unknown Error return entity is null");
            }

            return response;
        }

        /// <summary>
        /// Maps the condition enum to an SQL comparison operator; NOT_EQUAL becomes "!=", and any
        /// value not listed throws.
        /// </summary>
        private string _GetOperator(AB_AdvancedQueryConditionOperators operatorEnum)
        {
            var strOperator = string.Empty;
            switch (operatorEnum)
            {
                case AB_AdvancedQueryConditionOperators.LIKE:
                    strOperator = "LIKE";
                    break;
                case AB_AdvancedQueryConditionOperators.GREATER_THAN_OR_EQUAL:
                    strOperator = ">=";
                    break;
                case AB_AdvancedQueryConditionOperators.LESS_THAN_OR_EQUAL:
                    strOperator = "<=";
                    break;
                case AB_AdvancedQueryConditionOperators.EQUAL:
                    strOperator = "=";
                    break;
                case AB_AdvancedQueryConditionOperators.GREATER_THAN:
                    strOperator = ">";
                    break;
                case AB_AdvancedQueryConditionOperators.LESS_THAN:
                    strOperator = "<";
                    break;
                case AB_AdvancedQueryConditionOperators.NOT_EQUAL:
                    strOperator = "!=";
                    break;
                default:
                    throw new Exception("Invalide Operator Parameter");
            }

            return strOperator;
        }

        #endregion

        #region Building of joins from module chains.

        //Build joins from what the base, condition and result file specify linking out data.
        public List<AB_Join> _BuildJoins(IEnumerable<String> chains, Dictionary<int, AB_BusinessObjectEntityBase> entities)
        {
            //Could create a real tree for easier manipulations...don't require long term retention of lists so may be OK to destroy them on construct.
            var expandedChains = chains.ToList();
            var chainArray = new List<List<int>>();

            //Tree based result
            JoinTreeNode rootNode = null;

            //Loop through chains, constructing a module (node) tree.  Will need to keep track of current parent.
            //Expand the chain array.
            for (var i = 0; i < expandedChains.Count; i++)
            {
                chainArray.Add(new List<int>());
                var chain = expandedChains[i];

                var modNums = chain.Split(',');
                foreach (var mod in modNums)
                {
                    // Parsing accepts surrounding spaces, but non-numeric parts throw
                    // FormatException.
                    chainArray[i].Add(Int32.Parse(mod));

                    if (!_mapsCache.ContainsKey(Int32.Parse(mod)))
                    {
                        _mapsCache.Add(Int32.Parse(mod), AB_IOC.am_CreateDataMaps(Int32.Parse(mod)));
                    }

                    if (!_moduleCache.ContainsKey(Int32.Parse(mod)))
                    {
                        _moduleCache.Add(Int32.Parse(mod), AB_IOC.am_CreateEntity(Int32.Parse(mod)));
                    }
                }
            }

            //Now construct the tree.
            for (var i = 0; i < chainArray.Count; i++)
            {
                JoinTreeNode current = null;
                for (var j = 0; j < chainArray[i].Count; j++)
                {
                    if (j == 0)
                    {
                        // Only the first chain's first number creates the root; later chains
                        // attach under that same root without comparing their first number.
                        if (rootNode == null)
                        {
                            rootNode = new JoinTreeNode(chainArray[i][j], null);
                        }
                        current = rootNode;
                        continue;
                    }

                    //Update the current node topj reflect the current is a child of the previous, traverse 
                    // up the chain tree.
                    if (current.Children == null)
                    {
                        current.Children = new List<JoinTreeNode>();
                    }

                    // Shared prefixes reuse existing nodes, so each module appears once per
                    // parent.
                    var child = current.GetChild(chainArray[i][j]);
                    if (child == null)
                    {
                        var newChild = new JoinTreeNode(chainArray[i][j], current.ModuleNumber);
                        current.Children.Add(newChild);
                        current = newChild;
                    }
                    else
                    {
                        current = child;
                    }
                }
            }

            //Parse the chain map into joins.
            var resultJoins = new List<AB_Join>();
            // Joins come out depth first, with each parent's joins before its children's.
            AddJoins(rootNode, resultJoins);
            return resultJoins;
        }

        //Recursive execution to generate joins from tree.
        private void AddJoins(JoinTreeNode node, List<AB_Join> joins)
        {
            //Gather target info
            var targetModule = _moduleCache[node.ModuleNumber];
            //Copy keys to work on local copies.
            var localKeys = new Dictionary<string, AB_PropertyInfoHolder>();

            // Primary keys are gathered before broadcast data, so a property name found in both
            // keeps the primary key entry.
            foreach (var key in targetModule.am_GetPrimaryKeys())
            {
                if (!localKeys.ContainsKey(key.ap_PropertyInfo.Name))
                {
                    localKeys.Add(key.ap_PropertyInfo.Name, key);
                }
            }

            //Broadcast keys can be used but must be on the base table.
            foreach (var key in targetModule.am_GetBroadcastData())
            {
                if (!localKeys.ContainsKey(key.ap_PropertyInfo.Name))
                {
                    localKeys.Add(key.ap_PropertyInfo.Name, key);
                }
            }

            if (node.Children != null)
            {
                foreach (var child in node.Children)
                {
                    var joinConditions = new List<AB_JoinCondition>();
                    var receive = _moduleCache[child.ModuleNumber].am_GetRecievedBroadcastDataMaps();

                    //Walk the object properties that would build joins first.
                    foreach (var prop in localKeys.Values)
                    {
                        //find map for property and debcast object
                        var propName = prop.ap_PropertyInfo.Name;
                        // First throws if the node's maps have no field for the key property.
                        var thisMapping = _mapsCache[node.ModuleNumber].ap_FieldMaps.Values.Where(w => w.ap_EntityPropertyName == propName)
                                .Select(s => s.ap_QualifiedDBName).First();

                        foreach (var receiveMap in receive)
                        {
                            // A received map matches when its tag name equals the parent's
                            // property name. The condition compares the parent's qualified column
                            // with the child's target file and column.
                            if (receiveMap.ap_TagName == propName)
                            {
                                var otherMapping = _mapsCache[child.ModuleNumber].ap_FieldMaps
                                        .Where(w => w.Value.ap_EntityPropertyName == receiveMap.ap_LocalProperty.Name)
                                        .Select(s => s.Value).First();

                                joinConditions.Add(new AB_JoinCondition(new AB_QueryField(thisMapping), "=", new AB_QueryField(otherMapping.ap_TargetFile, otherMapping.ap_DbName)));
                            }
                        }
                    }
                    // A child with no matching keys gets no join, but its own children are still
                    // walked.
                    if (joinConditions.Count > 0)
                    {
                        joins.Add(new AB_Join(_mapsCache[child.ModuleNumber].ap_PrimaryTable, "LEFT", joinConditions, true));
                    }

                    //Recurse
                    AddJoins(child, joins);
                }

            }
        }

        #endregion

    }
}
