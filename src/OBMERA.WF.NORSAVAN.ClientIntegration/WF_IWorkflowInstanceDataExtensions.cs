/*
 * Extension methods read the [WF_WorkflowInstance] and [WF_WorkflowField] attributes on an
 * instance-data class through reflection, and turn an object into a workflow instance record plus
 * its custom field values. The class attribute supplies the workflow namespace and the name
 * format, and the property attributes decide which values become custom fields. am_AddToWorkQueue
 * ties these together: it looks up the workflow by namespace, builds the instance entity and
 * collects the custom fields keyed by the new instance id. It then derives the name from those
 * fields, inserts the instance and finally inserts each field. No state is kept between calls.
 */
namespace OBMERA.WF.NORSAVAN.ClientIntegration
{
    using System;
    using System.Collections.Generic;
    using System.Configuration;
    using System.Linq;
    using System.Reflection;
    using OBMERA.CF.NORSAVAN.CF_CustomFieldValuesDataEntity;
    using OBMERA.CF.NORSAVAN.CF_CustomFieldValuesViewModel;
    using OBMERA.Core.NORSAVAN.Base;
    using OBMERA.WF.NORSAVAN.WF_WorkflowDataEntity;
    using OBMERA.WF.NORSAVAN.WF_WorkflowInstanceDataEntity;
    using OBMERA.WF.NORSAVAN.WF_WorkflowInstanceViewModel;
    using OBMERA.WF.NORSAVAN.WF_WorkflowViewModel;

    public static class WF_IWorkflowInstanceDataExtensions
    {

        #region [ From Attributes ]
        /// <summary>
        /// Inherited attributes count, so a subclass of a decorated class is accepted. Throws
        /// ArgumentException when the class carries no such attribute.
        /// </summary>
        public static WF_WorkflowInstanceAttribute am_GetWorkflowInstanceAttribute(this WF_IWorkflowInstanceData instanceData)
        {
            object[] attrs = instanceData.GetType().GetCustomAttributes(typeof(WF_WorkflowInstanceAttribute), true);
            if (!attrs.Any())
            {
                throw new ArgumentException("class " + instanceData.GetType().Name + " must be decorated with [WF_WorkflowInstance(...)]");
            }

            WF_WorkflowInstanceAttribute wf_instanceAttr = attrs[0] as WF_WorkflowInstanceAttribute;
            return wf_instanceAttr;
        }

        /// <summary>
        /// Returns only the attribute's fixed namespace and ignores any custom namespace method;
        /// am_GetWorkflowNamespace is the variant that consults it.
        /// </summary>
        public static string am_GetWorkflowNamespaceFromAttribute(this WF_IWorkflowInstanceData instanceData)
        {
            WF_WorkflowInstanceAttribute wf_instanceAttr = am_GetWorkflowInstanceAttribute(instanceData);
            return wf_instanceAttr.ap_WorkflowNamespace;
        }

        /// <summary>
        /// A named public parameterless instance method may override the attribute namespace at run
        /// time. A missing method, a non-string result or a blank string all fall back to
        /// ap_WorkflowNamespace.
        /// </summary>
        public static string am_GetWorkflowNamespace(this WF_IWorkflowInstanceData instanceData)
        {
            WF_WorkflowInstanceAttribute wf_instanceAttr = am_GetWorkflowInstanceAttribute(instanceData);

            if (!string.IsNullOrWhiteSpace(wf_instanceAttr.ap_CustomWorkflowNamespaceMethodName))
            {
                MethodInfo customNamespaceMethod = instanceData.GetType().GetMethod(wf_instanceAttr.ap_CustomWorkflowNamespaceMethodName);
                if (customNamespaceMethod != null)
                {
                    string customNamespace = customNamespaceMethod.Invoke(instanceData, null) as string;
                    if (!string.IsNullOrWhiteSpace(customNamespace))
                    {
                        return customNamespace;
                    }
                }
            }

            return wf_instanceAttr.ap_WorkflowNamespace;
        }

