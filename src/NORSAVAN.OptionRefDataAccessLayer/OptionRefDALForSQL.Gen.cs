/*
 * Supplies the SQL-backed data access class for option reference records. A static constructor
 * merges the option reference maps once into a container that all instances share, and
 * am_SetParentProperties hands that container to the base class. Before a select runs,
 * am_OverRideView adds sort columns to the query based on the requested view code. Connection
 * settings come from the base class unchanged.
 */
using System.Xml.Serialization;
using System.ServiceModel;
using System.ServiceModel.Activation;

using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using NORSAVAN.OptionRefDataMaps;
using OBMERA.Core.NORSAVAN.DALBaseForSQL;

namespace NORSAVAN.OptionRefDataAccessLayer
{
	[AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
	public class OptionRefDALForSQL : AB_BusinessObjectDALBaseForSQL<AB_OptionRefEntity>, IOptionRefDALServiceContract
	{
		protected static AB_DataMapContainer _DataMapContainer;
		protected static OptionRefMaps _OptionRefMaps = new OptionRefMaps();

	    private static void RG_StaticInitialize()
	    {
	        // Runs once per type, from the static constructor below, so _DataMapContainer is set
	        // before any instance reads it in RG_SetParentProperties.
	        _DataMapContainer = AB_BusinessObjectDALBase.am_MergeMaps(_OptionRefMaps, null);
	    }

	    /// <summary>
	    /// Changes the query in place, adding sort columns in the order they are called for each
	    /// view code, so the first column added has the highest priority. For example, "FWORV03"
	    /// sorts by OptionGroupID, then by type, extension and key. Any view code not listed here
	    /// matches no case, so the query is left without added sort columns.
	    /// </summary>
	    protected override AB_SelectInputArgs am_OverRideView(AB_SelectInputArgs inputArgs)
	    {
            switch (inputArgs.ap_View)
            {
                case ("FWOR"):
                    inputArgs.ap_Query.am_AddOrderBy("ReferenceType");
			        inputArgs.ap_Query.am_AddOrderBy("ReferenceExtension");
			        inputArgs.ap_Query.am_AddOrderBy("ReferenceKey");
			        break;
		        case ("FWORV03"):
                    inputArgs.ap_Query.am_AddOrderBy("OptionGroupID");
			        inputArgs.ap_Query.am_AddOrderBy("ReferenceType");
			        inputArgs.ap_Query.am_AddOrderBy("ReferenceExtension");
			        inputArgs.ap_Query.am_AddOrderBy("ReferenceKey");
			        break;
		        // This view sorts by key before extension, the reverse of "FWOR".
		        case ("FWORV04"):
                    inputArgs.ap_Query.am_AddOrderBy("ReferenceType");
			        inputArgs.ap_Query.am_AddOrderBy("ReferenceKey");
			        inputArgs.ap_Query.am_AddOrderBy("ReferenceExtension");
			        break;
		        case ("FWORV90"):
                    // The audit views 90 to 93 sort first by who made the change and when it was
                    // made. The reference type, extension and key follow as tie-breakers, so rows
                    // with the same timestamp still come back in a fixed order.
                    inputArgs.ap_Query.am_AddOrderBy("CreateUser");
			        inputArgs.ap_Query.am_AddOrderBy("CreateDate");
			        inputArgs.ap_Query.am_AddOrderBy("CreateTime");
			        inputArgs.ap_Query.am_AddOrderBy("ReferenceType");
			        inputArgs.ap_Query.am_AddOrderBy("ReferenceExtension");
			        inputArgs.ap_Query.am_AddOrderBy("ReferenceKey");
			        break;
		        case ("FWORV91"):
                    inputArgs.ap_Query.am_AddOrderBy("CreateDate");
			        inputArgs.ap_Query.am_AddOrderBy("CreateTime");
			        inputArgs.ap_Query.am_AddOrderBy("ReferenceType");
			        inputArgs.ap_Query.am_AddOrderBy("ReferenceExtension");
			        inputArgs.ap_Query.am_AddOrderBy("ReferenceKey");
			        break;
		        case ("FWORV92"):
                    inputArgs.ap_Query.am_AddOrderBy("LastChangedUser");
			        inputArgs.ap_Query.am_AddOrderBy("LastChangedDate");
			        inputArgs.ap_Query.am_AddOrderBy("LastChangedTime");
			        inputArgs.ap_Query.am_AddOrderBy("ReferenceType");
			        inputArgs.ap_Query.am_AddOrderBy("ReferenceExtension");
			        inputArgs.ap_Query.am_AddOrderBy("ReferenceKey");
			        break;
		        case ("FWORV93"):
                    inputArgs.ap_Query.am_AddOrderBy("LastChangedDate");
			        inputArgs.ap_Query.am_AddOrderBy("LastChangedTime");
			        inputArgs.ap_Query.am_AddOrderBy("ReferenceType");
			        inputArgs.ap_Query.am_AddOrderBy("ReferenceExtension");
			        inputArgs.ap_Query.am_AddOrderBy("ReferenceKey");
			        break;
		        // The dialog view sorts only by type and key; extension is not used.
		        case ("FWOR_DLG"):
                    inputArgs.ap_Query.am_AddOrderBy("ReferenceType");
			        inputArgs.ap_Query.am_AddOrderBy("ReferenceKey");
			        break;
            }

    	    // The method returns the same object it received, now holding the extra sort columns,
    	    // not a copy.
    	    return(inputArgs);
	    }

		private void RG_SetParentProperties()
		{
			// Only the data map is set here; no XML entity name or service agent name is assigned
			// in this class.
			ap_DataMapContainer = _DataMapContainer;
		}

		static OptionRefDALForSQL()
		{
			RG_StaticInitialize();
		}

		protected override void am_SetParentProperties()
		{
			RG_SetParentProperties();
		}

		protected override AB_ConnectionParms am_SetDatabaseParms()
		{
		    // The method only calls the base version, so the database connection parameters are
		    // exactly what the base class supplies.
		    return(base.am_SetDatabaseParms());
		}

	} // End of [OptionRefDALForSQL] class definition
} // End of namespace
