/*
 * Sets up order data access over a map container built once for the type. The static constructor
 * creates the order maps and merges them into a static container, and each instance hands that
 * container to its base through the overridden am_SetParentProperties hook. Database parameters
 * come from the base unchanged.
 */
using OBMERA.Core.NORSAVAN.DALBaseForSQL;
using NORSAVAN.OrderDataEntity;
namespace NORSAVAN.OrderDataAccessLayer
{
    using System.ServiceModel.Activation;
    using OBMERA.Core.NORSAVAN.Base;
    using NORSAVAN.OrderDataMaps;
    using System.ServiceModel;

    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public partial class OrderDALForSQL  : AB_BusinessObjectDALBaseForSQL<OrderEntity>
    {

        private static void RG_StaticInitialize()
        {
             DataMapContainer = am_MergeMaps(OrderMaps, null);
       }
               
        private void RG_SetParentProperties()
        {
             ap_DataMapContainer = DataMapContainer;
        }

        static OrderDALForSQL()
        {            
            // OrderMaps must be assigned before RG_StaticInitialize runs, because that method
            // merges it.
            OrderMaps = new OrderMaps();
            RG_StaticInitialize();
        }

        public OrderDALForSQL()
        {
        }

        protected override void am_SetParentProperties()     
        {
            RG_SetParentProperties();

        }

        protected override AB_ConnectionParms am_SetDatabaseParms()
        {

            // The base parameters are returned without change.
            AB_ConnectionParms data = base.am_SetDatabaseParms();
            return data;
        }
    }
}