        /// <summary>
        /// Each field name is looked up first among the collected custom field values and then as a
        /// public property of the same name, and the values fill the format's placeholders in the
        /// attribute's order. Example: format "Order {0} ({1})" with names "OrderNo, Region", where
        /// OrderNo=42 is in fieldValues and the Region property holds "East", yields "Order 42
        /// (East)". A name found in neither place throws ArgumentException.
        /// </summary>
        public static string am_GetInstanceName(this WF_IWorkflowInstanceData instanceData, List<CF_CustomFieldValuesEntity> fieldValues)
        {
            WF_WorkflowInstanceAttribute wf_instanceAttr = am_GetWorkflowInstanceAttribute(instanceData);
            // Without field names the format text is returned as is, without passing through
            // string.Format.
            if (wf_instanceAttr.ap_InstanceNameFieldNames == null || !wf_instanceAttr.ap_InstanceNameFieldNames.Any())
            {
                return wf_instanceAttr.ap_InstanceNameFormat;
            }

            List<string> formatParams = new List<string>();
            foreach (string fieldName in wf_instanceAttr.ap_InstanceNameFieldNames)
            {
                // Matching uses the final FieldName, so a field prefixed as "Parent.Child" must be
                // listed with that prefix.
                CF_CustomFieldValuesEntity cfv = fieldValues.FirstOrDefault(ent => ent.FieldName == fieldName);
                if (cfv == null)
                {
                    PropertyInfo pi = instanceData.GetType().GetProperty(fieldName);
                    if (pi != null)
                    {
                        object val = pi.GetValue(instanceData, null);
                        formatParams.Add(val == null ? "" : val.ToString());
                    }
                    else
                    {
                        throw new ArgumentException("Invalid field name " + fieldName + " in class " + instanceData.GetType().Name + "'s [WF_WorkflowInstance(...)] attribute.");
                    }
                }
                else
                {
                    formatParams.Add(cfv.Value);
                }
            }

            return string.Format(wf_instanceAttr.ap_InstanceNameFormat, formatParams.ToArray());
        }

        /// <summary>
        /// Public entry point. It passes no reference namespace, so the top-level object derives
        /// its own.
        /// </summary>
        public static List<CF_CustomFieldValuesEntity> am_GetInstanceCustomFields(this WF_IWorkflowInstanceData instanceData, string workflowInstanceId)
        {
            return am_GetInstanceCustomFields(instanceData, workflowInstanceId, null);
        }

