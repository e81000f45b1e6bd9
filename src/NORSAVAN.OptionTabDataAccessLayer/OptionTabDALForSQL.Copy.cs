/*
 * Serves option groups (option tabs) from SQL. It sets view-specific sort orders, handles three
 * custom commands (build a tree-shaped option dialog, build one flat tab of all options, save a
 * user's option values), and refuses permanent deletes while rows still reference the group. The
 * static constructor builds one map container that every instance copies into its base through
 * am_SetParentProperties. Both retrieval commands chain selects: option references, then groups
 * through the ParentID view, then group options, then option values, then user values. Each
 * select's IN list is built from IDs gathered by the step before it, and unset values fall back to
 * defaults at the end.
 */
using System.Collections.Generic;
using System.Linq;
using OBMERA.Core.NORSAVAN;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DALBaseForSQL;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace NORSAVAN.OptionTabDataAccessLayer
{
	/// <summary>
	/// Allows the WCF service hosting this class to run with ASP.NET compatibility mode on, without
	/// requiring it.
	/// </summary>
	[System.ServiceModel.Activation.AspNetCompatibilityRequirementsAttribute(RequirementsMode = System.ServiceModel.Activation.AspNetCompatibilityRequirementsMode.Allowed)]
	public class OptionTabDALForSQL: AB_BusinessObjectDALBaseForSQL<AB_OptionTabEntity>, IOptionTabDALServiceContract 
	{
		/// <summary>
		/// Shared by all instances and built once in the static constructor; instances only read
		/// it.
		/// </summary>
		protected static AB_DataMapContainer _DataMapContainer;
		/// <summary>
		/// Created in the static constructor before RG_StaticInitialize runs, because the merge
		/// reads it.
		/// </summary>
		protected static NORSAVAN.OptionTabDataMaps.OptionTabMaps _OptionTabMaps;

		/// <summary>
		/// Merges the option tab maps with no additional map list (the null) into the shared
		/// container, so it must run after _OptionTabMaps is assigned.
		/// </summary>
		private static void RG_StaticInitialize()
		{
			_DataMapContainer = AB_BusinessObjectDALBase.am_MergeMaps(_OptionTabMaps, (List<AB_DataMaps>)null);
		}

		/// <summary>
		/// Points this instance's base at the shared static container, so every instance maps
		/// through the same maps.
		/// </summary>
		private void RG_SetParentProperties()
		{
			base.ap_DataMapContainer = _DataMapContainer;
		}

		/// <summary>
		/// Appends ORDER BY columns according to the view name and returns the same args object; a
		/// view not listed passes through with no added ordering. Every FWOGV view sorts by
		/// OptionType first.
		/// </summary>
		protected override AB_SelectInputArgs am_OverRideView(AB_SelectInputArgs inputArgs)
		{
			switch (inputArgs.ap_View)
			{
				case "FWOGV00":
					inputArgs.ap_Query.am_AddOrderBy("OptionType", Sequence.Default);
					break;
				case "FWOGV01":
					inputArgs.ap_Query.am_AddOrderBy("OptionType", Sequence.Default);
					inputArgs.ap_Query.am_AddOrderBy("Name", Sequence.Default);
					break;
				case "FWOGV02":
					inputArgs.ap_Query.am_AddOrderBy("OptionType", Sequence.Default);
					inputArgs.ap_Query.am_AddOrderBy("Description", Sequence.Default);
					break;
				case "FWOGV90":
					inputArgs.ap_Query.am_AddOrderBy("OptionType", Sequence.Default);
					inputArgs.ap_Query.am_AddOrderBy("CreateUser", Sequence.Default);
					inputArgs.ap_Query.am_AddOrderBy("CreateDate", Sequence.Default);
					inputArgs.ap_Query.am_AddOrderBy("CreateTime", Sequence.Default);
					break;
				case "FWOGV91":
					inputArgs.ap_Query.am_AddOrderBy("OptionType", Sequence.Default);
					inputArgs.ap_Query.am_AddOrderBy("CreateDate", Sequence.Default);
					inputArgs.ap_Query.am_AddOrderBy("CreateTime", Sequence.Default);
					break;
				case "FWOGV92":
					inputArgs.ap_Query.am_AddOrderBy("OptionType", Sequence.Default);
					inputArgs.ap_Query.am_AddOrderBy("LastChangedUser", Sequence.Default);
					inputArgs.ap_Query.am_AddOrderBy("LastChangedDate", Sequence.Default);
					inputArgs.ap_Query.am_AddOrderBy("LastChangedTime", Sequence.Default);
					break;
				case "FWOGV93":
					inputArgs.ap_Query.am_AddOrderBy("OptionType", Sequence.Default);
					inputArgs.ap_Query.am_AddOrderBy("LastChangedDate", Sequence.Default);
					inputArgs.ap_Query.am_AddOrderBy("LastChangedTime", Sequence.Default);
					break;
				// Used by both option retrievals below: rows come grouped by parent and, within a
				// parent, in DisplaySequence then group ID order, so children are appended to
				// their parent in display order.
				case "ParentID":
					inputArgs.ap_Query.am_AddOrderBy(AB_OptionTabEntity.OptionGroupParentIDProperty.ap_PropertyName, Sequence.Default);
					inputArgs.ap_Query.am_AddOrderBy(AB_OptionTabEntity.DisplaySequenceProperty.ap_PropertyName, Sequence.Default);
					inputArgs.ap_Query.am_AddOrderBy(AB_OptionTabEntity.OptionGroupIDProperty.ap_PropertyName, Sequence.Default);
					break;
			}
			return inputArgs;
		}
		
		/// <summary>
		/// Order matters: the maps object must exist before RG_StaticInitialize merges it into the
		/// container.
		/// </summary>
		static OptionTabDALForSQL()
		{
			_OptionTabMaps = new NORSAVAN.OptionTabDataMaps.OptionTabMaps();
			RG_StaticInitialize();
		}
		
		protected override void am_SetParentProperties()
 		{
			RG_SetParentProperties();
			
		}

		/// <summary>
		/// Returns the base connection parameters unchanged.
		/// </summary>
		protected override AB_ConnectionParms am_SetDatabaseParms()
		{
		    AB_ConnectionParms ConnectionParms = base.am_SetDatabaseParms();
			return ConnectionParms;
		}

		/// <summary>
		/// Routes the three custom command IDs here and every other command to the base. Each
		/// custom command expects the input entity to be an AB_OptionTabEntity; the cast uses 'as',
		/// so any other type yields null and the property reads throw.
		/// </summary>
		public override AB_ProcessRequestReturnArgs am_ProcessRequest(AB_ProcessRequestInputArgs InputArgs)
		{
            AB_OptionTabEntity ip;
            switch (InputArgs.ap_CommandID)
			{
                // Returns the top-level tabs of the dialog tree with no reference extension,
                // wrapped in an OK result.
                case "GetDialog":
                    ip = ((AB_InputArgsBase)InputArgs).ap_InputEntity as AB_OptionTabEntity;
                    var gdEntityCollection = _GetOptionDialog(ip.ReferenceType, ip.ReferenceKey, ip.UserID);
                    var gdReturnArgs = new AB_ProcessRequestReturnArgs<AB_OptionTabEntity>("OK", null, null, gdEntityCollection);
                    return gdReturnArgs;

                // The save result, including its OK or ER code and messages, goes back to the
                // caller as is.
                case "SaveDialog":
                    ip = ((AB_InputArgsBase)InputArgs).ap_InputEntity as AB_OptionTabEntity;
                    return _SaveUserValues(ip);
                    
                // Returns a collection holding a single tab that carries every option, with no
                // reference extension.
                case "GetAllOptions":
                    ip = ((AB_InputArgsBase)InputArgs).ap_InputEntity as AB_OptionTabEntity;
                    var gaoEntityCollection = _GetAllOptions(ip.ReferenceType, ip.ReferenceKey, null, ip.UserID);
                    var gaoReturnArgs = new AB_ProcessRequestReturnArgs<AB_OptionTabEntity>("OK", null, null, gaoEntityCollection);
                    return gaoReturnArgs;

				default:
					return base.am_ProcessRequest(InputArgs);
			}
		}

        /// <summary>
        /// Convenience overload that passes a null reference extension, which leaves the extension
        /// out of the filter.
        /// </summary>
        private System.Collections.ObjectModel.ObservableCollection<AB_OptionTabEntity> _GetOptionDialog(string ReferenceType, int? ReferenceKey, int? UserID)
        {
            return _GetOptionDialog(ReferenceType, ReferenceKey, null, UserID );
        }

        /// <summary>
        /// Builds the option reference query. For "System" the result is (ReferenceType = '*ALL
        /// Systems' [AND ReferenceExtension = ext]) OR (ReferenceType = 'System' AND ReferenceKey =
        /// key [AND ReferenceExtension = ext]), so a system request also picks up references meant
        /// for all systems. Any other type uses the reference entity's default query built from the
        /// three values.
        /// </summary>
        private AB_Query _BuildTabQuery(string ReferenceType, int? ReferenceKey, string ReferenceExtension, int? UserID)
        {
            AB_Query q = new AB_Query();


            // Example: type "System", key 5, extension null gives ReferenceType '*ALL Systems' OR
            // (ReferenceType 'System' AND ReferenceKey 5).
            if (ReferenceType == "System")
            {
                var allClause = new List<AB_QueryWhereClause>() { new AB_QueryWhereClause("ReferenceType", "=", "*ALL Systems") };
                if (ReferenceExtension != null) allClause.Add(new AB_QueryWhereClause("ReferenceExtension", "=", ReferenceExtension));

                var refClause = new List<AB_QueryWhereClause>() {
                    new AB_QueryWhereClause("ReferenceType", "=", ReferenceType),
                    new AB_QueryWhereClause("ReferenceKey", "=", ReferenceKey)};
                if (ReferenceExtension != null) refClause.Add(new AB_QueryWhereClause("ReferenceExtension", "=", ReferenceExtension));

                var clause1 = new AB_QueryWhereClause(allClause, "AND");
                var clause2 = new AB_QueryWhereClause(refClause, "AND");
                q.am_AddWhereClause("OR", new List<AB_QueryWhereClause>() { clause1, clause2 });                
            }
            else
            {
                AB_OptionRefEntity refEntity = new AB_OptionRefEntity() { ReferenceType = ReferenceType, ReferenceKey = ReferenceKey, ReferenceExtension = ReferenceExtension };
                q = refEntity.am_BuildDefaultQuery();
            }
            
            // Applied in both branches, so references always come back in DisplaySequence order.
            q.am_AddOrderBy(AB_OptionRefEntity.DisplaySequenceProperty.ap_PropertyName, Sequence.Default);
            return q;
        }

        /// <summary>
        /// Builds the dialog tree. Top-level tabs come from option references, subgroups from the
        /// ParentID view, options from the group options table, and choices from option values.
        /// User values are then applied, with DefaultValue used where none is set.
        /// </summary>
        private System.Collections.ObjectModel.ObservableCollection<AB_OptionTabEntity> _GetOptionDialog(string ReferenceType, int? ReferenceKey, string ReferenceExtension, int? UserID)
        {
            var rc = new System.Collections.ObjectModel.ObservableCollection<AB_OptionTabEntity>();
            var optRefDAL = new NORSAVAN.OptionRefDataAccessLayer.OptionRefDALForSQL();

            // Set only when the reference type matches. They are copied onto every option and
            // narrow the user value lookup to that system or module.
            int? systemid = null;
            int? moduleid = null;
            // groupid gathers every group ID for the later IN lists. groupDictionary maps a group
            // ID to its tab entity so subgroups and options can be attached to it.
            var groupid = new List<int?>();
            var groupDictionary = new Dictionary<int?, AB_OptionTabEntity>();

            if (ReferenceType == "System") systemid = ReferenceKey;
            if (ReferenceType == "Module") moduleid = ReferenceKey;

            AB_Query q = _BuildTabQuery(ReferenceType, ReferenceKey, ReferenceExtension, UserID);

            var refSelect = new AB_SelectInputArgs<AB_OptionRefEntity>("FWOR_DLG", AB_SearchMethods.SelectUsingQuery, new AB_OptionRefEntity(), q);
            var refSelectReturnArgs = optRefDAL.am_Select(refSelect);

            // Get Reference Tabs
            if (refSelectReturnArgs != null)
            {
                // One top-level tab per distinct group ID, taken from the first reference that
                // names it, in DisplaySequence order; later duplicates are skipped.
                foreach (AB_OptionRefEntity item in refSelectReturnArgs.ap_OutputRecords)
                {
                    if (groupDictionary.ContainsKey(item.OptionGroupID)) continue;
                    groupid.Add(item.OptionGroupID);

                    var optionTabEntity = new AB_OptionTabEntity
                    {
                        Name = item.OptionGroupName,
                        Description = item.OptionGroupDescription,
                        OptionGroupID = item.OptionGroupID,
                        ImageName = item.ImageName
                    };
                    // Created here so that subgroups found in the next step can be added to this
                    // tab.
                    optionTabEntity.OptionGroupCollection = new System.Collections.ObjectModel.ObservableCollection<AB_OptionTabEntity>();
                    groupDictionary.Add(optionTabEntity.OptionGroupID, optionTabEntity);
                    rc.Add(optionTabEntity);
                }
            }

            // Get Menu Group
            q = new AB_Query();
            // Formats the collected IDs as an IN list; for example, groups 3 and 7 give "(3,7)".
            var groupList = string.Join(",", groupid);
            q.am_AddWhereClause("FWOGOGID", "IN", string.Format("({0})", string.Join(",", groupList)), false);
            var tabSelect = new AB_SelectInputArgs<AB_OptionTabEntity>("ParentID", AB_SearchMethods.SelectUsingQuery, null, q);
            var selectReturnArgs = this.am_Select(tabSelect);
            if (selectReturnArgs.ap_ReturnCode == "OK")
            {
                // Rows whose group is already registered are skipped. Any other row needs its
                // parent group ID already in the dictionary, either as a top-level tab or as an
                // earlier row, or the indexer throws KeyNotFoundException. Groups added here also
                // join groupid, so their options are loaded below.
                foreach (AB_OptionTabEntity item in selectReturnArgs.ap_OutputRecords)
                {
                    // A missing DisplaySequence is normalised to 0 before the skip check, so
                    // skipped rows are normalised too.
                    if (!item.DisplaySequence.HasValue)
                    {
                        item.DisplaySequence = 0;
                    }

                    if (groupDictionary.ContainsKey(item.OptionGroupID)) continue;
                    groupid.Add(item.OptionGroupID);
                    groupDictionary.Add(item.OptionGroupID, item);
                    var parent = groupDictionary[item.OptionGroupParentID];
                    parent.OptionGroupCollection.Add(item);
                }
            }

            // Get System Defined Options
            var refOptDAL = new NORSAVAN.GroupOptionDataAccessLayer.GroupOptionDALForSQL();
            // Selects the option definitions for every group gathered so far, top-level and
            // subgroups alike.
            q = new AB_Query();
            groupList = string.Join(",", groupid);
            q.am_AddWhereClause("FWGROGID", "IN", string.Format("({0})", string.Join(",", groupList)), false);
            // optionids gets every OptionID, repeats included. optionDictionary keeps only the
            // first entity per OptionID, so an option listed in two groups gets option values and
            // user values only on the entity for the first group.
            var optionids = new List<int?>();
            var optionDictionary = new Dictionary<int?, AB_OptionEntity>();
            var optionSelect = new AB_SelectInputArgs<AB_OptionTabEntity>("FWGR", AB_SearchMethods.SelectUsingQuery, null, q);
            var optionSelectReturnArgs = refOptDAL.am_Select(optionSelect);
            if (optionSelectReturnArgs.ap_ReturnCode == "OK")
            {
                foreach (AB_GroupOptionEntity item in optionSelectReturnArgs.ap_OutputRecords)
                {
                    optionids.Add(item.OptionID);
                    
                    var optionEntity = new AB_OptionEntity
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
                        SystemNumber = systemid,
                        ModuleNumber = moduleid
                    };
                    // Options with no display sequence get 0.
                    if (!optionEntity.DisplaySequence.HasValue) optionEntity.DisplaySequence = 0;
                    optionEntity.OptionValues = new System.Collections.ObjectModel.ObservableCollection<AB_OptionValueEntity>();

                    optionEntity.am_AcceptChanges(); // Don't want it showing as dirty when nothing changed yet...

                    if (!optionDictionary.ContainsKey(item.OptionID)) optionDictionary.Add(item.OptionID, optionEntity);
                    // The group's option collection is created on its first option.
                    // item.OptionGroupID must be a registered group, which holds because the
                    // select filtered on those IDs.
                    if (groupDictionary[item.OptionGroupID].ap_OptionCollection == null) groupDictionary[item.OptionGroupID].ap_OptionCollection = new System.Collections.ObjectModel.ObservableCollection<AB_OptionEntity>();
                    groupDictionary[item.OptionGroupID].ap_OptionCollection.Add(optionEntity);
                }
            }

            // Get Option Values
            groupList = string.Join(",", optionids);
            q = new AB_Query();
            // Loads the selectable values for all collected options through view FWOVV03.
            q.am_AddWhereClause("FWOVOPID", "IN", string.Format("({0})", string.Join(",", groupList)), false);

            var osvSelect = new AB_SelectInputArgs<AB_OptionValueEntity>("FWOVV03", AB_SearchMethods.SelectUsingQuery, null, q);
            var osvDAL = new NORSAVAN.OptionValueDataAccessLayer.OptionValueDALForSQL();
            var osvSelectReturnArgs = osvDAL.am_Select(osvSelect);

            if (osvSelectReturnArgs.ap_ReturnCode == "OK")
            {
                foreach (AB_OptionValueEntity item in osvSelectReturnArgs.ap_OutputRecords)
                {
                    // Each value row is appended to its option's choices. A row flagged Default
                    // sets the preselected OptionValueID, so if several rows are flagged the last
                    // one read wins. This path does not copy the default row's Value into
                    // OptionUserValue.
                    optionDictionary[item.OptionID].OptionValues.Add(item);

                    if (item.Default == true)
                    {
                        optionDictionary[item.OptionID].OptionValueID = item.OptionValueID;
                    }
                }
            }

            // Stored user values override first. Any option still without a value then takes
            // DefaultValue from its definition.
            _GetUserValues(optionDictionary, UserID, systemid, moduleid);

            optionDictionary.Values.ForEach(x =>
            {
                if (x.OptionUserValue == null) x.OptionUserValue = x.DefaultValue;
            });

            // Only the top-level tabs are returned; subgroups and options are reached through
            // their OptionGroupCollection and ap_OptionCollection.
            return rc;
        }

        /// <summary>
        /// Flat counterpart of _GetOptionDialog. It runs the same chain of selects but builds no
        /// tree, and returns one unnamed tab whose options are the first entity per OptionID.
        /// </summary>
        private System.Collections.ObjectModel.ObservableCollection<AB_OptionTabEntity> _GetAllOptions(string ReferenceType, int? ReferenceKey, string ReferenceExtension, int? UserID)
        {
            var optRefDAL = new NORSAVAN.OptionRefDataAccessLayer.OptionRefDALForSQL();
            int? systemid = null;
            int? moduleid = null;
            var groupid = new List<int?>();
            if (ReferenceType == "System") systemid = ReferenceKey;
            else if (ReferenceType == "Module") moduleid = ReferenceKey;
            
            // Reference Ids.
            AB_Query q = _BuildTabQuery(ReferenceType, ReferenceKey, ReferenceExtension, UserID);
            var refSelect = new AB_SelectInputArgs<AB_OptionRefEntity>("FWOR_DLG", AB_SearchMethods.SelectUsingQuery, new AB_OptionRefEntity(), q);
            var refSelectReturnArgs = optRefDAL.am_Select(refSelect);
            if (refSelectReturnArgs != null)
            {
                // Takes every referenced group ID, including repeats.
                groupid.AddRange(from AB_OptionRefEntity item in refSelectReturnArgs.ap_OutputRecords select item.OptionGroupID);
            }

            // Create OptionTabEntity
            q = new AB_Query();
            var groupList = string.Join(",", groupid);
            q.am_AddWhereClause("FWOGOGID", "IN", string.Format("({0})", string.Join(",", groupList)), false);
            var tabSelect = new AB_SelectInputArgs<AB_OptionTabEntity>("ParentID", AB_SearchMethods.SelectUsingQuery, null, q);
            var selectReturnArgs = this.am_Select(tabSelect);
            if (selectReturnArgs.ap_ReturnCode == "OK")
            {
                // Every returned group ID is appended even if already present, so the next IN list
                // can repeat IDs: references to 3 and 7 plus returned groups 3 and 7 give
                // "(3,7,3,7)".
                foreach (AB_OptionTabEntity item in selectReturnArgs.ap_OutputRecords)
                {
                    if (!item.DisplaySequence.HasValue) item.DisplaySequence = 0;
                    groupid.Add(item.OptionGroupID);
                }
            }

            // Get Group Options.
            var refOptDAL = new NORSAVAN.GroupOptionDataAccessLayer.GroupOptionDALForSQL();
            q = new AB_Query();
            groupList = string.Join(",", groupid);
            q.am_AddWhereClause("FWGROGID", "IN", string.Format("({0})", string.Join(",", groupList)), false);
            var optionids = new List<int?>();
            var optionDictionary = new Dictionary<int?, AB_OptionEntity>();
            var optionSelect = new AB_SelectInputArgs<AB_OptionTabEntity>("FWGR", AB_SearchMethods.SelectUsingQuery, null, q);
            var optionSelectReturnArgs = refOptDAL.am_Select(optionSelect);
            if (optionSelectReturnArgs.ap_ReturnCode == "OK")
            {
                // These entities are not attached to any group; only the dictionary keeps them,
                // and a repeated OptionID after the first is dropped.
                foreach (AB_GroupOptionEntity item in optionSelectReturnArgs.ap_OutputRecords)
                {
                    optionids.Add(item.OptionID);
                    
					var optionEntity = new AB_OptionEntity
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
                        SystemNumber = systemid,
                        ModuleNumber = moduleid
                    };
                    if (!optionEntity.DisplaySequence.HasValue) optionEntity.DisplaySequence = 0;
                    optionEntity.OptionValues = new System.Collections.ObjectModel.ObservableCollection<AB_OptionValueEntity>();
                    
                    optionEntity.am_AcceptChanges(); // Don't want it showing as dirty when nothing changed yet...

                    if (!optionDictionary.ContainsKey(item.OptionID)) optionDictionary.Add(item.OptionID, optionEntity);
                }
            }

            // Get Option Values
            groupList = string.Join(",", optionids);
            q = new AB_Query();
            q.am_AddWhereClause("FWOVOPID", "IN", string.Format("({0})", string.Join(",", groupList)), false);

            var osvSelect = new AB_SelectInputArgs<AB_OptionValueEntity>("FWOVV03", AB_SearchMethods.SelectUsingQuery, null, q);
            var osvDAL = new NORSAVAN.OptionValueDataAccessLayer.OptionValueDALForSQL();
            var osvSelectReturnArgs = osvDAL.am_Select(osvSelect);

            if (osvSelectReturnArgs.ap_ReturnCode == "OK")
            {
                foreach (AB_OptionValueEntity item in osvSelectReturnArgs.ap_OutputRecords)
                {
                    optionDictionary[item.OptionID].OptionValues.Add(item);

                    // Here a Default row also sets OptionUserValue from its Value. A stored user
                    // value can still replace it, and DefaultValue applies only when neither set
                    // one.
                    if (item.Default == true)
                    {
                        optionDictionary[item.OptionID].OptionUserValue = item.Value;
                        optionDictionary[item.OptionID].OptionValueID = item.OptionValueID;
                    }
                }
            }

            _GetUserValues(optionDictionary, UserID, systemid, moduleid);
            optionDictionary.Values.ForEach(x =>
            {
                if (x.OptionUserValue == null) x.OptionUserValue = x.DefaultValue;
            });
            
            // A single tab with no name or group ID, holding every option in the dictionary.
            var tab = new AB_OptionTabEntity { ap_OptionCollection = optionDictionary.Values.am_ToObservable() };
            var rc = new System.Collections.ObjectModel.ObservableCollection<AB_OptionTabEntity>(new[] { tab });
            return rc;
        }

        /// <summary>
        /// Replaces Tab's child collection with the groups in Groups whose parent ID equals Tab's
        /// group ID; any children it held before are discarded.
        /// </summary>
        private void _AttachTabToParent(AB_OptionTabEntity Tab, System.Collections.ObjectModel.ObservableCollection<AB_OptionTabEntity> Groups)
        {
            Tab.OptionGroupCollection = new System.Collections.ObjectModel.ObservableCollection<AB_OptionTabEntity>();
            foreach (var group in Groups)
            {
                if (Tab.OptionGroupID == group.OptionGroupParentID) Tab.OptionGroupCollection.Add(group);
            }
        }

        /// <summary>
        /// Copies stored user values onto the options in the dictionary for one user, narrowed to
        /// the system and module when these are non-null. Each returned OptionID comes from the IN
        /// list, so the indexer finds it.
        /// </summary>
        private void _GetUserValues(Dictionary<int?, AB_OptionEntity> Options, int? UserID, int? System, int? Module)
        {
            var optUvDAL = new NORSAVAN.OptionUserValueDataAccessLayer.OptionUserValueDALForSQL();

            var optlist = string.Join(",", Options.Keys);
            var q = new AB_Query();
            // Formats the dictionary's option IDs as an IN list, for example "(11,12)".
            q.am_AddWhereClause("FWOUOPID", "IN", string.Format("({0})", string.Join(",", optlist)), false);
            q.am_AddWhereClause("FWOUUSID", "=", UserID, false);
            if (System != null) q.am_AddWhereClause(AB_OptionUserValueEntity.SystemIDProperty.ap_PropertyName, "=", System);
            if (Module != null) q.am_AddWhereClause(AB_OptionUserValueEntity.ModuleIDProperty.ap_PropertyName, "=", Module);

            var uvSelect = new AB_SelectInputArgs<AB_OptionUserValueEntity>("FWOU", AB_SearchMethods.SelectUsingQuery, null, q);
            var uvSelectReturnArgs = optUvDAL.am_Select(uvSelect);
            if (uvSelectReturnArgs.ap_ReturnCode == "OK")
            {
                foreach (AB_OptionUserValueEntity item in uvSelectReturnArgs.ap_OutputRecords)
                {
                    // A non-blank OptionValue is preferred over Value; if both are blank, the
                    // option keeps what it had.
                    if (!string.IsNullOrWhiteSpace(item.OptionValue)) Options[item.OptionID].OptionUserValue = item.OptionValue;
                    else if (!string.IsNullOrWhiteSpace(item.Value)) Options[item.OptionID].OptionUserValue = item.Value;
                    // OptionValueID is copied from every stored row, even one whose text values
                    // were both blank.
                    Options[item.OptionID].OptionValueID = item.OptionValueID;
                }
            }
        }

        /// <summary>
        /// Saves each option in the dialog's option collection through the user value DAL, one at a
        /// time. A failure does not stop the loop; it adds a message naming the option's label and
        /// sets the code to "ER". Example: three options with the second failing returns "ER" with
        /// one message. No entities are returned.
        /// </summary>
        private AB_ProcessRequestReturnArgs<AB_OptionTabEntity> _SaveUserValues(AB_OptionTabEntity OptionDialog)
        {
            var errorMessages = new List<AB_Message>();
            var optionEntityCollection = OptionDialog.ap_OptionCollection;
            var entityReturnCode = "OK";

            var uvDAL = new NORSAVAN.OptionUserValueDataAccessLayer.OptionUserValueDALForSQL();

            foreach (AB_OptionEntity item in optionEntityCollection)
            {
                var rc = uvDAL.am_SaveOptionUserValue(item);
                if (rc.ap_ReturnCode != "OK")
                {
                    AB_Message errorMessage = new AB_Message(string.Format("Unable to save Option {0}", item.NameLabel));
                    errorMessages.Add(errorMessage);
                    entityReturnCode = "ER";
                }
            }
            return new AB_ProcessRequestReturnArgs<AB_OptionTabEntity>(entityReturnCode, errorMessages, null,null);
        }

        #region VOT Overrides

        /// <summary>
        /// Permanently deletes the group only when no option reference and no group option rows
        /// point to it. Any failed lookup also blocks the delete, and the caller then gets "ER"
        /// with a message.
        /// </summary>
        public override AB_PermDeleteReturnArgs am_PermDeleteEntity(AB_PermDeleteInputArgs InputArgs)
        {
            AB_OptionTabEntity entityToDelete = ((AB_InputArgsBase)InputArgs).ap_InputEntity as AB_OptionTabEntity;
            var deletable = true;
            // Check for links
            var rDAL = new NORSAVAN.OptionRefDataAccessLayer.OptionRefDALForSQL();
            // Gives the reference DAL this DAL's connection parameters so the check reads the same
            // database.
            rDAL.am_ConnectionParmsManualOverride(base.ap_ConnectionParms, false); // temporary until we set up a central connection
            var refEntity = new AB_OptionRefEntity { OptionGroupID = entityToDelete.OptionGroupID };
            var refSelect = new AB_SelectInputArgs<AB_OptionRefEntity>("t", AB_SearchMethods.SelectUsingQuery, refEntity, 25, false);
            var refSelectReturnArgs = rDAL.am_Select(refSelect);
            if (refSelectReturnArgs.ap_ReturnCode == "OK")
            {
                // A single linked reference is enough to block the delete.
                if (refSelectReturnArgs.ap_OutputRecords != null && refSelectReturnArgs.ap_OutputRecords.Count > 0)
                {
                    deletable = false;
                }
            }
            else deletable = false;

            var gDAL = new NORSAVAN.GroupOptionDataAccessLayer.GroupOptionDALForSQL();
            // Gives the group option DAL the same connection as this DAL, for the same reason as
            // the reference check.
            gDAL.am_ConnectionParmsManualOverride(base.ap_ConnectionParms, false); // temporary until we set up a central connection
            var gEntity = new AB_GroupOptionEntity { OptionGroupID = entityToDelete.OptionGroupID };
            var gSelect = new AB_SelectInputArgs<AB_GroupOptionEntity>("t", AB_SearchMethods.SelectUsingQuery, gEntity, 25, false);
            var gSelectReturnArgs = gDAL.am_Select(gSelect);
            if (gSelectReturnArgs.ap_ReturnCode == "OK")
            {
                if (gSelectReturnArgs.ap_OutputRecords != null && gSelectReturnArgs.ap_OutputRecords.Count > 0)
                {
                    deletable = false;
                }
            }
            else deletable = false;

            // Both checks must pass before the base delete runs.
            if (deletable)
                return base.am_PermDeleteEntity(InputArgs);
            else 
                return new AB_PermDeleteReturnArgs("ER", new List<AB_Message> { new AB_Message("Must remove references before deleting record.") });
        }

        #endregion

		/// <summary>
		/// Holds no set-up of its own: the maps come from the static constructor and reach the base
		/// through am_SetParentProperties.
		/// </summary>
		public OptionTabDALForSQL()
		{
		}
	}
}
