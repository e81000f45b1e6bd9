/*
 * Serves option tab and option group records through the shared SQL data-access base, adding sort
 * orders for named views, three custom commands and a guarded permanent delete. The GetDialog and
 * GetAllOptions commands build a screen by chaining selects: option reference rows give group IDs,
 * group rows are read with the ParentID view, group-option rows become option entities, option
 * value rows attach choices and defaults, and user value rows override them. Each step passes the
 * IDs it collected to the next as a comma-joined IN list, and dictionaries keyed by group ID and
 * option ID tie later rows back to entities already built. SaveDialog writes each option's user
 * value back, and deletion is refused while reference or group-option rows still point at the
 * group.
 */
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;
using System.ServiceModel.Activation;

using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DALBaseForSQL;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;

using NORSAVAN.GroupOptionDataAccessLayer;
using NORSAVAN.OptionRefDataAccessLayer;

namespace NORSAVAN.OptionTabDataAccessLayer
{
    /// <summary>
    /// Data maps are built once per type in the static constructor and handed to each instance
    /// through am_SetParentProperties; the view, command and delete overrides below are what this
    /// class adds to the generic base.
    /// </summary>
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class OptionTabDALForSQL : AB_BusinessObjectDALBaseForSQL<AB_OptionTabEntity>, IOptionTabDALServiceContract
    {
        /// <summary>
        /// Merged map set shared by every instance; assigned once by RG_StaticInitialize and then
        /// copied into ap_DataMapContainer for each instance.
        /// </summary>
        protected static AB_DataMapContainer _DataMapContainer;
        /// <summary>
        /// Table-specific maps; the field must hold an instance before RG_StaticInitialize runs,
        /// since that merge reads it.
        /// </summary>
        protected static OptionTabDataMaps.OptionTabMaps _OptionTabMaps;

        private static void RG_StaticInitialize()
        {
            // Merges only this class's maps, passing null as the second argument.
            _DataMapContainer = OptionTabDataAccessLayer.OptionTabDALForSQL.am_MergeMaps(_OptionTabMaps, null);
        }

        private void RG_SetParentProperties()
        {
            // Points the instance at the shared static container instead of building maps per
            // instance.
            this.ap_DataMapContainer = _DataMapContainer;
        }
        /// <summary>
        /// Appends ORDER BY columns for known view names in the order listed, so the first column
        /// added is the primary sort; an unrecognised view returns the arguments unchanged. For
        /// example, FWOGV01 sorts by OptionType and then Name, both ascending.
        /// </summary>
        protected override AB_SelectInputArgs am_OverRideView(AB_SelectInputArgs inputArgs)
        {
            switch (inputArgs.ap_View)
            {
                case "FWOGV00":
                    inputArgs.ap_Query.am_AddOrderBy("OptionType", Sequence.Asc);
                    break;
                case "FWOGV01":
                    inputArgs.ap_Query.am_AddOrderBy("OptionType", Sequence.Asc);
                    inputArgs.ap_Query.am_AddOrderBy("Name", Sequence.Asc);
                    break;
                case "FWOGV02":
                    inputArgs.ap_Query.am_AddOrderBy("OptionType", Sequence.Asc);
                    inputArgs.ap_Query.am_AddOrderBy("Description", Sequence.Asc);
                    break;
                case "FWOGV90":
                    inputArgs.ap_Query.am_AddOrderBy("OptionType", Sequence.Asc);
                    inputArgs.ap_Query.am_AddOrderBy("CreateUser", Sequence.Asc);
                    inputArgs.ap_Query.am_AddOrderBy("CreateDate", Sequence.Asc);
                    inputArgs.ap_Query.am_AddOrderBy("CreateTime", Sequence.Asc);
                    break;
                case "FWOGV91":
                    inputArgs.ap_Query.am_AddOrderBy("OptionType", Sequence.Asc);
                    inputArgs.ap_Query.am_AddOrderBy("CreateDate", Sequence.Asc);
                    inputArgs.ap_Query.am_AddOrderBy("CreateTime", Sequence.Asc);
                    break;
                case "FWOGV92":
                    inputArgs.ap_Query.am_AddOrderBy("OptionType", Sequence.Asc);
                    inputArgs.ap_Query.am_AddOrderBy("LastChangedUser", Sequence.Asc);
                    inputArgs.ap_Query.am_AddOrderBy("LastChangedDate", Sequence.Asc);
                    inputArgs.ap_Query.am_AddOrderBy("LastChangedTime", Sequence.Asc);
                    break;
                case "FWOGV93":
                    inputArgs.ap_Query.am_AddOrderBy("OptionType", Sequence.Asc);
                    inputArgs.ap_Query.am_AddOrderBy("LastChangedDate", Sequence.Asc);
                    inputArgs.ap_Query.am_AddOrderBy("LastChangedTime", Sequence.Asc);
                    break;
                // Used by the group selects in _GetOptionDialog and _GetAllOptions; the order of
                // the rows returned decides the order in which child groups are appended to their
                // parent's OptionGroupCollection.
                case "ParentID":
                    inputArgs.ap_Query.am_AddOrderBy(AB_OptionTabEntity.OptionGroupParentIDProperty.ap_PropertyName, Sequence.Asc);
                    inputArgs.ap_Query.am_AddOrderBy(AB_OptionTabEntity.DisplaySequenceProperty.ap_PropertyName, Sequence.Asc);
                    inputArgs.ap_Query.am_AddOrderBy(AB_OptionTabEntity.OptionGroupIDProperty.ap_PropertyName, Sequence.Asc);
                    
                    break;

                default:
                    break;
            }

            return inputArgs;
        }


        // Static Constructor.
        static OptionTabDALForSQL()
        {
            // Created before RG_StaticInitialize so that the merge receives this instance rather
            // than a null field.
            _OptionTabMaps = new OptionTabDataMaps.OptionTabMaps();
            RG_StaticInitialize();
        }



        // this is the end of the constructors.

        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
        }

