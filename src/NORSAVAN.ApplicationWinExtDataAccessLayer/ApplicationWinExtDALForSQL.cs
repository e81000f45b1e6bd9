/*
 * Provides SQL data access for ApplicationWinExtEntity records on top of a generic base DAL class.
 * The static constructor builds the entity's data maps once and merges them into a shared static
 * container. Each instance assigns that container to its base property when the base calls
 * am_SetParentProperties. Select requests pass through am_OverRideView, which adds ascending sort
 * columns chosen by the view name. Inserts give each new record the next ApplicationNumber by
 * reading the current highest number, under a lock, before handing the entity to the base insert.
 */
#pragma warning disable

using System;
using System.Collections.Generic;

using System.ServiceModel;
using System.ServiceModel.Activation;


using System.Collections.ObjectModel;

// Begin Generation Scope RG-NORSAVAN-DataAccessLayerForSQL-FX 4.0 Reference Assemblies

using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DALBaseForSQL;
using OBMERA.Core.NORSAVAN.DataController;

using NORSAVAN.ApplicationWinExtDataAccessLayer;
using NORSAVAN.ApplicationWinExtDataEntity;
using NORSAVAN.ApplicationWinExtDataMaps;

// End Generation Scope

namespace NORSAVAN.ApplicationWinExtDataAccessLayer
{
	// Referenced Scope "Scope_100" For "GTGR-32266-ReGen"
	// Reference "RG-NORSAVAN-DataAccessLayerForSQL-FX 4.0" doesn't contain MainFragmentFrom

