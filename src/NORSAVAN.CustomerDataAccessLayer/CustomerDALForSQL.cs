//RG_NAMESPACE_START
using System.ServiceModel;
using System.Web;

using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DALBaseForSQL;
using NORSAVAN.CustomerDataEntity;
using NORSAVAN.CustomerDataMaps;
using System.ServiceModel.Activation;
//RG_NAMESPACE_END

namespace NORSAVAN.CustomerDataAccessLayer
{
    //RG_ATTRIBUTES_START
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    //RG_ATTRIBUTES_END
    public partial class CustomerDALForSQL : AB_BusinessObjectDALBaseForSQL<CustomerEntity>
    {
        //RG_STATIC_INIT_START
        private static void RG_StaticInitialize()
        {

            // Merge maps
            DataMapContainer = am_MergeMaps(CustomerMaps, null);

        }
        //RG_STATIC_INIT_END

        //RG_SET_PARENT_PROPS_START
        private void RG_SetParentProperties()
		{
		          
            // Set data map container
            ap_DataMapContainer = DataMapContainer;
		
        }
        //RG_SET_PARENT_PROPS_END

        //RG_STATIC_CONSTRUCTOR_START
        static CustomerDALForSQL()
        {

            // Set data maps
            CustomerMaps = new CustomerMaps();

            // Statically initialize
            RG_StaticInitialize();
        }
        //RG_STATIC_CONSTRUCTOR_END

        //RG_SET_PARENT_PROPS_METHOD_START
        protected override void am_SetParentProperties()
        {
            // Copies the static DataMapContainer, merged once from CustomerMaps in the static
            // constructor, into the inherited ap_DataMapContainer, so every instance shares the
            // same customer maps rather than building its own.
            RG_SetParentProperties();
        }
        //RG_SET_PARENT_PROPS_METHOD_END

        //RG_SET_DATABASE_PARMS_START
        protected override AB_ConnectionParms am_SetDatabaseParms()
        {

            // Connection parameters come entirely from the base implementation; no
            // customer-specific setting is applied before they are returned.
            AB_ConnectionParms parms = base.am_SetDatabaseParms();

            // The same parms object the base produced is handed back unchanged, so callers get
            // base behaviour.
            return parms;
        }
        //RG_SET_DATABASE_PARMS_END

        //RG_SELECT_LEVELS_START
		public override AB_SelectReturnArgs am_Select(AB_SelectInputArgs inputArgs)
		{

			// The select is delegated to the base class with the caller's input arguments as
			// given; no extra levels or filters are added here.
			AB_SelectReturnArgs retArgs = base.am_Select(inputArgs);
		
			// Base results are returned without any change.
			return retArgs;
		}
        //RG_SELECT_LEVELS_END

        

        //RG_REMAINING_METHODS_START
        //RG_REMAINING_METHODS_END

    }
}
