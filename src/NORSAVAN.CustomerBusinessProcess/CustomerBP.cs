/*
 * Business process for customer entities built on the framework's generic base. It registers a SQL
 * data-access type as the direct-access type. It also extends fetch: after a successful customer
 * fetch that requested child records, the customer's orders are selected through a separate order
 * process and attached to the result.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using NORSAVAN.CustomerDataAccessLayer;
using NORSAVAN.CustomerDataEntity;
using NORSAVAN.OrderBusinessProcess;
using NORSAVAN.OrderDataEntity;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ServiceModel.Activation;

namespace NORSAVAN.CustomerBusinessProcess
{
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class CustomerBP : AB_FrameworkBusinessObjectProcessBase<CustomerEntity>
    {
        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
        }
        protected override void am_OnDalObjectInitialized()
        {
           
        }

        public override AB_ProcessRequestReturnArgs am_ProcessRequest(AB_ProcessRequestInputArgs inputArgs)
        {
            var id = inputArgs.ap_CommandID;
            return base.am_ProcessRequest(inputArgs);
        }
        public override AB_FetchReturnArgs am_Fetch(AB_FetchInputArgs fetchInputArgs)
        {
            CustomerEntity customerEntity = fetchInputArgs.ap_InputEntity as CustomerEntity;
            AB_FetchReturnArgs ret = base.am_Fetch(fetchInputArgs);
            // Orders are loaded only when the base fetch succeeded and the caller asked for child
            // records; otherwise the base result is returned unchanged.
            if (ret.ap_IsSuccess && fetchInputArgs.ap_SelectChildRecords)
            {
                
             OrderBP orderBP = new OrderBP();
                OrderEntity orderEntity = new OrderEntity();
                // The order filter is keyed on the input entity's InternalID, not on the fetched
                // output entity.
                orderEntity.CustomerInternalID = customerEntity.InternalID;

                AB_SelectReturnArgs selectReturnArgs;            

                selectReturnArgs = orderBP.am_Select(new AB_SelectInputArgs<OrderEntity>(orderEntity.am_BuildDefaultQuery(), null, null, null).am_InitializeWith(fetchInputArgs));
                if (selectReturnArgs.ap_IsSuccess)
                {
                    (ret.ap_OutputEntity as CustomerEntity).OrderEntityCollection = selectReturnArgs.ap_OutputRecords as ObservableCollection<OrderEntity>;
                }
                else
                {
                    // A failed order select does not fail the fetch: its messages are appended,
                    // and the customer result keeps its success state.
                    ret.ap_Messages.AddRange(selectReturnArgs.ap_Messages);
                }
            }

            return ret;

        }

        void RG_SetParentProperties()
        {
            this.ap_DirectAccessDalType = typeof(CustomerDALForSQL);
        }

    }
}
