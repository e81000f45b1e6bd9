using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using NORSAVAN.CustomerViewModel;
using NORSAVAN.CustomerDataEntity;
using NORSAVAN.OrderBusinessProcess;
using NORSAVAN.OrderDataEntity;
using OBMERA.CF.NORSAVAN.CF_CustomFieldValuesViewModel;
using OBMERA.CF.NORSAVAN.CF_CustomFieldValuesDataEntity;
using OBMERA.CF.NORSAVAN.CF_CustomFieldsViewModel;
using OBMERA.CF.NORSAVAN.CF_CustomFieldsDataEntity;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.WF.NORSAVAN.WF_WorkflowViewModel;
using OBMERA.WF.NORSAVAN.WF_WorkflowDataEntity;
using OBMERA.WF.NORSAVAN.WF_WorkflowInstanceViewModel;
using OBMERA.WF.NORSAVAN.WF_WorkflowInstanceDataEntity;
using SqlServerStandIn;
using Xunit;

namespace Samples.Tests
{
    /// <summary>
    /// The SQL Server stand-in in-process on a free port with the project's schema; the ConnectionParms.config
    /// beside the assemblies is pointed at that port.
    /// </summary>
    public class SqlServerFixture : IDisposable
    {
        public TdsServer Server { get; }

        public SqlServerFixture()
        {
            string binDirectory = Path.GetDirectoryName(typeof(AB_DataPropertyController).Assembly.Location);
            Server = new TdsServer(0, Path.Combine(Path.GetTempPath(), "SamplesTests-" + Guid.NewGuid().ToString("N") + ".db"));
            Server.Start(Path.Combine(binDirectory, "Accelerator.sql"));

            string config = Path.Combine(binDirectory, "ConnectionParms.config");
            File.WriteAllText(config, Regex.Replace(File.ReadAllText(config), @"(key=""DataSource"" value=""[^,""]+),\d+", "${1}," + Server.Port));
        }

        public void Dispose()
        {
            Server.Dispose();
        }
    }

    public class SamplesTests : IClassFixture<SqlServerFixture>
    {
        public SamplesTests(SqlServerFixture fixture)
        {
        }

        private static void _AssertOK(AB_ReturnArgsBase result)
        {
            Assert.True(result.ap_ReturnCode == "OK", result.ap_ReturnCode + ": " + string.Join(Environment.NewLine, result.ap_Messages?.Select(m => m.Text) ?? new string[0]));
        }

        // As a detail screen saves a new record: the entity is validated, then inserted with its key left empty.
        private static T _Create<T, TVM>(T entity, bool processChildren = false) where T : AB_BusinessObjectEntityBase where TVM : AB_ViewModel<T>, new()
        {
            ObservableCollection<AB_Message> messages;
            Assert.True(entity.am_ValidateEntity(out messages), string.Join(Environment.NewLine, messages.Select(m => m.Text)));
            var args = new AB_InsertInputArgs<T>(entity, "tester");
            args.ap_AdvancedParameters.ap_ProcessChildren = processChildren;
            AB_InsertReturnArgs result = new TVM().am_Insert(args);
            _AssertOK(result);
            return (T)result.ap_OutputEntity;
        }

        private static T _Fetch<T, TVM>(T key) where T : AB_BusinessObjectEntityBase where TVM : AB_ViewModel<T>, new()
        {
            var fetched = (AB_FetchReturnArgs<T>)new TVM().am_Fetch(new AB_FetchInputArgs<T>(key));
            // a record that does not exist answers ER (record not found) with no entity
            if (fetched.ap_FetchedEntity != null || fetched.ap_ReturnCode != "ER") _AssertOK(fetched);
            return fetched.ap_FetchedEntity;
        }