        /// <summary>
        /// Keeps the base connection settings unchanged.
        /// </summary>
        protected override AB_ConnectionParms am_SetDatabaseParms()
        {
            return base.am_SetDatabaseParms();
        }

        /// <summary>
        /// Dispatches on the command ID. GetDialog and GetAllOptions need ap_InputEntity to be an
        /// AB_OptionTabEntity: the as cast yields null for any other type, and the property reads
        /// that follow would then throw. Any other command goes to the base implementation.
        /// </summary>
        public override AB_ProcessRequestReturnArgs am_ProcessRequest(AB_ProcessRequestInputArgs InputArgs)
        {
            string commandID = InputArgs.ap_CommandID;
            switch (commandID)
            {
                case "GetDialog":
                    {
                        AB_OptionTabEntity tabEntity = InputArgs.ap_InputEntity as AB_OptionTabEntity;

                        // Uses the three-argument overload, so no reference extension filter is
                        // applied.
                        ObservableCollection<AB_OptionTabEntity> screen = _GetOptionDialog(tabEntity.ReferenceType, tabEntity.ReferenceKey, tabEntity.UserID);


                        // The return code is always OK here, whatever return codes the inner
                        // selects produced.
                        return new AB_ProcessRequestReturnArgs<AB_OptionTabEntity>(AB_ReturnArgsBase.ReturnCodeOK, null, null, screen);
                    }
                case "SaveDialog":
                    {
                        AB_OptionTabEntity OptionDialog = InputArgs.ap_InputEntity as AB_OptionTabEntity;

                        // Return code, messages and result come straight from _SaveUserValues.
                        return _SaveUserValues(OptionDialog);
                    }
                case "GetAllOptions":
                    {
                        AB_OptionTabEntity tabEntity = InputArgs.ap_InputEntity as AB_OptionTabEntity;

                        // Returns a one-element collection whose single tab holds every option in
                        // a flat list rather than a group tree.
                        ObservableCollection<AB_OptionTabEntity> screen = _GetAllOptions(tabEntity.ReferenceType, tabEntity.ReferenceKey, null, tabEntity.UserID);

                        return new AB_ProcessRequestReturnArgs<AB_OptionTabEntity>(AB_ReturnArgsBase.ReturnCodeOK, null, null, screen);
                    }
                default:
                    return base.am_ProcessRequest(InputArgs);
            }
        }