        /// <summary>
        /// Walks the object's public properties. A property whose type implements
        /// WF_IWorkflowInstanceData is recursed into whether or not it is attributed, and any other
        /// property yields values only when it carries WF_WorkflowFieldAttribute. Each entity gets
        /// the value's ToString() text (empty for null), the shared reference namespace and the
        /// instance id as ReferenceKey.
        /// </summary>
        static List<CF_CustomFieldValuesEntity> am_GetInstanceCustomFields(this WF_IWorkflowInstanceData instanceData, string workflowInstanceId, string referenceNamespace)
        {
            List<CF_CustomFieldValuesEntity> customFields = new List<CF_CustomFieldValuesEntity>();

            if (string.IsNullOrWhiteSpace(referenceNamespace))
            {
                // Example: namespace "Sales.Approval" gives "WF_WorkflowInstance.Sales.Approval".
                // Recursive calls pass this value down, so child fields are stored under the
                // top-level object's namespace rather than their own.
                referenceNamespace = String.Join(".", "WF_WorkflowInstance", instanceData.am_GetWorkflowNamespace());
            }

            PropertyInfo[] properties = instanceData.GetType().GetProperties();
            foreach (PropertyInfo pi in properties)
            {
                object[] attrs = pi.GetCustomAttributes(typeof(WF_WorkflowFieldAttribute), true);

                WF_WorkflowFieldAttribute wf_fieldAttr = null;
                if (attrs.Any())
                {
                    wf_fieldAttr = attrs[0] as WF_WorkflowFieldAttribute;
                }

                PropertyInfo pi_valueField = pi;

                if (wf_fieldAttr != null)
                {
                    if (wf_fieldAttr.ap_IgnoreField)
                    {
                        continue;
                    }

                    // The named method must be public and parameterless. The field is kept only
                    // when the method returns true, and a missing method or a non-bool result
                    // drops the field.
                    if (!string.IsNullOrWhiteSpace(wf_fieldAttr.ap_CustomIncludeFlagMethodName))
                    {
                        MethodInfo customIncludeFlagMethod = instanceData.GetType().GetMethod(wf_fieldAttr.ap_CustomIncludeFlagMethodName);
                        if (customIncludeFlagMethod == null)
                        {
                            continue;
                        }
                        bool? includeFlag = customIncludeFlagMethod.Invoke(instanceData, null) as bool?;
                        if (!includeFlag.HasValue || includeFlag != true)
                        {
                            continue;
                        }
                    }

                    // Changes where the value is read from, while the declaring property still
                    // supplies the name and the attribute settings.
                    if (!string.IsNullOrWhiteSpace(wf_fieldAttr.ap_DataFromFieldName))
                    {
                        pi_valueField = instanceData.GetType().GetProperty(wf_fieldAttr.ap_DataFromFieldName);
                        if (pi_valueField == null)
                        {
                            continue;
                        }
                    }
                }

                // Checks the source property's declared type, so a child declared as a plain
                // object is not recursed even if its value implements the interface.
                if (typeof(WF_IWorkflowInstanceData).IsAssignableFrom(pi_valueField.PropertyType))
                {
                    //a child instance data object
                    WF_IWorkflowInstanceData child_instanceData = pi_valueField.GetValue(instanceData, null) as WF_IWorkflowInstanceData;
                    if (child_instanceData != null)
                    {
                        List<CF_CustomFieldValuesEntity> child_fieldEnts = child_instanceData.am_GetInstanceCustomFields(workflowInstanceId, referenceNamespace);
                        // Prefixing happens at each level of nesting, so a grandchild field can
                        // end up as "Outer.Inner.Field". With no attribute name, child fields keep
                        // their bare names.
                        if (wf_fieldAttr != null && !string.IsNullOrWhiteSpace(wf_fieldAttr.ap_FieldName))
                        {
                            child_fieldEnts.ForEach(ent => ent.FieldName = String.Join(".", wf_fieldAttr.ap_FieldName, ent.FieldName));
                        }
                        customFields.AddRange(child_fieldEnts);
                    }
                }
                else
                {
                    if (wf_fieldAttr != null) {
                        if (!string.IsNullOrWhiteSpace(wf_fieldAttr.ap_ChildObjectFieldNames)) {
                            object childObject = pi_valueField.GetValue(instanceData, null);
                            if (childObject != null) {
                                // Names are trimmed but matched case-sensitively against public
                                // properties. Listed names with no matching property are skipped,
                                // and the output follows GetProperties order rather than the list
                                // order.
                                string[] fieldNames = wf_fieldAttr.ap_ChildObjectFieldNames.Split(',').Select(s => s.Trim()).ToArray();
                                var propInfos = childObject.GetType().GetProperties()
                                    .Where(npi => fieldNames.Contains(npi.Name));
                                var fieldEnts = new List<CF_CustomFieldValuesEntity>();
                                foreach (var propInfo in propInfos) {
                                    object val = propInfo.GetValue(childObject, null);

                                    CF_CustomFieldValuesEntity fieldEnt = new CF_CustomFieldValuesEntity() {
                                        FieldName = propInfo.Name,
                                        Value = val == null ? "" : val.ToString(),
                                        ReferenceNamespace = referenceNamespace,
                                        ReferenceKey = workflowInstanceId
                                    };
                                    fieldEnts.Add(fieldEnt);
                                }

                                // Example: ap_FieldName "Address" with child property City gives
                                // "Address.City". With flattening on, or with no field name, it
                                // stays "City".
                                if (!wf_fieldAttr.ap_FlattenChildObjectFields && !string.IsNullOrWhiteSpace(wf_fieldAttr.ap_FieldName)) {
                                    fieldEnts.ForEach(ent => ent.FieldName = String.Join(".", wf_fieldAttr.ap_FieldName, ent.FieldName));
                                }

                                customFields.AddRange(fieldEnts);
                            }
                        }
                        else {
                            object val = pi_valueField.GetValue(instanceData, null);

                            // Without a constructor name the declaring property's name is used,
                            // even when the value came from ap_DataFromFieldName.
                            CF_CustomFieldValuesEntity fieldEnt = new CF_CustomFieldValuesEntity() {
                                FieldName = wf_fieldAttr.ap_FieldName ?? pi.Name,
                                Value = val == null ? "" : val.ToString(),
                                ReferenceNamespace = referenceNamespace,
                                ReferenceKey = workflowInstanceId
                            };
                            customFields.Add(fieldEnt);
                        }
                    }
                }

            }

            return customFields;
        }
        #endregion