        [Fact]
        public void A_workflow_and_an_instance_of_it_are_created_read_changed_and_deleted()
        {
            WF_WorkflowEntity workflow = _Create<WF_WorkflowEntity, WF_WorkflowVM>(new WF_WorkflowEntity
            {
                WorkflowArea = "Support", Workflow = "Ticket", Description = "Customer support ticket",
                DefaultPriority = 3, DefaultStatus = "Open", Namespace = "Support.Ticket"
            });
            WF_WorkflowInstanceEntity instance = _Create<WF_WorkflowInstanceEntity, WF_WorkflowInstanceVM>(new WF_WorkflowInstanceEntity
            {
                WorkflowId = workflow.WorkflowId, InstanceName = "Printer jams",
                Initiator = "tester", InitiatedDateTime = new DateTime(2024, 5, 1, 9, 30, 0), Status = "Open", Priority = 2
            });

            // an instance without a name is refused by the entity's own check before any insert
            ObservableCollection<AB_Message> refused;
            Assert.False(new WF_WorkflowInstanceEntity { WorkflowId = workflow.WorkflowId, InstanceName = "", Status = "Open", Priority = 2 }.am_ValidateEntity(out refused));
            Assert.Equal("InstanceName", Assert.Single(refused).PropertyName);

            // the instance reads the workflow's name, area and namespace through the join of its maps
            WF_WorkflowInstanceEntity read = _Fetch<WF_WorkflowInstanceEntity, WF_WorkflowInstanceVM>(new WF_WorkflowInstanceEntity { WorkflowInstanceId = instance.WorkflowInstanceId });
            Assert.Equal("Printer jams", read.InstanceName);
            Assert.Equal("Ticket", read.Workflow);
            Assert.Equal("Support", read.WorkflowArea);
            Assert.Equal("Support.Ticket", read.WorkflowNamespace);
            Assert.Equal(new DateTime(2024, 5, 1, 9, 30, 0), read.InitiatedDateTime);

            read.Status = "Assigned";
            read.AssignedTo = "helpdesk";
            _AssertOK(new WF_WorkflowInstanceVM().am_Update(new AB_UpdateInputArgs<WF_WorkflowInstanceEntity>(read, "changer")));
            var found = (AB_SelectReturnArgs<WF_WorkflowInstanceEntity>)new WF_WorkflowInstanceVM().am_Select(new AB_SelectInputArgs<WF_WorkflowInstanceEntity>(
                new AB_Query().am_AddWhereClause(WF_WorkflowInstanceEntity.WorkflowIdProperty.ap_PropertyName, "=", workflow.WorkflowId.ToString())));
            _AssertOK(found);
            Assert.Equal("Assigned", Assert.Single(found.ap_RecordSet).Status);

            _AssertOK(new WF_WorkflowInstanceVM().am_Delete(new AB_PermDeleteInputArgs<WF_WorkflowInstanceEntity>(new WF_WorkflowInstanceEntity { WorkflowInstanceId = instance.WorkflowInstanceId })));
            Assert.Null(_Fetch<WF_WorkflowInstanceEntity, WF_WorkflowInstanceVM>(new WF_WorkflowInstanceEntity { WorkflowInstanceId = instance.WorkflowInstanceId }));

            // WF_WorkflowBP, under its view model, serves a fetch from its "WorkflowCache" (on unless Feature.WorkflowCache.IsDisabled), filled by one select of all workflows
            var cached = (AB_FetchReturnArgs<WF_WorkflowEntity>)new WF_WorkflowVM().am_Fetch(new AB_FetchInputArgs<WF_WorkflowEntity>(new WF_WorkflowEntity { WorkflowId = workflow.WorkflowId }));
            Assert.Equal("Customer support ticket", cached.ap_FetchedEntity.Description);
        }