        /// <summary>
        /// Convenience overload that fixes the reference extension to null.
        /// </summary>
        private ObservableCollection<AB_OptionTabEntity> _GetOptionDialog(string ReferenceType, int? ReferenceKey, int? UserID)
        {
            return _GetOptionDialog(ReferenceType, ReferenceKey, null, UserID);
        }

        private AB_Query _BuildTabQuery(string ReferenceType, int? ReferenceKey, string ReferenceExtension, int? UserID)
        {
            AB_Query tabQuery = new AB_Query();

            // For ReferenceType System with key 5 and no extension, the filter becomes
            // (ReferenceType = '*ALL Systems') OR (ReferenceType = 'System' AND ReferenceKey = 5),
            // so rows that apply to all systems come back alongside the specific system's rows.
            if (ReferenceType == "System")
            {
                var SystemSearch = new List<AB_QueryWhereClause>
                    {
                        new AB_QueryWhereClause("ReferenceType", "=", "*ALL Systems")
                    };

                // A non-null extension narrows both branches of the OR, not just one of them.
                if (ReferenceExtension != null)
                {
                    SystemSearch.Add(new AB_QueryWhereClause("ReferenceExtension", "=", ReferenceExtension));
                }

                var AllSearch = new List<AB_QueryWhereClause>
                    {
                        new AB_QueryWhereClause("ReferenceType", "=", ReferenceType),
                         new AB_QueryWhereClause("ReferenceKey", "=", ReferenceKey)
                    };

                

                if (ReferenceExtension != null)
                {
                    AllSearch.Add(new AB_QueryWhereClause("ReferenceExtension", "=", ReferenceExtension));
                }

                AB_QueryWhereClause query = new AB_QueryWhereClause(SystemSearch, "AND");
                AB_QueryWhereClause query2 = new AB_QueryWhereClause(AllSearch, "AND");
                tabQuery.am_AddWhereClause("OR", new List<AB_QueryWhereClause> { query, query2 });
            }
            else
            {
                // Every other reference type uses the entity's default query built from type, key
                // and extension, with no all-systems branch.
                tabQuery = new AB_OptionRefEntity()
                {
                    ReferenceType = ReferenceType,
                    ReferenceKey = ReferenceKey,
                    ReferenceExtension = ReferenceExtension
                }.am_BuildDefaultQuery();
            }

            // Added in both branches, so reference rows arrive in display order, and that order
            // fixes the order of the top-level tabs.
            tabQuery.am_AddOrderBy(AB_OptionRefEntity.DisplaySequenceProperty.ap_PropertyName, Sequence.Asc);

            return tabQuery;
        }

