/*
 * Extends the SQL option access class so options come back with their selectable values, and
 * handles commands for per-user option values. am_Fetch and _GetOption load an option's values
 * through _GetOptionValues, which selects from the option-value access class. am_ProcessRequest
 * dispatches GetValue, GetOption, SetValue, SaveOption and ResetDefaults and passes other commands
 * to the base. User values are read and written through the option-user-value access class,
 * matched on option tag, user, system number and module number.
 */
using System.Collections.Generic;
using System.ServiceModel.Activation;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DALBaseForSQL;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using NORSAVAN.OptionUserValueDataAccessLayer;
using NORSAVAN.OptionValueDataAccessLayer;

namespace NORSAVAN.OptionDataAccessLayer
{
	public partial class OptionDALForSQL : AB_BusinessObjectDALBaseForSQL<AB_OptionEntity>, IOptionDALServiceContract
	{
		/// <summary>
		/// Only a successful fetch that returned an entity is enriched. _GetOptionValues sets
		/// properties on the same object that result holds, so the caller sees the loaded values.
		/// </summary>
		public override AB_FetchReturnArgs am_Fetch(AB_FetchInputArgs FetchInputArgs)
		{
			AB_FetchReturnArgs result = base.am_Fetch(FetchInputArgs);
			if (result.ap_ReturnCode == "OK" && result.ap_OutputEntity != null)
			{
				AB_OptionEntity entity = result.ap_OutputEntity as AB_OptionEntity;
				entity = _GetOptionValues(entity);
			}
			return result;

		}

		/// <summary>
		/// Starts OptionValues as a new empty collection and sets OptionUserValue to DefaultValue
		/// when one exists. Any value row flagged Default then overrides both OptionValueID and
		/// OptionUserValue. If several rows are flagged, the last one returned wins. If the select
		/// fails, the list stays empty and the default stays.
		/// </summary>
		public AB_OptionEntity _GetOptionValues(AB_OptionEntity optionEntity)
		{
			optionEntity.OptionValues = new System.Collections.ObjectModel.ObservableCollection<AB_OptionValueEntity>();

			if (optionEntity.DefaultValue != null)
			{
				optionEntity.OptionUserValue = optionEntity.DefaultValue;
			}
			//First get the Option Values for this option
			var valQuery = new AB_Query();
			valQuery.am_AddWhereClause(AB_OptionValueEntity.OptionIDProperty.ap_PropertyName, "=", optionEntity.OptionID);
			var valSel = new AB_SelectInputArgs<AB_OptionValueEntity>("FWOVV03", AB_SearchMethods.MatchAll, null, valQuery, 1000, false);
			var valDAL = new OptionValueDALForSQL();
			var valResults = valDAL.am_Select(valSel);
			if (valResults.ap_ReturnCode == "OK")
			{
				foreach (AB_OptionValueEntity tmpEnt in valResults.ap_OutputRecords)
				{
					optionEntity.OptionValues.Add(tmpEnt);
					if (tmpEnt.Default.HasValue && tmpEnt.Default.Value == true)
					{
						optionEntity.OptionValueID = tmpEnt.OptionValueID;
						optionEntity.OptionUserValue = tmpEnt.Value;
					}
				}
			}
			return optionEntity;
		}