        [Fact]
        public void Custom_field_values_are_stored_for_a_record_and_read_back_with_the_fields_it_lacks()
        {
            string referenceNamespace = "WF_WorkflowInstance.Claims." + Guid.NewGuid().ToString("N").Substring(0, 8);
            _Create<CF_CustomFieldsEntity, CF_CustomFieldsVM>(new CF_CustomFieldsEntity { ReferenceNamespace = referenceNamespace, FieldName = "Region", FieldLabel = "Sales region", DataType = "String", Length = 20, Sequence = 2 });
            _Create<CF_CustomFieldsEntity, CF_CustomFieldsVM>(new CF_CustomFieldsEntity { ReferenceNamespace = referenceNamespace, FieldName = "Amount", FieldLabel = "Claimed amount", DataType = "Decimal", Length = 9, Decimals = 2, Sequence = 1 });

            string recordKey = Guid.NewGuid().ToString();
            _Create<CF_CustomFieldValuesEntity, CF_CustomFieldValuesVM>(new CF_CustomFieldValuesEntity { ReferenceNamespace = referenceNamespace, ReferenceKey = recordKey, FieldName = "Region", Value = "North" });

            // the sub-browser view gives the stored value with its label, plus an empty value for each field defined but not stored
            var args = new AB_SelectInputArgs<CF_CustomFieldValuesEntity>(new CF_CustomFieldValuesEntity { ReferenceNamespace = referenceNamespace, ReferenceKey = recordKey }) { ap_View = "CF_CustomFieldValues_Subbrowser" };
            args.ap_Query = args.ap_InputEntity.am_BuildDefaultQuery();
            var values = (AB_SelectReturnArgs<CF_CustomFieldValuesEntity>)new CF_CustomFieldValuesVM().am_Select(args);
            _AssertOK(values);
            Assert.Equal(2, values.ap_RecordCount);
            CF_CustomFieldValuesEntity region = values.ap_RecordSet.Single(v => v.FieldName == "Region");
            Assert.Equal("North", region.Value);
            Assert.Equal("Sales region", region.FieldLabel);
            CF_CustomFieldValuesEntity amount = values.ap_RecordSet.Single(v => v.FieldName == "Amount");
            Assert.Null(amount.Value);
            Assert.Equal("Claimed amount", amount.FieldLabel);
            Assert.Equal(recordKey, amount.ReferenceKey);

            region.Value = "South";
            _AssertOK(new CF_CustomFieldValuesVM().am_Update(new AB_UpdateInputArgs<CF_CustomFieldValuesEntity>(region, "changer")));
            Assert.Equal("South", _Fetch<CF_CustomFieldValuesEntity, CF_CustomFieldValuesVM>(new CF_CustomFieldValuesEntity { ReferenceNamespace = referenceNamespace, ReferenceKey = recordKey, FieldName = "Region" }).Value);

            _AssertOK(new CF_CustomFieldValuesVM().am_Delete(new AB_PermDeleteInputArgs<CF_CustomFieldValuesEntity>(new CF_CustomFieldValuesEntity { ReferenceNamespace = referenceNamespace, ReferenceKey = recordKey, FieldName = "Region" })));
            Assert.Null(_Fetch<CF_CustomFieldValuesEntity, CF_CustomFieldValuesVM>(new CF_CustomFieldValuesEntity { ReferenceNamespace = referenceNamespace, ReferenceKey = recordKey, FieldName = "Region" }));
        }

        [Fact]
        public void Workflow_instances_are_found_by_their_custom_field_values_and_come_with_them()
        {
            string workflowNamespace = "Claims." + Guid.NewGuid().ToString("N").Substring(0, 8);
            WF_WorkflowEntity workflow = _Create<WF_WorkflowEntity, WF_WorkflowVM>(new WF_WorkflowEntity { Workflow = "Claim", Description = "Expense claim", DefaultPriority = 1, DefaultStatus = "New", Namespace = workflowNamespace });
            _Create<CF_CustomFieldsEntity, CF_CustomFieldsVM>(new CF_CustomFieldsEntity { ReferenceNamespace = "WF_WorkflowInstance." + workflowNamespace, FieldName = "Region", FieldLabel = "Region", Sequence = 1 });
            WF_WorkflowInstanceEntity north = null;
            foreach (string region in new[] { "North", "South" })
            {
                var instance = _Create<WF_WorkflowInstanceEntity, WF_WorkflowInstanceVM>(new WF_WorkflowInstanceEntity { WorkflowId = workflow.WorkflowId, InstanceName = region + " claim", Status = "New", Priority = 1 });
                _Create<CF_CustomFieldValuesEntity, CF_CustomFieldValuesVM>(new CF_CustomFieldValuesEntity { ReferenceNamespace = "WF_WorkflowInstance." + workflowNamespace, ReferenceKey = instance.WorkflowInstanceId.ToString(), FieldName = "Region", Value = region });
                north = north ?? instance;
            }

            var search = new WF_WorkflowInstanceEntity { WorkflowNamespace = workflowNamespace, CustomFieldSearchEntities = new[] { new CustomFieldSearchEntity("Region", "Region") { FieldValue = "North" } } };
            var found = (AB_SelectReturnArgs<WF_WorkflowInstanceEntity>)new WF_WorkflowInstanceVM().am_Select(new AB_SelectInputArgs<WF_WorkflowInstanceEntity>(search));

            _AssertOK(found);
            WF_WorkflowInstanceEntity only = Assert.Single(found.ap_RecordSet);
            Assert.Equal(north.WorkflowInstanceId, only.WorkflowInstanceId);
            Assert.Equal("North", Assert.Single(only.CustomFieldValueEntities).Value);
        }