        /// <summary>
        /// Returns only the top-level groups as the screen; child groups and options hang off them
        /// through OptionGroupCollection and ap_OptionCollection. GroupMap and OptionMap hold the
        /// same entity objects that sit in that tree, so values written through the maps show up in
        /// the returned screen.
        /// </summary>
        private ObservableCollection<AB_OptionTabEntity> _GetOptionDialog(string ReferenceType, int? ReferenceKey, string ReferenceExtension, int? UserID)
        {

            ObservableCollection<AB_OptionTabEntity> screen = new ObservableCollection<AB_OptionTabEntity>();

            OptionRefDALForSQL refdal = new OptionRefDALForSQL();

            int? systemnumber = null;
            int? modulenumber = null;

            List<int?> OptionGroupIDList = new List<int?>();

            Dictionary<int?, AB_OptionTabEntity> GroupMap = new Dictionary<int?, AB_OptionTabEntity>();

            // The reference key doubles as the system or module number stamped on each option and
            // used to filter user values; any other reference type leaves both null.
            if (ReferenceType == "System")
                systemnumber = ReferenceKey;

            if (ReferenceType == "Module")
                modulenumber = ReferenceKey;

           var tabQuery = _BuildTabQuery(ReferenceType, ReferenceKey, ReferenceExtension, UserID);
            
            

            

            var inputargs = new AB_SelectInputArgs<AB_OptionRefEntity>("FWOR_DLG", AB_SearchMethods.Equal, new AB_OptionRefEntity(), tabQuery);
            // Selected with the FWOR_DLG view on the option reference DAL.
            var refresult = refdal.am_Select(inputargs);

            // attach groups




            if (refresult != null)
            {
                foreach (AB_OptionRefEntity item in refresult.ap_OutputRecords)
                {
                    // Several reference rows may name one group; only the first creates a tab, so
                    // each group appears once in the screen.
                    if (GroupMap.ContainsKey(item.OptionGroupID)) continue;
                    OptionGroupIDList.Add(item.OptionGroupID);

                    AB_OptionTabEntity tabEntity = new AB_OptionTabEntity
                    {
                        Name = item.OptionGroupName,
                        Description = item.OptionGroupDescription,
                        OptionGroupID = item.OptionGroupID,
                        ImageName = item.ImageName,
                    };
                    // Starts empty so that child groups can be appended to it below.
                    tabEntity.OptionGroupCollection = new ObservableCollection<AB_OptionTabEntity>();
                    
                    GroupMap.Add(tabEntity.OptionGroupID, tabEntity);
                    screen.Add(tabEntity);
                }
            }

            // get groups



            var  groupquery = new AB_Query();

            // IDs [3, 7, 12] become the text '3,7,12', which is wrapped below as '(3,7,12)' for
            // the IN clause.
            string GroupIDs = string.Join(",", OptionGroupIDList);

            groupquery.am_AddWhereClause("FWOGOGID", "IN", string.Format("({0})", string.Join(",", GroupIDs)));

            // Uses this class's ParentID view, so rows come back ordered by parent ID, then
            // display sequence, then group ID.
            var groupinputargs = new AB_SelectInputArgs<AB_OptionTabEntity>("ParentID", AB_SearchMethods.Equal, null, groupquery, 1000, false);
            
            var groupresult = am_Select(groupinputargs);
            if (groupresult.ap_ReturnCode == AB_ReturnArgsBase.ReturnCodeOK)
            {
                foreach (AB_OptionTabEntity item in groupresult.ap_OutputRecords)
                {
                    // A null sequence is replaced by 0 before the duplicate check, so this happens
                    // for every returned row.
                    if (item.DisplaySequence == null)
                        item.DisplaySequence = 0;

                    // Groups already placed from reference rows are not added a second time.
                    if (GroupMap.ContainsKey(item.OptionGroupID))
                        continue;

                    // Child group IDs join the list so that the next step also fetches their
                    // options.
                    OptionGroupIDList.Add(item.OptionGroupID);

                    // stash it in a map and mix with Options later.
                    GroupMap.Add(item.OptionGroupID, item);
                    // The parent's ID must already be a key in GroupMap; otherwise the indexer
                    // throws KeyNotFoundException.
                    GroupMap[item.OptionGroupParentID].OptionGroupCollection.Add(item);
                }
            }
            



            // get options


            var OptionDAL = new GroupOptionDALForSQL();
            
            var optionquery = new AB_Query();

            string OptionGroupIDs = string.Join(",", OptionGroupIDList);

            // Options are fetched for every group ID gathered so far, top-level and child alike.
            optionquery.am_AddWhereClause("FWGROGID", "IN", string.Format("({0})", string.Join(",", OptionGroupIDs)));

            List<int?> OptionIDList = new List<int?>();
            Dictionary<int?, AB_OptionEntity> OptionMap = new Dictionary<int?, AB_OptionEntity>();

            // Rows come from the group-option DAL through the FWGR view; each row pairs one option
            // with one group.
            var optioninputargs = new AB_SelectInputArgs<AB_OptionTabEntity>("FWGR", AB_SearchMethods.Equal, null, optionquery);
            var optionresult = OptionDAL.am_Select(optioninputargs);
            if (optionresult.ap_ReturnCode == "OK")
            {
                foreach (AB_GroupOptionEntity item in optionresult.ap_OutputRecords)
                {
                    OptionIDList.Add(item.OptionID);

                    // A fresh option entity is built for each row. UserID, system number and
                    // module number come from the request, not from the row.
                    AB_OptionEntity option = new AB_OptionEntity
                    {
                        OptionID = item.OptionID,
                        NameLabel = item.NameLabel,
                        DescriptionHint = item.DescriptionHint,
                        OptionScope = item.OptionScope,
                        ValueSaveLocation = item.ValueSaveLocation,
                        OptionVisualization = item.OptionVisualization,
                        OptionDataType = item.OptionDataType,
                        OptionValueType = item.OptionValueType,
                        MinValue = item.MinValue,
                        MaxValue = item.MaxValue,
                        DefaultValue = item.DefaultValue,
                        DisplaySequence = item.DisplaySequence,
                        OptionTag = item.OptionTag,
                        ComponentID = item.ComponentID,
                        ComponentName = item.ComponentName,
                        UserID = UserID,
                        SystemNumber = systemnumber,
                        ModuleNumber = modulenumber
                    };
                    
                    if (option.DisplaySequence == null)
                        option.DisplaySequence = 0;

                    option.OptionValues = new ObservableCollection<AB_OptionValueEntity>();

                   
                    // Called once the entity is fully populated and before any later step writes
                    // values to it.
                    option.am_AcceptChanges();

                    // The map keeps the first entity built for an option ID; option values and
                    // user values are applied later through the map, so they reach that entity.
                    if (!OptionMap.ContainsKey(item.OptionID))
                        OptionMap.Add(item.OptionID, option);

                    // The group's option collection is created on the first option for that group;
                    // OptionGroupID must be a key in GroupMap.
                    if (GroupMap[item.OptionGroupID].ap_OptionCollection == null)
                        GroupMap[item.OptionGroupID].ap_OptionCollection = new ObservableCollection<AB_OptionEntity>();
                    
                    GroupMap[item.OptionGroupID].ap_OptionCollection.Add(option);
                    
                }
            }


            // get option values


            OptionGroupIDs = string.Join(",", OptionIDList);

            optionquery = new AB_Query();
            // The variable is reused and now holds option IDs; values are fetched for every option
            // collected above.
            optionquery.am_AddWhereClause("FWOVOPID", "IN", string.Format("({0})", string.Join(",", OptionGroupIDs)));

            var validinputargs = new AB_SelectInputArgs<AB_OptionValueEntity>("FWOVV03", AB_SearchMethods.Equal, null, optionquery);
            var validresult = new OptionValueDataAccessLayer.OptionValueDALForSQL().am_Select(validinputargs);
            if (validresult.ap_ReturnCode == AB_ReturnArgsBase.ReturnCodeOK)
            {
                foreach (AB_OptionValueEntity item in validresult.ap_OutputRecords)
                {
                    // Every value row is listed as a choice on its option. A row marked Default
                    // also sets OptionValueID, and if several rows are marked, the last one read
                    // wins.
                    OptionMap[item.OptionID].OptionValues.Add(item);
                    if (item.Default == true)
                    {
                        OptionMap[item.OptionID].OptionValueID = item.OptionValueID;
                    }
                }
            }

            // get user option values, if available


            _GetUserValues(OptionMap, UserID, systemnumber, modulenumber);


            // If there are still options with no value, default them


            OptionMap.Values.ForEach(x =>
                {
                    // Runs after the user values are applied, so DefaultValue fills only options
                    // that no user row set; in this method the Default value row sets
                    // OptionValueID but not OptionUserValue.
                    if (x.OptionUserValue == null)
                        x.OptionUserValue = x.DefaultValue;
                });



             // Only the top-level tabs are returned; everything else is reached through their
             // collections.
             return screen;
        }


