/*
 * Builds a static lookup from the full type name of each CRUD argument class to the data-source
 * fields its properties map to. The static field ap_CrudInOutArgMaps is filled by _GetInputArgMaps
 * when the type is first initialised. Each block in that method creates one entry, registers it
 * under its type name, then adds field references keyed by their ap_DbName. The two input entries
 * carry request settings, while five of the six return entries map only a return code.
 */
namespace OBMERA.Core.NORSAVAN.DALBaseForWams
{
	using OBMERA.Core.NORSAVAN.Base;
	using System;
	using System.Collections.Generic;

	public class AB_InputAndReturnArgDataMaps
	{
		/// <summary>
		/// Add throws on a repeated type name or field name inside one entry; since this runs from
		/// a static field initialiser, that throw would surface as a TypeInitializationException on
		/// first use of the class.
		/// </summary>
		private static Dictionary<string, AB_InputAndReturnArgDataMaps> _GetInputArgMaps()
		{
			var lv_Maps = new Dictionary<string, AB_InputAndReturnArgDataMaps>();
			{
				AB_InputAndReturnArgDataMaps d;
				AB_DataSourcePropertyReference hp;

				// The entry is registered before its fields are added, which works because the
				// dictionary holds a reference to d, so the later additions show through the
				// lookup.
				d = new AB_InputAndReturnArgDataMaps { ap_TypeFullName = typeof(AB_SelectInputArgs).FullName };
				lv_Maps.Add(d.ap_TypeFullName, d);

				hp = new AB_DataSourcePropertyReference("FWRWVWNM", "ap_View", AB_EntityFieldType.String);
				d.ap_Maps.Add(hp.ap_DbName, hp);

				hp = new AB_DataSourcePropertyReference("FW_MAXCNT", "ap_MaxCount", AB_EntityFieldType.String);
				d.ap_Maps.Add(hp.ap_DbName, hp);

				hp = new AB_DataSourcePropertyReference("FWSMAPNO", "ap_ApplicationNumber", AB_EntityFieldType.String);
				d.ap_Maps.Add(hp.ap_DbName, hp);

				hp = new AB_DataSourcePropertyReference("FWSMMDNO", "ap_ModuleNumber", AB_EntityFieldType.String);
				d.ap_Maps.Add(hp.ap_DbName, hp);

				hp = new AB_DataSourcePropertyReference("FWSMMDNMJ", "ap_ModuleName", AB_EntityFieldType.String);
				d.ap_Maps.Add(hp.ap_DbName, hp);

				hp = new AB_DataSourcePropertyReference("FWSMMDDSJ", "ap_ModuleDescription", AB_EntityFieldType.String);
				d.ap_Maps.Add(hp.ap_DbName, hp);

				// Boolean references take a true and a false text value; the input flags use Y and
				// N.
				hp = new AB_DataSourcePropertyReference("FWFILTER", "ap_Filter", AB_EntityFieldType.Boolean, "Y", "N");
				d.ap_Maps.Add(hp.ap_DbName, hp);

				hp = new AB_DataSourcePropertyReference("FWADDMSG", "ap_AddMessage", AB_EntityFieldType.Boolean, "Y", "N");
				d.ap_Maps.Add(hp.ap_DbName, hp);

				hp = new AB_DataSourcePropertyReference("FWADDTITL", "ap_AddTitle", AB_EntityFieldType.Boolean, "Y", "N");
				d.ap_Maps.Add(hp.ap_DbName, hp);

				hp = new AB_DataSourcePropertyReference("FWSELCHIL", "ap_SelectChildRecords", AB_EntityFieldType.Boolean, "Y", "N");
				d.ap_Maps.Add(hp.ap_DbName, hp);
			}

			{
				AB_InputAndReturnArgDataMaps d;
				AB_DataSourcePropertyReference hp;

				d = new AB_InputAndReturnArgDataMaps { ap_TypeFullName = typeof(AB_SelectReturnArgs).FullName };
				lv_Maps.Add(d.ap_TypeFullName, d);

				hp = new AB_DataSourcePropertyReference("FWCMPSTS", "ap_CompletionStatus", AB_EntityFieldType.Alpha);
				d.ap_Maps.Add(hp.ap_DbName, hp);

				hp = new AB_DataSourcePropertyReference("FW_RECCNT", "ap_RecordCount", AB_EntityFieldType.Alpha);
				d.ap_Maps.Add(hp.ap_DbName, hp);

				// The select return flags use T and F rather than the Y and N of the input flags.
				hp = new AB_DataSourcePropertyReference("FWPRVREC", "ap_PreviousRecord", AB_EntityFieldType.Boolean, "T", "F");
				d.ap_Maps.Add(hp.ap_DbName, hp);

				hp = new AB_DataSourcePropertyReference("FWMOREREC", "ap_MoreRecords", AB_EntityFieldType.Boolean, "T", "F");
				d.ap_Maps.Add(hp.ap_DbName, hp);

				hp = new AB_DataSourcePropertyReference("FW_RETCD", "ap_ReturnCode", AB_EntityFieldType.Alpha);
				d.ap_Maps.Add(hp.ap_DbName, hp);
			}

            {
                AB_InputAndReturnArgDataMaps d;
                AB_DataSourcePropertyReference hp;

                // Repeats the application and module fields of the select input entry; the two
                // lists are separate, so a change to one is not carried to the other.
                d = new AB_InputAndReturnArgDataMaps { ap_TypeFullName = typeof(AB_ProcessRequestInputArgs).FullName };
                lv_Maps.Add(d.ap_TypeFullName, d);

                hp = new AB_DataSourcePropertyReference("FWCMID", "ap_CommandID", AB_EntityFieldType.String);
                d.ap_Maps.Add(hp.ap_DbName, hp);

                // Same field name FWSELCHIL as the select input entry, but bound here to
                // ap_ProcessChildCollection instead of ap_SelectChildRecords.
                hp = new AB_DataSourcePropertyReference("FWSELCHIL", "ap_ProcessChildCollection", AB_EntityFieldType.Boolean, "Y", "N");
                d.ap_Maps.Add(hp.ap_DbName, hp);

                hp = new AB_DataSourcePropertyReference("FWADDMSG", "ap_AddMessage", AB_EntityFieldType.Boolean, "Y", "N");
                d.ap_Maps.Add(hp.ap_DbName, hp);

                hp = new AB_DataSourcePropertyReference("FWADDTITL", "ap_AddTitle", AB_EntityFieldType.Boolean, "Y", "N");
                d.ap_Maps.Add(hp.ap_DbName, hp);

                hp = new AB_DataSourcePropertyReference("FWSMAPNO", "ap_ApplicationNumber", AB_EntityFieldType.String);
                d.ap_Maps.Add(hp.ap_DbName, hp);

                hp = new AB_DataSourcePropertyReference("FWSMMDNO", "ap_ModuleNumber", AB_EntityFieldType.String);
                d.ap_Maps.Add(hp.ap_DbName, hp);

                hp = new AB_DataSourcePropertyReference("FWSMMDNMJ", "ap_ModuleName", AB_EntityFieldType.String);
                d.ap_Maps.Add(hp.ap_DbName, hp);

                hp = new AB_DataSourcePropertyReference("FWSMMDDSJ", "ap_ModuleDescription", AB_EntityFieldType.String);
                d.ap_Maps.Add(hp.ap_DbName, hp);
            }

			{
				AB_InputAndReturnArgDataMaps d;
				AB_DataSourcePropertyReference hp;

				// The fetch, update, insert, permanent-delete and process-request return entries
				// each hold only FW_RETCD mapped to ap_ReturnCode.
				d = new AB_InputAndReturnArgDataMaps { ap_TypeFullName = typeof(AB_FetchReturnArgs).FullName };
				lv_Maps.Add(d.ap_TypeFullName, d);
				
				hp = new AB_DataSourcePropertyReference("FW_RETCD", "ap_ReturnCode", AB_EntityFieldType.Alpha);
				d.ap_Maps.Add(hp.ap_DbName, hp);
			}


			{
				AB_InputAndReturnArgDataMaps d;
				AB_DataSourcePropertyReference hp;

				d = new AB_InputAndReturnArgDataMaps { ap_TypeFullName = typeof(AB_UpdateReturnArgs).FullName };
				lv_Maps.Add(d.ap_TypeFullName, d);

				hp = new AB_DataSourcePropertyReference("FW_RETCD", "ap_ReturnCode", AB_EntityFieldType.Alpha);
				d.ap_Maps.Add(hp.ap_DbName, hp);
			}

			{
				AB_InputAndReturnArgDataMaps d;
				AB_DataSourcePropertyReference hp;

				d = new AB_InputAndReturnArgDataMaps { ap_TypeFullName = typeof(AB_InsertReturnArgs).FullName };
				lv_Maps.Add(d.ap_TypeFullName, d);

				hp = new AB_DataSourcePropertyReference("FW_RETCD", "ap_ReturnCode", AB_EntityFieldType.Alpha);
				d.ap_Maps.Add(hp.ap_DbName, hp);
			}

			{
				AB_InputAndReturnArgDataMaps d;
				AB_DataSourcePropertyReference hp;

				d = new AB_InputAndReturnArgDataMaps { ap_TypeFullName = typeof(AB_PermDeleteReturnArgs).FullName };
				lv_Maps.Add(d.ap_TypeFullName, d);

				hp = new AB_DataSourcePropertyReference("FW_RETCD", "ap_ReturnCode", AB_EntityFieldType.Alpha);
				d.ap_Maps.Add(hp.ap_DbName, hp);
			}

			{
				AB_InputAndReturnArgDataMaps d;
				AB_DataSourcePropertyReference hp;

				d = new AB_InputAndReturnArgDataMaps { ap_TypeFullName = typeof(AB_ProcessRequestReturnArgs).FullName };
				lv_Maps.Add(d.ap_TypeFullName, d);

				hp = new AB_DataSourcePropertyReference("FW_RETCD", "ap_ReturnCode", AB_EntityFieldType.Alpha);
				d.ap_Maps.Add(hp.ap_DbName, hp);
			}


			// Holds eight entries: two input-argument types and six return-argument types.
			return lv_Maps;
		}

		/// <summary>
		/// Every instance starts with an empty field map, which _GetInputArgMaps relies on when it
		/// adds to ap_Maps right after the object initialiser.
		/// </summary>
		public AB_InputAndReturnArgDataMaps()
		{
			ap_Maps = new Dictionary<string, AB_DataSourcePropertyReference>();
		}
		public string ap_TypeFullName { get; set; }
		public Dictionary<string, AB_DataSourcePropertyReference> ap_Maps { get; set; }
		/// <summary>
		/// Set once when the type initialises; as a plain public static field, replacing it or
		/// editing its entries changes what every later lookup sees.
		/// </summary>
		public static Dictionary<string, AB_InputAndReturnArgDataMaps> ap_CrudInOutArgMaps = _GetInputArgMaps();
	}
}