        #region [ WF_WorkflowEntity / WorkQueue methods ]
        /// <summary>
        /// Queries WF_WorkflowVM with an entity that has only Namespace set, and
        /// PopulatedPropertiesOnly makes that the sole filter. Service errors are thrown by
        /// ThrowIfError. A non-OK code or an empty result is logged and returns null, and when
        /// several workflows match, the first is returned.
        /// </summary>
        public static WF_WorkflowEntity am_GetWorkflow(this WF_IWorkflowInstanceData instanceData)
        {
            string workflowNamespace = instanceData.am_GetWorkflowNamespace();
            var vm = new WF_WorkflowVM();
            var args = new AB_SelectInputArgs<WF_WorkflowEntity>(new WF_WorkflowEntity() { Namespace = workflowNamespace });
            args.ap_Query = args.EntityWithSelectionParams.am_BuildDefaultQuery(AB_BuildQueryOptions.PopulatedPropertiesOnly);
            var returnArgs = vm.am_Select(args);
            AB_ServiceMethodException.ThrowIfError(returnArgs);

            if (returnArgs.ap_ReturnCode == AB_ReturnCodes.OK.ToString())
            {
                if (returnArgs.ap_RecordCount > 0)
                {
                    return (returnArgs.ap_OutputRecords as System.Collections.ObjectModel.ObservableCollection<WF_WorkflowEntity>).FirstOrDefault();
                }
            }

            AB_LoggerFactory.am_GetLogger().am_WriteLog("WF_IWorkflowInstanceDataExtensions", AB_LogLevel.Error, "am_GetWorkflow", "No Workflow found for namespace " + workflowNamespace);
            return null;
        }

        /// <summary>
        /// Default error sink for am_AddToWorkQueue, logging under that method's name.
        /// </summary>
        static void am_OnError(string msg) {
            AB_LoggerFactory.am_GetLogger().am_WriteLog("WF_IWorkflowInstanceDataExtensions", AB_LogLevel.Error, "am_AddToWorkQueue", msg);
        }

        public static void am_AddToWorkQueue(this WF_IWorkflowInstanceData instanceData, string status = null, string initiator = null, int? priority = null, string instanceName = null, Action<string> onError = null)
        {
            // A "Debug" status is dropped silently unless the app setting is exactly the string
            // "True", compared case-sensitively.
            if (status == "Debug" && ConfigurationManager.AppSettings["Workflow.EnableDebug"] != "True")
            {
                return;
            }

            onError = onError ?? am_OnError;

            WF_WorkflowEntity workflowEnt = instanceData.am_GetWorkflow();

            if (workflowEnt == null)
            {
                onError("Failed to add to queue: " + instanceData.GetType().Name);
                return;
            }

            WF_WorkflowInstanceAttribute wf_instanceAttr = instanceData.am_GetWorkflowInstanceAttribute();

            // Status falls back from the argument to the workflow's default and then to the
            // attribute's. Priority falls back from the argument to the workflow's default.
            var qent = new WF_WorkflowInstanceEntity()
            {
                WorkflowInstanceId = Guid.NewGuid(),
                WorkflowId = workflowEnt.WorkflowId,
                Initiator = initiator ?? wf_instanceAttr.ap_DefaultInitiator,
                InitiatedDateTime = DateTime.Now,
                Priority = priority ?? workflowEnt.DefaultPriority,
                Status = status ?? workflowEnt.DefaultStatus ?? wf_instanceAttr.ap_DefaultStatus
            };

            // The new id must exist before this call because every field entity takes it as
            // ReferenceKey. The fields must exist before the name because am_GetInstanceName reads
            // from them.
            List<CF_CustomFieldValuesEntity> fieldEnts = instanceData.am_GetInstanceCustomFields(qent.WorkflowInstanceId.ToString());
            qent.InstanceName = instanceName ?? instanceData.am_GetInstanceName(fieldEnts);

            // The instance row is inserted before its field values, and if that insert fails no
            // field is written.
            var vm = new WF_WorkflowInstanceVM();
            var args = new AB_InsertInputArgs<WF_WorkflowInstanceEntity>(qent);
            var returnArgs = vm.am_Insert(args);
            if (returnArgs.ap_ReturnCode != AB_ReturnCodes.OK.ToString())
            {
                onError("WorkflowInstance am_Insert error: " + string.Join("; ", returnArgs.ap_Messages.Select(m => m.Text)));
                return;
            }

            var cfVm = new CF_CustomFieldValuesVM();
            // Returns at the first failed field insert, so later fields are not attempted and rows
            // already written stay.
            foreach (var fieldEnt in fieldEnts)
            {
                var cfvArgs = new AB_InsertInputArgs<CF_CustomFieldValuesEntity>(fieldEnt);
                var rCfvArgs = cfVm.am_Insert(cfvArgs);
                if (rCfvArgs.ap_ReturnCode != AB_ReturnCodes.OK.ToString())
                {
                    onError("CustomFieldValues am_Insert error for " + fieldEnt.FieldName + "=" + fieldEnt.Value + ": " + string.Join("; ", rCfvArgs.ap_Messages.Select(m => m.Text)));
                    return;
                }
            }
        }
        #endregion
    }
}
