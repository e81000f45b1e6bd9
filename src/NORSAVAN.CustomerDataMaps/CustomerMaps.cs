using System.Collections.Generic;
using OBMERA.Core.NORSAVAN.Base;
using NORSAVAN.CustomerDataEntity;

namespace NORSAVAN.CustomerDataMaps
{
    // CustomerDALForSQL names NORSAVAN.CustomerDataMaps.CustomerMaps.
    // Table Customers; each column is named as its CustomerEntity property (database/Accelerator.sql).
    public class CustomerMaps : AB_DataMaps
    {
        private const string CustomersTableName = "Customers";

        public CustomerMaps() { }

        public CustomerMaps(string qualifier) : base(qualifier) { }

        public override Dictionary<string, AB_DataSourcePropertyReference> am_LoadFieldMaps(string qualifier)
        {
            ap_PrimaryTable = CustomersTableName;
            AB_DataMapsDictionary fMPs = new AB_DataMapsDictionary(ap_PrimaryTable, qualifier);

            // Id Property
            fMPs.am_AddDataMap("InternalID", CustomerEntity.InternalIDProperty, false, null, null, null, true);

            fMPs.am_AddDataMap("ParentInternalID", CustomerEntity.ParentInternalIDProperty);
            fMPs.am_AddDataMap("ParentRelationship", CustomerEntity.ParentRelationshipProperty);
            fMPs.am_AddDataMap("Name", CustomerEntity.NameProperty);
            fMPs.am_AddDataMap("LegalName", CustomerEntity.LegalNameProperty);
            fMPs.am_AddDataMap("ContactLastName", CustomerEntity.ContactLastNameProperty);
            fMPs.am_AddDataMap("ContactFirstName", CustomerEntity.ContactFirstNameProperty);
            fMPs.am_AddDataMap("ContactMiddleName", CustomerEntity.ContactMiddleNameProperty);
            fMPs.am_AddDataMap("ContactNickName", CustomerEntity.ContactNickNameProperty);
            fMPs.am_AddDataMap("BillingAddress1", CustomerEntity.BillingAddress1Property);
            fMPs.am_AddDataMap("BillingAddress2", CustomerEntity.BillingAddress2Property);
            fMPs.am_AddDataMap("BillingAddress3", CustomerEntity.BillingAddress3Property);
            fMPs.am_AddDataMap("BillingPostalCode", CustomerEntity.BillingPostalCodeProperty);
            fMPs.am_AddDataMap("BillingCountry", CustomerEntity.BillingCountryProperty);
            fMPs.am_AddDataMap("Telephone", CustomerEntity.TelephoneProperty);
            fMPs.am_AddDataMap("Email", CustomerEntity.EmailProperty);
            fMPs.am_AddDataMap("Memo", CustomerEntity.MemoProperty);
            fMPs.am_AddDataMap("PurchasePoints", CustomerEntity.PurchasePointsProperty);

            fMPs.am_AddDataMap("CreateDate", CustomerEntity.CreateDateProperty);
            fMPs.am_AddDataMap("CreateTime", CustomerEntity.CreateTimeProperty);
            fMPs.am_AddDataMap("CreateUser", CustomerEntity.CreateUserProperty);
            fMPs.am_AddDataMap("CreateJob", CustomerEntity.CreateJobProperty);
            fMPs.am_AddDataMap("CreateJobNumber", CustomerEntity.CreateJobNumberProperty);
            fMPs.am_AddDataMap("LastChangeDate", CustomerEntity.LastChangeDateProperty);
            fMPs.am_AddDataMap("LastChangeTime", CustomerEntity.LastChangeTimeProperty);
            fMPs.am_AddDataMap("LastChangeUser", CustomerEntity.LastChangeUserProperty);
            fMPs.am_AddDataMap("LastChangeJob", CustomerEntity.LastChangeJobProperty);
            fMPs.am_AddDataMap("LastChangeJobNumber", CustomerEntity.LastChangeJobNumberProperty);

            return fMPs.am_ToDictionary();
        }
    }
}