        /// <summary>
        /// Follows the same chain as _GetOptionDialog but builds no group tree: group rows
        /// contribute only IDs, and all options end up in one flat collection on a single tab.
        /// </summary>
        private ObservableCollection<AB_OptionTabEntity> _GetAllOptions(string ReferenceType, int? ReferenceKey, string ReferenceExtension, int? UserID)
        {


            OptionRefDALForSQL refdal = new OptionRefDALForSQL();

            int? systemnumber = null;
            int? modulenumber = null;

            List<int?> OptionGroupIDList = new List<int?>();

            // Same mapping as in _GetOptionDialog; the else makes the two cases exclusive, with
            // the same result.
            if (ReferenceType == "System")
                systemnumber = ReferenceKey;
            else
                if (ReferenceType == "Module")
                    modulenumber = ReferenceKey;

            var tabQuery = _BuildTabQuery(ReferenceType, ReferenceKey, ReferenceExtension, UserID);
            
            // get option groups

            var inputargs = new AB_SelectInputArgs<AB_OptionRefEntity>("FWOR_DLG", AB_SearchMethods.Equal, new AB_OptionRefEntity(), tabQuery);
            var refresult = refdal.am_Select(inputargs);

            // attach groups
            if (refresult != null)
            {
                // Every reference row's group ID is taken, duplicates included.
                OptionGroupIDList.AddRange(refresult.ap_OutputRecords.Cast<AB_OptionRefEntity>().Select(item => item.OptionGroupID));
            }

            // get groups

            var groupquery = new AB_Query();

            string GroupIDs = string.Join(",", OptionGroupIDList);

            groupquery.am_AddWhereClause("FWOGOGID", "IN", string.Format("({0})", string.Join(",", GroupIDs)));

            var groupinputargs = new AB_SelectInputArgs<AB_OptionTabEntity>("ParentID", AB_SearchMethods.Equal, null, groupquery);
            var groupresult = am_Select(groupinputargs);
            if (groupresult.ap_ReturnCode == AB_ReturnArgsBase.ReturnCodeOK)
            {
                foreach (AB_OptionTabEntity item in groupresult.ap_OutputRecords)
                {
                    if (item.DisplaySequence == null)
                        item.DisplaySequence = 0;

                    // Each returned group's ID is appended, so the list can hold the same ID more
                    // than once.
                    OptionGroupIDList.Add(item.OptionGroupID);
                }
            }
            
            var OptionDAL = new GroupOptionDALForSQL();

            var optionquery = new AB_Query();

            string OptionGroupIDs = string.Join(",", OptionGroupIDList);

            optionquery.am_AddWhereClause("FWGROGID", "IN", string.Format("({0})", string.Join(",", OptionGroupIDs)));

            List<int?> OptionIDList = new List<int?>();
            Dictionary<int?, AB_OptionEntity> OptionMap = new Dictionary<int?, AB_OptionEntity>();

            var optioninputargs = new AB_SelectInputArgs<AB_OptionTabEntity>("FWGR", AB_SearchMethods.Equal, null, optionquery);
            var optionresult = OptionDAL.am_Select(optioninputargs);
            if (optionresult.ap_ReturnCode == AB_ReturnArgsBase.ReturnCodeOK)
            {
                foreach (AB_GroupOptionEntity item in optionresult.ap_OutputRecords)
                {
                    OptionIDList.Add(item.OptionID);

                    AB_OptionEntity option = new AB_OptionEntity
                    {
                        OptionID = item.OptionID,
                        NameLabel = item.NameLabel,
                        DescriptionHint = item.DescriptionHint,
                        OptionScope = item.OptionScope,
                        ValueSaveLocation = item.ValueSaveLocation,
                        OptionVisualization = item.OptionVisualization,
                        OptionDataType = item.OptionDataType,
                        OptionValueType = item.OptionValueType,
                        MinValue = item.MinValue,
                        MaxValue = item.MaxValue,
                        DefaultValue = item.DefaultValue,
                        DisplaySequence = item.DisplaySequence,
                        OptionTag = item.OptionTag,
                        ComponentID = item.ComponentID,
                        ComponentName = item.ComponentName,
                        UserID = UserID,
                        SystemNumber = systemnumber,
                        ModuleNumber = modulenumber
                    };

                    if (option.DisplaySequence == null)
                        option.DisplaySequence = 0;

                    option.OptionValues = new ObservableCollection<AB_OptionValueEntity>();
                    

                    option.am_AcceptChanges();

                    // Only the first entity per option ID is kept, and options are not attached to
                    // any group here.
                    if (!OptionMap.ContainsKey(item.OptionID))
                        OptionMap.Add(item.OptionID, option);
                }
            }


            // get option values


            OptionGroupIDs = string.Join(",", OptionIDList);

            optionquery = new AB_Query();
            optionquery.am_AddWhereClause("FWOVOPID", "IN", string.Format("({0})", string.Join(",", OptionGroupIDs)));

            var validinputargs = new AB_SelectInputArgs<AB_OptionValueEntity>("FWOVV03", AB_SearchMethods.Equal, null, optionquery);
            var validresult = new OptionValueDataAccessLayer.OptionValueDALForSQL().am_Select(validinputargs);
            if (validresult.ap_ReturnCode == AB_ReturnArgsBase.ReturnCodeOK)
            {
                foreach (AB_OptionValueEntity item in validresult.ap_OutputRecords)
                {
                    OptionMap[item.OptionID].OptionValues.Add(item);
                    if (item.Default == true)
                    {
                        // A Default row also sets OptionUserValue to that row's Value.
                        // _GetUserValues may then overwrite it, and DefaultValue is used only if
                        // it is still null. For example, a Default row 'B' with no user row leaves
                        // 'B'.
                        OptionMap[item.OptionID].OptionUserValue = item.Value;
                        OptionMap[item.OptionID].OptionValueID = item.OptionValueID;
                    }
                }
            }


            // get user option values, if available


            _GetUserValues(OptionMap, UserID, systemnumber, modulenumber);


            // If there are still options with no value, default them


            OptionMap.Values.ForEach(x =>
            {
                if (x.OptionUserValue == null)
                    x.OptionUserValue = x.DefaultValue;
            });



            // The single tab wraps OptionMap.Values in an observable collection, so options follow
            // the map's enumeration order.
            var optTab = new AB_OptionTabEntity(){ap_OptionCollection = OptionMap.Values.am_ToObservable()};


            return new ObservableCollection<AB_OptionTabEntity>(new AB_OptionTabEntity[] {optTab});

        }

