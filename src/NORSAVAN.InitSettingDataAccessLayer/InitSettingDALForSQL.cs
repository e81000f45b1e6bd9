/*
 * Provides SQL data access for initialization setting records. The static constructor builds the
 * shared data map container once, and each instance takes it through am_SetParentProperties.
 * am_OverRideView adds a fixed sort order to a select query, chosen by the view code. The two
 * public operations build a query filtered by name, copy the caller's input args onto their own
 * args, and run a bulk update or a permanent delete through the base class. The update stamps each
 * matching row with the current date and time.
 */
#pragma warning disable 0108

namespace NORSAVAN.InitSettingDataAccessLayer
{
	#region Using Directives
	using System;
	using System.Collections.Generic;
	using System.ServiceModel.Activation;

	using OBMERA.Core.NORSAVAN.Base;
	using OBMERA.Core.NORSAVAN.DALBaseForSQL;

	using NORSAVAN.InitSettingDataMaps;
	using NORSAVAN.InitSettingDataEntity;
	#endregion 

	/// <summary>
	/// The attribute lets the WCF service host run this class with or without ASP.NET compatibility
	/// mode.
	/// </summary>
	[AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
	public class InitSettingDALForSQL : AB_BusinessObjectDALBaseForSQL<InitSettingEntity>, IInitSettingDALServiceContract, AB_IBusinessObjectDALBaseServiceContract<InitSettingEntity>
	{
		#region DataMap Containers

		/// <summary>
		/// This field is static, so every instance of this class shares one container. It is built
		/// once in the static constructor and is never rebuilt.
		/// </summary>
		protected static AB_DataMapContainer _DataMapContainer;
		/// <summary>
		/// This holds the entity's map instance, which is the input to the container merge below.
		/// </summary>
		protected static InitSettingMaps _InitSettingMaps;

		#endregion

		#region Static Constructor

		/// <summary>
		/// The runtime calls the static constructor once, before the type's first use. The maps
		/// must be created before RG_StaticInitialize runs, because the merge reads
		/// _InitSettingMaps. If the two steps were swapped, the merge would be passed null.
		/// </summary>
		static InitSettingDALForSQL()
		{
			#region Setup Map Instances
			_InitSettingMaps = new InitSettingMaps();
			#endregion
			RG_StaticInitialize();
		}

		private static void RG_StaticInitialize()
		{
			// The setting maps are merged into one container, with null given as the second map
			// argument.
			_DataMapContainer = AB_BusinessObjectDALBase.am_MergeMaps(_InitSettingMaps, null);
		}
		#endregion

		#region Methods

		/// <summary>
		/// This gives the instance the shared, prebuilt container instead of building one for each
		/// instance. It is called only through the am_SetParentProperties override.
		/// </summary>
		private void RG_SetParentProperties()
		{
			this.ap_DataMapContainer = _DataMapContainer;
		}

		protected override void am_SetParentProperties()
		{
			RG_SetParentProperties();
		}

		/// <summary>
		/// The method appends ORDER BY fields to the query for each known view code. The first
		/// field added is the primary sort key, and each later field breaks ties. An unknown or
		/// null view code matches no case, so the same inputArgs object comes back with no ordering
		/// added. Known codes change the passed query in place.
		/// </summary>
		protected override AB_SelectInputArgs am_OverRideView(AB_SelectInputArgs inputArgs)
		{
			switch (inputArgs.ap_View)
			{
				// Inquiry ordering: system number, then user, type and name.
				case "FWIN": // Inquiry: InitSettingViewForm
					inputArgs.ap_Query.am_AddOrderBy("SystemNumber", Sequence.Ascending);
					inputArgs.ap_Query.am_AddOrderBy("User", Sequence.Ascending);
					inputArgs.ap_Query.am_AddOrderBy("InitializationType", Sequence.Ascending);
					inputArgs.ap_Query.am_AddOrderBy("Name", Sequence.Ascending);
					break;

				// Most list views sort by ActiveFlag first, so rows are grouped by their active
				// state before the view's own keys apply.
				case "FWINV01": // List: Initialization list
					inputArgs.ap_Query.am_AddOrderBy("ActiveFlag", Sequence.Ascending);
					inputArgs.ap_Query.am_AddOrderBy("SystemNumber", Sequence.Ascending);
					inputArgs.ap_Query.am_AddOrderBy("User", Sequence.Ascending);
					inputArgs.ap_Query.am_AddOrderBy("InitializationType", Sequence.Ascending);
					inputArgs.ap_Query.am_AddOrderBy("Name", Sequence.Ascending);
					inputArgs.ap_Query.am_AddOrderBy("SequenceNumber", Sequence.Ascending);
					break;

				case "FWINV02": // List: initialization list by name
					inputArgs.ap_Query.am_AddOrderBy("ActiveFlag", Sequence.Ascending);
					inputArgs.ap_Query.am_AddOrderBy("Description", Sequence.Ascending);
					inputArgs.ap_Query.am_AddOrderBy("SystemNumber", Sequence.Ascending);
					inputArgs.ap_Query.am_AddOrderBy("InitializationType", Sequence.Ascending);
					inputArgs.ap_Query.am_AddOrderBy("Name", Sequence.Ascending);
					break;

				case "FWINV03": // List: initialization list by type
					inputArgs.ap_Query.am_AddOrderBy("ActiveFlag", Sequence.Ascending);
					inputArgs.ap_Query.am_AddOrderBy("Initializationcomponent", Sequence.Ascending);
					inputArgs.ap_Query.am_AddOrderBy("SystemNumber", Sequence.Ascending);
					inputArgs.ap_Query.am_AddOrderBy("InitializationType", Sequence.Ascending);
					inputArgs.ap_Query.am_AddOrderBy("Name", Sequence.Ascending);
					break;

				case "FWINV04": // List: initialization list by component
					inputArgs.ap_Query.am_AddOrderBy("ActiveFlag", Sequence.Ascending);
					inputArgs.ap_Query.am_AddOrderBy("Name", Sequence.Ascending);
					inputArgs.ap_Query.am_AddOrderBy("SystemNumber", Sequence.Ascending);
					inputArgs.ap_Query.am_AddOrderBy("InitializationType", Sequence.Ascending);
					break;

				// FWINV05 example: rows are sorted by ActiveFlag, then InitializationType within
				// each flag value, then SequenceNumber within each type.
				case "FWINV05": // List: Initial ordered
					inputArgs.ap_Query.am_AddOrderBy("ActiveFlag", Sequence.Ascending);
					inputArgs.ap_Query.am_AddOrderBy("InitializationType", Sequence.Ascending);
					inputArgs.ap_Query.am_AddOrderBy("SequenceNumber", Sequence.Ascending);
					break;

				case "FWINV06": // List: Initial by user
					inputArgs.ap_Query.am_AddOrderBy("ActiveFlag", Sequence.Ascending);
					inputArgs.ap_Query.am_AddOrderBy("InitializationType", Sequence.Ascending);
					inputArgs.ap_Query.am_AddOrderBy("SystemNumber", Sequence.Ascending);
					inputArgs.ap_Query.am_AddOrderBy("User", Sequence.Ascending);
					inputArgs.ap_Query.am_AddOrderBy("Name", Sequence.Ascending);
					break;

				case "FWINV07": // List: initialization list by serial sequence
					inputArgs.ap_Query.am_AddOrderBy("ActiveFlag", Sequence.Ascending);
					inputArgs.ap_Query.am_AddOrderBy("Name", Sequence.Ascending);
					inputArgs.ap_Query.am_AddOrderBy("SystemNumber", Sequence.Ascending);
					inputArgs.ap_Query.am_AddOrderBy("User", Sequence.Ascending);
					inputArgs.ap_Query.am_AddOrderBy("InitializationType", Sequence.Ascending);
					break;

				case "FWINV08": // List: initialization list by user
					inputArgs.ap_Query.am_AddOrderBy("ActiveFlag", Sequence.Ascending);
					inputArgs.ap_Query.am_AddOrderBy("Name", Sequence.Ascending);
					inputArgs.ap_Query.am_AddOrderBy("User", Sequence.Ascending);
					inputArgs.ap_Query.am_AddOrderBy("SystemNumber", Sequence.Ascending);
					inputArgs.ap_Query.am_AddOrderBy("InitializationType", Sequence.Ascending);
					break;

				// The audit views sort by user, then date, then time, so one user's entries come
				// out in time order.
				case "FWINV90": // List: Created
					inputArgs.ap_Query.am_AddOrderBy("ActiveFlag", Sequence.Ascending);
					inputArgs.ap_Query.am_AddOrderBy("CreateUser", Sequence.Ascending);
					inputArgs.ap_Query.am_AddOrderBy("CreateDate", Sequence.Ascending);
					inputArgs.ap_Query.am_AddOrderBy("CreateTime", Sequence.Ascending);
					inputArgs.ap_Query.am_AddOrderBy("SystemNumber", Sequence.Ascending);
					inputArgs.ap_Query.am_AddOrderBy("InitializationType", Sequence.Ascending);
					inputArgs.ap_Query.am_AddOrderBy("Name", Sequence.Ascending);
					break;

				case "FWINV91": // List: Created by date/time
					inputArgs.ap_Query.am_AddOrderBy("ActiveFlag", Sequence.Ascending);
					inputArgs.ap_Query.am_AddOrderBy("CreateDate", Sequence.Ascending);
					inputArgs.ap_Query.am_AddOrderBy("CreateTime", Sequence.Ascending);
					inputArgs.ap_Query.am_AddOrderBy("SystemNumber", Sequence.Ascending);
					inputArgs.ap_Query.am_AddOrderBy("InitializationType", Sequence.Ascending);
					inputArgs.ap_Query.am_AddOrderBy("Name", Sequence.Ascending);
					break;

				case "FWINV92": // List: Last Change
					inputArgs.ap_Query.am_AddOrderBy("ActiveFlag", Sequence.Ascending);
					inputArgs.ap_Query.am_AddOrderBy("LastChangeUser", Sequence.Ascending);
					inputArgs.ap_Query.am_AddOrderBy("LastChangeDate", Sequence.Ascending);
					inputArgs.ap_Query.am_AddOrderBy("LastChangeTime", Sequence.Ascending);
					inputArgs.ap_Query.am_AddOrderBy("SystemNumber", Sequence.Ascending);
					inputArgs.ap_Query.am_AddOrderBy("InitializationType", Sequence.Ascending);
					inputArgs.ap_Query.am_AddOrderBy("Name", Sequence.Ascending);
					break;

				case "FWINV93": // List: Last Change by date/time
					inputArgs.ap_Query.am_AddOrderBy("ActiveFlag", Sequence.Ascending);
					inputArgs.ap_Query.am_AddOrderBy("LastChangeDate", Sequence.Ascending);
					inputArgs.ap_Query.am_AddOrderBy("LastChangeTime", Sequence.Ascending);
					inputArgs.ap_Query.am_AddOrderBy("SystemNumber", Sequence.Ascending);
					inputArgs.ap_Query.am_AddOrderBy("InitializationType", Sequence.Ascending);
					inputArgs.ap_Query.am_AddOrderBy("Name", Sequence.Ascending);
					break;

				case "FWINV94": // List: Active flag changed
					inputArgs.ap_Query.am_AddOrderBy("ActiveFlag", Sequence.Ascending);
					inputArgs.ap_Query.am_AddOrderBy("ActiveChangeUser", Sequence.Ascending);
					inputArgs.ap_Query.am_AddOrderBy("ActiveChangeDate", Sequence.Ascending);
					inputArgs.ap_Query.am_AddOrderBy("ActiveChangeTime", Sequence.Ascending);
					inputArgs.ap_Query.am_AddOrderBy("SystemNumber", Sequence.Ascending);
					inputArgs.ap_Query.am_AddOrderBy("InitializationType", Sequence.Ascending);
					inputArgs.ap_Query.am_AddOrderBy("Name", Sequence.Ascending);
					break;

				case "FWINV95": // List: By active flag changed date
					inputArgs.ap_Query.am_AddOrderBy("ActiveFlag", Sequence.Ascending);
					inputArgs.ap_Query.am_AddOrderBy("ActiveChangeDate", Sequence.Ascending);
					inputArgs.ap_Query.am_AddOrderBy("ActiveChangeTime", Sequence.Ascending);
					inputArgs.ap_Query.am_AddOrderBy("SystemNumber", Sequence.Ascending);
					inputArgs.ap_Query.am_AddOrderBy("InitializationType", Sequence.Ascending);
					inputArgs.ap_Query.am_AddOrderBy("Name", Sequence.Ascending);
					break;

				// Unlike most list views, FWINV96 does not sort by ActiveFlag first. Active and
				// inactive rows are mixed together in last-change date and time order.
				case "FWINV96": // List: Last changed
					inputArgs.ap_Query.am_AddOrderBy("LastChangeDate", Sequence.Ascending);
					inputArgs.ap_Query.am_AddOrderBy("LastChangeTime", Sequence.Ascending);
					inputArgs.ap_Query.am_AddOrderBy("SystemNumber", Sequence.Ascending);
					inputArgs.ap_Query.am_AddOrderBy("User", Sequence.Ascending);
					inputArgs.ap_Query.am_AddOrderBy("InitializationType", Sequence.Ascending);
					inputArgs.ap_Query.am_AddOrderBy("Name", Sequence.Ascending);
					break;

				// FWINV99 groups rows by SystemFlag instead of ActiveFlag.
				case "FWINV99": // List: Initialization list by system
					inputArgs.ap_Query.am_AddOrderBy("SystemFlag", Sequence.Ascending);
					inputArgs.ap_Query.am_AddOrderBy("SystemNumber", Sequence.Ascending);
					inputArgs.ap_Query.am_AddOrderBy("User", Sequence.Ascending);
					inputArgs.ap_Query.am_AddOrderBy("InitializationType", Sequence.Ascending);
					inputArgs.ap_Query.am_AddOrderBy("Name", Sequence.Ascending);
					break;
			}

			return inputArgs;
		}

		/// <summary>
		/// Used by other NorsaVan to update.
		///
		/// Sets the last change date and time of the initialization setting with the given name.
		/// All written to database.
		/// </summary>
		/// <param name="inputArgs"></param>
		/// <param name="nameToUpdate"> Name of initialization list to update. </param>
		/// <returns></returns>
		public AB_UpdateReturnArgs am_UpdateLastChanged(AB_InputArgsBase inputArgs, string nameToUpdate)
		{
			// The single name is wrapped in a one-element list, so both overloads share one update
			// path. A null name becomes a list holding one null entry.
			return am_UpdateLastChanged(inputArgs, new List<string> { nameToUpdate });
		}
		/// <summary>
		/// Used by other NorsaVan to update.
		///
		/// Sets the last change date and time of the initialization settings with the given names.
		/// All written to database.
		/// </summary>
		/// <param name="inputArgs"></param>
		/// <param name="namesToUpdate"> List of names of initialization lists to update. </param>
		/// <returns></returns>
		public AB_UpdateReturnArgs am_UpdateLastChanged(AB_InputArgsBase inputArgs, List<string> namesToUpdate)
		{
			// Now is read once, so the stored date and the stored time come from the same local
			// instant.
			DateTime now = DateTime.Now;
			// Both stamps are stored as integers parsed from formatted text. A time of 09:05:03
			// formats as "090503" and is stored as 90503, so the leading zero is lost. Anyone
			// reading the value back must pad it to six digits.
			InitSettingEntity entityToUpdate = new InitSettingEntity()
			{
				LastChangeDate = Int32.Parse(now.ToString("yyyyMMdd")),
				LastChangeTime = Int32.Parse(now.ToString("HHmmss")),
			};

			// The entity only sets the two stamp fields. Every property is recorded as changed
			// before the entity is handed to the update args.
			entityToUpdate.am_RecordAllChangedProperties();

			// name is part of keys so this finds any name that matches the list
			AB_Query query = new AB_Query();
			// The IN clause selects every row whose name appears in the list, across all system
			// numbers, users and types.
			query.am_AddInClause(InitSettingEntity.NameProperty, "IN", namesToUpdate);

			// Rows with this exact SystemNumber are left out of the update and keep their old
			// stamps. The delete method below has no such filter.
			query.am_AddWhereClause(InitSettingEntity.SystemNumberProperty, "!=", 90000000);

			var inputArgsData = new AB_UpdateInputArgs<InitSettingEntity>(entityToUpdate, "", "", "");
			// The name query is set on the update args directly, so the update targets the
			// matching rows rather than a single key.
			inputArgsData.ap_Query = query;

			// initialize the args to include import and dbtype, etc
			return this.am_Update(inputArgsData.am_InitializeWith(inputArgs));
		}

		/// <summary>
		/// Used by other NorsaVan to permanently delete all records with the given names.
		/// </summary>
		/// <param name="inputArgs"></param>
		/// <param name="namesToDelete"> List of initialization settings to remove from Accelerator. </param>
		/// <returns></returns>
		public AB_PermDeleteReturnArgs am_DeleteAllRecordsForGivenNames(AB_InputArgsBase inputArgs, List<string> namesToDelete)
		{

			// This entity carries no values of its own. Which rows are deleted is decided only by
			// the query attached below.
			InitSettingEntity entityToDelete = new InitSettingEntity();
			entityToDelete.am_RecordAllChangedProperties();

			AB_Query query = new AB_Query();
			// The filter is by name alone, with no SystemNumber condition. Every row with a listed
			// name is deleted, whatever its system number, user or type.
			query.am_AddInClause(InitSettingEntity.NameProperty, "IN", namesToDelete);

			// add helpers and initialize with inputArgs

			var inputArgsData = new AB_PermDeleteInputArgs<InitSettingEntity>(entityToDelete, "", "", "");
			inputArgsData.ap_Query = query;

			// am_InitializeWith copies the caller's settings onto the delete args before
			// am_PermDeleteEntity runs the delete.
			return this.am_PermDeleteEntity(inputArgsData.am_InitializeWith(inputArgs));
		}


		/// <summary>
		/// The override returns the base class's connection parameters unchanged. It gives a single
		/// place to adjust them for this class.
		/// </summary>
		protected override AB_ConnectionParms am_SetDatabaseParms()
		{
			AB_ConnectionParms parms = base.am_SetDatabaseParms();

			return parms;
		}

		#endregion
	}
}

#pragma warning restore 0108
