using System.Collections.Generic;
using OBMERA.Core.NORSAVAN.Base;
using NORSAVAN.OrderDataEntity;

namespace NORSAVAN.OrderDataMaps
{
    // OrderDALForSQL names NORSAVAN.OrderDataMaps.OrderMaps.
    // Table Orders; each column is named as its OrderEntity property (database/Accelerator.sql).
    public class OrderMaps : AB_DataMaps
    {
        private const string OrdersTableName = "Orders";

        public OrderMaps() { }

        public OrderMaps(string qualifier) : base(qualifier) { }

        public override Dictionary<string, AB_DataSourcePropertyReference> am_LoadFieldMaps(string qualifier)
        {
            ap_PrimaryTable = OrdersTableName;
            AB_DataMapsDictionary fMPs = new AB_DataMapsDictionary(ap_PrimaryTable, qualifier);

            // Id Property
            fMPs.am_AddDataMap("InternalID", OrderEntity.InternalIDProperty, false, null, null, null, true);

            fMPs.am_AddDataMap("CustomerInternalID", OrderEntity.CustomerInternalIDProperty);
            fMPs.am_AddDataMap("OrderDate", OrderEntity.OrderDateProperty);
            fMPs.am_AddDataMap("OrderTime", OrderEntity.OrderTimeProperty);
            fMPs.am_AddDataMap("PurchaseOrderNumberID", OrderEntity.PurchaseOrderNumberIDProperty);
            fMPs.am_AddDataMap("WarehouseInternalID", OrderEntity.WarehouseInternalIDProperty);
            fMPs.am_AddDataMap("WarehouseName", OrderEntity.WarehouseNameProperty);
            fMPs.am_AddDataMap("DeliveryMemo", OrderEntity.DeliveryMemoProperty);
            fMPs.am_AddDataMap("ShippingAddressInternalID", OrderEntity.ShippingAddressInternalIDProperty);
            fMPs.am_AddDataMap("OrderMemo", OrderEntity.OrderMemoProperty);
            fMPs.am_AddDataMap("Status", OrderEntity.StatusProperty);
            fMPs.am_AddDataMap("SalesPersonInternalID", OrderEntity.SalesPersonInternalIDProperty);
            fMPs.am_AddDataMap("SalesPersonName", OrderEntity.SalesPersonNameProperty);
            fMPs.am_AddDataMap("PurchasePoints", OrderEntity.PurchasePointsProperty);

            fMPs.am_AddDataMap("CreateDate", OrderEntity.CreateDateProperty);
            fMPs.am_AddDataMap("CreateTime", OrderEntity.CreateTimeProperty);
            fMPs.am_AddDataMap("CreateUser", OrderEntity.CreateUserProperty);
            fMPs.am_AddDataMap("CreateJob", OrderEntity.CreateJobProperty);
            fMPs.am_AddDataMap("CreateJobNumber", OrderEntity.CreateJobNumberProperty);
            fMPs.am_AddDataMap("LastChangeDate", OrderEntity.LastChangeDateProperty);
            fMPs.am_AddDataMap("LastChangeTime", OrderEntity.LastChangeTimeProperty);
            fMPs.am_AddDataMap("LastChangeUser", OrderEntity.LastChangeUserProperty);
            fMPs.am_AddDataMap("LastChangeJob", OrderEntity.LastChangeJobProperty);
            fMPs.am_AddDataMap("LastChangeJobNumber", OrderEntity.LastChangeJobNumberProperty);

            return fMPs.am_ToDictionary();
        }
    }
}
