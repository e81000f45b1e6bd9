using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Runtime.Serialization;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using Xunit;

namespace Core.Tests
{
    /// <summary>
    /// A small entity written the way the generated entities are.
    /// </summary>
    [DataContract]
    public class TestOrderEntity : AB_BusinessObjectEntityBase
    {
        public static AB_PropertyMetadata<int?> OrderIDProperty = am_CreatePropertyMetaData<int?>(nameof(OrderID), "Order ID");
        public static AB_PropertyMetadata<string> CustomerProperty = am_CreatePropertyMetaData<string>(nameof(Customer), "Customer");
        public static AB_PropertyMetadata<string> StatusProperty = am_CreatePropertyMetaData<string>(nameof(Status), "Status", "OPEN");
        private static AB_EntityInfo _EntityInfo;
        public override AB_EntityInfo ap_EntityInfo => _EntityInfo;
        static TestOrderEntity()
        {
            am_GetPropertyInfo(typeof(TestOrderEntity), null, null, null, null, out _EntityInfo);
        }

        [AB_Key, AB_DoNotCopy, DataMember]
        public int? OrderID { get => am_GetPropertyValue(OrderIDProperty); set => am_SetPropertyValue(OrderIDProperty, value); }

        [AB_RequiredField, AB_Length(10), Display(Name = "Customer"), DataMember]
        public string Customer { get => am_GetPropertyValue(CustomerProperty); set => am_SetPropertyValue(CustomerProperty, value); }

        [DataMember]
        public string Status { get => am_GetPropertyValue(StatusProperty); set => am_SetPropertyValue(StatusProperty, value); }

        [DataMember]
        public ObservableCollection<TestOrderEntity> Lines { get; set; }
    }

    /// <summary>
    /// A second entity that shares some property names with TestOrderEntity.
    /// </summary>
    [DataContract]
    public class TestInvoiceEntity : AB_BusinessObjectEntityBase
    {
        public static AB_PropertyMetadata<string> CustomerProperty = am_CreatePropertyMetaData<string>(nameof(Customer), "Customer");
        public static AB_PropertyMetadata<int?> StatusProperty = am_CreatePropertyMetaData<int?>(nameof(Status), "Status");

        [DataMember]
        public string Customer { get => am_GetPropertyValue(CustomerProperty); set => am_SetPropertyValue(CustomerProperty, value); }

        [DataMember]
        public int? Status { get => am_GetPropertyValue(StatusProperty); set => am_SetPropertyValue(StatusProperty, value); }
    }

    public class TestOrderMaps : AB_DataMaps
    {
        public override Dictionary<string, AB_DataSourcePropertyReference> am_LoadFieldMaps(string qualifier)
        {
            ap_PrimaryTable = "ORD";
            var maps = new AB_DataMapsDictionary(ap_PrimaryTable, qualifier);
            maps.am_AddDataMap("ORDID", TestOrderEntity.OrderIDProperty);
            maps.am_AddDataMap("CUST", TestOrderEntity.CustomerProperty);
            return maps;
        }
    }

    public class TestStatusMaps : AB_DataMaps
    {
        public override Dictionary<string, AB_DataSourcePropertyReference> am_LoadFieldMaps(string qualifier)
        {
            ap_PrimaryTable = "STS";
            var maps = new AB_DataMapsDictionary(ap_PrimaryTable, qualifier);
            maps.am_AddDataMap("CUST", TestInvoiceEntity.CustomerProperty);
            maps.am_AddDataMap("STATUS", TestOrderEntity.StatusProperty);
            return maps;
        }
    }

