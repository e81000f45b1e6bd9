using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using NORSAVAN.OrderDataAccessLayer;
using NORSAVAN.OrderDataEntity;
using System.ServiceModel.Activation;

namespace NORSAVAN.OrderBusinessProcess
{
    // CustomerBP loads a customer's orders through NORSAVAN.OrderBusinessProcess.OrderBP:
    // it is the business process of OrderEntity over OrderDALForSQL, as CustomerBP is of CustomerEntity.
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class OrderBP : AB_FrameworkBusinessObjectProcessBase<OrderEntity>
    {
        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
        }

        protected override void am_OnDalObjectInitialized()
        {
        }

        void RG_SetParentProperties()
        {
            // Data access for this process goes through the SQL order data layer.
            this.ap_DirectAccessDalType = typeof(OrderDALForSQL);
        }
    }
}
