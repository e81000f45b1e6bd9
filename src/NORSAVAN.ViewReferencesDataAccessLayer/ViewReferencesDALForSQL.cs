/*
 * Serves view reference records from SQL by extending the generic business-object data access
 * base, supplying its data maps and ordering for some views. A static constructor builds the maps
 * once for the type and merges them into a shared container. Each instance copies that container
 * into its parent property when the base calls am_SetParentProperties. Select, insert and update
 * pass straight to the base, while am_ProcessRequest adds bulk-update and next-sequence commands
 * that route their work back through am_Select and am_Update. Batch inserts replace a null
 * ReferenceExtension with an empty string before the base writes them.
 */
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SqlClient;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.ServiceModel.Configuration;
using System.Xml.Linq;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DALBaseForSQL;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
// using NORSAVAN.Shared; -- no file declares this namespace and nothing here uses it
using IBM.Data.DB2.iSeries;
using System.Collections.ObjectModel;

namespace NORSAVAN.ViewReferencesDataAccessLayer
{
	[AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
	public class ViewReferencesDALForSQL : AB_BusinessObjectDALBaseForSQL<AB_ViewReferenceEntity>, IViewReferencesDALServiceContract
	{
		#region Fields

		/// <summary>
		/// Shared by every instance and assigned only in RG_StaticInitialize, so it already holds
		/// the merged maps before any instance is built.
		/// </summary>
		protected static AB_DataMapContainer _DataMapContainer;

		protected static NORSAVAN.ViewReferencesDataMaps.ViewReferencesMaps _ViewReferencesMaps;

		private static void RG_StaticInitialize()
		{

			// Merges only this class's view reference maps, since the second argument is null.
			_DataMapContainer = AB_BusinessObjectDALBase.am_MergeMaps(_ViewReferencesMaps, null);
		}
		private void RG_SetParentProperties()
		{
			// Insure that the data maps are available.
			this.ap_DataMapContainer = _DataMapContainer;
		}
		#endregion
		/// <summary>
		/// For the two named views, sorts by reference ID, then extension, then sequence number, so
		/// rows come back grouped per reference in sequence order. Any other view passes through
		/// unchanged, and the same args object is modified and returned.
		/// </summary>
		protected override AB_SelectInputArgs am_OverRideView(AB_SelectInputArgs inputArgs)
		{
			switch (inputArgs.ap_View)
			{
				case "FWRWV02_ME":
				case "FWRWV02_MD":
					inputArgs.ap_Query.am_AddOrderBy(AB_ViewReferenceEntity.ReferenceIDProperty.ap_PropertyName);
					inputArgs.ap_Query.am_AddOrderBy(AB_ViewReferenceEntity.ReferenceExtensionProperty.ap_PropertyName);
					inputArgs.ap_Query.am_AddOrderBy(AB_ViewReferenceEntity.SequenceNumberProperty.ap_PropertyName);
					break;
			}

			return inputArgs;
		}

		#region Constructors

		public override AB_SelectReturnArgs am_Select(AB_SelectInputArgs InputArgs)
		{
			return base.am_Select(InputArgs);
		}

		public override AB_InsertReturnArgs am_Insert(AB_InsertInputArgs InputArgs)
		{
			return base.am_Insert(InputArgs);
		}

		static ViewReferencesDALForSQL()
		{
			// The maps must exist before RG_StaticInitialize merges them, or the merge would
			// receive null.
			_ViewReferencesMaps = new NORSAVAN.ViewReferencesDataMaps.ViewReferencesMaps();
			RG_StaticInitialize();
		}

		#endregion

		#region Methods and Properties

		/// <summary>
		/// The base calls this hook so the instance points its data map container at the shared
		/// static one.
		/// </summary>
		protected override void am_SetParentProperties()
		{
			RG_SetParentProperties();
		}

		protected override AB_ConnectionParms am_SetDatabaseParms()
		{
			AB_ConnectionParms result = base.am_SetDatabaseParms();

			// Return result.
			return result;
		}

		public override AB_UpdateReturnArgs am_Update(AB_UpdateInputArgs InputArgs)
		{
			return base.am_Update(InputArgs);
		}

		/// <summary>
		/// Dispatches on the command ID, and an unrecognized ID gets a default return args object.
		/// </summary>
		public override AB_ProcessRequestReturnArgs am_ProcessRequest(AB_ProcessRequestInputArgs InputArgs)
		{
			switch (InputArgs.ap_CommandID)
			{
				case "MassUpdate":
					return MassUpdate(InputArgs);
				case "NEXTSEQUENCE":
					// NEXTSEQUENCE suggests the next sequence number for the reference ID and
					// extension of the entity to process.
					AB_ProcessRequestInputArgs<AB_ViewReferenceEntity> argsNS = InputArgs as AB_ProcessRequestInputArgs<AB_ViewReferenceEntity>;

					AB_ViewReferenceEntity NSEntity = new AB_ViewReferenceEntity
					{
						ReferenceID = argsNS.EntityToProcess.ReferenceID,
						ReferenceExtension = argsNS.EntityToProcess.ReferenceExtension,
					};

					// The default query filters on the ID and extension set above, and it sorts by
					// sequence number descending with a limit of one, so the only row returned
					// carries the highest existing sequence.
					AB_Query NSQuery = NSEntity.am_BuildDefaultQuery();
					NSQuery.am_AddOrderBy(AB_ViewReferenceEntity.SequenceNumberProperty.ap_PropertyName, Sequence.Descending);
					NSQuery.ap_RecordLimt = 1;

					AB_SelectInputArgs<AB_ViewReferenceEntity> nsSelArgs = new AB_SelectInputArgs<AB_ViewReferenceEntity>("FWRW", AB_SearchMethods.Wild_Card, NSEntity, NSQuery, 1, true);
					AB_SelectReturnArgs results = am_Select(nsSelArgs);
					AB_ViewReferenceEntity nsEnt = new AB_ViewReferenceEntity();
					Dictionary<string, AB_ProcessRequestReturnArg> nsDic = new Dictionary<string, AB_ProcessRequestReturnArg>();

					// With no rows the first sequence is 5, and otherwise it is the highest plus
					// 5, so a top value of 15 gives 20. The result goes back as a string under
					// "SequenceNumber", with an empty entity collection.
					if (results.ap_OutputRecords.Count == 0)
					{
						nsDic.Add("SequenceNumber", new AB_ProcessRequestReturnArg("SequenceNumber", "5"));
						nsEnt.SequenceNumber = 5;
					}
					else
					{
						nsEnt.SequenceNumber = ((AB_ViewReferenceEntity)results.ap_OutputRecords[0]).SequenceNumber + 5;
						nsDic.Add("SequenceNumber",
							new AB_ProcessRequestReturnArg("SequenceNumber", nsEnt.SequenceNumber.ToString()));
					}

					return new AB_ProcessRequestReturnArgs<AB_ViewReferenceEntity>("OK",
						results.ap_Messages,
						nsDic,
						new ObservableCollection<AB_ViewReferenceEntity>());
				case "UPDATE_FWRW_SEQNUM":
					// UPDATE_FWRW_SEQNUM reads XML whose root holds ViewReferenceRecord elements,
					// and each attribute name on them names an entity property.
					AB_ProcessRequestInputArgs<AB_ViewReferenceEntity> args = InputArgs as AB_ProcessRequestInputArgs<AB_ViewReferenceEntity>;

					XDocument doc = XDocument.Parse(args.ap_InputXML);
					IEnumerable<XElement> fields = doc.Root.Elements("ViewReferenceRecord");
					string seqReturnCode = "OK";
					List<AB_Message> seqMessages = new List<AB_Message>();

					foreach (XElement elem in fields)
					{
						int convert;
						bool convertBool;
						AB_ViewReferenceEntity updateEntity = new AB_ViewReferenceEntity();
						foreach (XAttribute attr in elem.Attributes())
						{
							// A non-string property takes the value as an int first, then as a
							// bool. String properties, and values that parse as neither, are set
							// as raw text, so "10" becomes 10 on an int property but stays "10" on
							// a string property.
							if (updateEntity.ap_EntityInfo.ap_AllProperties[attr.Name.ToString()].PropertyType != typeof(string) && int.TryParse(attr.Value, out convert))
								updateEntity.ap_EntityInfo.ap_AllProperties[attr.Name.ToString()].SetValue(updateEntity, convert, null);
							else if (updateEntity.ap_EntityInfo.ap_AllProperties[attr.Name.ToString()].PropertyType != typeof(string) && bool.TryParse(attr.Value, out convertBool))
								updateEntity.ap_EntityInfo.ap_AllProperties[attr.Name.ToString()].SetValue(updateEntity, convertBool, null);
							else
								updateEntity.ap_EntityInfo.ap_AllProperties[attr.Name.ToString()].SetValue(updateEntity, attr.Value, null);
						}

						// Each record is updated on its own, and a failure does not stop the loop.
						// The return code ends as the last failing code, and the messages from
						// every failure are collected.
						AB_UpdateReturnArgs seqResult = this.am_Update(new AB_UpdateInputArgs<AB_ViewReferenceEntity>(updateEntity));
						if (seqResult.ap_ReturnCode != "OK")
						{
							seqReturnCode = seqResult.ap_ReturnCode;
							seqMessages.AddRange(seqResult.ap_Messages);
						}
					}
					return new AB_ProcessRequestReturnArgs<AB_ViewReferenceEntity>(seqReturnCode,
						seqMessages,
						new Dictionary<string, AB_ProcessRequestReturnArg>(),
						new ObservableCollection<AB_ViewReferenceEntity>());

			}
			return new AB_ProcessRequestReturnArgs();
		}

		/// <summary>
		/// Runs the same per-entity update loop over the input entity collection, read as a list of
		/// view reference entities.
		/// </summary>
		private AB_ProcessRequestReturnArgs MassUpdate(AB_ProcessRequestInputArgs inArgs)
		{
			List<AB_ViewReferenceEntity> entityList = inArgs.ap_InputEntityCollection as List<AB_ViewReferenceEntity>;
			string returnString = "OK";
			List<AB_Message> messages = new List<AB_Message>();

			foreach (AB_ViewReferenceEntity ent in entityList)
			{
				AB_UpdateReturnArgs result = this.am_Update(new AB_UpdateInputArgs<AB_ViewReferenceEntity>(ent));
				if (result.ap_ReturnCode != "OK")
				{
					returnString = result.ap_ReturnCode;
					messages.AddRange(result.ap_Messages);
				}
			}
			return
				new AB_ProcessRequestReturnArgs<AB_ViewReferenceEntity>(returnString,
					messages,
					new Dictionary<string, AB_ProcessRequestReturnArg>(),
					new ObservableCollection<AB_ViewReferenceEntity>());
		}
		#endregion

		public override AB_BatchInsertReturnArgs am_BatchInsert(AB_BatchInsertInputArgs InputArgs)
		{
			//our local db not account for empty fields - things defaulted to null and when inserted in SQL, that would
			//break eventhough SQL tables have not allow nulls unless the data mapping process takes care of everything
			//so for referenceExtension, might be null, need to handle it
			foreach (AB_ViewReferenceEntity ent in InputArgs.ap_InputCollection)
			{
				// Normalizes the extension in place on the caller's entities before the base
				// performs the insert.
				if (ent.ReferenceExtension == null)
				{
					ent.ReferenceExtension = "";
				}
			}

			return base.am_BatchInsert(InputArgs);
		}
	}
}