		public override AB_ProcessRequestReturnArgs am_ProcessRequest(AB_ProcessRequestInputArgs InputArgs)
		{

			OptionUserValueDALForSQL optionUserValueDAL = new OptionUserValueDALForSQL();
			switch (InputArgs.ap_CommandID)
			{
				case "GetValue":
					return _GetUserValue(InputArgs);
				case "GetOption":
					return _GetOption(InputArgs);
				// SetValue and SaveOption share one path. An option with no OptionID but a
				// non-blank OptionTag first gets its ID by fetching the option by tag. If there is
				// still no ID, ER with a message is returned and nothing is saved.
				case "SetValue":
				case "SaveOption":
					var inputOption = InputArgs.ap_InputEntity as AB_OptionEntity;
					if(inputOption != null)
					{
						if (inputOption.OptionID == null && !string.IsNullOrWhiteSpace(inputOption.OptionTag))
						{
							AB_Query query = new AB_Query();
							query.am_AddWhereClause(AB_OptionEntity.OptionTagProperty.ap_PropertyName, "=", inputOption.OptionTag);
							AB_FetchInputArgs<AB_OptionEntity> fetchIns = new AB_FetchInputArgs<AB_OptionEntity>(null, false, InputArgs.ap_ModuleNumber, InputArgs.ap_ApplicationNumber);
							fetchIns.ap_Query = query;
							var tmpResult = this.am_FetchService(fetchIns);
							if(tmpResult != null && tmpResult.ap_FetchedEntity != null)
							{
								inputOption.OptionID = tmpResult.ap_FetchedEntity.OptionID;
							}
						}
						if(inputOption.OptionID == null)
						{
							return new AB_ProcessRequestReturnArgs<AB_OptionEntity>("ER", new List<OBMERA.Core.NORSAVAN.DataController.AB_Message> { new OBMERA.Core.NORSAVAN.DataController.AB_Message("Could not determine option ID to set user value.  Either OptionTag or OptionID must be passed in") });
						}
						// Return code and messages from the user-value save are passed back
						// unchanged.
						AB_InsertReturnArgs result = optionUserValueDAL.am_SaveOptionUserValue(InputArgs.ap_InputEntity as AB_OptionEntity);
						return new AB_ProcessRequestReturnArgs<AB_OptionEntity>(result.ap_ReturnCode, result.ap_Messages);
					}
					return new AB_ProcessRequestReturnArgs<AB_OptionEntity>("ER", new List<OBMERA.Core.NORSAVAN.DataController.AB_Message> { new OBMERA.Core.NORSAVAN.DataController.AB_Message("No option entity passed into service") });
				// The input is handed straight to the user-value class. It is null when the input
				// entity is not an option.
				case "ResetDefaults":
					return optionUserValueDAL.am_ResetToDefault(InputArgs.ap_InputEntity as AB_OptionEntity);
			}

			return base.am_ProcessRequest(InputArgs);
		}
		/// <summary>
		/// Selects under view FWOP with the query the entity builds from its own fields, so the
		/// entity passed in acts as the search key.
		/// </summary>
		private AB_SelectReturnArgs<AB_OptionEntity> _FetchByTag(AB_OptionEntity Option)
		{
			var query = Option.am_BuildDefaultQuery();
			var selargs = new AB_SelectInputArgs<AB_OptionEntity>("FWOP", AB_SearchMethods.MatchAll, Option, query, 1, false);
			return this.am_Select(selargs) as AB_SelectReturnArgs<AB_OptionEntity>;
		}
		/// <summary>
		/// Looks for the caller's stored user value first. If one exists, it returns a new option
		/// holding only the tag, user value and value ID. Otherwise it falls back to the full
		/// option record found by tag, with its values loaded.
		/// </summary>
		private AB_ProcessRequestReturnArgs<AB_OptionEntity> _GetUserValue(AB_ProcessRequestInputArgs InputArgs)
		{
            var Option = InputArgs.ap_InputEntity as AB_OptionEntity;
            AB_OptionUserValueEntity userEnt = new AB_OptionUserValueEntity
            {
                OptionTag = Option.OptionTag,
                UserID = Option.UserID,
                SystemID = Option.SystemNumber,
                ModuleID = Option.ModuleNumber
            };
			var query = userEnt.am_BuildDefaultQuery();
			var dal = new OptionUserValueDALForSQL();
			var selectArgs = new AB_SelectInputArgs<AB_OptionUserValueEntity>("FWOU", AB_SearchMethods.MatchAll, userEnt, query, 1, false);
			var userVal = dal.am_Select(selectArgs);
			if (userVal != null && userVal.ap_ReturnCode == "OK" && userVal.ap_OutputRecords.Count > 0)
			{
				AB_OptionUserValueEntity tmpIns = userVal.ap_OutputRecords[0] as AB_OptionUserValueEntity;
                AB_OptionEntity optEnt = new AB_OptionEntity();    
                optEnt.OptionTag = tmpIns.OptionNameTag;
				optEnt.OptionUserValue = tmpIns.Value;
				optEnt.OptionValueID = tmpIns.OptionValueID;
				// A stored row that points at an option value and has text takes that option
				// value's current Value. A changed option value thus wins over the saved text, and
				// if the fetch finds nothing the saved text is kept.
				if(optEnt.OptionValueID.HasValue && !string.IsNullOrWhiteSpace(optEnt.OptionUserValue))
				{
					//get option value to make sure the user value is the same as the option value
					var optValF = new OptionValueDALForSQL().am_FetchService(new AB_FetchInputArgs<AB_OptionValueEntity>(new AB_OptionValueEntity { OptionValueID = optEnt.OptionValueID }, false, InputArgs.ap_ModuleNumber, InputArgs.ap_ApplicationNumber));
					if(optValF != null && optValF.ap_FetchedEntity != null)
					{
						optEnt.OptionUserValue = optValF.ap_FetchedEntity.Value;
					}
				}
				return new AB_ProcessRequestReturnArgs<AB_OptionEntity>("OK", new List<OBMERA.Core.NORSAVAN.DataController.AB_Message>(), new Dictionary<string, AB_ProcessRequestReturnArg>(), new System.Collections.ObjectModel.ObservableCollection<AB_OptionEntity> {optEnt});
			}
			else
			{
				//get option entity
				var messages = new List<OBMERA.Core.NORSAVAN.DataController.AB_Message>();
				var entities = new System.Collections.ObjectModel.ObservableCollection<AB_OptionEntity>();
				// With no stored user value, the option found by tag is returned carrying its
				// default as OptionUserValue. If no option matches, the code is still OK with an
				// empty entity list.
				var results = this._FetchByTag(Option);
				if (results.ap_ReturnCode == "OK" && results.ap_OutputRecords != null && results.ap_OutputRecords.Count > 0)
				{
					Option = results.ap_OutputRecords[0] as AB_OptionEntity;
					//Load Option Values
					AB_OptionEntity tmpOpt = this._GetOptionValues(Option);
					if(tmpOpt != null)
					{
						entities.Add(tmpOpt);
					}
					else
					{
						messages.Add(new OBMERA.Core.NORSAVAN.DataController.AB_Message("Could not locate option value."));
					}

				}
				return new AB_ProcessRequestReturnArgs<AB_OptionEntity>("OK", messages, new Dictionary<string, AB_ProcessRequestReturnArg>(), entities);
			}
		}
		/// <summary>
		/// Returns the option found by tag with its values loaded, then overlays the caller's
		/// stored user value if one exists. UserID, SystemNumber and ModuleNumber come from
		/// callerOption because Option is replaced by the fetched record. Otherwise the select's
		/// return code and messages are passed through (OK with none when nothing matched) and the
		/// caller's own entity is returned.
		/// </summary>
		public AB_ProcessRequestReturnArgs<AB_OptionEntity> _GetOption(AB_ProcessRequestInputArgs InputArgs)
		{
			AB_OptionEntity Option = InputArgs.ap_InputEntity as AB_OptionEntity;
			AB_OptionEntity callerOption = Option;

			var returnCode = "OK";
			var messages = new List<OBMERA.Core.NORSAVAN.DataController.AB_Message>();
			var results = this._FetchByTag(Option);
			if (results.ap_ReturnCode == "OK" && results.ap_OutputRecords.Count > 0)
			{
				Option = results.ap_OutputRecords[0] as AB_OptionEntity;
				
				_GetOptionValues(Option);
				//Look if there is a current value for this option

                AB_OptionUserValueEntity userEnt = new AB_OptionUserValueEntity
                {
                    OptionTag = Option.OptionTag,
                    UserID = callerOption.UserID,
                    SystemID = callerOption.SystemNumber,
                    ModuleID = callerOption.ModuleNumber
                };
				var query = userEnt.am_BuildDefaultQuery();
				var dal = new OptionUserValueDALForSQL();
				var selectArgs = new AB_SelectInputArgs<AB_OptionUserValueEntity>("FWOU", AB_SearchMethods.MatchAll, userEnt, query, 1, false);
				var userVal = dal.am_Select(selectArgs);
				// Unlike _GetUserValue, the stored text is used as is, without re-reading the
				// option-value record.
				if (userVal != null && userVal.ap_ReturnCode == "OK" && userVal.ap_RecordCount > 0)
				{
					AB_OptionUserValueEntity tmpIns = userVal.ap_OutputRecords[0] as AB_OptionUserValueEntity;
					Option.OptionTag = tmpIns.OptionNameTag;
					Option.OptionUserValue = tmpIns.Value;
					Option.OptionValueID = tmpIns.OptionValueID;
				}

			}
			else
			{
				returnCode = results.ap_ReturnCode;
				messages.AddRange(results.ap_Messages);
			}
			return new AB_ProcessRequestReturnArgs<AB_OptionEntity>(returnCode, messages, null, new System.Collections.ObjectModel.ObservableCollection<AB_OptionEntity> { Option });

		}
	}
}