        /// <summary>
        /// Replaces Tab's OptionGroupCollection with the entries of Groups whose parent ID equals
        /// Tab's group ID, keeping their order.
        /// </summary>
        private void _AttachTabToParent(AB_OptionTabEntity Tab, ObservableCollection<AB_OptionTabEntity> Groups)
        {

            Tab.OptionGroupCollection = new ObservableCollection<AB_OptionTabEntity>();

            foreach (var g in Groups)
            {
                if (Tab.OptionGroupID == g.OptionGroupParentID)
                {
                    Tab.OptionGroupCollection.Add(g);
                }
            }

        }

        /// <summary>
        /// Loads the user's stored values for every option in the map with one select and writes
        /// them onto the mapped entities. The filter always includes the option IDs and the user,
        /// and includes the system or module only when that value is non-null.
        /// </summary>
        private void _GetUserValues(Dictionary<int?, AB_OptionEntity> Options, int? UserID, int? System, int? Module)
        {
            OptionUserValueDataAccessLayer.OptionUserValueDALForSQL valuedal = new OptionUserValueDataAccessLayer.OptionUserValueDALForSQL();

            string optionids = string.Join(",", Options.Keys);

            AB_Query valquery = new AB_Query();
            // The IN list comes from the map keys, that is, each distinct option ID the caller
            // gathered.
            valquery.am_AddWhereClause("FWOUOPID", "IN", string.Format("({0})", string.Join(",", optionids)));
            valquery.am_AddWhereClause("FWOUUSID", "=", UserID);

            if (System != null)
                valquery.am_AddWhereClause(AB_OptionUserValueEntity.SystemIDProperty.ap_PropertyName, "=", System);

            if (Module != null)
                valquery.am_AddWhereClause(AB_OptionUserValueEntity.ModuleIDProperty.ap_PropertyName, "=", Module);
      
            var valinputargs = new AB_SelectInputArgs<AB_OptionUserValueEntity>("FWOU", AB_SearchMethods.Equal, null, valquery);
            var valresult = valuedal.am_Select(valinputargs);
            if (valresult.ap_ReturnCode == AB_ReturnArgsBase.ReturnCodeOK)
            {
                foreach (AB_OptionUserValueEntity item in valresult.ap_OutputRecords)
                {
                    // A non-blank OptionValue wins over a non-blank Value; if both are blank, the
                    // earlier value stays. For a row with OptionValue 'C' and Value 'X', the
                    // option gets 'C'.
                    if (!string.IsNullOrWhiteSpace(item.OptionValue))
                        Options[item.OptionID].OptionUserValue = item.OptionValue;
                    else if (!string.IsNullOrWhiteSpace(item.Value))
                        Options[item.OptionID].OptionUserValue = item.Value;

                    // OptionValueID is copied from every row, including rows whose values were
                    // blank.
                    Options[item.OptionID].OptionValueID = item.OptionValueID;
                }
            }
        }