    public class EntityTests
    {
        [Fact]
        public void Values_are_kept_and_changes_are_tracked_until_accepted()
        {
            var order = new TestOrderEntity();
            Assert.Equal("OPEN", order.Status);
            var changed = new List<string>();
            order.PropertyChanged += (s, e) => changed.Add(e.PropertyName);

            order.Customer = "ACME";
            order.Status = "SHIPPED";

            Assert.Equal("ACME", order.Customer);
            Assert.True(order.ap_IsModified);
            Assert.Equal(new[] { "Customer", "Status" }, changed);
            Assert.Equal("OPEN", order.ap_ChangedProperties["Status"]);

            order.am_AcceptChanges();
            Assert.False(order.ap_IsModified);
            Assert.Equal("SHIPPED", order.Status);

            order.Status = "CLOSED";
            order.Status = "SHIPPED";
            Assert.False(order.ap_IsModified);
        }

        [Fact]
        public void RejectChanges_puts_back_the_values_before_the_change()
        {
            var order = new TestOrderEntity { Customer = "ACME" };
            order.am_AcceptChanges();
            order.Customer = "OTHER";
            order.am_RejectChanges();
            Assert.Equal("ACME", order.Customer);
            Assert.False(order.ap_IsModified);
        }

        [Fact]
        public void Unique_key_is_built_from_the_key_properties_and_parsed_back()
        {
            var order = new TestOrderEntity { OrderID = 42 };
            Assert.Equal("OrderID=42", order.ap_UniqueKey);
            Assert.Equal("42", order.ap_CompactUniqueKey);

            var found = new TestOrderEntity { ap_UniqueKey = order.ap_CompactUniqueKey };
            found.am_ParseUniqueKeyIntoProperties();
            Assert.Equal(42, found.OrderID);
        }

        [Fact]
        public void Deep_copy_is_independent_of_the_original()
        {
            var order = new TestOrderEntity { OrderID = 1, Customer = "ACME", Lines = new ObservableCollection<TestOrderEntity> { new TestOrderEntity { Customer = "LINE" } } };

            var copy = order.am_CreateDeepCopy<TestOrderEntity>();
            copy.Customer = "COPY";
            copy.Lines[0].Customer = "COPYLINE";

            Assert.Equal(1, copy.OrderID);
            Assert.Equal("ACME", order.Customer);
            Assert.Equal("LINE", order.Lines[0].Customer);
            Assert.NotSame(order.Lines, copy.Lines);

            copy.am_ClearNoCopyProperties();
            Assert.Null(copy.OrderID);
        }

        [Fact]
        public void Properties_with_common_names_and_types_are_copied_to_another_entity()
        {
            var order = new TestOrderEntity { OrderID = 7, Customer = "ACME", Status = "OPEN" };
            var invoice = order.am_CopyPropertiesWithCommonNames(typeof(TestInvoiceEntity)) as TestInvoiceEntity;
            Assert.NotNull(invoice);
            Assert.Equal("ACME", invoice.Customer);
            Assert.Null(invoice.Status);
        }

        [Fact]
        public void Required_and_length_rules_fail_validation_with_their_messages()
        {
            var order = new TestOrderEntity();
            ObservableCollection<AB_Message> messages;
            Assert.False(order.am_ValidateEntity(out messages));
            Assert.Equal("Customer is required.", messages.Single().Text);
            Assert.True(order.am_GetPropertyModelObject(TestOrderEntity.CustomerProperty).ap_IsInError);

            order.Customer = "A NAME TOO LONG";
            Assert.False(order.am_ValidateEntity(out messages));
            Assert.Equal("Customer must be between 0 and 10 characters long.", messages.Single().Text);

            order.Customer = "ACME";
            Assert.True(order.am_ValidateEntity(out messages));
            Assert.False(order.am_GetPropertyModelObject(TestOrderEntity.CustomerProperty).ap_IsInError);
        }

        [Fact]
        public void Default_query_has_a_where_clause_for_each_filled_property()
        {
            var search = new TestOrderEntity { Customer = "AC" };
            AB_Query query = search.am_BuildDefaultQuery(AB_BuildQueryOptions.UseEqualsOperatorForStrings);
            Assert.Contains(query.ap_WhereClauses, w => w.ap_Field == "Customer" && (string)w.ap_Value == "AC");
            Assert.DoesNotContain(query.ap_WhereClauses, w => w.ap_Field == "Status"); // left at its declared default "OPEN"
            Assert.DoesNotContain(query.ap_WhereClauses, w => w.ap_Field == "OrderID");
        }
    }