        [Fact]
        public void A_customer_with_two_orders_is_saved_through_its_children_and_fetched_with_them()
        {
            var orders = new ObservableCollection<OrderEntity>
            {
                new OrderEntity { OrderDate = new DateTime(2024, 6, 3), PurchaseOrderNumberID = "PO-77", Status = "OPEN" },
                new OrderEntity { OrderDate = new DateTime(2024, 6, 4), PurchaseOrderNumberID = "PO-78", Status = "OPEN" }
            };
            // the customer's BP inserts each order through the order's BP (ap_BPAssemblyFullName/ap_BPTypeFullName), keyed to the new customer
            CustomerEntity customer = _Create<CustomerEntity, CustomerVM>(new CustomerEntity { Name = "Acme Tools", ContactLastName = "Berg", Email = "orders@acme.example", BillingCountry = "Norway", PurchasePoints = 10, OrderEntityCollection = orders }, true);
            Assert.True(customer.InternalID > 0);

            var fetched = (AB_FetchReturnArgs<CustomerEntity>)new CustomerVM().am_Fetch(new AB_FetchInputArgs<CustomerEntity>(new CustomerEntity { InternalID = customer.InternalID }) { ap_SelectChildRecords = true });
            _AssertOK(fetched);
            Assert.Equal("Acme Tools", fetched.ap_FetchedEntity.Name);
            Assert.Equal(new[] { "PO-77", "PO-78" }, fetched.ap_FetchedEntity.OrderEntityCollection.Select(o => o.PurchaseOrderNumberID).OrderBy(n => n));
            OrderEntity childOrder = fetched.ap_FetchedEntity.OrderEntityCollection.Single(o => o.PurchaseOrderNumberID == "PO-77");
            Assert.Equal(new DateTime(2024, 6, 3), childOrder.OrderDate);

            childOrder.Status = "SHIPPED";
            _AssertOK(new OrderBP().am_Update(new AB_UpdateInputArgs<OrderEntity>(childOrder, "changer")));
            Assert.Equal("SHIPPED", ((AB_FetchReturnArgs<OrderEntity>)new OrderBP().am_Fetch(new AB_FetchInputArgs<OrderEntity>(new OrderEntity { InternalID = childOrder.InternalID }))).ap_FetchedEntity.Status);

            foreach (OrderEntity each in fetched.ap_FetchedEntity.OrderEntityCollection)
                _AssertOK(new OrderBP().am_Delete(new AB_PermDeleteInputArgs<OrderEntity>(new OrderEntity { InternalID = each.InternalID })));
            _AssertOK(new CustomerVM().am_Delete(new AB_PermDeleteInputArgs<CustomerEntity>(new CustomerEntity { InternalID = customer.InternalID })));
            Assert.Null(_Fetch<CustomerEntity, CustomerVM>(new CustomerEntity { InternalID = customer.InternalID }));

            // a customer without orders is saved through its children too (no order collection to walk)
            CustomerEntity alone = _Create<CustomerEntity, CustomerVM>(new CustomerEntity { Name = "Empty Shelf", ContactLastName = "Lund", Email = "none@shelf.example", BillingCountry = "Norway", PurchasePoints = 1 }, true);
            _AssertOK(new CustomerVM().am_Delete(new AB_PermDeleteInputArgs<CustomerEntity>(new CustomerEntity { InternalID = alone.InternalID })));
        }
    }
}