        /// <summary>
        /// Saves every option in the dialog's ap_OptionCollection and carries on past failures.
        /// Each failed save adds an 'Unable to save Option' message with that option's NameLabel
        /// and sets the return code to ER. With no failures, the code stays OK and the message list
        /// is empty.
        /// </summary>
        private AB_ProcessRequestReturnArgs<AB_OptionTabEntity> _SaveUserValues(AB_OptionTabEntity OptionDialog)
        {
            List<AB_Message> messages = new List<AB_Message>();

            ObservableCollection<AB_OptionEntity> Options = OptionDialog.ap_OptionCollection;

            string retcode = AB_ReturnArgsBase.ReturnCodeOK;

            OptionUserValueDataAccessLayer.OptionUserValueDALForSQL dal = new OptionUserValueDataAccessLayer.OptionUserValueDALForSQL();

            foreach (var option in Options)
            {
                var saveret = dal.am_SaveOptionUserValue(option);
                if (saveret.ap_ReturnCode != AB_ReturnArgsBase.ReturnCodeOK)
                {
                    var message = new AB_Message(string.Format("Unable to save Option {0}", option.NameLabel));
                    messages.Add(message);

                    retcode = "ER";
                }

            }


            return new AB_ProcessRequestReturnArgs<AB_OptionTabEntity>(retcode, messages, null, null);

        }