    public class DataMapsTests
    {
        [Fact]
        public void MergeMaps_with_one_argument_takes_the_primary_maps()
        {
            AB_DataMapContainer merged = AB_BusinessObjectDALBase.am_MergeMaps(new TestOrderMaps());
            Assert.Equal("ORD", merged.ap_PrimaryTable);
            Assert.Equal(new[] { "ORDID", "CUST" }, merged.ap_FieldMaps.Keys.ToArray());
            Assert.Equal("Customer", merged.ap_FieldMaps["CUST"].ap_EntityPropertyName);
        }

        [Fact]
        public void MergeMaps_keeps_the_primary_map_when_a_merged_map_repeats_a_column()
        {
            var primary = new TestOrderMaps();
            AB_DataMapContainer merged = AB_BusinessObjectDALBase.am_MergeMaps(primary, new List<AB_DataMaps> { new TestStatusMaps() });
            Assert.Same(primary.ap_FieldMaps["CUST"], merged.ap_FieldMaps["CUST"]);
            Assert.Equal("Status", merged.ap_FieldMaps["STATUS"].ap_EntityPropertyName);
            Assert.Equal(3, merged.ap_FieldMaps.Count);
        }
    }

    public class ConfigurationTests
    {
        [Fact]
        public void Date_converters_take_a_lowercase_or_date_only_mask_and_lsa_parameters_keep_empty_values()
        {
            // the mask in the documented lowercase form
            Assert.Equal(new System.DateTime(2024, 1, 15), new AB_DateConverter().Convert("20240115", typeof(System.DateTime), "yyyyMMdd", null));
            Assert.Equal("20240115", new AB_DateConverter().ConvertBack(new System.DateTime(2024, 1, 15), typeof(string), "yyyyMMdd", null));
            // a date-only mask: no hour, minute or second part
            Assert.Equal(new System.DateTime(2024, 1, 15), new AB_DateTimeConverter().Convert("20240115", typeof(System.DateTime), "YYYYMMDD", null));

            var parms = AB_DataPropertyController.am_ParseLsaParm("DataSource=!=127.0.0.1<~>Password=!=<~>");
            Assert.Equal(new[] { "DataSource", "Password" }, parms.Select(p => p.ap_ParameterName));
            Assert.Equal("", parms[1].ap_Value);
        }

        [Fact]
        public void Connection_parameters_are_read_from_the_selected_server_in_ConnectionParms_config()
        {
            List<AB_ConnectionParam> parms = AB_DataPropertyController.am_GetConnectionParams(null);
            Assert.Equal("127.0.0.1,14330", parms.Single(p => p.ap_ParameterName == "DataSource").ap_Value);

            List<AB_ConnectionParam> other = AB_DataPropertyController.am_GetConnectionParams("other");
            Assert.Equal("127.0.0.1,14331", other.Single(p => p.ap_ParameterName == "DataSource").ap_Value);
        }

        [Fact]
        public void Maintenance_settings_without_a_proxy_come_back_from_the_wizard_command_line()
        {
            var settings = new NORSAVAN.AcceleratorShared.MaintenanceApplicationSettings
            {
                AcceleratorDalAddress = "http://127.0.0.1:8085/", SystemDalAddress = "http://127.0.0.1:8085/", Username = "ADMIN", Password = "admin",
                SystemNumber = 1, AcceleratorBpBindingType = "BasicHttpBinding"
            };

            var loaded = NORSAVAN.AcceleratorShared.MaintenanceApplicationSettings.LoadFromArgs(settings.ToArgs().ToList());

            Assert.Null(loaded.ProxyPort);
            Assert.Equal(1, loaded.SystemNumber);
            Assert.Equal("ADMIN", loaded.Username);
        }
    }
}