	[AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
	public class ApplicationWinExtDALForSQL : AB_BusinessObjectDALBaseForSQL<ApplicationWinExtEntity>, IApplicationWinExtDALServiceContract, AB_IBusinessObjectDALBaseServiceContract<ApplicationWinExtEntity>
	{

		// Begin Scope "BaseFX 4.0" For "GTGR-13725"

		protected static AB_DataMapContainer _DataMapContainer;

		//Begin Scope "DataMaps" For "GTGR-13385" with these Parameters:
		//		"Application": "NORSAVAN",
		//		"Domain": "WinExt",
		//		"Entity": "ApplicationWinExt",
		protected static NORSAVAN.ApplicationWinExtDataMaps.ApplicationWinExtMaps _ApplicationWinExtMaps;
		/// <summary>
		/// Static, so one lock object is shared by every instance in this process; am_Insert holds
		/// it for the whole read-highest-number-then-insert sequence.
		/// </summary>
		private static readonly object _InsertLock = new object();
		//End Scope For "GTGR-13385"

		private static void RG_StaticInitialize()
		{

			//Begin Scope "DataMaps" For "GTGR-13763" with these Parameters:
			//		"Application": "NORSAVAN",
			//		"Domain": "WinExt",
			//		"Entity": "ApplicationWinExt",
			_DataMapContainer = AB_BusinessObjectDALBase.am_MergeMaps( _ApplicationWinExtMaps, null);
			//End Scope For "GTGR-13763"

		}

		/// <summary>
		/// Copies the shared merged container built by RG_StaticInitialize into the base's instance
		/// property, so every instance uses the same maps.
		/// </summary>
		private void RG_SetParentProperties()
		{

			ap_DataMapContainer = _DataMapContainer;
		}
		// End Scope For "GTGR-13725"

		// Begin Scope "Scope_100" For "GTGR-32266-ReGen"
		protected override AB_SelectInputArgs am_OverRideView(AB_SelectInputArgs inputArgs)
		{
			// A view name not listed here matches no case, so inputArgs is returned with no
			// ordering added by this method.
			switch (inputArgs.ap_View)
			{
				case "FWAW":
				{
					// Most views below end with ApplicationNumber, so rows that tie on the earlier
					// sort columns still come back in a fixed order.
					inputArgs.ap_Query.am_AddOrderBy("ApplicationNumber", Sequence.Ascending);
					break;
				}
				case "FWAWV01":
				{
					inputArgs.ap_Query.am_AddOrderBy("ActiveFlag", Sequence.Ascending);
					inputArgs.ap_Query.am_AddOrderBy("ApplicationNumber", Sequence.Ascending);
					break;
				}
				case "FWAWV90":
				{
					inputArgs.ap_Query.am_AddOrderBy("ActiveFlag", Sequence.Ascending);
					inputArgs.ap_Query.am_AddOrderBy("CreateUser", Sequence.Ascending);
					inputArgs.ap_Query.am_AddOrderBy("CreateDate", Sequence.Ascending);
					inputArgs.ap_Query.am_AddOrderBy("CreateTime", Sequence.Ascending);
					inputArgs.ap_Query.am_AddOrderBy("ApplicationNumber", Sequence.Ascending);
					break;
				}
				case "FWAWV91":
				{
					inputArgs.ap_Query.am_AddOrderBy("ActiveFlag", Sequence.Ascending);
					inputArgs.ap_Query.am_AddOrderBy("CreateDate", Sequence.Ascending);
					inputArgs.ap_Query.am_AddOrderBy("CreateTime", Sequence.Ascending);
					inputArgs.ap_Query.am_AddOrderBy("ApplicationNumber", Sequence.Ascending);
					break;
				}
				case "FWAWV92":
				{
					inputArgs.ap_Query.am_AddOrderBy("ActiveFlag", Sequence.Ascending);
					inputArgs.ap_Query.am_AddOrderBy("LastChangeUser", Sequence.Ascending);
					inputArgs.ap_Query.am_AddOrderBy("LastChangeDate", Sequence.Ascending);
					inputArgs.ap_Query.am_AddOrderBy("LastChangeTime", Sequence.Ascending);
					inputArgs.ap_Query.am_AddOrderBy("ApplicationNumber", Sequence.Ascending);
					break;
				}
				case "FWAWV93":
				{
					inputArgs.ap_Query.am_AddOrderBy("ActiveFlag", Sequence.Ascending);
					inputArgs.ap_Query.am_AddOrderBy("LastChangeDate", Sequence.Ascending);
					inputArgs.ap_Query.am_AddOrderBy("LastChangeTime", Sequence.Ascending);
					inputArgs.ap_Query.am_AddOrderBy("ApplicationNumber", Sequence.Ascending);
					break;
				}
				case "FWAWV94":
				{
					inputArgs.ap_Query.am_AddOrderBy("ActiveFlag", Sequence.Ascending);
					inputArgs.ap_Query.am_AddOrderBy("ActiveChangeUser", Sequence.Ascending);
					inputArgs.ap_Query.am_AddOrderBy("ActiveChangeDate", Sequence.Ascending);
					inputArgs.ap_Query.am_AddOrderBy("ActiveChangeTime", Sequence.Ascending);
					inputArgs.ap_Query.am_AddOrderBy("ApplicationNumber", Sequence.Ascending);
					break;
				}
				case "FWAWV95":
				{
					inputArgs.ap_Query.am_AddOrderBy("ActiveFlag", Sequence.Ascending);
					inputArgs.ap_Query.am_AddOrderBy("ActiveChangeDate", Sequence.Ascending);
					inputArgs.ap_Query.am_AddOrderBy("ActiveChangeTime", Sequence.Ascending);
					inputArgs.ap_Query.am_AddOrderBy("ApplicationNumber", Sequence.Ascending);
					break;
				}
				case "FWAWV96":
				{
					inputArgs.ap_Query.am_AddOrderBy("LastChangeDate", Sequence.Ascending);
					inputArgs.ap_Query.am_AddOrderBy("LastChangeTime", Sequence.Ascending);
					inputArgs.ap_Query.am_AddOrderBy("ApplicationNumber", Sequence.Ascending);
					break;
				}
				case "FWAWV99":
				{
					// FWAWV99 is the only view here that sorts on SystemFlag.
					inputArgs.ap_Query.am_AddOrderBy("SystemFlag", Sequence.Ascending);
					inputArgs.ap_Query.am_AddOrderBy("ApplicationNumber", Sequence.Ascending);
					break;
				}
			}

			return inputArgs;
		}
		// End Scope For "Scope_100"

		// End Generation Scope

		// Static Constructor. Called only ONCE by runtime when the hosting service is brought online.
		static ApplicationWinExtDALForSQL()
		{

			// The maps must be created before RG_StaticInitialize runs, because that method merges
			// _ApplicationWinExtMaps into _DataMapContainer and would otherwise be passed null.
			_ApplicationWinExtMaps = new NORSAVAN.ApplicationWinExtDataMaps.ApplicationWinExtMaps();


			RG_StaticInitialize();
		}


		//****************************************************
		// Create Missing Event Handlers
		//****************************************************
		protected override void am_SetParentProperties()
		{

			// Delegates to RG_SetParentProperties, which sets ap_DataMapContainer for this
			// instance.
			RG_SetParentProperties();
		}

		protected override AB_ConnectionParms am_SetDatabaseParms()
		{
			// Adds nothing to the base behaviour; the base connection parameters are returned
			// unchanged.
			return base.am_SetDatabaseParms();
		}


		//Begin Scope "Override" For  "Scope_200"
		public override AB_InsertReturnArgs am_Insert(AB_InsertInputArgs InputArgs)
		{
			// The input entity is cast so that its ApplicationNumber can be set before the base
			// insert stores it.
			ApplicationWinExtEntity crtEntity = (ApplicationWinExtEntity)InputArgs.ap_InputEntity;
			
			IAB_QueryHandler lv_QueryHandler = am_GetQueryHandler();

			// Sorting view FWAW by ApplicationNumber descending with a one-record limit returns
			// only the row with the highest number.
			AB_Query lv_Query = new AB_Query("FWAW");
			lv_Query.am_AddOrderBy(ApplicationWinExtEntity.ApplicationNumberProperty.ap_PropertyName, Sequence.Descending); // Primary Key of Parent
			lv_Query.ap_RecordLimt = 1; // Last Record
			// Converts the query's property names into database values before it runs, because the
			// query is executed directly through the query handler.
			am_TranslateQueryPropertiesToDbValues(lv_Query);

			// The lock covers both the lookup and the base insert, so two inserts in this process
			// cannot read the same highest number and produce the same ApplicationNumber.
			lock (_InsertLock)
			{
			try
			{
				ObservableCollection<ApplicationWinExtEntity> lv_Collection = lv_QueryHandler.am_ExecuteQuery(lv_Query,ap_DataMaps,typeof(ApplicationWinExtEntity)).ap_ResultSet as ObservableCollection<ApplicationWinExtEntity>;

				// Example: if the highest stored ApplicationNumber is 41, the new entity gets 42.
				// If the table has no rows, the else branch numbers the first record 1.
				if (lv_Collection.Count > 0)
				{
					crtEntity.ApplicationNumber = lv_Collection[0].ApplicationNumber + 1;
				}
				else
				{
					crtEntity.ApplicationNumber = 1;
				}

				// The base insert's return args are passed back while the lock is still held, and
				// the lock is released as the method returns.
				return base.am_Insert(InputArgs);
			}
			catch(Exception ex)
			{

				// Any exception from the lookup or the insert is caught rather than rethrown. The
				// caller receives return args with status "ER" and the exception message, and the
				// lock is released as the method exits.
				return new AB_InsertReturnArgs("ER", new List<AB_Message>() { new AB_Message( ex.Message) });
			}
			}
		}
		//End Scope For "Scope_200"
	}
}