        /// <summary>
        /// Refuses the delete while the group is still referenced, by looking for option reference
        /// rows and group-option rows with this OptionGroupID. A lookup that returns any non-OK
        /// code also blocks deletion, just as a found reference does.
        /// </summary>
        public override AB_PermDeleteReturnArgs am_PermDeleteEntity(AB_PermDeleteInputArgs InputArgs)
        {
            var thisEntity = InputArgs.ap_InputEntity as AB_OptionTabEntity;


            bool okToDelete = true;

            OptionRefDALForSQL refDAL = new OptionRefDALForSQL();
            // Uses this instance's connection parameters, so the check runs with the same settings
            // as the delete.
            refDAL.am_ConnectionParmsManualOverride(this.ap_ConnectionParms, false);

            var andEntity1 = new AB_OptionRefEntity()
            {
                OptionGroupID = thisEntity.OptionGroupID                
            };

            var inputArgs1 = new AB_SelectInputArgs<AB_OptionRefEntity>("t", AB_SearchMethods.Equal,
                        andEntity1,
                        25);
            var results1 = refDAL.am_Select(inputArgs1);

            // One matching row is enough to block the delete; a null record list with an OK code
            // counts as no references.
            if (results1.ap_ReturnCode != ReturnCodeOK || (results1.ap_OutputRecords != null && results1.ap_OutputRecords.Count > 0))
            {
                okToDelete = false;
            }

            GroupOptionDALForSQL grpOptDAL = new GroupOptionDALForSQL();
            grpOptDAL.am_ConnectionParmsManualOverride(this.ap_ConnectionParms, false);

            var andEntity2 = new AB_GroupOptionEntity()
            {
                OptionGroupID = thisEntity.OptionGroupID
            };

            var inputArgs2 = new AB_SelectInputArgs<AB_GroupOptionEntity>("t", AB_SearchMethods.Equal,
                        andEntity2,
                        25);
            var results2 = grpOptDAL.am_Select(inputArgs2);

            if (results2.ap_ReturnCode != ReturnCodeOK || (results2.ap_OutputRecords != null && results2.ap_OutputRecords.Count > 0))
            {
                okToDelete = false;
            }


            // Both checks always run, even when the first one already found references; the base
            // delete runs only when neither check blocked it.
            if (okToDelete)
            {
            return base.am_PermDeleteEntity(InputArgs);
            }
            else
            {
                List<AB_Message> messages = new List<AB_Message>();
                messages.Add(new AB_Message("Must remove references before deleting record."));

                // Returns ER with a single message, and nothing is deleted.
                return new AB_PermDeleteReturnArgs("ER", messages);
            }
        }
    }

}
