/*
 * Serves option records from SQL as a service, building its data maps once per process and sharing
 * them with every instance. View codes choose the sort order for selects. Fetches are filled in
 * with the option's possible values and default. am_ProcessRequest routes commands by ID: reading
 * a user's value or a whole option, saving a user value, or resetting defaults. Lookups by
 * OptionTag go through _FetchByTag, and option values and user values are read through their own
 * DAL classes.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using OBMERA.Core.NORSAVAN.DALBaseForSQL;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using NORSAVAN.OptionUserValueDataAccessLayer;
using NORSAVAN.OptionValueDataAccessLayer;

namespace NORSAVAN.OptionDataAccessLayer
{
	/// <summary>
	/// Allowed lets the service run with or without ASP.NET compatibility mode under WCF hosting.
	/// </summary>
	[AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
	public class OptionDALForSQL : AB_BusinessObjectDALBaseForSQL<AB_OptionEntity>, IOptionDALServiceContract
	{
		/// <summary>
		/// Static, so every instance points at the one container merged in the static constructor.
		/// </summary>
		protected static AB_DataMapContainer _DataMapContainer;
		protected static NORSAVAN.OptionDataMaps.OptionMaps _OptionMaps;

		/// <summary>
		/// _OptionMaps must be created before RG_StaticInitialize runs, because the merge reads it.
		/// </summary>
		static OptionDALForSQL()
		{
			_OptionMaps = new NORSAVAN.OptionDataMaps.OptionMaps();
			RG_StaticInitialize();
		}

		#region Data map container

		private static void RG_StaticInitialize()
		{
			_DataMapContainer = am_MergeMaps(_OptionMaps);
		}

		#endregion


		#region Set Parent Class

		/// <summary>
		/// Called by the base class to give this instance the shared static container, so instances
		/// need no maps of their own.
		/// </summary>
		protected override void am_SetParentProperties()
		{
			RG_SetParentProperties();
		}

		private void RG_SetParentProperties()
		{
			ap_DataMapContainer = _DataMapContainer;
		}
		#endregion

		#region Views

		/// <summary>
		/// Maps a view code to sort columns added to the query. Unknown codes leave the query as
		/// passed in. For example, FWOPV90 sorts by CreateUser, then CreateDate, then CreateTime,
		/// all ascending.
		/// </summary>
		protected override AB_SelectInputArgs am_OverRideView(AB_SelectInputArgs inputArgs)
		{
			switch (inputArgs.ap_View)
			{
				case "FWOPV00":
					inputArgs.ap_Query.am_AddOrderBy("OptionID", Sequence.ASC);
					break;
				case "FWOPV01":
					inputArgs.ap_Query.am_AddOrderBy("NameLabel", Sequence.ASC);
					break;
				case "FWOPV02":
					inputArgs.ap_Query.am_AddOrderBy("DescriptionHint", Sequence.ASC);
					break;
				case "FWOPV03":
					inputArgs.ap_Query.am_AddOrderBy("OptionLocation", Sequence.ASC);
					break;
				case "FWOPV90":
					inputArgs.ap_Query.am_AddOrderBy("CreateUser", Sequence.ASC);
					inputArgs.ap_Query.am_AddOrderBy("CreateDate", Sequence.ASC);
					inputArgs.ap_Query.am_AddOrderBy("CreateTime", Sequence.ASC);
					break;
				case "FWOPV91":
					inputArgs.ap_Query.am_AddOrderBy("CreateDate", Sequence.ASC);
					inputArgs.ap_Query.am_AddOrderBy("CreateTime", Sequence.ASC);
					break;
				case "FWOPV92":
					inputArgs.ap_Query.am_AddOrderBy("LastChangedUser", Sequence.ASC);
					inputArgs.ap_Query.am_AddOrderBy("LastChangedDate", Sequence.ASC);
					inputArgs.ap_Query.am_AddOrderBy("LastChangedTime", Sequence.ASC);
					break;
				case "FWOPV93":
					inputArgs.ap_Query.am_AddOrderBy("LastChangedDate", Sequence.ASC);
					inputArgs.ap_Query.am_AddOrderBy("LastChangedTime", Sequence.ASC);
					break;
				case "FWOPV04":
					inputArgs.ap_Query.am_AddOrderBy("OptionTag", Sequence.ASC);
					break;
			}
			return inputArgs;
		}

		#endregion

		
		/// <summary>
		/// Returns the base connection parameters unchanged.
		/// </summary>
		protected override AB_ConnectionParms am_SetDatabaseParms()
		{
			var ConnectionParms = base.am_SetDatabaseParms();


			return ConnectionParms;
		}

        /// <summary>
        /// Enriches only a successful fetch with an entity. _GetOptionValues fills that entity in
        /// place, so the returned args carry the values without reassignment.
        /// </summary>
        public override AB_FetchReturnArgs am_Fetch(AB_FetchInputArgs FetchInputArgs)
        {
            var FetchReturnArgs = base.am_Fetch(FetchInputArgs);
            if (FetchReturnArgs.ap_ReturnCode == "OK"
                && FetchReturnArgs.ap_OutputEntity != null)
            {
                var optionEntity = FetchReturnArgs.ap_OutputEntity as AB_OptionEntity;
                optionEntity = _GetOptionValues(optionEntity);
            }

            return FetchReturnArgs;
        }

        /// <summary>
        /// Get the option values that may be valid for an option
        /// </summary>
        /// <param name="optionEntity"></param>
        /// <returns></returns>
        public AB_OptionEntity _GetOptionValues(AB_OptionEntity optionEntity)
        {
            // A fresh collection each call, so fetching the same entity twice does not duplicate
            // its values.
            optionEntity.OptionValues
                = new System.Collections.ObjectModel.ObservableCollection<AB_OptionValueEntity>();

            // DefaultValue seeds the user value, and any value row flagged Default replaces it
            // below.
            if (optionEntity.DefaultValue != null)
                optionEntity.OptionUserValue = optionEntity.DefaultValue;

            var qry = new AB_Query();
            qry.am_AddWhereClause(
                AB_OptionValueEntity.OptionIDProperty.ap_PropertyName, "=", optionEntity.OptionID);

            // Loads at most 1000 value rows for this OptionID through view FWOVV03; any rows past
            // that are not attached.
            var InputArgs = new AB_SelectInputArgs<AB_OptionValueEntity>(
                "FWOVV03", AB_SearchMethods.STARTFROM, null, qry, 1000);

            var option = new OptionValueDALForSQL();
            var ret = option.am_Select(InputArgs);
            // On a failed select the entity comes back with an empty OptionValues and only the
            // DefaultValue seed.
            if (ret.ap_ReturnCode == "OK")
            {
                foreach (AB_OptionValueEntity value in ret.ap_OutputRecords)
                {
                    optionEntity.OptionValues.Add(value);
                    // Each flagged row overwrites the last. If rows 2 and 5 are both Default, row
                    // 5's ID and Value remain.
                    if (value.Default == true)
                    {
                        optionEntity.OptionValueID = value.OptionValueID;
                        optionEntity.OptionUserValue = value.Value;
                    }


                }

            }
            return optionEntity;
        }


        //-Overridden----------------------------------------------------------
        public override AB_ProcessRequestReturnArgs am_ProcessRequest(
            AB_ProcessRequestInputArgs InputArgs)
        {
            // Created once here for the save and reset branches.
            var optionUserValueDAL = new OptionUserValueDALForSQL();
            switch (InputArgs.ap_CommandID)
            {
                case "GetValue":
                    {
                        return _GetUserValue(InputArgs);
                    }
                case "GetOption":
                    {
                        return _GetOption(InputArgs);
                    }
                case "SetValue":
                // SetValue and SaveOption share the same save path.
                case "SaveOption":
                    {
                        var Option = InputArgs.ap_InputEntity as AB_OptionEntity;
                        if (Option != null)
                        {
                            // When only a tag is given, the OptionID needed for saving is looked
                            // up by tag first.
                            if (!Option.OptionID.HasValue
                                && !string.IsNullOrWhiteSpace(Option.OptionTag))
                            {
                                //- Translate the option tag then passed to the OptionID required for saving

                                var qry = new AB_Query();
                                qry.am_AddWhereClause(AB_OptionEntity.OptionTagProperty.ap_PropertyName
                                    , "=", Option.OptionTag);

                                var inputArgs = new AB_FetchInputArgs<AB_OptionEntity>(
                                    null, false
                                    , InputArgs.ap_ModuleNumber, InputArgs.ap_ApplicationNumber)
                                    { ap_Query = qry };

                                // If no option matches the tag, OptionID stays empty and the error
                                // branch below is returned.
                                var ret = am_FetchService(inputArgs);

                                if (ret != null && ret.ap_FetchedEntity != null)
                                    Option.OptionID = ret.ap_FetchedEntity.OptionID;
                            }
                            if (Option.OptionID.HasValue)
                            {
                                // Passes the same object as Option, so an OptionID resolved from
                                // the tag is included in the save.
                                var InsertReturnArgs =
                                    optionUserValueDAL.am_SaveOptionUserValue(
                                        InputArgs.ap_InputEntity as AB_OptionEntity);
                                // Only the save's return code and messages are passed back; no
                                // entity is returned.
                                var retargs = new AB_ProcessRequestReturnArgs<AB_OptionEntity>(
                                    InsertReturnArgs.ap_ReturnCode,
                                    InsertReturnArgs.ap_Messages,
                                    null,
                                    null
                                );
                                return retargs;
                            }
                            else
                                return new AB_ProcessRequestReturnArgs<AB_OptionEntity>(
                                    "ER",
                                    new List<AB_Message>() {
                                        new AB_Message("Could not determine option ID to set user value.  Either OptionTag or OptionID must be passed in")},
                                    null,
                                    null);
                        }
                        else
                            return new AB_ProcessRequestReturnArgs<AB_OptionEntity>(
                                "ER",
                                new List<AB_Message>() {
                                        new AB_Message("No option entity passed into service")},
                                null,
                                null);
                    }
                // The reset result is returned as-is, without the base processing.
                case "ResetDefaults":
                    {
                        return
                        optionUserValueDAL.am_ResetToDefault(InputArgs.ap_InputEntity as AB_OptionEntity);
                    }
                // Any other command ID goes to the base class's processing below.
                default: { break; }
            }

            //- Default processing when no Action is passed 
            return base.am_ProcessRequest(InputArgs);
        }

        /// <summary>
        /// Do a generic fetch on an AB_OptionEntity by OptionTag
        /// </summary>
        /// <param name="Option"></param>
        /// <returns></returns>
        AB_SelectReturnArgs<AB_OptionEntity> _FetchByTag(AB_OptionEntity Option)
        {

            // Builds the select from the entity's own default query and keeps only the first
            // record through view FWOP. The cast with as yields null if the select returns a
            // different args type.
            var qry = Option.am_BuildDefaultQuery();
            var InputArgs = new AB_SelectInputArgs<AB_OptionEntity>(
                       "FWOP", AB_SearchMethods.STARTFROM, Option, qry, 1);
            var ret = am_Select(InputArgs);

            return ret as AB_SelectReturnArgs<AB_OptionEntity>;
        }
        
        /// <summary>
        /// Looks up the caller's saved value for a tag, user, system and module. If none is found,
        /// it falls back to the option's default value.
        /// </summary>
        private AB_ProcessRequestReturnArgs<AB_OptionEntity> _GetUserValue(
            AB_ProcessRequestInputArgs InputArgs)
        {
            var Option = InputArgs.ap_InputEntity as AB_OptionEntity;

            //- Find the OPTION USER VALUE for the specified OPTION_TAG
            var OptionUserValue = new AB_OptionUserValueEntity()
            {
                OptionTag = Option.OptionTag,
                UserID = Option.UserID,
                SystemID =Option.SystemNumber,
                ModuleID = Option.ModuleNumber
            };
            // Only the first matching user value is read.
            var qry = OptionUserValue.am_BuildDefaultQuery();
            var optionUserValueDAL = new  OptionUserValueDALForSQL();
            var InputArgsUserValue = new AB_SelectInputArgs<AB_OptionUserValueEntity>(
                       "FWOU", AB_SearchMethods.STARTFROM, OptionUserValue, qry, 1);
            var ret = optionUserValueDAL.am_Select(InputArgsUserValue);
            if (ret != null && ret.ap_ReturnCode == "OK"
                && ret.ap_OutputRecords.Count > 0)
            {
                var optionUserValueFound = ret.ap_OutputRecords[0] as AB_OptionUserValueEntity;

                // A new entity carries the saved tag, value and value ID, so the caller's input
                // object is not changed.
                var tempOption = new AB_OptionEntity
                {
                    OptionTag = optionUserValueFound.OptionNameTag,
                    OptionUserValue = optionUserValueFound.Value,
                    OptionValueID = optionUserValueFound.OptionValueID
                };

                // When the saved value points at an option value, the text is replaced by that
                // option value's current Value. If either the ID or the text is missing, the
                // stored text is kept.
                if (tempOption.OptionValueID.HasValue
                    && !string.IsNullOrWhiteSpace(tempOption.OptionUserValue))
                {
                    var optionValueDAL = new OptionValueDALForSQL();
                    var retOptValue = optionValueDAL.am_FetchService(
                            new AB_FetchInputArgs<AB_OptionValueEntity>(
                                new AB_OptionValueEntity { OptionValueID = tempOption.OptionValueID}
                                , false
                                , InputArgs.ap_ModuleNumber
                                , InputArgs.ap_ApplicationNumber));
                    if (retOptValue != null && retOptValue.ap_FetchedEntity != null)
                    {
                        tempOption.OptionUserValue = retOptValue.ap_FetchedEntity.Value;
                    }

                }
                // A hit always yields OK, no messages, and a single entity.
                return new AB_ProcessRequestReturnArgs<AB_OptionEntity>("OK", new List<AB_Message>(), new Dictionary<string, AB_ProcessRequestReturnArg>(), new ObservableCollection<AB_OptionEntity>() { tempOption });
            }
            else
            {
                //- Look at OPTION for default value
                string returnCode = string.Empty;
                var retmessages = new List<AB_Message>();
                var newOption = new ObservableCollection<AB_OptionEntity>();

                // No saved value was found (or the select failed), so the option's default is used
                // instead.
                var ret2 = _FetchByTag(Option);
                if (ret2.ap_ReturnCode == "OK" && ret2.ap_OutputRecords != null && ret2.ap_OutputRecords.Count > 0)
                {
                    var optionEntity = ret2.ap_OutputRecords[0] as AB_OptionEntity;
                    // _GetOptionValues returns the entity it was given, filled with its values and
                    // default.
                    var optionM = _GetOptionValues(optionEntity);
                    if (optionM != null)
                    {
                        newOption.Add(optionM);
                        returnCode = "OK"; 
                    }
                    else
                    {
                        returnCode = "ER";
                        retmessages.Add(new AB_Message("Could not locate option value."));
                    }
                }
                else
                {
                    returnCode = "ER";
                    retmessages.Add(new AB_Message("Could not locate option value."));
                }

                // On ER the entity collection is empty and the message explains why.
                return new AB_ProcessRequestReturnArgs<AB_OptionEntity>(returnCode, retmessages, new Dictionary<string, AB_ProcessRequestReturnArg>(), newOption);
            }
        }

        /// <summary>
        /// Assume user passes in an option tag, but not OptionID
        /// </summary>
        /// <param name="InputArgs"></param>
        /// <returns></returns>
        public AB_ProcessRequestReturnArgs<AB_OptionEntity> _GetOption(AB_ProcessRequestInputArgs InputArgs)
        {
            // callerOption keeps the caller's user, system and module, because optionEntity is
            // replaced by the fetched record below.
            var optionEntity = InputArgs.ap_InputEntity as AB_OptionEntity;
            var callerOption = optionEntity;

            var retCode = "OK";
            var retMessages = new List<AB_Message>();

            //- Translate the OptionTag into the OptionID
            var ret = _FetchByTag(optionEntity);
            if (ret.ap_ReturnCode == "OK" && ret.ap_OutputRecords.Count > 0)
            {
                //- Pass OptionID into the DAL for fetch of the option at SystemID, Module
                optionEntity = ret.ap_OutputRecords[0] as AB_OptionEntity;
                // The return value is not needed, since the fetched entity is filled in place.
                _GetOptionValues(optionEntity);

                //- Get the value they have set
                var OptionUserValue = new AB_OptionUserValueEntity()
                {
                    OptionTag = optionEntity.OptionTag,
                    UserID = callerOption.UserID,
                    SystemID = callerOption.SystemNumber,
                    ModuleID = callerOption.ModuleNumber
                };
                var qry = OptionUserValue.am_BuildDefaultQuery();
                var optionUserValueDAL = new OptionUserValueDALForSQL();
                var InputArgs2 = new AB_SelectInputArgs<AB_OptionUserValueEntity>(
                            "FWOU", AB_SearchMethods.STARTFROM, OptionUserValue, qry, 1);
                var ret2 = optionUserValueDAL.am_Select(InputArgs2);
                // A saved user value overrides the default set by _GetOptionValues; otherwise the
                // default stays.
                if (ret2 != null && ret2.ap_ReturnCode == "OK" && ret2.ap_RecordCount > 0)
                {
                    var found = ret2.ap_OutputRecords[0] as AB_OptionUserValueEntity;
                    optionEntity.OptionTag = found.OptionNameTag;
                    optionEntity.OptionUserValue = found.Value;
                    optionEntity.OptionValueID = found.OptionValueID;
                }
            }
            else
            {
                // A failed or empty tag lookup passes its code and messages back, and the caller's
                // own entity is returned unchanged.
                retCode = ret.ap_ReturnCode;
                retMessages.AddRange(ret.ap_Messages);
            }


            // Unlike _GetUserValue, the return-argument dictionary here is null.
            return new AB_ProcessRequestReturnArgs<AB_OptionEntity>(
                                     retCode,
                                     retMessages,
                                     null,
                                     new ObservableCollection<AB_OptionEntity>() { optionEntity });
        }
    }
}
